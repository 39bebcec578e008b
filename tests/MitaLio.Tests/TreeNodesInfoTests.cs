/*
 * Tests TreeNodesInfoVM, which holds one node per tree entry of the framing configuration window;
 * each node has a caption, a tree icon path, a preview image key and a visibility. Presets come
 * from the constructor for a host type and material, or from the static Get*Info methods for log,
 * nailer, siding and batten configurations. SetTo copies nodes onto tabs matched by TAG,
 * GetPreviewImage picks a preview key, and SetTabNames renames the rule providers under the tabs.
 * GLOBAL_STATE and GLOBAL_SETTINGS are static, so the constructor resets them to wood walls with
 * OPEN_ALL_TREE off.
 */
using Autodesk.Revit.DB.Structure;
using MitaLio.Revit.FramingExtensions4D;
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses;
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using MitaLio.Revit.FramingExtensions4D.Classes.Mark;
using MitaLio.Revit.FramingExtensions4D.Forms;
using MitaLio.Revit.FramingExtensions4D.Forms.RP;
using MitaLio.Wpf.Extensions.ObservableCollections;
using Xunit;
using static MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.Config;

namespace MitaLio.Tests;

public class TreeNodesInfoTests
{
    /// <summary>
    /// Pack URI prefix of the tree icons; host and configuration presets append their own
    /// subfolders.
    /// </summary>
    private const string Tree = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

    public TreeNodesInfoTests()
    {
        GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TYPES.WALL;
        GLOBAL_STATE.TOOL_MATERIAL_TYPE = StructuralMaterialType.Wood;
        // With OPEN_ALL_TREE off, nodes that a preset hides stay hidden; some tests switch it on
        // to show the opposite.
        GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
    }

    [Fact]
    public void WallPresetHasCaptionsFromTheTable()
    {
        TreeNodesInfoVM wall = new TreeNodesInfoVM(FrameHostType.WallFrame);

        Assert.Equal("Wall Framing", wall.WallFraming.DisplayName);
        Assert.Equal("F Connection", wall.FConnection.DisplayName);
        Assert.Equal("Common Settings", wall.CommonSettings.DisplayName);
        // In the wall wood preset, icons sit directly in the tree folder, and the second nogging
        // node previews as Bridging.
        Assert.Equal(Tree + "Noging.png", wall.Nogging.ResourceImage);
        Assert.Equal("Bridging", wall.Nogging2.PreviewResourceImage);
        Assert.True(wall.DoorFraming.IsVisible);
    }

    [Fact]
    public void FloorAndRoofPresetsUseTheirFoldersAndPrefixes()
    {
        // Floor preset: Ft is set and icons move to the FloorFrame subfolder. Most preview keys
        // gain a Floor prefix, but Bridging and Bracing do not. Door framing and the L connection
        // are hidden, while the ridge, captioned for floors, is shown.
        TreeNodesInfoVM floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
        Assert.Equal(FrameHostType.FloorFrame, floor.Ft);
        Assert.Equal(Tree + "FloorFrame\\Common_Settings.png", floor.CommonSettings.ResourceImage);
        Assert.Equal(Tree + "FloorFrame\\ContinuousNoging.png", floor.Nogging2.ResourceImage);
        Assert.Equal("FloorOpeningFrame", floor.WallFraming.PreviewResourceImage);
        Assert.Equal("FloorNogging", floor.Nogging.PreviewResourceImage);
        Assert.Equal("FloorWindowFraming", floor.WindowFraming.PreviewResourceImage);
        Assert.Equal("Bridging", floor.Nogging2.PreviewResourceImage);
        Assert.Equal("Bracing", floor.Brace.PreviewResourceImage);
        Assert.Equal("Ridge Stud (Floor)", floor.Ridge.DisplayName);
        Assert.False(floor.DoorFraming.IsVisible);
        Assert.False(floor.LConnection.IsVisible);
        Assert.True(floor.Ridge.IsVisible);

        // The global host type is switched to roof to match the preset. Roof captions carry
        // "(Roof)" and icons sit under RoofFrame.
        GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TYPES.ROOF;
        TreeNodesInfoVM roof = new TreeNodesInfoVM(FrameHostType.RoofFrame);
        Assert.Equal("Studs, Top and Bottom Plates (Roof)", roof.WallFraming.DisplayName);
        Assert.Equal("RoofWallFrame", roof.CommonSettings.PreviewResourceImage);
        Assert.Equal(Tree + "RoofFrame\\Noging.png", roof.Nogging.ResourceImage);
    }

