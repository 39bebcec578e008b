/*
 * Builds and applies presentation settings for the nodes of a framing configuration tree. One
 * object holds twenty node descriptors, each with a caption, a tree icon pack URI, a preview image
 * key and a visibility flag. Static preset builders fill these for wood wall, floor and roof
 * framing and for log, siding, vertical siding, batten and nailer layers. Several presets start
 * from another one and override fields: log feeds siding, and siding feeds vertical siding and
 * batten. A finished object is pushed onto the real tree tabs by matching their TAG strings,
 * renames rule-parameter providers, and maps a tag plus stud type to a preview image key, with
 * GLOBAL_STATE and GLOBAL_SETTINGS deciding captions and visibility.
 */
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses;
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MitaLio.Revit.FramingExtensions4D.Classes.Mark;
using MitaLio.Revit.FramingExtensions4D.Classes.Utils;
using MitaLio.Revit.FramingExtensions4D.Forms.RP;
using MitaLio.Wpf.Extensions.ObservableCollections;
using System;
using System.Linq;

namespace MitaLio.Revit.FramingExtensions4D.Forms
{
	/// <summary>
	/// Instances have no base type or change notification of their own. Each preset builder returns
	/// a fresh instance, so mutating one preset never affects another unless SetTo has made two
	/// instances share node objects.
	/// </summary>
	public class TreeNodesInfoVM
	{
		/// <summary>
		/// Frame host the node set was built for. GetPreviewImage reads it to decide whether Wood
		/// configurations get the "Floor" key prefix, and SetTo copies it to the target.
		/// </summary>
		public FrameHostType Ft
		{
			get { return _ft; }
			set { _ft = value; }
		}

		/// <summary>
		/// Backing field with no initializer, so it holds the enum's default value until a preset
		/// builder or SetTo assigns one.
		/// </summary>
		Config.ConfigurationType ct;
		/// <summary>
		/// Configuration the node set describes; GetPreviewImage and GetTabName key on it. Presets
		/// layered on another preset overwrite it after the base preset returns, so the outermost
		/// builder's value is the one callers see.
		/// </summary>
		public Config.ConfigurationType Ct
		{
			get { return ct; }
			set { ct = value; }
		}

		/// <summary>
		/// Each node property exposes one TreeNodeInfoVM, and its setter swaps the whole node
		/// object rather than its contents. That is how SetTo(TreeNodesInfoVM) makes two instances
		/// share the same nodes.
		/// </summary>
		public TreeNodeInfoVM CommonSettings
		{
			get { return _commonSettings; }
			set { _commonSettings = value; }
		}
		public TreeNodeInfoVM WallFraming
		{
			get { return _wallFraming; }
			set { _wallFraming = value; }
		}
		public TreeNodeInfoVM WindowFraming
		{
			get { return _windowFraming; }
			set { _windowFraming = value; }
		}
		public TreeNodeInfoVM DoorFraming
		{
			get { return _doorFraming; }
			set { _doorFraming = value; }
		}
		public TreeNodeInfoVM OpeningFraming
		{
			get { return _openingFraming; }
			set { _openingFraming = value; }
		}
		public TreeNodeInfoVM LConnection
		{
			get { return _lConnection; }
			set { _lConnection = value; }
		}
		public TreeNodeInfoVM TConnection
		{
			get { return _tConnection; }
			set { _tConnection = value; }
		}
		public TreeNodeInfoVM FConnection
		{
			get { return _fConnection; }
			set { _fConnection = value; }
		}
		public TreeNodeInfoVM VConnection
		{
			get { return _vConnection; }
			set { _vConnection = value; }
		}
		public TreeNodeInfoVM Ridge
		{
			get { return _ridge; }
			set { _ridge = value; }
		}
		public TreeNodeInfoVM Nogging
		{
			get { return _nogging; }
			set { _nogging = value; }
		}
		public TreeNodeInfoVM Nogging2
		{
			get { return _nogging2; }
			set { _nogging2 = value; }
		}
		public TreeNodeInfoVM VerticalNogging
		{
			get { return _verticalNogging; }
			set { _verticalNogging = value; }
		}
		public TreeNodeInfoVM CutOpenings
		{
			get { return _cutOpenings; }
			set { _cutOpenings = value; }
		}
		public TreeNodeInfoVM HorAdditionalElements {
			get { return _horAdditionalElements; }
			set { _horAdditionalElements = value; }
		}
		public TreeNodeInfoVM VertHolesElements
		{
			get { return _vertHolesElements; }
			set { _vertHolesElements = value; }
		}
		public TreeNodeInfoVM DetailsOnStud
		{
			get { return _detailsOnStud; }
			set { _detailsOnStud = value; }
		}
		public TreeNodeInfoVM DetailsOnHorElements
		{
			get { return _detailsOnHorElements; }
			set { _detailsOnHorElements = value; }
		}
		public TreeNodeInfoVM VerAdditionalElements
		{
			get { return _verAdditionalElements; }
			set { _verAdditionalElements = value; }
		}
		public TreeNodeInfoVM Brace
		{
			get { return _brace; }
			set { _brace = value; }
		}

