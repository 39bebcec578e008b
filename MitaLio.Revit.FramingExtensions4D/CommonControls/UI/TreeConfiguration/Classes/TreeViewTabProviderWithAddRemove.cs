/*
 * Adds image, caption and data properties to the tab, each announcing its change through the base
 * SetProperty, and two commands built once in the constructor. Each command closes over its own
 * action and check and calls Hand, which tests the check and then passes this tab to the action.
 * The commands' CanExecute always allows, so the check takes effect only inside Execute.
 */
using System.Windows.Input;
using MitaLio.Wpf.Extensions.Base;
using MitaLio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace MitaLio.CommonControls.UI.TreeConfiguration.Classes
{
	/// <summary>
	/// A tab with preview images that can be added and removed: its commands hand the tab to the
	/// add or remove action, when canAddTab or canRemoveTab allows. An action left null does
	/// nothing, and a missing check allows.
	/// </summary>
	public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
	{
		private string _tabInnerImage;
		private string _tabOutterImage;
		/// <summary>
		/// Starts true, so the outer image shows until it is set otherwise.
		/// </summary>
		private bool _tabOutterImageVisible = true;
		private string _groupBoxDisplayName;
		private object _data;

		public TreeViewTabProviderWithAddRemove(
			WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
			WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
			: this(addTabAction, removeTabAction, null, null)
		{
		}

		public TreeViewTabProviderWithAddRemove(
			WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
			WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
			WeakFunc<bool> canAddTab,
			WeakFunc<bool> canRemoveTab)
		{
			// The command's parameter is ignored; the action always receives this tab.
			AddTabCommand = new RelayCommandWithRS(_ => Hand(addTabAction, canAddTab));
			RemoveTabCommand = new RelayCommandWithRS(_ => Hand(removeTabAction, canRemoveTab));
		}

		/// <summary>
		/// XmlSerializer skips both commands, so saving the tab leaves them out.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public ICommand AddTabCommand { get; }

		[System.Xml.Serialization.XmlIgnore]
		public ICommand RemoveTabCommand { get; }

		public string TabInnerImage
		{
			get => _tabInnerImage;
			set => SetProperty(ref _tabInnerImage, value);
		}

		public string TabOutterImage
		{
			get => _tabOutterImage;
			set => SetProperty(ref _tabOutterImage, value);
		}

		public bool TabOutterImageVisible
		{
			get => _tabOutterImageVisible;
			set => SetProperty(ref _tabOutterImageVisible, value);
		}

		public string GroupBoxDisplayName
		{
			get => _groupBoxDisplayName;
			set => SetProperty(ref _groupBoxDisplayName, value);
		}

		public object Data
		{
			get => _data;
			set => SetProperty(ref _data, value);
		}

		private void Hand(WeakAction<TreeViewTabProviderWithAddRemove> action, WeakFunc<bool> allowed)
		{
			// A WeakFunc whose target was collected returns false, so its action is then skipped.
			if (allowed == null || allowed.Execute())
				action?.Execute(this);
		}
	}
}