    [Fact]
    public void SteelSwapsTheNoggingToBridging()
    {
        // Steel on a wall swaps both the nogging icon and its preview to Bridging; on a floor only
        // the preview changes, and the icon stays the floor nogging.
        TreeNodesInfoVM wall = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
        Assert.Equal(Tree + "Bridging.png", wall.Nogging.ResourceImage);
        Assert.Equal("Bridging", wall.Nogging.PreviewResourceImage);

        TreeNodesInfoVM floor = new TreeNodesInfoVM(FrameHostType.FloorFrame, StructuralMaterialType.Steel);
        Assert.Equal(Tree + "FloorFrame\\Noging.png", floor.Nogging.ResourceImage);
        Assert.Equal("Bridging", floor.Nogging.PreviewResourceImage);
    }

    [Fact]
    public void LogAndNailerPresets()
    {
        // The log preset ignores the FloorFrame argument and reports a wall host. Its nogging node
        // becomes the wood log, the brace is hidden and the V connection is shown.
        TreeNodesInfoVM log = TreeNodesInfoVM.GetLogInfo(FrameHostType.FloorFrame);
        Assert.Equal(ConfigurationType.WoodLog, log.Ct);
        Assert.Equal(FrameHostType.WallFrame, log.Ft);
        Assert.Equal("Wood Log", log.Nogging.DisplayName);
        Assert.Equal("LogWallFraming_Bottom_Plate_Cut", log.DoorFraming.PreviewResourceImage);
        Assert.Equal(Tree + "Noging.png", log.Nogging2.ResourceImage);
        Assert.False(log.Brace.IsVisible);
        Assert.True(log.VConnection.IsVisible);

        // Concrete is the global material here. The nailer preset keeps the configuration type
        // passed in, takes its icons from the Nail subfolder, hides the nogging node and shows the
        // T connection.
        GLOBAL_STATE.TOOL_MATERIAL_TYPE = StructuralMaterialType.Concrete;
        TreeNodesInfoVM nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Batting);
        Assert.Equal(ConfigurationType.Batting, nailer.Ct);
        Assert.Equal(Tree + "Nail\\Common_Settings.png", nailer.CommonSettings.ResourceImage);
        Assert.False(nailer.Nogging.IsVisible);
        Assert.True(nailer.TConnection.IsVisible);