		#region Fields
		/// <summary>
		/// Default host when only the parameterless constructor runs; the preset builders and the
		/// (ft, mt) constructor overwrite it.
		/// </summary>
		FrameHostType _ft = FrameHostType.FloorFrame;
		/// <summary>
		/// Field initializers run before any constructor body, so every instance starts from these
		/// captions, icon URIs and tag strings, and the presets override only what differs.
		/// Captions come from localization keys at construction time, so each new instance reads
		/// the current localized text.
		/// </summary>
		TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
		/// <summary>
		/// This literal caption never survives construction: the parameterless constructor, which
		/// every constructor path runs, replaces it with a host-dependent caption.
		/// </summary>
		TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming","OpeningFrame"); 
		TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "WindowFraming");
		TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
		TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
		TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
		TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
		/// <summary>
		/// The constructor later re-reads this caption under the "globalCaptionFConnection" key,
		/// replacing the free-end key used here.
		/// </summary>
		TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
		TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
		TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
		/// <summary>
		/// Both nogging nodes start with the same icon. The (ft, mt) constructor changes them for
		/// steel material or non-wall hosts.
		/// </summary>
		TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
		TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
		TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
		TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
		TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
		TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
		/// <summary>
		/// Floor and roof presets later replace this icon with their DetailsOnHorizontal image.
		/// </summary>
		TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
		TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
		TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
		TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing",""), "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");
		#endregion

		#region Constructor
		/// <summary>
		/// Runs first on every construction path, because the two-argument constructor chains to it
		/// and every preset builder calls one of the two. The caption logic here therefore reads
		/// GLOBAL_STATE at the moment each instance is created; a later state change does not
		/// update captions already built.
		/// </summary>
		public TreeNodesInfoVM()
		{
			// Joins the host name text and the localized framing word with one space. For example,
			// if GetFrameHostString returned "Floor" and the localized text were "Framing", the
			// node would read "Floor Framing".
			_wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
			// Roof hosts replace the joined caption entirely with a dedicated roof caption instead
			// of appending to it.
			if (GLOBAL_STATE.IsRoof())
			{
				_wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
			}
			// Connection captions are read again here, after the field initializers. FConnection
			// switches to a different localization key than the one its field used.
			LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
			TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
			VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
			FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
		}
		/// <summary>
		/// Builds the node set for a given host and structural material. Non-wall hosts first copy
		/// the floor or roof preset's nodes into this instance, so the material and icon overrides
		/// below land on those adopted node objects. With the default Wood material, only the
		/// Nogging2 preview key and the non-wall nogging icons change after the preset is applied.
		/// </summary>
		public TreeNodesInfoVM(FrameHostType ft, Autodesk.Revit.DB.Structure.StructuralMaterialType mt = Autodesk.Revit.DB.Structure.StructuralMaterialType.Wood) : this()
		{
			// Set before the presets run, but for non-wall hosts SetTo overwrites it. RoofFrame
			// stays RoofFrame, while any other non-wall value ends as FloorFrame because
			// GetFloorInfo hard-codes that host.
			Ft = ft;
			if (ft != FrameHostType.WallFrame)
			{
				if (ft == FrameHostType.RoofFrame)
				{
					// GetRoofInfo builds a separate instance through the parameterless
					// constructor, so there is no recursion back into this one. SetTo then copies
					// that instance's Ct (Wood), Ft and node references here.
					GetRoofInfo().SetTo(this);
				}
				else
				{
					GetFloorInfo().SetTo(this);
				}
			}
			// Steel material swaps both nogging icons to the Bridging image. These icons remain
			// only for wall hosts, because the non-wall block further down assigns host-folder
			// icons to the same two nodes.
			if (mt == Autodesk.Revit.DB.Structure.StructuralMaterialType.Steel)
			{
				_nogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
				_nogging.TAG = "Nogging";
				_nogging.PreviewResourceImage = "Bridging";
				_nogging2.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
				_nogging2.TAG = "Nogging";
			}
			// Runs for every material and host, and after SetTo. It therefore replaces whatever
			// preview key the floor or roof preset gave Nogging2, such as the "Floor"-prefixed
			// one.
			_nogging2.PreviewResourceImage = "Bridging";
			if (ft != FrameHostType.WallFrame)
			{
				// The enum name doubles as the image folder name. ft = RoofFrame gives
				// .../Tree/RoofFrame/Noging.png and .../Tree/RoofFrame/ContinuousNoging.png, the
				// same folder GetRoofInfo uses.
				string hostFolder = ft.ToString();
				_nogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\Noging.png";
				_nogging2.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\ContinuousNoging.png";
			}
		}
		#endregion

		#region Methods

