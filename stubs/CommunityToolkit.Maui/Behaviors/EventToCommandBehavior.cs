// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
using System.Reflection;
using System.Windows.Input;

namespace CommunityToolkit.Maui.Behaviors;

/// <summary>
/// Runs <see cref="Command"/> when the attached element raises the event named
/// <see cref="EventName"/> (the app's pages run view-model commands on Appearing and Disappearing,
/// and lists on ItemSelected and ItemTapped). The parameter is <see cref="CommandParameter"/> when
/// one is set, otherwise the event's arguments.
/// </summary>
public class EventToCommandBehavior : BaseBehavior<VisualElement>
{
    static readonly MethodInfo OnEventMethod =
        typeof(EventToCommandBehavior).GetMethod(nameof(OnTriggerHandled), BindingFlags.Instance | BindingFlags.NonPublic)!;

    public static readonly BindableProperty EventNameProperty =
        BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior),
            propertyChanged: (bindable, _, _) => ((EventToCommandBehavior)bindable).Resubscribe());

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

    EventInfo? subscribedEvent;
    Delegate? handler;
    object? source;

    /// <summary>The name of the attached element's event that runs the command.</summary>
    public string? EventName
    {
        get => (string?)GetValue(EventNameProperty);
        set => SetValue(EventNameProperty, value);
    }

    public ICommand? Command
    {
        get => (ICommand?)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object? CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        source = bindable;
        Subscribe();
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        Unsubscribe();
        source = null;
        base.OnDetachingFrom(bindable);
    }

    void Resubscribe()
    {
        if (source is null)
            return;
        Unsubscribe();
        Subscribe();
    }

    void Subscribe()
    {
        if (source is null || string.IsNullOrWhiteSpace(EventName))
            return;

        var eventInfo = source.GetType().GetRuntimeEvent(EventName)
            ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: {source.GetType().Name} has no event named '{EventName}'.", nameof(EventName));
        var eventHandlerType = eventInfo.EventHandlerType
            ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: the event '{EventName}' has no handler type.", nameof(EventName));

        handler = OnEventMethod.CreateDelegate(eventHandlerType, this);
        eventInfo.AddEventHandler(source, handler);
        subscribedEvent = eventInfo;
    }

    void Unsubscribe()
    {
        if (subscribedEvent is not null && handler is not null && source is not null)
            subscribedEvent.RemoveEventHandler(source, handler);
        subscribedEvent = null;
        handler = null;
    }

    void OnTriggerHandled(object? sender, object? eventArgs)
    {
        var command = Command;
        if (command is null)
            return;

        // Event arguments are passed only when CommandParameter was never set, so an explicit null
        // is passed as null; the toolkit instead falls back whenever CommandParameter is null, and
        // first runs the arguments through its EventArgsConverter, which this stub does not have.
        var parameter = IsSet(CommandParameterProperty) ? CommandParameter : eventArgs;
        if (command.CanExecute(parameter))
            command.Execute(parameter);
    }
}
