/*
 * Header view with a one-way bindable page title and an environment name read from preferences on
 * every get, defaulting to Production when unset. Because CurrentEnvironment is not stored, the
 * constructor registers with the weak-reference messenger and, on each EnvironmentMessage, raises
 * change notifications for it and IsNotProduction so bindings re-read the preference.
 */
using Galdelin.NewProofing.Models.WeakRefs;
using CommunityToolkit.Mvvm.Messaging;

namespace Galdelin.NewProofing.Controls;

public partial class NavigationHeader : ContentView
{
    public static readonly BindableProperty PageTitleProperty =
        BindableProperty.Create(nameof(PageTitle), typeof(string), typeof(NavigationHeader), null, BindingMode.OneWay);

    public string PageTitle
    {
        get { return (string)GetValue(PageTitleProperty); }
        set { SetValue(PageTitleProperty, value); }
    }

    // Environment display logic
    public string CurrentEnvironment
    {
        get
        {
            var env = Preferences.Get("AppEnvironment", "Production");
            return $"{env}";
        }
    }

    /// <summary>
    /// Exact, case-sensitive comparison, so any other value or casing counts as non-production.
    /// </summary>
    public bool IsNotProduction => CurrentEnvironment != "Production";

    public NavigationHeader()
    {
        InitializeComponent();
        Padding = new Thickness(0, 10, 0, 0);
        WeakReferenceMessenger.Default.Register<EnvironmentMessage>(this, (r, m) =>
        {
            OnPropertyChanged(nameof(CurrentEnvironment));
            OnPropertyChanged(nameof(IsNotProduction));
        });
    }
}