		#region Getters
		/// <summary>
		/// Wood floor preset. Every call creates a new instance, so the "Floor" prefix below is
		/// applied exactly once to each preview key; running those prefix lines twice on one object
		/// would produce keys such as "FloorFloor...". Captions, icons and visibility are set only
		/// on the nodes of that new instance.
		/// </summary>
		public static TreeNodesInfoVM GetFloorInfo()
		{
			// The parameterless constructor sets captions from GLOBAL_STATE first; the assignments
			// below then replace some of them.
			var treeinfo = new TreeNodesInfoVM();
			treeinfo.Ft = FrameHostType.FloorFrame;
			treeinfo.Ct = Config.ConfigurationType.Wood;
			// Icons come from the FloorFrame image folder. DetailsOnStud reuses the
			// DetailsOnHorizontal image.
			treeinfo.CommonSettings.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
			treeinfo.WallFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
			treeinfo.WindowFraming.ResourceImage ="pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
			treeinfo.DoorFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
			treeinfo.OpeningFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
			treeinfo.LConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
			treeinfo.TConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
			treeinfo.FConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
			treeinfo.VConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
			treeinfo.Ridge.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
			treeinfo.Nogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
			treeinfo.Nogging2.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
			treeinfo.VerticalNogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
			treeinfo.Brace.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
			treeinfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
			treeinfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
			treeinfo.CutOpenings.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
			treeinfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
			treeinfo.DetailsOnStud.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
			treeinfo.VertHolesElements.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";
			// CommonSettings gets a complete key here instead of the prefix treatment the other
			// nodes receive below.
			treeinfo.CommonSettings.PreviewResourceImage = "FloorWallFrame";
			// Detail, service-hole and ridge nodes take floor-specific captions.
			treeinfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud","");
			treeinfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor","");
			treeinfo.DetailsOnHorElements.DisplayName =FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor","");
			treeinfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor","");
			treeinfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor","");
			// Floor hosts hide door framing and the L, T and V connections, and show window
			// framing and ridge. Nodes not listed keep their current visibility.
			treeinfo.WindowFraming.IsVisible = true;
			treeinfo.DoorFraming.IsVisible = false;
			treeinfo.Ridge.IsVisible = true;
			treeinfo.LConnection.IsVisible = false;
			treeinfo.TConnection.IsVisible = false;
			treeinfo.VConnection.IsVisible = false;
			treeinfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor","");
			// Prepends "Floor" to each node's current preview key, so a key "OpeningFrame" becomes
			// "FloorOpeningFrame". GetPreviewImage forms keys with the same "Floor" prefix for
			// Wood on non-wall hosts. Brace, CutOpenings, the additional-element nodes and the
			// detail nodes keep unprefixed keys.
			var prefix = "Floor";
			treeinfo.WallFraming.PreviewResourceImage = prefix + treeinfo.WallFraming.PreviewResourceImage;
			treeinfo.WindowFraming.PreviewResourceImage = prefix + treeinfo.WindowFraming.PreviewResourceImage;
			treeinfo.DoorFraming.PreviewResourceImage = prefix + treeinfo.DoorFraming.PreviewResourceImage;
			treeinfo.OpeningFraming.PreviewResourceImage = prefix + treeinfo.OpeningFraming.PreviewResourceImage;
			treeinfo.LConnection.PreviewResourceImage = prefix + treeinfo.LConnection.PreviewResourceImage;
			treeinfo.TConnection.PreviewResourceImage = prefix + treeinfo.TConnection.PreviewResourceImage;
			treeinfo.FConnection.PreviewResourceImage = prefix + treeinfo.FConnection.PreviewResourceImage;
			treeinfo.VConnection.PreviewResourceImage = prefix + treeinfo.VConnection.PreviewResourceImage;
			treeinfo.Ridge.PreviewResourceImage = prefix + treeinfo.Ridge.PreviewResourceImage;
			treeinfo.Nogging.PreviewResourceImage = prefix + treeinfo.Nogging.PreviewResourceImage;
			treeinfo.Nogging2.PreviewResourceImage = prefix + treeinfo.Nogging2.PreviewResourceImage;
			treeinfo.VerticalNogging.PreviewResourceImage = prefix + treeinfo.VerticalNogging.PreviewResourceImage;
			treeinfo.Brace.PreviewResourceImage = treeinfo.Brace.PreviewResourceImage;
			return treeinfo;
		}
		/// <summary>
		/// Roof counterpart of GetFloorInfo with the same structure: RoofFrame host, Wood
		/// configuration, icons from the RoofFrame folder and a "Roof" preview prefix. Captions and
		/// visibility match the floor preset, including the floor-named localization keys.
		/// </summary>
		public static TreeNodesInfoVM GetRoofInfo()
		{
			var treeinfo = new TreeNodesInfoVM();
			treeinfo.Ft = FrameHostType.RoofFrame;
			treeinfo.Ct = Config.ConfigurationType.Wood;
			treeinfo.CommonSettings.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
			treeinfo.WallFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
			treeinfo.WindowFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
			treeinfo.DoorFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
			treeinfo.OpeningFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
			treeinfo.LConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
			treeinfo.TConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
			treeinfo.FConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
			treeinfo.VConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
			treeinfo.Ridge.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
			treeinfo.Nogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
			treeinfo.Nogging2.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
			treeinfo.VerticalNogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
			treeinfo.Brace.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
			treeinfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
			treeinfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
			treeinfo.CutOpenings.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
			treeinfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
			treeinfo.DetailsOnStud.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
			treeinfo.VertHolesElements.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";
			treeinfo.CommonSettings.PreviewResourceImage = "RoofWallFrame";
			treeinfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
			treeinfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
			treeinfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
			treeinfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
			treeinfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
			treeinfo.WindowFraming.IsVisible = true;
			treeinfo.DoorFraming.IsVisible = false;
			treeinfo.Ridge.IsVisible = true;
			treeinfo.LConnection.IsVisible = false;
			treeinfo.TConnection.IsVisible = false;
			treeinfo.VConnection.IsVisible = false;
			treeinfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
			// Turns a key such as "OpeningFrame" into "RoofOpeningFrame". GetPreviewImage, by
			// contrast, uses "Floor" for Wood on every non-wall host.
			var prefix = "Roof";
			treeinfo.WallFraming.PreviewResourceImage = prefix + treeinfo.WallFraming.PreviewResourceImage;
			treeinfo.WindowFraming.PreviewResourceImage = prefix + treeinfo.WindowFraming.PreviewResourceImage;
			treeinfo.DoorFraming.PreviewResourceImage = prefix + treeinfo.DoorFraming.PreviewResourceImage;
			treeinfo.OpeningFraming.PreviewResourceImage = prefix + treeinfo.OpeningFraming.PreviewResourceImage;
			treeinfo.LConnection.PreviewResourceImage = prefix + treeinfo.LConnection.PreviewResourceImage;
			treeinfo.TConnection.PreviewResourceImage = prefix + treeinfo.TConnection.PreviewResourceImage;
			treeinfo.FConnection.PreviewResourceImage = prefix + treeinfo.FConnection.PreviewResourceImage;
			treeinfo.VConnection.PreviewResourceImage = prefix + treeinfo.VConnection.PreviewResourceImage;
			treeinfo.Ridge.PreviewResourceImage = prefix + treeinfo.Ridge.PreviewResourceImage;
			treeinfo.Nogging.PreviewResourceImage = prefix + treeinfo.Nogging.PreviewResourceImage;
			treeinfo.Nogging2.PreviewResourceImage = prefix + treeinfo.Nogging2.PreviewResourceImage;
			treeinfo.VerticalNogging.PreviewResourceImage = prefix + treeinfo.VerticalNogging.PreviewResourceImage;
			treeinfo.Brace.PreviewResourceImage = treeinfo.Brace.PreviewResourceImage;
			return treeinfo;
		}
		/// <summary>
		/// Log-wall preset, and the base of the siding chain: GetSidingInfo starts from its result,
		/// and GetVerticalSidingInfo and GetBattenInfo start from that. It uses the (ft, mt)
		/// constructor with WallFrame and the default Wood material, so no floor or roof preset is
		/// copied in and Ft is WallFrame. Ct becomes WoodLog, which gives the "Log" prefix in
		/// GetPreviewImage.
		/// </summary>
		public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
		{
			var treeInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
			treeInfo.Ct = Config.ConfigurationType.WoodLog;
			// Icons come from the Log image folder. Most preview keys are set to complete "Log..."
			// keys rather than prefixed.
			treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
			treeInfo.CommonSettings.PreviewResourceImage = "LogWallFrame";
			treeInfo.WallFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
			treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
			treeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
			treeInfo.DoorFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
			treeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
			treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
			treeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
			treeInfo.LConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
			treeInfo.TConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
			treeInfo.FConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
			treeInfo.VConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
			treeInfo.Ridge.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
			treeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
			treeInfo.Nogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
			treeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
			treeInfo.Nogging2.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
			treeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
			treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
			// Literal caption rather than a localized one; GetSidingInfo replaces it.
			treeInfo.Nogging.DisplayName = "Wood Log";
			treeInfo.Brace.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
			//Visibility
			treeInfo.Brace.IsVisible = false;
			// Log walls show all four connection kinds and both additional-element nodes. They
			// hide brace, ridge, cut openings, service holes and the detail nodes.
			treeInfo.Ridge.IsVisible = false;
			treeInfo.LConnection.IsVisible = true;
			treeInfo.TConnection.IsVisible = true;
			treeInfo.VConnection.IsVisible = true;
			treeInfo.FConnection.IsVisible = true;
			treeInfo.CutOpenings.IsVisible = false;
			treeInfo.HorAdditionalElements.IsVisible = true;
			treeInfo.DetailsOnStud.IsVisible = false;
			treeInfo.VerAdditionalElements.IsVisible = true;
			treeInfo.VertHolesElements.IsVisible = false;
			treeInfo.DetailsOnHorElements.IsVisible = false;
			// Door framing switches to the bottom-plate-cut preview, replacing the LogOpeningFrame
			// key set above.
			treeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
			treeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
			treeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
			treeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
			treeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";
			// Nogging2 ends with the generic Tree/Noging.png icon instead of the Log-folder icon
			// set above.
			treeInfo.Nogging2.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
			return treeInfo;
		}
		/// <summary>
		/// Nailer preset on a wall-host base, like GetLogInfo, but Ct comes from cf, so the caller
		/// chooses the configuration that GetPreviewImage and GetTabName see. Icons come from the
		/// Nail folder.
		/// </summary>
		public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
		{
			var treeInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
			// Ct is assigned before the visibility helper below runs, so the helper receives cf.
			treeInfo.Ct = cf;
			treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
			treeInfo.CommonSettings.PreviewResourceImage = "NailerWallFrame";
			treeInfo.WallFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
			treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
			treeInfo.DoorFraming.ResourceImage =   "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
			treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
			treeInfo.LConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
			treeInfo.TConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
			treeInfo.FConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
			treeInfo.VConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
			treeInfo.Ridge.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
			treeInfo.Nogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
			treeInfo.Nogging2.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
			treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
			treeInfo.Brace.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
			// Nailer walls hide brace, cut openings, service holes and the detail nodes. They show
			// the second nogging and both additional-element nodes.
			treeInfo.Brace.IsVisible = false;
			// Hidden only inside the concrete tool, and only while GLOBAL_SETTINGS.OPEN_ALL_TREE
			// is off; see IsConcreteVisible.
			treeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(treeInfo.Ct);
			treeInfo.Nogging2.IsVisible = true;
			treeInfo.TConnection.IsVisible = false;
			treeInfo.DetailsOnStud.IsVisible = false;
			treeInfo.CutOpenings.IsVisible = false;
			treeInfo.HorAdditionalElements.IsVisible = true;
			treeInfo.VerAdditionalElements.IsVisible = true;
			treeInfo.VertHolesElements.IsVisible = false;
			treeInfo.DetailsOnHorElements.IsVisible = false;
			treeInfo.TConnection.IsVisible = true;
			return treeInfo;
		}
		/// <summary>
		/// Vertical siding preset layered on GetSidingInfo(ft), so floor and roof hosts inherit the
		/// flooring icons and visibility chosen there. It then sets Ct to VerticalSiding and
		/// overrides a set of preview keys and icons. The preview keys use the "VerticalSiding"
		/// stem, matching the prefix GetPreviewImage picks for this configuration.
		/// </summary>
		public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
		{
			// While GetSidingInfo runs, Ct is Siding; it becomes VerticalSiding only after that
			// call returns.
			var treeInfo = GetSidingInfo(ft);
			treeInfo.Ct = Config.ConfigurationType.VerticalSiding;
			treeInfo.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
			treeInfo.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
			treeInfo.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
			treeInfo.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
			treeInfo.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
			// Door framing uses the bottom-plate-cut preview with the vertical siding stem.
			treeInfo.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
			treeInfo.Nogging2.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
			treeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
			treeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
			treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
			treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
			// CommonSettings reuses the vertical-nogging icon from the VerticalSiding folder.
			treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
			return treeInfo;
		}

