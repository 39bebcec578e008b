/*
 * Collects the settings for a tab that can be added and removed and turns them into a
 * TreeViewTabProviderWithAddRemove. InitNew starts an empty builder. Each Set method stores one
 * value and returns the same builder, so calls chain in any order, and Build reads whatever is
 * stored at that moment.
 */
using MitaLio.CommonControls.UI.TreeConfiguration.Classes;
using MitaLio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
	public class AddRemoveConfigurationTabBuilder
	{
		private string _tagName;
		private string _displayName;
		/// <summary>
		/// Kept as the inner image unless SetTabInnerImage replaces it, so a builder that never
		/// sets one still gives its tab this picture.
		/// </summary>
		private string _tabInnerImage = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
		private bool _tabOutterImageVisible;
		private string _groupBoxDisplayName;
		private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
		private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
		private object _dataContext;

		public static AddRemoveConfigurationTabBuilder InitNew()
		{
			return new AddRemoveConfigurationTabBuilder();
		}

		public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
		{
			this._tagName = tagName;
			return this;
		}

		public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
		{
			this._displayName = displayName;
			return this;
		}

		public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
		{
			this._tabInnerImage = tabInnerImage;
			return this;
		}

		public AddRemoveConfigurationTabBuilder SetAddTabAction(
			WeakAction<TreeViewTabProviderWithAddRemove> action)
		{
			this._addTabAction = action;
			return this;
		}

		public AddRemoveConfigurationTabBuilder SetRemoveTabAction(
			WeakAction<TreeViewTabProviderWithAddRemove> action)
		{
			this._removeTabAction = action;
			return this;
		}

		public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
		{
			this._dataContext = dataContext;
			return this;
		}

		/// <summary>
		/// Each call makes a new tab, passing both actions to its constructor and copying the other
		/// fields as they stand. Unset fields pass on null or false, and two calls give separate
		/// tabs that share one data context object.
		/// </summary>
		public TreeViewTabProviderWithAddRemove Build()
		{
			return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
				{
					TAG = this._tagName,
					DisplayName = this._displayName,
					TabInnerImage = this._tabInnerImage,
					TabOutterImageVisible = this._tabOutterImageVisible,
					GroupBoxDisplayName = this._groupBoxDisplayName,
					Data = this._dataContext
				};
		}
	}
}
