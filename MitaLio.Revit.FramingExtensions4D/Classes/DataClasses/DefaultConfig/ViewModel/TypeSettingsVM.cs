using MitaLio.Revit.FramingExtensions4D.Forms.RP;

namespace MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

/// <summary>
/// View model that describes an element type setting.
/// Holds the selected element type together with rule parameters for its dimensions
/// (width, depth, depth by layer) and a use-for-all flag.
/// </summary>
public class TypeSettingsVM
{
    /// <summary>
    /// The selected element type.
    /// </summary>
    public RuleParameterExtended SelectedType { get; set; }

    /// <summary>
    /// Rule parameter describing the element width.
    /// </summary>
    public RuleParameterExtended Width { get; set; }

    /// <summary>
    /// Rule parameter describing the element depth.
    /// </summary>
    public RuleParameterExtended Depth { get; set; }

    /// <summary>
    /// Rule parameter describing the depth by layer.
    /// </summary>
    public RuleParameterExtended DepthByLayer { get; set; }

    /// <summary>
    /// Rule parameter for the use-for-all option.
    /// </summary>
    public RuleParameterExtended UseForAll { get; set; }
}