		/// <summary>
		/// Siding preset built on GetLogInfo, so it starts from a log wall with Log-folder icons.
		/// Walls keep those icons with a few siding overrides. Floor and roof hosts switch to the
		/// Floor_Flooring or Roof_Flooring folders and flooring captions. The shared settings after
		/// the branch apply to every host.
		/// </summary>
		public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
		{
			// GetLogInfo leaves Ct as WoodLog; it is set to Siding next, before any visibility
			// helper is called.
			var treeInfo = GetLogInfo(ft);
			treeInfo.Ct = Config.ConfigurationType.Siding;
			treeInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
			// Localized siding caption, replacing the literal "Wood Log" caption set by
			// GetLogInfo.
			treeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding","Horizontal Siding");
			treeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding","");
			// Any non-wall host counts as floor unless it is RoofFrame. For example, ft =
			// RoofFrame takes images from .../Tree/Roof_Flooring/, and ft = FloorFrame from
			// .../Tree/Floor_Flooring/.
			if (ft != FrameHostType.WallFrame)
			{
				var prefix = "Floor";
				if (ft == FrameHostType.RoofFrame)
				{
					prefix = "Roof";
				}
				treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+ prefix + "_Flooring\\Common_Settings.png";
				treeInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
				treeInfo.WallFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Wall_Framing.png";
				treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Window_Framing.png";
				treeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
				treeInfo.DoorFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Door_Framing.png";
				treeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
				treeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Opening_Framing.png";
				treeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
				treeInfo.LConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\L_Connections.png";
				treeInfo.TConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\T_Connections.png";
				treeInfo.FConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Free_End_Connection.png";
				treeInfo.VConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\V_Connections.png";
				treeInfo.Ridge.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Ridge.png";
				treeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
				// Both nogging nodes show the flooring Common_Settings icon for these hosts.
				treeInfo.Nogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Common_Settings.png";
				treeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
				treeInfo.Nogging2.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Common_Settings.png";
				treeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
				treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\FLFlooring.png";
				// Literal caption, not a localized one.
				treeInfo.Nogging2.DisplayName = "Flooring";
				treeInfo.Brace.ResourceImage =  "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Bracing.png";
				treeInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
				// Floor and roof siding shows wall framing, window framing, free ends, the second
				// nogging and vertical nogging. It hides doors, brace and the L, T and V
				// connections.
				treeInfo.WallFraming.IsVisible = true;
				treeInfo.WindowFraming.IsVisible = true;
				treeInfo.DoorFraming.IsVisible = false;
				treeInfo.LConnection.IsVisible = false;
				treeInfo.FConnection.IsVisible = true;
				treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
				treeInfo.VConnection.IsVisible = false;
				treeInfo.TConnection.IsVisible = false;
				treeInfo.Nogging2.IsVisible = true;
				treeInfo.Brace.IsVisible = false;
				treeInfo.VerticalNogging.IsVisible = true;
				treeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(treeInfo.Ct);
				// Renames the vertical and horizontal nogging nodes with the flooring captions,
				// using the localization keys exactly as written.
				treeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring","");
				treeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring","");
				// Additional-element and cut-opening icons come from the host's framing folder
				// (FloorFrame or RoofFrame), not from the flooring folder.
				treeInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\AddVer.png";
				treeInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\AddHor.png";
				treeInfo.CutOpenings.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\CutOpenings.png";
			}
			else
			{				
				// Wall siding gives vertical nogging and the second nogging siding-specific
				// preview keys and icons. Door framing and the connections reuse Log preview keys,
				// and the L, F and T connections are shown.
				treeInfo.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
				treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
				treeInfo.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
				treeInfo.Nogging2.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
				treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
				treeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
				treeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
				treeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
				treeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
				treeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";
				treeInfo.LConnection.IsVisible = true;
				treeInfo.FConnection.IsVisible = true;
				treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
				treeInfo.TConnection.IsVisible = true;
			}
			// Applied after either branch, so these values override whatever the branch set. Cut
			// openings and both additional-element nodes are shown, the three detail and hole
			// nodes are hidden, and ridge and brace follow IsConcreteVisible.
			treeInfo.CutOpenings.IsVisible = true;
			treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
			treeInfo.HorAdditionalElements.IsVisible = true;
			treeInfo.VerAdditionalElements.IsVisible = true;
			treeInfo.Brace.IsVisible = IsBraceVisible(treeInfo.Ct);
			treeInfo.DetailsOnStud.IsVisible = false;
			treeInfo.VertHolesElements.IsVisible = false;
			treeInfo.DetailsOnHorElements.IsVisible = false;
			return treeInfo;
		}

