// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
namespace CommunityToolkit.Maui.Behaviors;

/// <summary>
/// Moves focus to the element set as an entry's <c>NextElement</c> when the entry is completed
/// (the keyboard's action key). Setting the attached property on an entry attaches the behavior.
/// </summary>
public class SetFocusOnEntryCompletedBehavior : BaseBehavior<VisualElement>
{
    public static readonly BindableProperty NextElementProperty =
        BindableProperty.CreateAttached("NextElement", typeof(VisualElement), typeof(SetFocusOnEntryCompletedBehavior), null,
            propertyChanged: OnNextElementChanged);

    public static VisualElement? GetNextElement(BindableObject view) => (VisualElement?)view.GetValue(NextElementProperty);

    public static void SetNextElement(BindableObject view, VisualElement? value) => view.SetValue(NextElementProperty, value);

    static void OnNextElementChanged(BindableObject bindable, object? oldValue, object? newValue)
    {
        if (bindable is not Entry entry || newValue is null)
            return;
        if (!entry.Behaviors.OfType<SetFocusOnEntryCompletedBehavior>().Any())
            entry.Behaviors.Add(new SetFocusOnEntryCompletedBehavior());
    }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        if (bindable is Entry entry)
            entry.Completed += OnCompleted;
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        if (bindable is Entry entry)
            entry.Completed -= OnCompleted;
        base.OnDetachingFrom(bindable);
    }

    static void OnCompleted(object? sender, EventArgs e)
    {
        if (sender is BindableObject entry)
            GetNextElement(entry)?.Focus();
    }
}
