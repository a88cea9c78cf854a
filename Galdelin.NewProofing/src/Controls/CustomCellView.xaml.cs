/*
 * A Border-based control that stores a command, title and trailing text, and heading and trailing
 * images as bindable properties. It also relays a tap from a gesture recognizer as its own Tapped
 * event. The private tap handler passes its sender and arguments unchanged to Tapped subscribers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace Galdelin.NewProofing.Controls
{
    public partial class CustomCellView : Border
    {
        /// <summary>
        /// Registered without a default value, so Command, HeadingSource and TrailSource read as
        /// null until they are set.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(CustomCellView));
        /// <summary>
        /// The text properties default to an empty string rather than null.
        /// </summary>
        public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(nameof(TitleText), typeof(string), typeof(CustomCellView), defaultValue: string.Empty);
        public static readonly BindableProperty TrailTextProperty = BindableProperty.Create(nameof(TrailText), typeof(string), typeof(CustomCellView), defaultValue: string.Empty);
        public static readonly BindableProperty HeadingSourceProperty = BindableProperty.Create(nameof(HeadingSource), typeof(ImageSource), typeof(CustomCellView));
        public static readonly BindableProperty TrailSourceProperty = BindableProperty.Create(nameof(TrailSource), typeof(ImageSource), typeof(CustomCellView));

        /// <summary>
        /// Subscribers receive the sender that the handler received, not necessarily this control.
        /// </summary>
        public event EventHandler<EventArgs> Tapped;
        public CustomCellView()
        {
            // Builds the content defined in markup; elements declared there exist only after this
            // call.
            InitializeComponent();
        }

        public ICommand Command
        {
            // The getter and setter go through GetValue and SetValue so that bindings and styles
            // see each change.
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
        public string TitleText
        {
            get => (string)GetValue(TitleTextProperty);
            set => SetValue(TitleTextProperty, value);
        }
        public string TrailText
        {
            get => (string)GetValue(TrailTextProperty);
            set => SetValue(TrailTextProperty, value);
        }
        public ImageSource HeadingSource
        {
            get => (ImageSource)GetValue(HeadingSourceProperty);
            set => SetValue(HeadingSourceProperty, value);
        }

        public ImageSource TrailSource
        {
            get => (ImageSource)GetValue(TrailSourceProperty);
            set => SetValue(TrailSourceProperty, value);
        }
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The null-conditional call makes a tap with no subscribers do nothing.
            Tapped?.Invoke(sender, e);
        }
    }
}