		/// <summary>
		/// Delegates to IsConcreteVisible.
		/// </summary>
		private static bool IsRidgeVisible(Config.ConfigurationType ct)
		{
			return IsConcreteVisible();
		}

		/// <summary>
		/// Delegates to IsConcreteVisible.
		/// </summary>
		private static bool IsBraceVisible(Config.ConfigurationType ct)
		{
			return IsConcreteVisible();
		}

		/// <summary>
		/// Delegates to IsConcreteVisible.
		/// </summary>
		private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
		{
			return IsConcreteVisible();
		}

		/// <summary>
		/// True outside the concrete tool, and also inside it when GLOBAL_SETTINGS.OPEN_ALL_TREE is
		/// set. For example, IsConcreteTool() true with OPEN_ALL_TREE false gives !true || false =
		/// false, which hides the nodes whose visibility goes through these helpers.
		/// </summary>
		public static bool IsConcreteVisible()
		{
			return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
		}

		/// <summary>
		/// Batten preset layered on GetSidingInfo(ft), with Ct set to Batting. All preview keys
		/// start as "BattenOpeningFrame". Floor and roof hosts then take icons from the
		/// Floor_Batten or Roof_Batten folders, while walls get horizontal-nailer icons and
		/// captions.
		/// </summary>
		public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
		{
			// While GetSidingInfo runs, Ct is Siding; it becomes Batting only afterwards.
			var treeInfo = GetSidingInfo(ft);
			treeInfo.Ct = Config.ConfigurationType.Batting;
			treeInfo.CommonSettings.PreviewResourceImage ="SidingWallFrame";
			// Literal caption. The branches below replace it with horizontal nailer text, literal
			// for floor and roof hosts and localized for walls.
			treeInfo.Nogging.DisplayName = "Horizontal Siding";
			treeInfo.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
			treeInfo.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
			treeInfo.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
			treeInfo.Nogging.PreviewResourceImage = "BattenOpeningFrame";
			treeInfo.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
			treeInfo.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
			treeInfo.LConnection.PreviewResourceImage = "BattenOpeningFrame";
			treeInfo.TConnection.PreviewResourceImage = "BattenOpeningFrame";
			treeInfo.FConnection.PreviewResourceImage = "BattenOpeningFrame";
			treeInfo.VConnection.PreviewResourceImage = "BattenOpeningFrame";
			if (ft != FrameHostType.WallFrame)
			{
				// Same host-to-prefix rule as GetSidingInfo: RoofFrame gives "Roof", and any other
				// non-wall host gives "Floor".
				var prefix = "Floor";
				if (ft == FrameHostType.RoofFrame)
				{
					prefix = "Roof";
				}
				treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+prefix+"_Batten\\Common_Settings.png";
				treeInfo.WallFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+prefix+"_Batten\\Wall_Framing.png";
				treeInfo.WindowFraming.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+prefix+"_Batten\\Window_Framing.png";
				treeInfo.DoorFraming.ResourceImage ="pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+prefix+"_Batten\\Door_Framing.png";
				treeInfo.OpeningFraming.ResourceImage ="pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+prefix+"_Batten\\Opening_Framing.png";
				treeInfo.LConnection.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\L_Connections.png";
				treeInfo.TConnection.ResourceImage ="pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+prefix+"_Batten\\T_Connections.png";
				treeInfo.FConnection.ResourceImage ="pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+prefix+"_Batten\\Free_End_Connection.png";
				treeInfo.VConnection.ResourceImage ="pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+prefix+"_Batten\\V_Connections.png";
				treeInfo.Ridge.ResourceImage ="pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+prefix+"_Batten\\Ridge.png";
				treeInfo.Nogging.ResourceImage ="pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+prefix+"_Batten\\Noging.png";
				treeInfo.Nogging2.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Noging.png";
				// Vertical nogging takes its icon from the host's framing folder rather than the
				// batten folder.
				treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\ContinuousNoging.png";
				treeInfo.Brace.ResourceImage ="pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"+prefix+"_Batten\\Bracing.png";
				treeInfo.CommonSettings.PreviewResourceImage = "BattenWallFrame";
				treeInfo.Nogging.DisplayName = "Horizontal Nailer";
				// L, T and F connections share the "BattenFreeEnd" preview key; VConnection keeps
				// "BattenOpeningFrame".
				treeInfo.LConnection.PreviewResourceImage = "BattenFreeEnd";
				treeInfo.TConnection.PreviewResourceImage = "BattenFreeEnd";
				treeInfo.FConnection.PreviewResourceImage = "BattenFreeEnd";
				// Floor and roof battens hide the second nogging and the L and T connections, and
				// show wall framing, free ends and vertical nogging.
				treeInfo.WallFraming.IsVisible = true;
				treeInfo.LConnection.IsVisible = false;
				treeInfo.FConnection.IsVisible = true;
				treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
				treeInfo.TConnection.IsVisible = false;
				treeInfo.Nogging2.IsVisible = false;
				treeInfo.VerticalNogging.IsVisible = true;
			}
			else
			{				
				// Wall battens use horizontal nailer captions for both nogging nodes and
				// horizontal nailer icons for the first nogging and common-settings nodes. The L
				// and F connections are shown.
				treeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
				treeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer","");
				treeInfo.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2","");
				treeInfo.Nogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
				treeInfo.Nogging.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
				treeInfo.CommonSettings.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
				treeInfo.Nogging2.ResourceImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";				
				treeInfo.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
				treeInfo.LConnection.IsVisible = true;
				treeInfo.FConnection.IsVisible = true;
				treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
			}
			// Runs for every host, so it always replaces the flooring or siding caption
			// GetSidingInfo gave VerticalNogging.
			treeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
			return treeInfo;
		}
		#endregion

