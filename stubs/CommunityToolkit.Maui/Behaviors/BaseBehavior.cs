// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
namespace CommunityToolkit.Maui.Behaviors;

/// <summary>
/// A behavior whose bindings resolve against the element it is attached to: MAUI does not pass an
/// element's BindingContext on to its behaviors, and the app binds them to its view models
/// (e.g. <c>Command="{Binding OnAppearingCommand}"</c>).
/// </summary>
public abstract class BaseBehavior<TView> : Behavior<TView> where TView : VisualElement
{
    /// <summary>The element this behavior is attached to, or null.</summary>
    protected TView? View { get; private set; }

    protected override void OnAttachedTo(TView bindable)
    {
        base.OnAttachedTo(bindable);
        View = bindable;
        bindable.BindingContextChanged += OnViewBindingContextChanged;
        BindingContext = bindable.BindingContext;
    }

    protected override void OnDetachingFrom(TView bindable)
    {
        base.OnDetachingFrom(bindable);
        bindable.BindingContextChanged -= OnViewBindingContextChanged;
        if (ReferenceEquals(View, bindable))
        {
            View = null;
            BindingContext = null;
        }
    }

    void OnViewBindingContextChanged(object? sender, EventArgs e)
    {
        if (sender is BindableObject view)
            BindingContext = view.BindingContext;
    }
}
