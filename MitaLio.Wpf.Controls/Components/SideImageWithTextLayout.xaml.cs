/*
 * Defines a user control whose code only loads its markup and holds ten dependency properties: an
 * image with its width and height, a main text, a notification flag with its tooltip text, a
 * secondary text with its own visibility, and two menu visibilities. None of the properties has a
 * change callback, so the class never reacts when one is set. Any effect they have comes from
 * whatever binds to or reads them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MitaLio.Wpf.Controls.Components
{
    public partial class SideImageWithTextLayout : UserControl
    {
        public SideImageWithTextLayout()
        {
            // Named elements from the markup exist only after this call, so any constructor code
            // that touches them has to come after it.
            InitializeComponent();
        }

        // Dependency Property __________________________________________________________________________

        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(SideImageWithTextLayout),
                                        new PropertyMetadata(null));

        /// <summary>
        /// The getter uses `as` rather than a cast, so the unset value, whose default is null,
        /// comes back as null instead of throwing; the nullable type reflects that.
        /// </summary>
        public ImageSource? ImageSource
        {
            get { return GetValue(ImageSourceProperty) as ImageSource; }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// Each registered name string must match its wrapper property's name, because XAML and
        /// bindings find the dependency property by name and call GetValue and SetValue directly,
        /// skipping the wrapper. Logic added to a setter would therefore not run for them.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty =
            DependencyProperty.Register("ImageWidth", typeof(double), typeof(SideImageWithTextLayout),
                                        new PropertyMetadata(48.0));

        /// <summary>
        /// Defaults to 48.0, as does ImageHeight. The metadata has no validation or coercion, so
        /// any double, including a negative value or NaN, is stored as given, and nothing ties
        /// width and height together.
        /// </summary>
        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register("ImageHeight", typeof(double), typeof(SideImageWithTextLayout),
                                        new PropertyMetadata(48.0));

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(SideImageWithTextLayout),
                                        new PropertyMetadata(string.Empty));

        /// <summary>
        /// Defaults to an empty string rather than null, so readers see "" until a value is set;
        /// explicitly setting null still stores null.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly DependencyProperty ShowNotificationProperty =
            DependencyProperty.Register("ShowNotification", typeof(bool), typeof(SideImageWithTextLayout),
                                        new PropertyMetadata(false));

        /// <summary>
        /// False by default. Unlike the visibility properties below, it is a bool, so turning it
        /// into a Visibility is left to whatever consumes it.
        /// </summary>
        public bool ShowNotification
        {
            get { return (bool)GetValue(ShowNotificationProperty); }
            set { SetValue(ShowNotificationProperty, value); }
        }


        public static readonly DependencyProperty NotificationToolTipTextProperty =
            DependencyProperty.Register("NotificationToolTipText", typeof(string), typeof(SideImageWithTextLayout),
                                        new PropertyMetadata(string.Empty));

        public string NotificationToolTipText
        {
            get { return (string)GetValue(NotificationToolTipTextProperty); }
            set { SetValue(NotificationToolTipTextProperty, value); }
        }



        public static readonly DependencyProperty TextObsoleteProperty =
            DependencyProperty.Register("TextObsolete", typeof(string), typeof(SideImageWithTextLayout),
                                        new PropertyMetadata(string.Empty));

        public string TextObsolete
        {
            get { return (string)GetValue(TextObsoleteProperty); }
            set { SetValue(TextObsoleteProperty, value); }
        }

        public static readonly DependencyProperty ObsoleteTextVisibilityProperty =
            DependencyProperty.Register("ObsoleteTextVisibility", typeof(Visibility), typeof(SideImageWithTextLayout),
                                        new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Stores a Visibility value directly, with Collapsed as the default. Paired with
        /// TextObsolete, it mirrors the ShowNotification and NotificationToolTipText pair but uses
        /// a Visibility in place of a bool.
        /// </summary>
        public Visibility ObsoleteTextVisibility
        {
            get { return (Visibility)GetValue(ObsoleteTextVisibilityProperty); }
            set { SetValue(ObsoleteTextVisibilityProperty, value); }
        }

        public static readonly DependencyProperty VisibilityVerticalMenuProperty =
            DependencyProperty.Register("VisibilityVerticalMenu", typeof(Visibility), typeof(SideImageWithTextLayout),
                                        new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// The two menu visibilities start out opposite: vertical is Collapsed and horizontal is
        /// Visible. They are independent, so nothing keeps exactly one of them visible, and a
        /// caller switching between them has to set both.
        /// </summary>
        public Visibility VisibilityVerticalMenu
        {
            get { return (Visibility)GetValue(VisibilityVerticalMenuProperty); }
            set { SetValue(VisibilityVerticalMenuProperty, value); }
        }

        public static readonly DependencyProperty VisibilityHorizontalMenuProperty =
           DependencyProperty.Register("VisibilityHorizontalMenu", typeof(Visibility), typeof(SideImageWithTextLayout),
                                       new PropertyMetadata(Visibility.Visible));

        public Visibility VisibilityHorizontalMenu
        {
            get { return (Visibility)GetValue(VisibilityHorizontalMenuProperty); }
            set { SetValue(VisibilityHorizontalMenuProperty, value); }
        }
    }
}