		/// <summary>
		/// Copies this instance's Ct, Ft and every node reference into TreeInfo; a null target is
		/// ignored. The nodes are not cloned, so afterwards both instances point at the same
		/// TreeNodeInfoVM objects, and a change made through either shows in both. The (ft, mt)
		/// constructor relies on this to adopt a preset's nodes.
		/// </summary>
		public void SetTo(TreeNodesInfoVM TreeInfo)
		{
			if (TreeInfo != null)
			{
				TreeInfo.Ct = Ct;
				TreeInfo.Ft = Ft;
				TreeInfo.CommonSettings = CommonSettings;
				TreeInfo.WallFraming = WallFraming;
				TreeInfo.WindowFraming = WindowFraming;
				TreeInfo.DoorFraming = DoorFraming;
				TreeInfo.OpeningFraming = OpeningFraming;
				TreeInfo.LConnection = LConnection;
				TreeInfo.TConnection = TConnection;
				TreeInfo.FConnection = FConnection;
				TreeInfo.VConnection = VConnection;
				TreeInfo.Ridge = Ridge;
				TreeInfo.Nogging = Nogging;
				TreeInfo.Nogging2 = Nogging2;
				TreeInfo.VerticalNogging = VerticalNogging;
				TreeInfo.Brace = Brace;
				TreeInfo.CutOpenings = CutOpenings;
				TreeInfo.HorAdditionalElements = HorAdditionalElements;
				TreeInfo.VerAdditionalElements = VerAdditionalElements;
				TreeInfo.VertHolesElements = VertHolesElements;
				TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
				TreeInfo.DetailsOnStud = DetailsOnStud;
			}
		}

