using System.ComponentModel;
using System.Runtime.CompilerServices;
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MitaLio.Wpf.Extensions.ObservableCollections;

namespace MitaLio.Revit.FramingExtensions4D.Forms.RP
{
	/// <summary>
	/// A tab of the settings tree, with the rule-parameter providers it shows. The tree shows its
	/// caption, icon and visibility, so each change is announced.
	/// </summary>
	public class NameIRuleParameterProviderExtended : INotifyPropertyChanged
	{
		private string _name;
		private string _imageResourceName;
		private bool _isVisible = true;

		public event PropertyChangedEventHandler? PropertyChanged;

		public string TAG { get; set; }

		public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } = new();

		public string Name
		{
			get => _name;
			set => SetProperty(ref _name, value);
		}

		public string ImageResourceName
		{
			get => _imageResourceName;
			set => SetProperty(ref _imageResourceName, value);
		}

		public bool IsVisible
		{
			get => _isVisible;
			set => SetProperty(ref _isVisible, value);
		}

		private void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
		{
			field = value;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
