/*
 * Defines a reusable content view whose image source, header and description strings are bindable
 * properties that XAML markup can set or bind one-way; each starts as null.
 */
namespace Galdelin.NewProofing.Controls
{
    public partial class DeviceTypeControl : ContentView
    {
        public static readonly BindableProperty ImageSourceProperty =
        BindableProperty.Create(nameof(ImageSource), typeof(string), typeof(DeviceTypeControl), default(string), BindingMode.OneWay);

        public string ImageSource
        {
            get { return (string)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
        /// <summary>
        /// The property is registered under the name DescriptionText, so bindings and styles refer
        /// to that name rather than to this field's name.
        /// </summary>
        public static readonly BindableProperty ImagDescriptionProperty =
        BindableProperty.Create(nameof(DescriptionText), typeof(string), typeof(DeviceTypeControl), default(string), BindingMode.OneWay);

        public string DescriptionText
        {
            get { return (string)GetValue(ImagDescriptionProperty); }
            set { SetValue(ImagDescriptionProperty, value); }
        }

        /// <summary>
        /// Registered as HeaderText, which is the name bindings use.
        /// </summary>
        public static readonly BindableProperty HederTextProperty =
        BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(DeviceTypeControl), default(string), BindingMode.OneWay);

        public string HeaderText
        {
            get { return (string)GetValue(HederTextProperty); }
            set { SetValue(HederTextProperty, value); }
        }


        public DeviceTypeControl()
        {
            // Builds the child elements declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