		/// <summary>
		/// Pushes node settings onto the real tree tabs by TAG, taking only the first tab with each
		/// tag; tabs with no match are left alone. Each lookup has its own try, so one failure does
		/// not stop the rest. A null TreeTabs makes every lookup throw, so nothing changes. Some
		/// nodes feed two tabs: Nogging goes to "Nogging" and "Bridging", and Nogging2 goes to
		/// "Nogging2" and "Bridging2".
		/// </summary>
		internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
		{
			try
			{
				// A null element in TreeTabs makes the lambda throw, which skips only this tag's
				// update.
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming); 
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
			}
			catch (Exception)
			{

			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging); 
			}
			catch (Exception)
			{
			}
			try
			{
				// Runs after the "Nogging" lookup, so when both tabs exist they receive the same
				// caption, icon and visibility.
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);

			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);

			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
			}
			catch (Exception)
			{
			}
			try
			{
				// The tab is found by the tag "VerHoleElements", which is spelled differently from
				// the property name.
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
			}
			catch (Exception)
			{
			}
			try
			{
				SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies the caption and icon from nodeInfo onto one tab; a null tab is skipped.
		/// Visibility is copied only while GLOBAL_SETTINGS.OPEN_ALL_TREE is false, so with that
		/// flag on every tab keeps its existing visibility. A null nodeInfo throws on the first
		/// read and leaves the tab unchanged.
		/// </summary>
		private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
		{
			try
			{
				if (realNode != null)
				{
					realNode.Name = nodeInfo.DisplayName;
					realNode.ImageResourceName = nodeInfo.ResourceImage;
					if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
					{
						realNode.IsVisible = nodeInfo.IsVisible;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Maps a tab tag and stud type to a preview image key by joining a configuration prefix to
		/// a fixed stem. Window and generic opening framing share one set of stems, door framing
		/// has its own, and any other tag uses the wall-framing stems. Every branch of the tag
		/// switch returns, so the final return is reached only when something inside the try
		/// throws.
		/// </summary>
		public string GetPreviewImage(string tag, StudType studType)
		{
			string prefix = "";
			// Prefix by configuration: VerticalSiding gives "VerticalSiding", WoodLog and Siding
			// give "Log", Batting gives "Horizontal Nailer", and Wood gives "Floor" on any
			// non-wall host (roof included) and empty on walls. Any other configuration leaves it
			// empty. For example, Ct = WoodLog with tag "DoorFraming" and KingStud returns
			// "LogDoorFraming_King_Studs".
			switch (this.Ct)
			{
				case Config.ConfigurationType.VerticalSiding:
					prefix = "VerticalSiding";
					break;
				case Config.ConfigurationType.WoodLog:
					prefix = "Log";
					break;
				case Config.ConfigurationType.Batting:
					prefix = "Horizontal Nailer";
					break;
				case Config.ConfigurationType.Siding:
					prefix = "Log";
					break;
				case Config.ConfigurationType.Wood:
					if (Ft != FrameHostType.WallFrame)
					{
						prefix = "Floor";
					}
					break;
			}
			try
			{
				switch (tag)
				{
					// Stud types without a stem here, such as TopStud, return the window node's
					// own preview key instead of a prefixed stem.
					case "OpeningFraming":
					case "WindowFraming":
						switch (studType)
						{
							case StudType.KingStud:
								return prefix + "WindowFraming_King_Studs";
							case StudType.SillStud:
								return prefix + "WindowFraming_Sill";
							case StudType.TrimmerStud:
								return prefix + "WindowFraming_Trimmer_Studs";
							case StudType.TopTrimmerStud:
								return prefix + "WindowFraming_Top_Trimmer_Studs";
							case StudType.BottomCripleStud:
								return prefix + "WindowFraming_Bottom_Cripple_Studs";
							case StudType.TopCrippleStud:
								return prefix + "WindowFraming_Top_Cripple_Studs";
							case StudType.BottomTrimmerStud:
								return prefix + "WindowFraming_Bottom_Trimmer_Studs";
							case StudType.HeaderStud:
							case StudType.TopSupportHeaderStud:
								return prefix + "WindowFraming_Header";
							default:
								return WindowFraming.PreviewResourceImage;
						}
					case "DoorFraming":
						switch (studType)
						{
							case StudType.KingStud:
								return prefix + "DoorFraming_King_Studs";
							// Door sills use the window sill stem: Ct = Wood on a floor host gives
							// "FloorWindowFraming_Sill".
							case StudType.SillStud:
								return prefix + "WindowFraming_Sill";
							case StudType.TrimmerStud:
								return prefix + "DoorFraming_Trimmer_Studs";
							case StudType.TopTrimmerStud:
								return prefix + "DoorFraming_Top_Trimmer_Studs";
							case StudType.TopCrippleStud:
								return prefix + "DoorFraming_Top_Cripple_Studs";
							case StudType.HeaderStud:
							case StudType.TopSupportHeaderStud:
								return prefix + "DoorFraming_Header";
							// Door framing lists no bottom cripple or bottom trimmer stems, so
							// those types return the door node's own preview key.
							default:
								return DoorFraming.PreviewResourceImage;
						}
					default:
						switch (studType)
						{
							case StudType.TopStud:
								return prefix + "WallFraming_Top_Plate";
							case StudType.BottomStud:
								// Bottom plates choose their stem from the tag. For example,
								// "Bottom_Plate_Cut" with Ct = Siding gives
								// "LogWallFraming_Bottom_Plate_Cut", and any unlisted tag gives
								// the plain bottom plate stem.
								switch (tag)
								{
									case "Bottom_Plate_Cut":
										return prefix + "WallFraming_Bottom_Plate_Cut";
									case "Bottom_Plate__Not_Cut":
										return prefix + "WallFraming_Bottom_Plate__Not_Cut";
									default:
										return prefix + "WallFraming_Bottom_Plate";
								}
							// Nogging studs use the tag itself as the stem, so with an empty
							// prefix the tag comes back unchanged.
							case StudType.NoggingStud:
								return prefix + tag;
							case StudType.VerticalStud:
								return prefix + "WallFraming_Vertical_Stud";
							// Wall end/free end studs and every unlisted stud type get the
							// opening-frame stem, for example "LogOpeningFrame" for log
							// configurations.
							case StudType.WallEndFEnd:
							default:
								return prefix + "OpeningFrame";

						}

				}
			}
			catch { }
			// Reached only after an exception inside the switch. It returns the opening node's key
			// without any prefix.
			return OpeningFraming.PreviewResourceImage;
		}

		/// <summary>
		/// Renames rule-parameter providers in each tree tab from their stud type, configuration
		/// and material, falling back to each provider's group name. Whole tabs tagged for details,
		/// vertical holes, additional details or horizontal additional elements are left untouched,
		/// as are providers tagged "CustomDisplayName". Nogging providers get a suffix from
		/// GetRomanNumberFromIndexSkipFirst, and nogging blocks one from GetIndexString. Each tab
		/// has its own try, so a failure in one tab does not stop the others.
		/// </summary>
		public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, Autodesk.Revit.DB.Structure.StructuralMaterialType mt)
		{
			try
			{
				if (treeTabs != null)
				{
					foreach (var item in treeTabs)
					{
						try
						{
							// Null tabs and tabs without a provider collection are skipped.
							if (item != null && item.RuleParamProvider != null)
							{
								if (item.TAG != "DetailsOnHorElements" &&
								item.TAG != "VerHoleElements" &&
								item.TAG != "DetailsOnStud" &&
								item.TAG != "AdditionalDetails" &&
								item.TAG != "HorAdditionalElements")
								{
									foreach (var prov in item.RuleParamProvider)
									{
										// Providers tagged CustomDisplayName are skipped outright,
										// including any nested double-tab parameters they carry.
										if (prov.TAG != "CustomDisplayName")
										{
											// The custom header-sill and joined-trimmer providers
											// keep their names, but are still searched below for
											// nested double-tab parameters.
											if (prov.TAG != "CustomHeaderSill" &&
												prov.TAG != "JoinedOpeningBottomTrimmer" &&
												prov.TAG != "JoinedTrimmerCustomType")
											{
												string tabname = GetTabName(Ct, prov.TAG, prov.GroupName, prov.StudsType, mt);
												// Type patterns are tried in order, so a provider
												// that is a NoggingInfoVM always takes the
												// Roman-number suffix path before the block case is
												// checked.
												switch (prov)
												{
													case Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM noggingProvider:
														prov.DisplayName = tabname + Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingProvider.Index);
														break;
													case Classes.DataClasses.DefaultConfig.ViewModel.Noggings.NoggingBlockVm noggingBlockProvider:
														prov.DisplayName = tabname + noggingBlockProvider.GetIndexString();
														break;
													default:
														prov.DisplayName = tabname;
														break;
												}
											}
											// Double-tab opening providers keep further providers
											// inside parameter values. Only values that are an
											// ObservableCollectionEx of
											// IRuleParameterExtendedProvider are renamed; other
											// values are ignored.
											if (prov is Classes.DataClasses.DefaultConfig.ViewModel.Openings.DoubleTabOpeningRuleParameterProviderBase doubleTabProvider)
											{
												try
												{
													foreach (var param in doubleTabProvider.RuleParameters)
													{
														if (param.ValueObject is ObservableCollectionEx<Classes.DataClasses.DefaultConfig.IRuleParameterExtendedProvider> rpe)
														{
															foreach (var rp in rpe)
															{
																if (rp != null)
																{
																	// Inner providers skip only the header-sill and
																	// display-name tags, so the joined-trimmer tags
																	// excluded at the outer level are renamed here.
																	if (rp.TAG != "CustomHeaderSill" && rp.TAG != "CustomDisplayName")
																	{
																		string tabname = GetTabName(Ct, rp.TAG, rp.GroupName, rp.StudsType, mt);
																		switch (rp)
																		{
																			case Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM noggingProvider:
																				rp.DisplayName = tabname + Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingProvider.Index);

																				break;
																			case Classes.DataClasses.DefaultConfig.ViewModel.Noggings.NoggingBlockVm noggingBlockProvider:
																				rp.DisplayName = tabname + noggingBlockProvider.GetIndexString();
																				break;
																			default:
																				rp.DisplayName = tabname;
																				break;
																		}
																	}
																}
															}
														}
													}
												}
												catch (Exception)
												{

												}
											}
										}
									}
								}
							}
						}
						catch (Exception)
						{
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns the stud-type name from StudTypeUtilities when the stud type is not INVALID and
		/// that name is not null, empty or whitespace. Otherwise, or if the lookup throws, it
		/// returns defaultValue. For example, StudType.INVALID with group name "Header" returns
		/// "Header" without calling the lookup.
		/// </summary>
		private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, Autodesk.Revit.DB.Structure.StructuralMaterialType mt)
		{
			try
			{
				if (st != StudType.INVALID)
				{
					string name = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
					if (!string.IsNullOrWhiteSpace(name))
					{
						return name;
					}					
				}
			}
			catch (Exception)
			{
			}
			return defaultValue;
		}
		#endregion



	}
}
