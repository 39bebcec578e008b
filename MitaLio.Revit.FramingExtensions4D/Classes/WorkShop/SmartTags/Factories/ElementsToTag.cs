/*
 * Bundles a Revit view, a list of elements or linked elements, and a tagging configuration into
 * one settable object that has no logic of its own.
 */
using MitaLio.Geometry.Structures;
using MitaLio.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using MitaLio.Revit.FramingExtensions4D.Classes.WorkShop.Helpers;
using MitaLio.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using ElementId = Autodesk.Revit.DB.ElementId;

namespace MitaLio.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags.Factories;

internal class ElementsToTag
{
    public View View { get; set; }
    /// <summary>
    /// Stays null until a caller assigns it, because nothing here creates the list.
    /// </summary>
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }
}
