using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MitaLio.CommonControls.UI.TreeConfiguration.Classes
{
	/// <summary>
	/// A tab of the tree configuration window. It tells the view of each change.
	/// </summary>
	public class TreeViewTabProviderBase : INotifyPropertyChanged
	{
		private string _tag;
		private string _displayName;

		public event PropertyChangedEventHandler? PropertyChanged;

		public string TAG
		{
			get => _tag;
			set => SetProperty(ref _tag, value);
		}

		public string DisplayName
		{
			get => _displayName;
			set => SetProperty(ref _displayName, value);
		}

		protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
		{
			field = value;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
