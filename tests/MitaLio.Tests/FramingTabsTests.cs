/*
 * Tests the tab view models of the part configuration and smart details windows: captions from the
 * string table, image paths built from the host type and material in GLOBAL_STATE, add and remove
 * commands that hand the tab to weak actions, and the add/remove tab builder. It also covers
 * ViewConfigItem.SetViewName and OriginalTypeInfoNotFoundInCurrentProject.IsEqaulTo. GLOBAL_STATE
 * is static and shared, so the constructor resets it to a wood wall before each test.
 */
using System.Globalization;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using MitaLio.CommonControls.UI.TreeConfiguration.Classes;
using MitaLio.Revit.FramingExtensions4D;
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using MitaLio.Revit.FramingExtensions4D.Classes.WorkShop;
using MitaLio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using MitaLio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using MitaLio.Revit.FramingExtensions4D.WorkshopDrawings.Assembly.Log;
using MitaLio.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace MitaLio.Tests;

public class FramingTabsTests
{
    /// <summary>
    /// Pack URI prefix of the part configuration resources; the expected image paths append folder
    /// and file names to it with backslashes.
    /// </summary>
    private const string Images = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";

    public FramingTabsTests()
    {
        GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TYPES.WALL;
        GLOBAL_STATE.TOOL_MATERIAL_TYPE = StructuralMaterialType.Wood;
    }

    [Fact]
    public void EveryTabTakesItsCaptionFromTheTable()
    {
        // Each tab is paired with the caption it must show. The corner tabs of the L and V
        // families share captions, and the sheathing nailing tabs take their caption code as the
        // first constructor argument.
        var tabs = new Dictionary<TreeViewTabProviderBase, string>
        {
            { new CncNailingTab(), "Sheathing CNC Nailing" },
            { new ElementIdNameConfigTab(), "Element Identification" },
            { new ElementNamingConfigTab(), "Element Identification" },
            { new ExteriorSheatingNailingTab("globalCaptionOuterSheating", "x", "unknownCode", "Group"), "Outer Sheathing" },
            { new InteriorSheatingNailingTab("globalCaptionInnerSheating", "x", "unknownCode", "Group"), "Inner Sheathing" },
            { new MembraneNailingConfigTab(), "Membrane Nailing" },
            { new NailersMarkingConfigTabProvider(), "Nailers Marking" },
            { new ConnectionTabProvider(), "T Connection, Inner Sheathing" },
            { new SheatingDimensionsTabProvider(), "Sheathing Dimensions" },
            { new FreeEndEndTabProvider(), "Free End, End Connection Sheathing" },
            { new FreeStartEndInner(), "Start/End Connection, Inner Sheathing" },
            { new FreeStartEndOuter(), "Start/End Connection, Outer Sheathing" },
            { new LInnerCornerInnerTabProvider(), "Inner Corner, Inner Sheathing" },
            { new LInnerCornerOuterTabProvider(), "Inner Corner, Outer Sheathing" },
            { new LOuterCornerOuterTabProvider(), "Outer Corner, Outer Sheathing" },
            { new LOutterCornerInnerTabProvider(), "Outer Corner, Inner Sheathing" },
            { new VInnerCornerInnerTab(), "Inner Corner, Inner Sheathing" },
            { new VInnerCornerOuterTab(), "Inner Corner, Outer Sheathing" },
            { new VOuterCornerInnerTab(), "Outer Corner, Inner Sheathing" },
            { new VOuterCornerOuterTab(), "Outer Corner, Outer Sheathing" },
            { new AdditionalOpeningOffsetInnerTabProvider(), "Inner Sheathing" },
            { new AdditionalOpeningOffsetOutterTabProvider(), "Outer Sheathing" },
            { new DivisionProfileInnerTabProvider(), "Inner Sheathing" },
            { new DivisionProfileOuterTabProvider(), "Outer Sheathing" },
            { new SheatingLayoutInnerTabProvider(), "Inner Sheathing" },
            { new SheatingLayoutOuterTabProvider(), "Outer Sheathing" },
            { new SheatingMarkInnerTabProvider(), "Inner Sheathing" },
            { new SheatingMarkOuterTabProvider(), "Outer Sheathing" },
            { new SplitSettingsTabProvider(), "Special Layout" },
            { new TreeWindowTab("Tree", "TreeTag"), "Tree" },
        };

        foreach (var tab in tabs)
        {
            Assert.Equal(tab.Value, tab.Key.DisplayName);
            // In the wood wall state, an image tab's inner image is its base path plus its base
            // name plus "_2D.png".
            if (tab.Key is MouseMoveChangeImageTabBase imageTab)
                Assert.Equal(imageTab.BaseImagePath + imageTab.BaseImageName + "_2D.png", imageTab.TabInnerImage);
        }
        // The fourth constructor argument comes back unchanged as the group box caption.
        Assert.Equal("Group", new InteriorSheatingNailingTab("a", "b", "unknownCode", "Group").GroupBoxDisplayName);
    }

