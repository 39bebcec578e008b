/*
 * Holds one Revit Element paired with a KeyValue so both can be passed around together.
 */
using Autodesk.Revit.DB;
using MitaLio.ElementExtentions.StorageClasses;

namespace MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Element Element;
        public KeyValue KeyValue;

        /// <summary>
        /// Stores both arguments as given, with no null checks.
        /// </summary>
        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
