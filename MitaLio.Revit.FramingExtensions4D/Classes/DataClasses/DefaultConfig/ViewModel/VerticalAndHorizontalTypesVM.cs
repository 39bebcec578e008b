using MitaLio.Revit.FramingExtensions4D.Forms.RP;

namespace MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

/// <summary>
/// View model that contains type settings for vertical and horizontal frame elements.
/// Exposes separate <see cref="TypeSettingsVM"/> instances for vertical (<see cref="VerticalElementsSettings"/>)
/// and horizontal (<see cref="HorizontalElementsSettings"/>) elements.
/// </summary>
public class VerticalAndHorizontalTypesVM
{
    /// <summary>
    /// Settings for the vertical element type.
    /// </summary>
    public TypeSettingsVM VerticalElementsSettings { get; set; }

    /// <summary>
    /// Settings for the horizontal element type.
    /// </summary>
    public TypeSettingsVM HorizontalElementsSettings { get; set; }
}
