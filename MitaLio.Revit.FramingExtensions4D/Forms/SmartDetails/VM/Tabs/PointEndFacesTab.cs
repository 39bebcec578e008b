/*
 * Configures a tab view model that passes its add and remove callbacks and their two boolean
 * predicates unchanged to MouseMoveChangeImageTabBase, then sets the tab's TAG string and the pack
 * URI of its inner image.
 */
using MitaLio.CommonControls.UI.TreeConfiguration.Classes;
using MitaLio.Revit.FramingExtensions4D.Classes.Utils;
using MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using MitaLio.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Runtime.InteropServices;

namespace MitaLio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
public class PointEndFacesTab : MouseMoveChangeImageTabBase
{
    /// <summary>
    /// Win32 GDI DeleteObject, which frees a GDI object handle such as a bitmap handle and returns
    /// false on failure.
    /// </summary>
    [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(nint hObject);

    public PointEndFacesTab(
        WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
        WeakFunc<bool> canAddTab,
        WeakFunc<bool> canRemoveTab)
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
        TAG = "PointEndFacesTab";
        // The pack URI points at a resource compiled into this assembly; the image file name is
        // first passed through GetLocalizedFileName, so the final path depends on what that call
        // returns.
        TabInnerImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
    }
}