    [Fact]
    public void TabImagesFollowHostAndMaterialAndMouseLeaveRestoresThem()
    {
        // Traced folders for one tab: wood wall uses Images, wood floor ImagesFloorWood, steel
        // floor ImagesFloorMetal and steel wall ImagesM. The 2D file feeds the inner image and the
        // 3D file the outer one.
        CncNailingTab tab = new CncNailingTab();
        Assert.Equal(Images + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
        Assert.Equal(Images + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_3D.png", tab.TabOutterImage);
        List<string> changed = new List<string>();
        tab.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TYPES.FLOOR;
        // Plays the part of a hover image; the mouse-leave command must rebuild both images from
        // the current state and raise PropertyChanged for each.
        tab.TabInnerImage = "hovered";
        tab.MouseLeaveCommand.Execute(null);
        Assert.Equal(Images + "ImagesFloorWood\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
        Assert.Contains("TabInnerImage", changed);
        Assert.Contains("TabOutterImage", changed);

        GLOBAL_STATE.TOOL_MATERIAL_TYPE = StructuralMaterialType.Steel;
        tab.MouseLeaveCommand.Execute(null);
        Assert.Equal(Images + "ImagesFloorMetal\\Tabs\\CNC\\CNC_Nailing_Tab1_3D.png", tab.TabOutterImage);

        GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TYPES.WALL;
        tab.MouseLeaveCommand.Execute(null);
        Assert.Equal(Images + "ImagesM\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);

        // A base path with an Images segment of its own gets that segment swapped, here to ImagesM
        // for a steel wall, while the other folders stay.
        tab.BaseImagePath = Images + "NonSheathingParts\\Images\\Studs\\";
        tab.MouseLeaveCommand.Execute(null);
        Assert.Equal(Images + "NonSheathingParts\\ImagesM\\Studs\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
    }

    [Fact]
    public void AddAndRemoveCommandsHandTheTabToTheActions()
    {
        // Add and remove go through WeakAction callbacks that collect the tab, and the WeakFunc
        // canAdd gates adding.
        List<TreeViewTabProviderWithAddRemove> added = new List<TreeViewTabProviderWithAddRemove>();
        List<TreeViewTabProviderWithAddRemove> removed = new List<TreeViewTabProviderWithAddRemove>();
        bool canAdd = false;
        PointEndFacesTab tab = new PointEndFacesTab(
            new WeakAction<TreeViewTabProviderWithAddRemove>(added.Add),
            new WeakAction<TreeViewTabProviderWithAddRemove>(removed.Add),
            new WeakFunc<bool>(() => canAdd),
            null);

        // canAdd is false, so executing add hands nothing on.
        tab.AddTabCommand.Execute(null);
        Assert.Empty(added);

        canAdd = true;
        tab.AddTabCommand.Execute(null);
        tab.RemoveTabCommand.Execute(null);
        Assert.Same(tab, Assert.Single(added));
        Assert.Same(tab, Assert.Single(removed));
        // Smart details images live under SmartDetails\Resources, with _X on the file name.
        Assert.EndsWith("SmartDetails\\Resources\\Images\\Tabs\\PointEndFacesTree_Tab1_2D_X.png", tab.TabInnerImage);
    }

    [Fact]
    public void TabImageNamesFollowTheUiLanguage()
    {
        CultureInfo previous = CultureInfo.CurrentUICulture;
        try
        {
            CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
            // With a German UI culture the image file name gains a _de suffix. All callbacks are
            // null, and executing add must still not throw.
            PointSideFacesTab tab = new PointSideFacesTab(null, null, null, null);
            Assert.EndsWith("\\PointSideFacesTree_Tab1_2D_X_de.png", tab.TabInnerImage);
            tab.AddTabCommand.Execute(null);
        }
        finally
        {
            // CurrentUICulture belongs to the thread, so it is restored for the tests that follow.
            CultureInfo.CurrentUICulture = previous;
        }
    }

    [Fact]
    public void BuilderMakesAddRemoveTabs()
    {
        List<TreeViewTabProviderWithAddRemove> added = new List<TreeViewTabProviderWithAddRemove>();
        object data = new object();
        // Every setter returns the builder, so one builder can produce several tabs.
        AddRemoveConfigurationTabBuilder builder = AddRemoveConfigurationTabBuilder.InitNew()
            .SetTagName("Nailing2").SetDisplayName("Nailing 2").SetDataContext(data)
            .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(added.Add));

        TreeViewTabProviderWithAddRemove tab = builder.Build();
        // An inner image set on the builder affects only tabs built afterwards; the first tab
        // keeps the default SidingNailing image.
        TreeViewTabProviderWithAddRemove other = builder.SetTabInnerImage("custom.png").Build();

        Assert.Equal("Nailing2", tab.TAG);
        Assert.Equal("Nailing 2", tab.DisplayName);
        Assert.Same(data, tab.Data);
        Assert.EndsWith("CNC\\SidingNailing_Tab_2D.png", tab.TabInnerImage);
        // Built tabs hide the outer image.
        Assert.False(tab.TabOutterImageVisible);
        Assert.Equal("custom.png", other.TabInnerImage);
        tab.AddTabCommand.Execute(null);
        // No remove action was set, so remove has no effect and the added list still holds exactly
        // one entry.
        tab.RemoveTabCommand.Execute(null);
        Assert.Same(tab, Assert.Single(added));
    }

    [Fact]
    public void SetViewNameFallsBackToANumberedNameAndLogsIt()
    {
        // The error log is static and shared, so it is emptied before entries are counted.
        AssemblyErrorLoger.Entries.Clear();
        Document document = new Document();
        // This view holds the name Plan in the same document, which the renames of view 2 below
        // clash with.
        new View(document, new ElementId(1), "Plan");
        View view = new View(document, new ElementId(2), "Section");
        ViewConfigItem item = new ViewConfigItem();

        // Without the fallback flag, the clash leaves the name unchanged, returns false and logs
        // one entry.
        Assert.False(item.SetViewName(view, "Plan", "", false));
        Assert.Equal("Section", view.Name);
        Assert.Single(AssemblyErrorLoger.Entries);
        AssemblyErrorLoger.Entries.Clear();

        // With the flag the view becomes Plan1 and the call still returns false; a warning naming
        // the view and the wanted name is logged.
        Assert.False(item.SetViewName(view, "Plan", "", true));
        Assert.Equal("Plan1", view.Name);
        var entry = Assert.Single(AssemblyErrorLoger.Entries);
        Assert.Equal(ReportItemType.Warning, entry.Type);
        Assert.Same(view, entry.Element);
        Assert.Equal("The view could not be named \"Plan\".", entry.Message);

        // The prefix gives A-Plan, which is free, so the rename succeeds and returns true.
        Assert.True(item.SetViewName(view, "Plan", "A-", true));
        Assert.Equal("A-Plan", view.Name);
    }

    [Fact]
    public void MissingTypeMatchesOnNamesAndUidOnly()
    {
        CommonTypeInfoBase stored = new CommonTypeInfoBase { TypeName = "45x95", TypeFamilyName = "Stud", TypeUID = "u1", Width = 45, Depth = 95 };
        OriginalTypeInfoNotFoundInCurrentProject missing = new OriginalTypeInfoNotFoundInCurrentProject(stored);

        // Only TypeName, TypeFamilyName and TypeUID decide a match. Differing Width and Depth
        // still match, another UID or null does not, and the SerializedType overload follows the
        // same rule.
        Assert.True(missing.IsEqaulTo(new CommonTypeInfoBase { TypeName = "45x95", TypeFamilyName = "Stud", TypeUID = "u1", Width = 1, Depth = 2 }));
        Assert.False(missing.IsEqaulTo(new CommonTypeInfoBase { TypeName = "45x95", TypeFamilyName = "Stud", TypeUID = "u2" }));
        Assert.False(missing.IsEqaulTo((CommonTypeInfoBase)null));
        Assert.True(missing.IsEqaulTo(new SerializedType { TypeName = "45x95", TypeFamilyName = "Stud", TypeUID = "u1", Width = 3 }));
        Assert.False(missing.IsEqaulTo(new SerializedType { TypeName = "45x145", TypeFamilyName = "Stud", TypeUID = "u1" }));
    }
}