        // With OPEN_ALL_TREE on, the nailer preset's nogging node is visible.
        GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
        Assert.True(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Wood).Nogging.IsVisible);
    }

    [Fact]
    public void SidingPresetsForWallsAndFloors()
    {
        // Wall siding: the noggings are captioned as horizontal and vertical siding, and the
        // second nogging previews as NoggingNotAlternating. Cut openings and the brace are shown.
        TreeNodesInfoVM wall = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
        Assert.Equal(ConfigurationType.Siding, wall.Ct);
        Assert.Equal("Horizontal Siding", wall.Nogging.DisplayName);
        Assert.Equal("Vertical Siding", wall.VerticalNogging.DisplayName);
        Assert.Equal("NoggingNotAlternating", wall.Nogging2.PreviewResourceImage);
        Assert.True(wall.CutOpenings.IsVisible);
        Assert.True(wall.Brace.IsVisible);

        // Floor siding mixes folders: common settings comes from Floor_Flooring, while the
        // vertical additional elements keep the FloorFrame icon. Captions speak of flooring, and
        // door framing is hidden.
        TreeNodesInfoVM floor = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
        Assert.Equal(Tree + "Floor_Flooring\\Common_Settings.png", floor.CommonSettings.ResourceImage);
        Assert.Equal(Tree + "FloorFrame\\AddVer.png", floor.VerAdditionalElements.ResourceImage);
        Assert.Equal("FlooringWallFrame", floor.CommonSettings.PreviewResourceImage);
        Assert.Equal("Flooring", floor.Nogging2.DisplayName);
        Assert.Equal("Longitudinal Flooring", floor.VerticalNogging.DisplayName);
        Assert.Equal("Transverse Flooring", floor.Nogging.DisplayName);
        Assert.False(floor.DoorFraming.IsVisible);

        // Roof siding takes its ridge icon from Roof_Flooring.
        Assert.Equal(Tree + "Roof_Flooring\\Ridge.png", TreeNodesInfoVM.GetSidingInfo(FrameHostType.RoofFrame).Ridge.ResourceImage);

        // Vertical siding uses its own icon folder and prefixes its preview keys with
        // VerticalSiding.
        TreeNodesInfoVM vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
        Assert.Equal(ConfigurationType.VerticalSiding, vertical.Ct);
        Assert.Equal(Tree + "VerticalSiding\\VerticalNoging.png", vertical.CommonSettings.ResourceImage);
        Assert.Equal("VerticalSidingWallFraming_Bottom_Plate_Cut", vertical.DoorFraming.PreviewResourceImage);
    }

    [Fact]
    public void BattenPresetsForWallsAndFloors()
    {
        // Wall batten captions the noggings as nailers and takes icons and previews from
        // HorizontalNailer names.
        TreeNodesInfoVM wall = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
        Assert.Equal(ConfigurationType.Batting, wall.Ct);
        Assert.Equal("Horizontal Nailer", wall.Nogging.DisplayName);
        Assert.Equal("Horizontal Nailer 2", wall.Nogging2.DisplayName);
        Assert.Equal("Vertical Nogging", wall.VerticalNogging.DisplayName);
        Assert.Equal(Tree + "HorizontalNailer\\Noging.png", wall.Nogging.ResourceImage);
        Assert.Equal("HorizontalNailerWallFrame", wall.CommonSettings.PreviewResourceImage);

        // Floor batten: common settings comes from Floor_Batten, and vertical nogging uses the
        // floor's continuous nogging icon. The connections get Batten-prefixed previews, and the
        // second nogging is hidden.
        TreeNodesInfoVM floor = TreeNodesInfoVM.GetBattenInfo(FrameHostType.FloorFrame);
        Assert.Equal(Tree + "Floor_Batten\\Common_Settings.png", floor.CommonSettings.ResourceImage);
        Assert.Equal(Tree + "FloorFrame\\ContinuousNoging.png", floor.VerticalNogging.ResourceImage);
        Assert.Equal("BattenFreeEnd", floor.LConnection.PreviewResourceImage);
        Assert.Equal("BattenOpeningFrame", floor.VConnection.PreviewResourceImage);
        Assert.False(floor.Nogging2.IsVisible);
    }

    /// <summary>
    /// Tabs start with "old" as name and image, so the test can see which ones SetTo overwrites.
    /// </summary>
    private static NameIRuleParameterProviderExtended Tab(string tag) =>
        new NameIRuleParameterProviderExtended { TAG = tag, Name = "old", ImageResourceName = "old" };

    [Fact]
    public void SetToPushesNodesOntoTheTabsByTag()
    {
        var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
        {
            Tab("CommonSettings"), Tab("Bridging"), Tab("VerHoleElements"), Tab("DoorFraming"), Tab("Unknown")
        };
        List<string> changed = new List<string>();
        tabs[3].PropertyChanged += (_, e) => changed.Add(e.PropertyName);
        TreeNodesInfoVM floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);

        // Tags are matched to nodes: CommonSettings gets the floor caption and icon, Bridging gets
        // Nogging 1, and VerHoleElements gets the floor hole caption. DoorFraming is hidden with a
        // PropertyChanged for IsVisible, and the unknown tag is left untouched.
        floor.SetTo(tabs);

        Assert.Equal("Common Settings", tabs[0].Name);
        Assert.Equal(Tree + "FloorFrame\\Common_Settings.png", tabs[0].ImageResourceName);
        Assert.Equal("Nogging 1", tabs[1].Name);
        Assert.Equal("Vertical Service Holes (Floor)", tabs[2].Name);
        Assert.False(tabs[3].IsVisible);
        Assert.Contains("IsVisible", changed);
        Assert.Equal("old", tabs[4].Name);

        // With OPEN_ALL_TREE on, a DoorFraming tab is shown and captioned Door Framing.
        GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
        NameIRuleParameterProviderExtended door = Tab("DoorFraming");
        floor.SetTo(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { door });
        Assert.Equal("Door Framing", door.Name);
        Assert.True(door.IsVisible);

        // A null collection must be accepted without throwing.
        floor.SetTo((ObservableCollectionEx<NameIRuleParameterProviderExtended>)null);
    }

    /// <summary>
    /// Keys come from configuration, host, tag and stud type. Traced rows: a wood wall king stud
    /// under WindowFraming gives WindowFraming_King_Studs, and a wood floor header under
    /// OpeningFraming gives FloorWindowFraming_Header. The log window row and the vertical siding
    /// door row give the bare tag, the siding sill gives LogWindowFraming_Sill, and batten prefixes
    /// "Horizontal Nailer" with no separator. Under Ridge the key follows the stud type: bottom and
    /// top studs give the wall plates, and a floor WallEndFEnd gives FloorOpeningFrame.
    /// </summary>
    [Theory]
    [InlineData(ConfigurationType.Wood, FrameHostType.WallFrame, "WindowFraming", StudType.KingStud, "WindowFraming_King_Studs")]
    [InlineData(ConfigurationType.Wood, FrameHostType.FloorFrame, "OpeningFraming", StudType.TopSupportHeaderStud, "FloorWindowFraming_Header")]
    [InlineData(ConfigurationType.WoodLog, FrameHostType.WallFrame, "WindowFraming", StudType.VerticalStud, "WindowFraming")]
    [InlineData(ConfigurationType.Siding, FrameHostType.WallFrame, "DoorFraming", StudType.SillStud, "LogWindowFraming_Sill")]
    [InlineData(ConfigurationType.VerticalSiding, FrameHostType.WallFrame, "DoorFraming", StudType.BottomStud, "DoorFraming")]
    [InlineData(ConfigurationType.Batting, FrameHostType.WallFrame, "Bottom_Plate_Cut", StudType.BottomStud, "Horizontal NailerWallFraming_Bottom_Plate_Cut")]
    [InlineData(ConfigurationType.Wood, FrameHostType.WallFrame, "Bottom_Plate__Not_Cut", StudType.BottomStud, "WallFraming_Bottom_Plate__Not_Cut")]
    [InlineData(ConfigurationType.Wood, FrameHostType.WallFrame, "Ridge", StudType.BottomStud, "WallFraming_Bottom_Plate")]
    [InlineData(ConfigurationType.WoodLog, FrameHostType.WallFrame, "Nogging", StudType.NoggingStud, "LogNogging")]
    [InlineData(ConfigurationType.Wood, FrameHostType.WallFrame, "Ridge", StudType.TopStud, "WallFraming_Top_Plate")]
    [InlineData(ConfigurationType.Wood, FrameHostType.FloorFrame, "Ridge", StudType.WallEndFEnd, "FloorOpeningFrame")]
    public void PreviewImageKeys(ConfigurationType ct, FrameHostType ft, string tag, StudType studType, string expected)
    {
        // Ct and Ft are set directly, without building a preset.
        TreeNodesInfoVM info = new TreeNodesInfoVM { Ct = ct, Ft = ft };
        Assert.Equal(expected, info.GetPreviewImage(tag, studType));
    }

    [Fact]
    public void SetTabNamesRenamesProvidersAndNestedOpenings()
    {
        NoggingInfoVM first = new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 0 };
        NoggingInfoVM third = new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 2 };
        NoggingBlockVm block = new NoggingBlockVm { StudsType = StudType.NoggingStud, Index = 4 };
        NoggingInfoVM invalid = new NoggingInfoVM { StudsType = StudType.INVALID, GroupName = "Group", Index = 1 };
        NoggingInfoVM custom = new NoggingInfoVM { TAG = "CustomDisplayName", StudsType = StudType.KingStud, DisplayName = "mine" };
        NoggingInfoVM nested = new NoggingInfoVM { StudsType = StudType.KingStud, Index = 3 };
        NoggingInfoVM nestedCustom = new NoggingInfoVM { TAG = "CustomHeaderSill", StudsType = StudType.KingStud, DisplayName = "mine" };
        DoubleTabOpeningRuleParameterProviderBase opening = new DoubleTabOpeningRuleParameterProviderBase
        {
            TAG = "CustomHeaderSill",
            DisplayName = "opening",
            RuleParameters =
            {
                new RuleParameterExtended { ValueObject = "not providers" },
                new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { nested, null, nestedCustom } }
            }
        };
        NoggingInfoVM skipped = new NoggingInfoVM { StudsType = StudType.KingStud, DisplayName = "kept" };
        var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
        {
            new NameIRuleParameterProviderExtended { TAG = "Nogging", RuleParamProvider = { first, third, block, invalid, custom, opening } },
            new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud", RuleParamProvider = { skipped } },
            null
        };

        // Traced renames: nogging studs are numbered from their index, so index 0 stays plain
        // Nogging and index 2 becomes Nogging III. The block at index 4 becomes Nogging 4, and an
        // INVALID stud type uses its GroupName, so index 1 gives Group II. Custom-tagged providers
        // keep their names. The opening keeps its own name, but its rule-parameter collection is
        // walked, so the king stud at index 3 becomes King Stud IV, while null entries and
        // non-collection values are passed over. The provider under the DetailsOnStud tab and the
        // null tab are left alone.
        new TreeNodesInfoVM().SetTabNames(tabs, StructuralMaterialType.Wood);

        Assert.Equal("Nogging", first.DisplayName);
        Assert.Equal("Nogging III", third.DisplayName);
        Assert.Equal("Nogging 4", block.DisplayName);
        Assert.Equal("Group II", invalid.DisplayName);
        Assert.Equal("mine", custom.DisplayName);
        Assert.Equal("opening", opening.DisplayName);
        Assert.Equal("King Stud IV", nested.DisplayName);
        Assert.Equal("mine", nestedCustom.DisplayName);
        Assert.Equal("kept", skipped.DisplayName);
    }
}
