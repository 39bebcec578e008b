/*
 * Defines a user control that exposes a text and a checked state as dependency properties, with no
 * logic of its own beyond loading its markup in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace MitaLio.Wpf.Controls.Components
{
    /// <summary>
    /// Interaction logic for ToggleCheckboxWithBorder.xaml
    /// </summary>
    public partial class ToggleCheckboxWithBorder : UserControl
    {
        public ToggleCheckboxWithBorder()
        {
            InitializeComponent();
        }

        #region DependencyProperty __________________________________________________________________________

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(ToggleCheckboxWithBorder),
                                        new PropertyMetadata(string.Empty));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// AffectsRender makes every change of IsChecked invalidate the control's rendering, which
        /// a change of Text does not do. The default is false, and with no change callback the
        /// class itself takes no action when the value toggles.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(ToggleCheckboxWithBorder),
                                        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        #endregion
    }
}
