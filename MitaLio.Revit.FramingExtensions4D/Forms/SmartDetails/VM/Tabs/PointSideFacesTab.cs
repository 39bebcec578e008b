/*
 * Built the same way as the end-faces tab, differing only in its TAG and image file name: the
 * constructor hands the add and remove callbacks and their predicates to
 * MouseMoveChangeImageTabBase, then assigns both values.
 */
using MitaLio.CommonControls.UI.TreeConfiguration.Classes;
using MitaLio.Revit.FramingExtensions4D.Classes.Utils;
using MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using MitaLio.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Runtime.InteropServices;

namespace MitaLio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
public class PointSideFacesTab : MouseMoveChangeImageTabBase
{
    /// <summary>
    /// Win32 GDI DeleteObject, which releases a GDI handle such as an HBITMAP and returns false on
    /// failure.
    /// </summary>
    [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(nint hObject);

    public PointSideFacesTab(
        WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
        WeakFunc<bool> canAddTab,
        WeakFunc<bool> canRemoveTab)
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
        TAG = "PointSideFacesTab";
        // The image path is a pack URI into this assembly's resources, with its file name taken
        // from GetLocalizedFileName rather than used as written.
        TabInnerImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
    }
}
