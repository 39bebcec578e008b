/*
 * Gives configuration tabs a 2D image in TabInnerImage and a 3D image in TabOutterImage, both
 * built from BaseImagePath and BaseImageName. Subclasses assign those fields and then call
 * SetDefaultImages. MouseEnterCommand swaps in suffixed images named by a hovered group caption,
 * and MouseLeaveCommand restores the defaults. Each rebuild passes the folder through
 * GetBaseImagePath, which reads FRAME_HOST_TYPE and IsSteelTool() at that moment.
 */
using System;
using System.Linq;
using static MitaLio.Revit.FramingExtensions4D.GLOBAL_STATE;
using MitaLio.CommonControls.UI.TreeConfiguration.Classes;
using MitaLio.Wpf.Extensions.Base;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
	public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
	{
		public int SelectedTypeTabIndex { get; set; }

		private System.Windows.Input.ICommand _mouseEnterCommand;
		private System.Windows.Input.ICommand _mouseLeaveCommand;

		/// <summary>
		/// Both must be set before any image is built. Left empty, the paths reduce to the suffix
		/// alone, such as "_2D.png".
		/// </summary>
		public string BaseImagePath = "";
		public string BaseImageName = "";

		public MouseMoveChangeImageTabBase() : base(null, null)
		{
		}

		public MouseMoveChangeImageTabBase(
			Wpf.Extensions.EventsHandlers.WeakAction.WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
			Wpf.Extensions.EventsHandlers.WeakAction.WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction
		) : base(addTabAction, removeTabAction)
		{
		}

		public MouseMoveChangeImageTabBase(
			Wpf.Extensions.EventsHandlers.WeakAction.WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
			Wpf.Extensions.EventsHandlers.WeakAction.WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
			Wpf.Extensions.EventsHandlers.WeakAction.WeakFunc<bool> canAddTab,
			Wpf.Extensions.EventsHandlers.WeakAction.WeakFunc<bool> canRemoveTab
		) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
		{
		}

		public void SetDefaultImages()
		{
			SetSecondaryImage("");
			SetPrimaryImage("");
		}

		/// <summary>
		/// A non-blank parameter is appended after _3D: base name X with parameter B gives
		/// X_3D_B.png, while null, empty or whitespace gives X_3D.png. SetPrimaryImage follows the
		/// same rule with _2D.
		/// </summary>
		private void SetSecondaryImage(string parameter)
		{
			if(!string.IsNullOrWhiteSpace(parameter))
				TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
			else
				TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
		}

		/// <summary>
		/// Replaces the resource prefix of BaseImagePath with a floor or steel folder and keeps the
		/// rest. For example, on a floor host with IsSteelTool() true,
		/// ...\Resources\Images\Tabs\CNC\ becomes ...\Resources\ImagesFloorMetal\Tabs\CNC\. The
		/// replacement is ordinal and case-sensitive, so a path without the expected prefix comes
		/// back unchanged.
		/// </summary>
		private string GetBaseImagePath()
		{
			string sourceTextToReplace = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";

			// Paths under NonSheathingParts start with a different prefix, so the text to replace
			// changes with them.
			if(BaseImagePath.Contains("NonSheathingParts"))
			{
				sourceTextToReplace = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";

				if(FRAME_HOST_TYPE == FRAME_HOST_TYPES.FLOOR)
				{
					if(IsSteelTool())
						return BaseImagePath.Replace(
							sourceTextToReplace,
							"pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal"
						);
					else
						return BaseImagePath.Replace(
							sourceTextToReplace,
							"pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood"
						);
				}
				else
				{
					// Outside floor hosts, only steel gets its own folder. Otherwise control falls
					// through to the unchanged path.
					if(IsSteelTool())
						return BaseImagePath.Replace(
							sourceTextToReplace,
							"pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM"
						);
				}
			}
			else
			{
				if(FRAME_HOST_TYPE == FRAME_HOST_TYPES.FLOOR)
				{
					if(IsSteelTool())
						return BaseImagePath.Replace(
							sourceTextToReplace,
							"pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal"
						);
					else
						return BaseImagePath.Replace(
							sourceTextToReplace,
							"pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood"
						);
				}
				else
				{
					if(IsSteelTool())
						return BaseImagePath.Replace(
							sourceTextToReplace,
							"pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM"
						);
				}
			}

			return BaseImagePath;
		}

		private void SetPrimaryImage(string parameter)
		{
			if(!string.IsNullOrWhiteSpace(parameter))
				TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
			else
				TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
		}

		/// <summary>
		/// Created on first read and then cached unless the setter replaces it. XmlIgnore keeps the
		/// command out of XML serialization of the tab.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public System.Windows.Input.ICommand MouseEnterCommand
		{
			get
			{
				if(_mouseEnterCommand == null)
				{
					_mouseEnterCommand = new RelayCommandWithRS(param => MouseEnter(param));
				}
				return _mouseEnterCommand;
			}
			set
			{
				_mouseEnterCommand = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public System.Windows.Input.ICommand MouseLeaveCommand
		{
			get
			{
				if(_mouseLeaveCommand == null)
				{
					_mouseLeaveCommand = new RelayCommandWithRS(param => MouseLeave(param));
				}
				return _mouseLeaveCommand;
			}
			set
			{
				_mouseLeaveCommand = value;
			}
		}

		private void MouseEnter(object param)
		{
			// Any exception is swallowed, so a failure after SetPrimaryImage has run leaves the
			// new 2D image beside the old 3D one.
			try
			{
				if(param != null)
				{
					// Only a UiGroupCaption changes the images. Any other parameter, or null,
					// leaves them as they are.
					if(param is View.UiGroupCaption groupBox)
					{
						// A blank DisplayImage resets to the default 2D image rather than keeping
						// the previous hover image. The secondary image below follows the same
						// rule.
						if(!string.IsNullOrWhiteSpace(groupBox.DisplayImage))
						{
							SetPrimaryImage(groupBox.DisplayImage);
						}
						else
						{
							SetPrimaryImage("");
						}
						if (!string.IsNullOrWhiteSpace(groupBox.DisplayImageSecondary))
						{
							SetSecondaryImage(groupBox.DisplayImageSecondary);
						}
						else
						{
							SetSecondaryImage("");
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// The parameter is ignored, and leaving always restores both defaults.
		/// </summary>
		private void MouseLeave(object param)
		{
			SetDefaultImages();
		}
	}
}
