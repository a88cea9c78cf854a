namespace Galdelin.NewProofing.Helpers.Behaviours;

/// <summary>
/// Marks an entry's outline red while <see cref="IsValid"/> is false. The outline is the
/// <see cref="Border"/> that holds the entry; an entry with no such parent is left as it is. The
/// behaviour takes the entry's BindingContext, so <see cref="IsValidProperty"/> can be bound to the
/// view model (e.g. <c>FirstName.IsValid</c>).
/// </summary>
public class EntryLineValidationBehaviour : Behavior<Entry>
{
    public static readonly BindableProperty IsValidProperty =
        BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(EntryLineValidationBehaviour), true,
            propertyChanged: (bindable, _, _) => ((EntryLineValidationBehaviour)bindable).UpdateLine());

    Entry _entry;
    bool _marked;

    public bool IsValid
    {
        get => (bool)GetValue(IsValidProperty);
        set => SetValue(IsValidProperty, value);
    }

    protected override void OnAttachedTo(Entry bindable)
    {
        base.OnAttachedTo(bindable);
        _entry = bindable;
        BindingContext = bindable.BindingContext;
        bindable.BindingContextChanged += OnEntryBindingContextChanged;
        UpdateLine();
    }

    protected override void OnDetachingFrom(Entry bindable)
    {
        bindable.BindingContextChanged -= OnEntryBindingContextChanged;
        _entry = null;
        BindingContext = null;
        base.OnDetachingFrom(bindable);
    }

    void OnEntryBindingContextChanged(object sender, EventArgs e)
    {
        BindingContext = _entry?.BindingContext;
    }

    void UpdateLine()
    {
        if (_entry?.Parent is not Border border)
            return;

        if (!IsValid)
        {
            border.Stroke = new SolidColorBrush(Colors.Red);
            _marked = true;
        }
        else if (_marked)
        {
            // Back to whatever outline the border had from its style or default.
            border.ClearValue(Border.StrokeProperty);
            _marked = false;
        }
    }
}
