using System.Windows;
using System.Windows.Controls;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
	/// <summary>
	/// The group box of the tabs' views. Hovering it shows its images in the tab: DisplayImage is
	/// the 2D image's suffix, DisplayImageSecondary the 3D one's.
	/// </summary>
	public class UiGroupCaption : GroupBox
	{
		public static readonly DependencyProperty DisplayImageProperty =
			DependencyProperty.Register("DisplayImage", typeof(string), typeof(UiGroupCaption),
										new PropertyMetadata(string.Empty));

		public string DisplayImage
		{
			get { return (string)GetValue(DisplayImageProperty); }
			set { SetValue(DisplayImageProperty, value); }
		}

		public static readonly DependencyProperty DisplayImageSecondaryProperty =
			DependencyProperty.Register("DisplayImageSecondary", typeof(string), typeof(UiGroupCaption),
										new PropertyMetadata(string.Empty));

		public string DisplayImageSecondary
		{
			get { return (string)GetValue(DisplayImageSecondaryProperty); }
			set { SetValue(DisplayImageSecondaryProperty, value); }
		}
	}
}
