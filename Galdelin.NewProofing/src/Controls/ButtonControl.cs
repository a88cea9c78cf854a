using System.Windows.Input;
using Microsoft.Maui.Controls.Shapes;

namespace Galdelin.NewProofing.Controls;

/// <summary>
/// The app's button: a rounded <see cref="Border"/> that shows an optional icon and a text, or
/// the views placed inside it in XAML (<see cref="ButtonContent"/>), and runs <see cref="Command"/>
/// when tapped. While <see cref="IsInProgress"/> is true an activity indicator takes the place of
/// the text and taps are ignored. <see cref="Border.Stroke"/> is the outline; it is empty unless
/// set.
/// </summary>
[ContentProperty(nameof(ButtonContent))]
public class ButtonControl : Border
{
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(ButtonControl), string.Empty);

    /// <summary>
    /// Defaults to white, for text on the default primary-coloured box.
    /// </summary>
    public static readonly BindableProperty TextColorProperty =
        BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(ButtonControl), Colors.White);

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ButtonControl));

    public static readonly BindableProperty IsInProgressProperty =
        BindableProperty.Create(nameof(IsInProgress), typeof(bool), typeof(ButtonControl), false,
            propertyChanged: (bindable, _, _) => ((ButtonControl)bindable).UpdateContent());

    public static readonly BindableProperty IconImageSourceProperty =
        BindableProperty.Create(nameof(IconImageSource), typeof(ImageSource), typeof(ButtonControl),
            propertyChanged: (bindable, _, _) => ((ButtonControl)bindable).UpdateContent());

    /// <summary>
    /// The icon shows only when this is true and <see cref="IconImageSource"/> is set.
    /// </summary>
    public static readonly BindableProperty IconVisibleProperty =
        BindableProperty.Create(nameof(IconVisible), typeof(bool), typeof(ButtonControl), false,
            propertyChanged: (bindable, _, _) => ((ButtonControl)bindable).UpdateContent());

    /// <summary>
    /// The box colour. While it is null the box takes the white label's "Primary" colour, and
    /// follows it when the white label changes.
    /// </summary>
    public static readonly BindableProperty BoxBackgroundColorProperty =
        BindableProperty.Create(nameof(BoxBackgroundColor), typeof(Color), typeof(ButtonControl),
            propertyChanged: (bindable, _, _) => ((ButtonControl)bindable).UpdateBackground());

    /// <summary>
    /// Views given inside the control in XAML; they replace the icon and text.
    /// </summary>
    public static readonly BindableProperty ButtonContentProperty =
        BindableProperty.Create(nameof(ButtonContent), typeof(View), typeof(ButtonControl),
            propertyChanged: (bindable, _, _) => ((ButtonControl)bindable).UpdateContent());

    readonly Image _icon;
    readonly HorizontalStackLayout _textLayout;
    readonly ContentView _contentHost;
    readonly ActivityIndicator _progress;

    public ButtonControl()
    {
        Padding = new Thickness(10, 0);
        HeightRequest = 48;
        StrokeThickness = 1;
        StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) };

        _icon = new Image
        {
            HeightRequest = 20,
            WidthRequest = 20,
            VerticalOptions = LayoutOptions.Center,
        };
        _icon.SetBinding(Image.SourceProperty, new Binding(nameof(IconImageSource), source: this));

        var label = new Label
        {
            FontFamily = "GilroyMedium",
            FontSize = 15,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.Center,
        };
        label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
        label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));

        _textLayout = new HorizontalStackLayout
        {
            Spacing = 8,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            Children = { _icon, label },
        };

        _contentHost = new ContentView { IsVisible = false };

        _progress = new ActivityIndicator
        {
            HeightRequest = 24,
            WidthRequest = 24,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
        };
        _progress.SetBinding(ActivityIndicator.ColorProperty, new Binding(nameof(TextColor), source: this));

        Content = new Grid { Children = { _textLayout, _contentHost, _progress } };

        var tap = new TapGestureRecognizer();
        tap.Tapped += OnTapped;
        GestureRecognizers.Add(tap);

        UpdateBackground();
        UpdateContent();
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public Color TextColor
    {
        get => (Color)GetValue(TextColorProperty);
        set => SetValue(TextColorProperty, value);
    }

    /// <summary>
    /// Run on a tap while the control is enabled, not in progress, and the command can execute.
    /// Callers may also execute it directly.
    /// </summary>
    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public bool IsInProgress
    {
        get => (bool)GetValue(IsInProgressProperty);
        set => SetValue(IsInProgressProperty, value);
    }

    public ImageSource IconImageSource
    {
        get => (ImageSource)GetValue(IconImageSourceProperty);
        set => SetValue(IconImageSourceProperty, value);
    }

    public bool IconVisible
    {
        get => (bool)GetValue(IconVisibleProperty);
        set => SetValue(IconVisibleProperty, value);
    }

    public Color BoxBackgroundColor
    {
        get => (Color)GetValue(BoxBackgroundColorProperty);
        set => SetValue(BoxBackgroundColorProperty, value);
    }

    public View ButtonContent
    {
        get => (View)GetValue(ButtonContentProperty);
        set => SetValue(ButtonContentProperty, value);
    }

    /// <summary>
    /// A disabled button is drawn half transparent.
    /// </summary>
    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == IsEnabledProperty.PropertyName)
            Opacity = IsEnabled ? 1 : 0.5;
    }

    void OnTapped(object sender, TappedEventArgs e)
    {
        if (!IsEnabled || IsInProgress)
            return;
        var command = Command;
        if (command?.CanExecute(null) == true)
            command.Execute(null);
    }

    void UpdateBackground()
    {
        if (BoxBackgroundColor is null)
            SetDynamicResource(BackgroundColorProperty, "Primary");
        else
            BackgroundColor = BoxBackgroundColor;
    }

    void UpdateContent()
    {
        // The constructor calls this once the parts exist; property defaults may call it earlier.
        if (_progress is null)
            return;

        _contentHost.Content = ButtonContent;
        _contentHost.IsVisible = !IsInProgress && ButtonContent is not null;
        _textLayout.IsVisible = !IsInProgress && ButtonContent is null;
        _icon.IsVisible = IconVisible && IconImageSource is not null;
        _progress.IsVisible = IsInProgress;
        _progress.IsRunning = IsInProgress;
    }
}
