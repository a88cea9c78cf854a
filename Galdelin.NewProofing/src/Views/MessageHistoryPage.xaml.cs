/*
 * Builds the message history screen in code. InitializeComponent assembles a header, a status row
 * that shows either the loading text or the countdown, a horizontally scrolling table with a
 * header row and one CreateMessageRow grid per history item, a busy indicator, and a bottom area
 * with options and buttons. Each dynamic value is a binding by property name against
 * MessageHistoryViewModel. The bindings resolve when the constructor assigns that view model as
 * BindingContext. Styles and colours come from LookUpResource, and texts come from Translate.
 */
using System.Collections.Generic;
using Galdelin.NewProofing.Controls;
using Galdelin.NewProofing.Converters;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Helpers.Localization;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.ViewModels;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Button = Microsoft.Maui.Controls.Button;
using Grid = Microsoft.Maui.Controls.Grid;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;

namespace Galdelin.NewProofing.Views;

public partial class MessageHistoryPage : ContentPage
{
    /// <summary>
    /// These fields are assigned only inside InitializeComponent, so they stay null until the
    /// constructor has called it.
    /// </summary>
    private Grid ParentGrid;
    private NavigationHeader NavigationHeader;
    private Border MainBorder;
    private ScrollView ParentScrollView;
    private CollectionView CollectionViewHistory;
    private StackLayout PopUpLayOut;

    private readonly MessageHistoryViewModel _viewModel;

    /// <summary>
    /// The page is built in code (there is no XAML), then bound to the injected view model; its
    /// Appearing and Disappearing commands start and stop the history refresh.
    /// </summary>
    public MessageHistoryPage(MessageHistoryViewModel viewModel)
    {
        // The view tree and its bindings are built before BindingContext is set, so the bindings
        // resolve once the view model is assigned on the next line.
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }

    /// <summary>
    /// Builds the page in code: converters go into page resources first so LookUpResource finds
    /// them when the countdown binding asks for InverseBoolConverter. Appearing and Disappearing
    /// are routed to view-model commands by event name.
    /// </summary>
    private void InitializeComponent()
    {
        Resources = new ResourceDictionary
        {
            { "InverseBoolConverter", new InverseBoolConverter() },
            { "GreenRedColorConverter", new GreenRedColorConverter() },
            { "LightGreenRedColorConverter", new LightGreenRedColorConverter() }
        };
        HideSoftInputOnTapped = true;
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, false);

