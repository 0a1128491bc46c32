/*
 * Exposes an image with its size, a caption, a notification flag with tooltip text, a second text
 * with its own visibility, and two menu visibility switches, all as dependency properties, so
 * markup can bind, style or set them on the control. Each CLR property is a thin wrapper over
 * GetValue and SetValue and holds no state of its own, so it always returns the current effective
 * value. Defaults come only from the registrations at the end of the class: a 48 by 48 image,
 * empty strings, notification off, the second text and vertical menu collapsed, and the horizontal
 * menu visible.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TorriNix.Wpf.Controls.Components
{
    /// <summary>
    /// Lógica de interacción para SideImageWithTextLayout.xaml
    /// </summary>
    public partial class SideImageWithTextLayout : UserControl
    {
        public SideImageWithTextLayout()
        {
            // Loads the control's XAML and wires its named elements, so it has to run before
            // anything in the constructor touches them.
            InitializeComponent();
        }

        public ImageSource ImageSource
        {
            // Uses an as-cast because this property is registered without metadata, so its default
            // is null; unset, the getter returns null rather than throwing.
            get => GetValue(ImageSourceProperty) as ImageSource;
            set => SetValue(ImageSourceProperty, value);
        }

        public double ImageWidth
        {
            // The direct cast cannot fail here, because the registration gives a double default of
            // 48.0, so GetValue never returns null.
            get => (double)GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }

        public double ImageHeight
        {
            get => (double)GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }

        public string Text
        {
            // Returns string.Empty when nothing was set, and null only if a caller explicitly
            // assigns null.
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// False unless set; the registration gives false as the default.
        /// </summary>
        public bool ShowNotification
        {
            get => (bool)GetValue(ShowNotificationProperty);
            set => SetValue(ShowNotificationProperty, value);
        }

        public string NotificationToolTipText
        {
            get => (string)GetValue(NotificationToolTipTextProperty);
            set => SetValue(NotificationToolTipTextProperty, value);
        }

        public string TextObsolete
        {
            get => (string)GetValue(TextObsoleteProperty); 
            set => SetValue(TextObsoleteProperty, value);
        }

        public Visibility ObsoleteTextVisibility
        {
            get => (Visibility)GetValue(ObsoleteTextVisibilityProperty);
            set => SetValue(ObsoleteTextVisibilityProperty, value);
        }

        public Visibility VisibilityVerticalMenu
        {
            get => (Visibility)GetValue(VisibilityVerticalMenuProperty);
            set => SetValue(VisibilityVerticalMenuProperty, value);
        }

        public Visibility VisibilityHorizontalMenu
        {
            get => (Visibility)GetValue(VisibilityHorizontalMenuProperty);
            set => SetValue(VisibilityHorizontalMenuProperty, value);
        }

        #region Dependency Properties

        /// <summary>
        /// No PropertyMetadata is passed, so the default value is null and changes carry no layout
        /// or render flags.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty
            = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(SideImageWithTextLayout));

        /// <summary>
        /// The default must be written as the double literal 48.0; WPF rejects a registration whose
        /// default value type, such as an int 48, does not match the registered type.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty
            = DependencyProperty.Register("ImageWidth", typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48.0));

        public static readonly DependencyProperty ImageHeightProperty
            = DependencyProperty.Register("ImageHeight", typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48.0));

        public static readonly DependencyProperty TextProperty
            = DependencyProperty.Register("Text", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ShowNotificationProperty
            = DependencyProperty.Register("ShowNotification", typeof(bool), typeof(SideImageWithTextLayout), new PropertyMetadata(false));

        public static readonly DependencyProperty NotificationToolTipTextProperty
            = DependencyProperty.Register("NotificationToolTipText", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty TextObsoleteProperty
            = DependencyProperty.Register("TextObsolete", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Defaults to Collapsed independently of TextObsolete, so giving TextObsolete a value does
        /// not by itself change this property.
        /// </summary>
        public static readonly DependencyProperty ObsoleteTextVisibilityProperty
            = DependencyProperty.Register("ObsoleteTextVisibility", typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// The two menu visibilities are separate properties; nothing in this class keeps them
        /// exclusive, so both can be Visible or both Collapsed at once.
        /// </summary>
        public static readonly DependencyProperty VisibilityVerticalMenuProperty
            = DependencyProperty.Register("VisibilityVerticalMenu", typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty VisibilityHorizontalMenuProperty
            = DependencyProperty.Register("VisibilityHorizontalMenu", typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Visible));
        #endregion
    }
}
