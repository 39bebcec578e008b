using MitaLio.Revit.FramingExtensions4D.Classes.Mark;

namespace MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
	/// <summary>
	/// A group of rule parameters for one kind of framing member, shown under a tree tab.
	/// </summary>
	public interface IRuleParameterExtendedProvider
	{
		string TAG { get; }
		string GroupName { get; }
		StudType StudsType { get; }
		string DisplayName { get; set; }
	}
}
