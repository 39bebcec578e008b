using MitaLio.Revit.FramingExtensions4D.Classes.Mark;

namespace MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
	/// <summary>
	/// The settings of one numbered nogging block.
	/// </summary>
	public class NoggingBlockVm : IRuleParameterExtendedProvider
	{
		public string TAG { get; set; }
		public string GroupName { get; set; }
		public StudType StudsType { get; set; }
		public string DisplayName { get; set; }
		public int Index { get; set; }

		/// <summary>
		/// The block's number as text after a space, e.g. " 2".
		/// </summary>
		public string GetIndexString() => " " + Index;
	}
}