        var appearingBehavior = new EventToCommandBehavior();
        appearingBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("OnAppearingCommand"));
        appearingBehavior.EventName = "Appearing";
        Behaviors.Add(appearingBehavior);

        var disappearingBehavior = new EventToCommandBehavior();
        disappearingBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("OnDisAppearingCommand"));
        disappearingBehavior.EventName = "Disappearing";
        Behaviors.Add(disappearingBehavior);

        ParentGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto)),
            RowSpacing = 10
        };

        NavigationHeader = new NavigationHeader();
        NavigationHeader.SetBinding(NavigationHeader.PageTitleProperty, Translate("LastMessages"));
        ParentGrid.Children.Add(NavigationHeader);

        // Loading indicator and countdown
        var statusLayout = new HorizontalStackLayout
        {
            HorizontalOptions = LayoutOptions.Center,
            Spacing = 5,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetRow(statusLayout, 1);

        var moreRecordsIndicator = new ActivityIndicator
        {
            HeightRequest = 20,
            HorizontalOptions = LayoutOptions.Center,
            IsRunning = true,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 20
        };
        moreRecordsIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("MoreRecordsLoading"));
        moreRecordsIndicator.SetValue(ActivityIndicator.ColorProperty, LookUpResource("Gray"));
        statusLayout.Children.Add(moreRecordsIndicator);

        var loadingLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };
        loadingLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("MoreRecordsLoading"));
        loadingLabel.SetValue(VisualElement.StyleProperty, LookUpResource("SmallGrayLabel"));
        loadingLabel.SetBinding(Label.TextProperty, Translate("LoadingMoreRecords"));
        loadingLabel.VerticalTextAlignment = TextAlignment.Center;
        statusLayout.Children.Add(loadingLabel);

        var countDownLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };
        countDownLabel.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("MoreRecordsLoading", converter: (IValueConverter)LookUpResource("InverseBoolConverter")));
        countDownLabel.SetValue(VisualElement.StyleProperty, LookUpResource("TopHeaderLabel"));
        countDownLabel.SetBinding(Label.TextProperty, new Binding("CountDownValue"));
        countDownLabel.TextColor = Colors.OrangeRed;
        countDownLabel.VerticalTextAlignment = TextAlignment.Center;
        statusLayout.Children.Add(countDownLabel);

        ParentGrid.Children.Add(statusLayout);

        // History table
        var tableGrid = new Grid { Margin = new Thickness(16, 0, 16, 10) };
        Grid.SetRow(tableGrid, 2);

        MainBorder = new Border { Padding = new Thickness(0) };
        MainBorder.SetValue(Border.StrokeProperty, LookUpResource("TableBorderBlue"));

        ParentScrollView = new ScrollView
        {
            Margin = new Thickness(0, 0, 0, 15),
            Orientation = ScrollOrientation.Horizontal,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(ParentScrollView, 1);

        var scrollContent = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(new GridLength(700)))
        };

        var headerGrid = new Grid();
        headerGrid.SetValue(VisualElement.BackgroundColorProperty, LookUpResource("TableHeaderBgLightBlue"));
        headerGrid.ColumnDefinitions = new ColumnDefinitionCollection(
            new ColumnDefinition(new GridLength(90)),
            new ColumnDefinition(new GridLength(90)),
            new ColumnDefinition(new GridLength(90)),
            new ColumnDefinition(new GridLength(70)),
            new ColumnDefinition(new GridLength(70)),
            new ColumnDefinition(new GridLength(110)),
            new ColumnDefinition(new GridLength(80)),
            new ColumnDefinition(new GridLength(70)),
            new ColumnDefinition(new GridLength(70)),
            new ColumnDefinition(new GridLength(100)));
        headerGrid.HeightRequest = 30;
        headerGrid.WidthRequest = 850;

        var timeLabel = CreateHeaderLabel(0);
        timeLabel.Margin = new Thickness(10, 0, 0, 0);
        timeLabel.SetBinding(Label.TextProperty, Translate("Time"));
        headerGrid.Children.Add(timeLabel);

        var batteryLabel = CreateHeaderLabel(1);
        batteryLabel.Margin = new Thickness(10, 0, 0, 0);
        batteryLabel.SetBinding(Label.TextProperty, Translate("BatteryVolts"));
        headerGrid.Children.Add(batteryLabel);

        var externalLabel = CreateHeaderLabel(2);
        externalLabel.SetBinding(Label.TextProperty, Translate("ExternalVolts"));
        headerGrid.Children.Add(externalLabel);

        var gpsLabel = CreateHeaderLabel(3);
        gpsLabel.Text = "GPS";
        headerGrid.Children.Add(gpsLabel);

        var ignitionLabel = CreateHeaderLabel(4);
        ignitionLabel.SetBinding(Label.TextProperty, Translate("Ignition"));
        headerGrid.Children.Add(ignitionLabel);

        var immobilizerLabel = CreateHeaderLabel(5);
        immobilizerLabel.SetBinding(Label.TextProperty, Translate("Immobilizer"));
        headerGrid.Children.Add(immobilizerLabel);

        var switchLabel = CreateHeaderLabel(6);
        switchLabel.SetBinding(Label.TextProperty, Translate("PZSwitch"));
        headerGrid.Children.Add(switchLabel);

        var alarmLabel = CreateHeaderLabel(7);
        alarmLabel.SetBinding(Label.TextProperty, Translate("Alarm"));
        headerGrid.Children.Add(alarmLabel);

        var driverLabel = CreateHeaderLabel(8);
        driverLabel.SetBinding(Label.TextProperty, Translate("DriverId"));
        headerGrid.Children.Add(driverLabel);

        var engineLabel = CreateHeaderLabel(9);
        engineLabel.SetBinding(Label.TextProperty, Translate("EngineRunning"));
        headerGrid.Children.Add(engineLabel);

        scrollContent.Children.Add(headerGrid);

        CollectionViewHistory = new CollectionView();
        Grid.SetRow(CollectionViewHistory, 1);
        CollectionViewHistory.SetBinding(ItemsView.ItemsSourceProperty, new Binding("HistoryItems"));
        CollectionViewHistory.SelectionMode = SelectionMode.None;
        CollectionViewHistory.VerticalOptions = LayoutOptions.FillAndExpand;
        CollectionViewHistory.VerticalScrollBarVisibility = ScrollBarVisibility.Always;
        CollectionViewHistory.WidthRequest = 850;
        CollectionViewHistory.ItemTemplate = new DataTemplate(CreateMessageRow);
        scrollContent.Children.Add(CollectionViewHistory);

        ParentScrollView.Content = scrollContent;
        MainBorder.Content = ParentScrollView;
        tableGrid.Children.Add(MainBorder);
        ParentGrid.Children.Add(tableGrid);

        // Busy indicator
        var busyIndicator = new ActivityIndicator { HorizontalOptions = LayoutOptions.Center };
        Grid.SetRow(busyIndicator, 2);
        busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsBusy"));
        busyIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
        busyIndicator.VerticalOptions = LayoutOptions.Center;
        busyIndicator.SetValue(ActivityIndicator.ColorProperty, LookUpResource("Primary"));
        var busyWidth = new OnPlatform<double>
        {
            Platforms =
            {
                new On { Platform = new List<string> { "iOS", "Android" }, Value = 100d },
                new On { Platform = new List<string> { "WinUI" }, Value = 400d }
            }
        };
        busyIndicator.WidthRequest = (double)busyWidth;
        ParentGrid.Children.Add(busyIndicator);

        // Options and buttons
        var bottomLayout = new StackLayout { VerticalOptions = LayoutOptions.EndAndExpand };
        Grid.SetRow(bottomLayout, 3);

        var optionsBorder = new Border { Margin = new Thickness(16, 0, 16, 0) };
        optionsBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasShowOptions", BindingMode.TwoWay));
        optionsBorder.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) };

        PopUpLayOut = new StackLayout
        {
            BackgroundColor = Colors.White,
            HeightRequest = 150,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        PopUpLayOut.Children.Add(CreateOptionRow("key.png", "DisableImmobilizerCommand", "DisableImmobilizer"));
        PopUpLayOut.Children.Add(new BoxView { HeightRequest = 1, Color = Colors.LightGray });
        PopUpLayOut.Children.Add(CreateOptionRow("malfunctinoicon.png", "ResetGPSCommand", "ResetGPS"));
        PopUpLayOut.Children.Add(new BoxView { HeightRequest = 1, Color = Colors.LightGray });
        PopUpLayOut.Children.Add(CreateOptionRow("malfunctinoicon.png", "ResetDeviceCommand", "ResetDevice"));
        optionsBorder.Content = PopUpLayOut;
        bottomLayout.Children.Add(optionsBorder);

        var deviceButton = new ButtonControl { Margin = new Thickness(16, 5, 16, 5) };
        deviceButton.SetValue(ButtonControl.BoxBackgroundColorProperty, Colors.White);
        deviceButton.SetBinding(ButtonControl.CommandProperty, new Binding("DeviceCommand"));
        deviceButton.HorizontalOptions = LayoutOptions.FillAndExpand;
        deviceButton.SetValue(ButtonControl.IconVisibleProperty, false);
        deviceButton.SetValue(Border.StrokeProperty, LookUpResource("Primary"));
        deviceButton.SetBinding(ButtonControl.TextProperty, Translate("SendCommandToDevice"));
        deviceButton.SetValue(ButtonControl.TextColorProperty, LookUpResource("Primary"));
        deviceButton.VerticalOptions = LayoutOptions.EndAndExpand;
        bottomLayout.Children.Add(deviceButton);

        var continueButton = new ButtonControl { Margin = new Thickness(16, 0, 16, 25) };
        continueButton.SetBinding(ButtonControl.CommandProperty, new Binding("NavigateBackCommand"));
        continueButton.HorizontalOptions = LayoutOptions.FillAndExpand;
        continueButton.SetValue(ButtonControl.IconVisibleProperty, false);
        continueButton.SetValue(Border.StrokeProperty, LookUpResource("Primary"));
        continueButton.SetBinding(ButtonControl.TextProperty, Translate("Continue"));
        continueButton.SetValue(ButtonControl.TextColorProperty, LookUpResource("Secondary"));
        continueButton.VerticalOptions = LayoutOptions.EndAndExpand;
        bottomLayout.Children.Add(continueButton);

        ParentGrid.Children.Add(bottomLayout);

        Content = ParentGrid;
    }

    /// <summary>
    /// Header cell for one column of the fixed-width table; columns must match the item template's
    /// widths, 850 wide in total.
    /// </summary>
    private Label CreateHeaderLabel(int column)
    {
        // Only the column is set, so the label sits in the header grid's single implicit row.
        // Callers add the margin and the text.
        var label = new Label { HorizontalTextAlignment = TextAlignment.Start };
        Grid.SetColumn(label, column);
        label.SetValue(VisualElement.StyleProperty, LookUpResource("SmallGrayLabel"));
        label.VerticalTextAlignment = TextAlignment.Center;
        return label;
    }

    /// <summary>
    /// One tappable option row: a 30-wide icon column and a text column. Only the text area carries
    /// the tap, bound to commandPath on the page's binding context.
    /// </summary>
    private Grid CreateOptionRow(string iconFile, string commandPath, string translationKey)
    {
        // With three such rows in PopUpLayOut, each option is a 50-high strip.
        var row = new Grid
        {
            HeightRequest = 50,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        // The icon column stays 30 wide, and the text column takes whatever width remains.
        row.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(30)));
        row.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

        var iconLayout = new StackLayout();
        Grid.SetColumn(iconLayout, 0);
        iconLayout.Children.Add(new Image
        {
            Aspect = Aspect.AspectFit,
            Source = ImageSource.FromFile(iconFile),
            VerticalOptions = LayoutOptions.CenterAndExpand
        });
        row.Children.Add(iconLayout);

        var textLayout = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
        Grid.SetColumn(textLayout, 1);
        // This binding names no source, so it resolves against the inherited BindingContext, which
        // means the view model's command with that name.
        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath));
        textLayout.GestureRecognizers.Add(tap);

        var label = new Label();
        label.SetValue(VisualElement.StyleProperty, LookUpResource("HeaderLabelofSeerchDevice"));
        label.SetBinding(Label.TextProperty, Translate(translationKey));
        textLayout.Children.Add(label);
        row.Children.Add(textLayout);

        return row;
    }

    /// <summary>
    /// Turns a translation key into a binding by calling the markup extension directly, with no
    /// service provider.
    /// </summary>
    private static BindingBase Translate(string key)
    {
        // The binding is built without XAML parsing, so it works in code-only pages like this one.
        return ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(null);
    }

    /// <summary>
    /// Page resources win over application resources; an unknown key yields null, which leaves the
    /// style or colour unset.
    /// </summary>
    private object LookUpResource(string key)
    {
        // Resources is assigned at the top of InitializeComponent before any lookup, so no null
        // check is needed here. For example, "InverseBoolConverter" is found in the page
        // resources, while "Primary" falls through to the application resources.
        if (Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
