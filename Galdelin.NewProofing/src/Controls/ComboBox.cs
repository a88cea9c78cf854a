using System.Collections;

namespace Galdelin.NewProofing.Controls;

/// <summary>
/// A search box with a drop-down list: typing raises <see cref="TextChanged"/> (the page searches
/// and fills <see cref="ItemsSource"/>), and picking an item sets <see cref="SelectedItem"/> and
/// raises <see cref="SelectedItemChanged"/>. <see cref="Scroll"/> is raised when the list opens and
/// <see cref="Close"/> when it closes. Items show <see cref="ItemDisplayBinding"/>, or their text
/// when it is not set.
/// </summary>
public class ComboBox : VerticalStackLayout
{
    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ComboBox));

    public static readonly BindableProperty SelectedItemProperty =
        BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ComboBox), null, BindingMode.TwoWay,
            propertyChanged: (bindable, _, newValue) => ((ComboBox)bindable).OnSelectedItemChanged(newValue));

    public static readonly BindableProperty PlaceholderProperty =
        BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(ComboBox), string.Empty);

    /// <summary>
    /// Shows the busy indicator beside the text, e.g. while a search runs.
    /// </summary>
    public static readonly BindableProperty IsRunningProperty =
        BindableProperty.Create(nameof(IsRunning), typeof(bool), typeof(ComboBox), false);

    readonly Entry _entry;
    readonly CollectionView _list;

    public event EventHandler<TextChangedEventArgs> TextChanged;
    /// <summary>
    /// Raised when an item is picked; not raised when the selection is cleared.
    /// </summary>
    public event EventHandler<SelectedItemChangedEventArgs> SelectedItemChanged;
    public event EventHandler Close;
    public event EventHandler Scroll;

    public ComboBox()
    {
        _entry = new Entry { HorizontalOptions = LayoutOptions.Fill };
        _entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
        _entry.TextChanged += OnEntryTextChanged;
        _entry.Unfocused += (_, _) => CloseList();

        var indicator = new ActivityIndicator
        {
            HeightRequest = 20,
            WidthRequest = 20,
            VerticalOptions = LayoutOptions.Center,
        };
        indicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding(nameof(IsRunning), source: this));
        indicator.SetBinding(IsVisibleProperty, new Binding(nameof(IsRunning), source: this));
        Grid.SetColumn(indicator, 1);

        _list = new CollectionView
        {
            IsVisible = false,
            MaximumHeightRequest = 240,
            SelectionMode = SelectionMode.Single,
            ItemTemplate = new DataTemplate(CreateItemView),
        };
        _list.SetBinding(ItemsView.ItemsSourceProperty, new Binding(nameof(ItemsSource), source: this));
        _list.SelectionChanged += OnListSelectionChanged;

        Children.Add(new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            Children = { _entry, indicator },
        });
        Children.Add(_list);
    }

    public IEnumerable ItemsSource
    {
        get => (IEnumerable)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public object SelectedItem
    {
        get => GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    public string Placeholder
    {
        get => (string)GetValue(PlaceholderProperty);
        set => SetValue(PlaceholderProperty, value);
    }

    public bool IsRunning
    {
        get => (bool)GetValue(IsRunningProperty);
        set => SetValue(IsRunningProperty, value);
    }

    /// <summary>
    /// The text shown for each item, as in <see cref="Picker.ItemDisplayBinding"/>: a plain
    /// property, so <c>ItemDisplayBinding="{Binding Name}"</c> in XAML hands over the binding itself.
    /// </summary>
    public BindingBase ItemDisplayBinding { get; set; }

    void OnEntryTextChanged(object sender, TextChangedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.NewTextValue))
            CloseList();
        else
            OpenList();
        TextChanged?.Invoke(this, e);
    }

    void OnListSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var item = e.CurrentSelection.FirstOrDefault();
        if (item is null)
            return;
        SelectedItem = item;
        // Cleared so the list keeps no highlight of its own; SelectedItem holds the pick.
        _list.SelectedItem = null;
    }

    void OnSelectedItemChanged(object newValue)
    {
        if (newValue is null)
            return;
        CloseList();
        SelectedItemChanged?.Invoke(this, new SelectedItemChangedEventArgs(newValue, IndexOf(newValue)));
    }

    void OpenList()
    {
        if (_list.IsVisible)
            return;
        _list.IsVisible = true;
        Scroll?.Invoke(this, EventArgs.Empty);
    }

    void CloseList()
    {
        if (!_list.IsVisible)
            return;
        _list.IsVisible = false;
        Close?.Invoke(this, EventArgs.Empty);
    }

    int IndexOf(object item)
    {
        var index = 0;
        foreach (var candidate in ItemsSource ?? Array.Empty<object>())
        {
            if (Equals(candidate, item))
                return index;
            index++;
        }
        return -1;
    }

    object CreateItemView()
    {
        var label = new Label { Padding = new Thickness(15, 10) };
        if (ItemDisplayBinding is Binding display)
            label.SetBinding(Label.TextProperty, new Binding(display.Path, display.Mode, display.Converter, display.ConverterParameter, display.StringFormat));
        else
            label.SetBinding(Label.TextProperty, new Binding("."));
        return label;
    }
}
