using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace MitaLio.Wpf.Controls.CustomControls.TextBoxes
{
    /// <summary>
    /// Interface for suggestion providers
    /// Implement this to provide suggestions from any data source
    /// </summary>
    public interface ISuggestionProvider
    {
        /// <summary>
        /// The filter is the text typed in the search box; implementations return the matching
        /// items to show as suggestions.
        /// </summary>
        IEnumerable GetSuggestions(string filter);
    }

    /// <summary>
    /// Icon placement options
    /// </summary>
    public enum IconPlacement
    {
        Left,
        Right
    }
}
