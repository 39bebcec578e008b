using MitaLio.Revit.FramingExtensions4D.Classes.Mark;
using MitaLio.Revit.FramingExtensions4D.Forms.RP;
using MitaLio.Wpf.Extensions.ObservableCollections;

namespace MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
	/// <summary>
	/// An opening's settings over two tabs; some of its rule parameters hold further providers.
	/// </summary>
	public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
	{
		public string TAG { get; set; }
		public string GroupName { get; set; }
		public StudType StudsType { get; set; }
		public string DisplayName { get; set; }
		public ObservableCollectionEx<RuleParameterExtended> RuleParameters { get; set; } = new();
	}
}
