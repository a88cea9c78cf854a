/*
 * Builds the add-account screen's visual tree in code. An outer grid holds a header, intro text, a
 * scrolling form and a continue button. The form has name, email and phone fields plus a hidden
 * white-label section. That grid shares an AbsoluteLayout with a busy overlay. Controls bind by
 * path to view-model members such as FirstName, Email.Item1, PhoneNumber, CountryCodeList,
 * ContinueCommand and IsBusy, and each field pairs a validation behaviour with an error label.
 * Small factory helpers build the repeated pieces, and completing the phone entry leads either to
 * the white-label step or to the view model's Continue.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galdelin.NewProofing.Controls;
using Galdelin.NewProofing.Converters;
using Galdelin.NewProofing.Helpers.Behaviours;
using Galdelin.NewProofing.Helpers.Localization;
using Galdelin.NewProofing.Services;
using Galdelin.NewProofing.ViewModels;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace Galdelin.NewProofing.Views;

public partial class AddAccountPage : ContentPage
{
    private Grid layout;
    private NavigationHeader NavigationHeader;
    private ScrollView scrollView;
    private Grid GridMain;
    private BorderlessEntry EmailEntryControl;
    private Picker pickerCountryCode;
    private BorderlessEntry PhoneNumberEntryControl;
    private StackLayout StackPanelWhiteLabel;
    private Picker pickerWhiteLabels;
    private ButtonControl ContinueButton;

    /// <summary>
    /// Order matters here: every named control is constructed first so earlier entries can set
    /// SetFocusOnEntryCompletedBehavior.NextElement to later ones (name, then email, then country
    /// picker), and the two converters enter Resources before CreateErrorLabel looks them up.
    /// </summary>
    private void InitializeComponent()
    {
        layout = new Grid();
        NavigationHeader = new NavigationHeader();
        scrollView = new ScrollView();
        GridMain = new Grid();
        EmailEntryControl = new BorderlessEntry();
        pickerCountryCode = new Picker();
        PhoneNumberEntryControl = new BorderlessEntry();
        StackPanelWhiteLabel = new StackLayout();
        pickerWhiteLabels = new Picker();
        ContinueButton = new ButtonControl();

        Resources = new ResourceDictionary();
        Resources.Add("InverseBoolConverter", new InverseBoolConverter());
        Resources.Add("FirstValidationErrorConverter", new FirstValidationErrorConverter());

        HideSoftInputOnTapped = true;
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, false);

        var disappearingBehavior = new EventToCommandBehavior { EventName = "Disappearing" };
        disappearingBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("DisappearingCommand"));
        Behaviors.Add(disappearingBehavior);

        var appearingBehavior = new EventToCommandBehavior { EventName = "Appearing" };
        appearingBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("OnAppearingCommand"));
        Behaviors.Add(appearingBehavior);

        AbsoluteLayout.SetLayoutBounds(layout, new Rect(0, 0, 1, 1));
        AbsoluteLayout.SetLayoutFlags(layout, AbsoluteLayoutFlags.All);
        layout.RowDefinitions = new RowDefinitionCollection(
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Star),
            new RowDefinition(GridLength.Auto));
        layout.VerticalOptions = LayoutOptions.FillAndExpand;

        Grid.SetRow(NavigationHeader, 0);
        NavigationHeader.Margin = new Thickness(0, 0, 0, 15);
        NavigationHeader.SetBinding(NavigationHeader.PageTitleProperty, Translate("NewAccount"));
        layout.Children.Add(NavigationHeader);

        var introStack = new StackLayout
        {
            Margin = new Thickness(10, 0, 10, 25),
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        Grid.SetRow(introStack, 1);
        introStack.Children.Add(CreateIntroLabel("PleaseEnterEndCostumerContact"));
        introStack.Children.Add(CreateIntroLabel("InformationThisInformationWillBeUsed"));
        introStack.Children.Add(CreateIntroLabel("ToSendTheActivationRequest"));
        layout.Children.Add(introStack);

        var scrollContainer = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star))
        };
        Grid.SetRow(scrollContainer, 2);

        GridMain.HorizontalOptions = LayoutOptions.FillAndExpand;
        GridMain.RowDefinitions = new RowDefinitionCollection(
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto));

        // Name
        var nameStack = CreateSectionStack();
        nameStack.Children.Add(CreateFieldLabel(CreateTranslatedSpan("Name"), true));
        var nameEntry = new BorderlessEntry { ReturnType = ReturnType.Next };
        nameEntry.SetValue(SetFocusOnEntryCompletedBehavior.NextElementProperty, EmailEntryControl);
        nameEntry.SetBinding(Entry.PlaceholderProperty, Translate("Name"));
        nameEntry.SetBinding(Entry.TextProperty, new Binding("FirstName.Value", BindingMode.TwoWay));
        nameEntry.Behaviors.Add(CreateValidationBehaviour("FirstName.IsValid", BindingMode.Default));
        nameStack.Children.Add(CreateEntryBorder(nameEntry));
        nameStack.Children.Add(CreateErrorLabel("FirstName"));
        GridMain.Children.Add(nameStack);

        // Email
        var emailStack = CreateSectionStack();
        Grid.SetRow(emailStack, 1);
        emailStack.Children.Add(CreateFieldLabel(CreateTranslatedSpan("Email"), true));
        EmailEntryControl.SetValue(SetFocusOnEntryCompletedBehavior.NextElementProperty, pickerCountryCode);
        EmailEntryControl.HorizontalOptions = LayoutOptions.FillAndExpand;
        EmailEntryControl.Keyboard = Keyboard.Email;
        EmailEntryControl.SetBinding(Entry.PlaceholderProperty, Translate("Email"));
        EmailEntryControl.ReturnType = ReturnType.Next;
        EmailEntryControl.SetBinding(Entry.TextProperty, new Binding("Email.Item1.Value", BindingMode.TwoWay));
        EmailEntryControl.Behaviors.Add(CreateValidationBehaviour("Email.Item1.IsValid", BindingMode.TwoWay));
        emailStack.Children.Add(CreateEntryBorder(EmailEntryControl));
        emailStack.Children.Add(CreateErrorLabel("Email.Item1"));
        GridMain.Children.Add(emailStack);

        // Phone number
        var phoneStack = CreateSectionStack();
        Grid.SetRow(phoneStack, 2);
        phoneStack.Children.Add(CreateFieldLabel(CreateTranslatedSpan("PhoneNumber"), true));

        var phoneGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star)),
            ColumnSpacing = 10
        };
        Grid.SetRow(phoneGrid, 1);

        pickerCountryCode.Title = "Select phone code";
        pickerCountryCode.Margin = new Thickness(10, 0, 10, 0);
        pickerCountryCode.HorizontalOptions = LayoutOptions.FillAndExpand;
        pickerCountryCode.HorizontalTextAlignment = TextAlignment.Center;
        pickerCountryCode.ItemDisplayBinding = new Binding("AccountName");
        pickerCountryCode.SetBinding(Picker.ItemsSourceProperty, new Binding("CountryCodeList"));
        pickerCountryCode.SetBinding(Picker.SelectedItemProperty, new Binding("SelectedCountryCode"));
        pickerCountryCode.WidthRequest = 75;
        phoneGrid.Children.Add(new Border
        {
            Margin = new Thickness(0),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) },
            Content = pickerCountryCode
        });

        var phoneBorder = new Border
        {
            Padding = new Thickness(15, 0, 15, 0),
            Margin = new Thickness(0),
            VerticalOptions = LayoutOptions.Start,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) }
        };
        Grid.SetColumn(phoneBorder, 1);
        PhoneNumberEntryControl.Completed += PhoneNumberEntryControl_Completed;
        PhoneNumberEntryControl.Keyboard = Keyboard.Telephone;
        PhoneNumberEntryControl.Placeholder = "Enter phone number";
        PhoneNumberEntryControl.ReturnType = ReturnType.Done;
        PhoneNumberEntryControl.SetBinding(Entry.TextProperty, new Binding("PhoneNumber.Value"));
        PhoneNumberEntryControl.Behaviors.Add(CreateValidationBehaviour("PhoneNumber.IsValid", BindingMode.Default));
        phoneBorder.Content = PhoneNumberEntryControl;
        phoneGrid.Children.Add(phoneBorder);

        phoneStack.Children.Add(phoneGrid);
        phoneStack.Children.Add(CreateErrorLabel("PhoneNumber"));
        GridMain.Children.Add(phoneStack);

        // White label
        Grid.SetRow(StackPanelWhiteLabel, 3);
        StackPanelWhiteLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
        StackPanelWhiteLabel.IsVisible = false;
        StackPanelWhiteLabel.Children.Add(CreateSpacerGrid());
        StackPanelWhiteLabel.Children.Add(CreateFieldLabel(new Span { Text = "White label  " }, false));

        pickerWhiteLabels.Title = "Select white label";
        pickerWhiteLabels.Margin = new Thickness(10, 0, 10, 0);
        pickerWhiteLabels.HorizontalOptions = LayoutOptions.FillAndExpand;
        pickerWhiteLabels.HorizontalTextAlignment = TextAlignment.Start;
        pickerWhiteLabels.ItemDisplayBinding = new Binding("AccountName");
        pickerWhiteLabels.SetBinding(Picker.SelectedItemProperty, new Binding("SelectedWhiteLabel"));
        var whiteLabelBorder = new Border
        {
            Margin = new Thickness(0),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) },
            Content = pickerWhiteLabels
        };
        Grid.SetRow(whiteLabelBorder, 1);
        StackPanelWhiteLabel.Children.Add(whiteLabelBorder);

        var warningStack = new HorizontalStackLayout
        {
            Margin = new Thickness(15, 3, 15, 4),
            Spacing = 3
        };
        Grid.SetRow(warningStack, 4);
        warningStack.Children.Add(new Image
        {
            Aspect = Aspect.AspectFit,
            Source = ImageSource.FromFile("warning.png"),
            VerticalOptions = LayoutOptions.CenterAndExpand
        });
        warningStack.Children.Add(new Label
        {
            Style = (Style)FindStaticResource("MediumGoldenRegularLabel"),
            Text = "Please select carefully.",
            VerticalTextAlignment = TextAlignment.Center
        });
        StackPanelWhiteLabel.Children.Add(warningStack);
        GridMain.Children.Add(StackPanelWhiteLabel);

        scrollView.Content = GridMain;
        scrollContainer.Children.Add(scrollView);
        layout.Children.Add(scrollContainer);

        Grid.SetRow(ContinueButton, 3);
        ContinueButton.Margin = new Thickness(20, 0, 20, 25);
        ContinueButton.SetBinding(ButtonControl.CommandProperty, new Binding("ContinueCommand"));
        ContinueButton.HorizontalOptions = LayoutOptions.FillAndExpand;
        ContinueButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsNextEnabled", BindingMode.TwoWay));
        ContinueButton.SetBinding(ButtonControl.IsInProgressProperty, new Binding("IsNextBusy"));
        ContinueButton.SetBinding(ButtonControl.TextProperty, Translate("Continue"));
        ContinueButton.TextColor = (Color)FindStaticResource("Secondary");
        ContinueButton.VerticalOptions = LayoutOptions.EndAndExpand;
        layout.Children.Add(ContinueButton);

        // Busy overlay
        var busyOverlay = new StackLayout();
        AbsoluteLayout.SetLayoutBounds(busyOverlay, new Rect(0.5, 0.5, -1, -1));
        AbsoluteLayout.SetLayoutFlags(busyOverlay, AbsoluteLayoutFlags.PositionProportional);

        var busyBackground = new Grid
        {
            BackgroundColor = Colors.Black,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Opacity = 0.3,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        busyBackground.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
        busyOverlay.Children.Add(busyBackground);

        var activityIndicator = new ActivityIndicator
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            Color = (Color)FindStaticResource("Primary")
        };
        activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsBusy"));
        activityIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
        var indicatorWidth = new OnPlatform<double>();
        indicatorWidth.Platforms.Add(new On { Platform = new List<string> { "iOS", "Android" }, Value = 100d });
        indicatorWidth.Platforms.Add(new On { Platform = new List<string> { "WinUI" }, Value = 400d });
        activityIndicator.WidthRequest = indicatorWidth;
        busyOverlay.Children.Add(activityIndicator);

        var root = new AbsoluteLayout();
        root.Children.Add(layout);
        root.Children.Add(busyOverlay);
        Content = root;
    }

    /// <summary>
    /// Turns the localization markup extension into a binding for one resource key, invoked without
    /// a service provider.
    /// </summary>
    private static BindingBase Translate(string key)
    {
        return ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(null);
    }

    /// <summary>
    /// Page resources win. Any other key is read from the application dictionary, whose indexer
    /// throws KeyNotFoundException if the key is absent there too.
    /// </summary>
    private object FindStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        return Application.Current.Resources[key];
    }

    private Label CreateIntroLabel(string key)
    {
        var label = new Label
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = (Style)FindStaticResource("TextGrayLabel")
        };
        label.SetBinding(Label.TextProperty, Translate(key));
        return label;
    }

    /// <summary>
    /// An empty grid with three equal star rows, used as the first child of each section stack.
    /// </summary>
    private static Grid CreateSpacerGrid()
    {
        var grid = new Grid();
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
        return grid;
    }

    private static StackLayout CreateSectionStack()
    {
        var stack = new StackLayout
        {
            Margin = new Thickness(0, 0, 0, 15),
            HorizontalOptions = LayoutOptions.CenterAndExpand
        };
        stack.Children.Add(CreateSpacerGrid());
        return stack;
    }

    private static Span CreateTranslatedSpan(string key)
    {
        var span = new Span();
        span.SetBinding(Span.TextProperty, Translate(key));
        return span;
    }

    /// <summary>
    /// Appends a red asterisk span only when isRequired. Width follows ContinueButton.Width, so
    /// ContinueButton must already be constructed when this runs.
    /// </summary>
    private Label CreateFieldLabel(Span caption, bool isRequired)
    {
        caption.Style = (Style)FindStaticResource("EntryLabel");
        var text = new FormattedString();
        text.Spans.Add(caption);
        if (isRequired)
            text.Spans.Add(new Span { Text = "*", TextColor = Colors.Red });

        var label = new Label { FormattedText = text };
        Grid.SetRow(label, 0);
        label.SetBinding(VisualElement.WidthRequestProperty, new Binding("Width", source: ContinueButton));
        return label;
    }

    private static Border CreateEntryBorder(View content)
    {
        var border = new Border
        {
            Padding = new Thickness(15, 0, 15, 0),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) },
            Content = content
        };
        Grid.SetRow(border, 1);
        return border;
    }

    /// <summary>
    /// The behaviour takes its IsValid flag from the given view-model path; the email field passes
    /// TwoWay, the others Default.
    /// </summary>
    private static EntryLineValidationBehaviour CreateValidationBehaviour(string path, BindingMode mode)
    {
        var behaviour = new EntryLineValidationBehaviour();
        behaviour.SetBinding(EntryLineValidationBehaviour.IsValidProperty, new Binding(path, mode));
        return behaviour;
    }

    /// <summary>
    /// For "Email.Item1", the label is visible when Email.Item1.IsValid is false (inverted by the
    /// converter) and shows what FirstValidationErrorConverter makes of Email.Item1.Errors.
    /// </summary>
    private Label CreateErrorLabel(string propertyPath)
    {
        var label = new Label
        {
            Margin = new Thickness(0, 4, 0, 0),
            Style = (Style)FindStaticResource("ErrorLabel")
        };
        Grid.SetRow(label, 2);
        label.SetBinding(VisualElement.IsVisibleProperty,
            new Binding(propertyPath + ".IsValid", converter: (IValueConverter)FindStaticResource("InverseBoolConverter")));
        label.SetBinding(Label.TextProperty,
            new Binding(propertyPath + ".Errors", converter: (IValueConverter)FindStaticResource("FirstValidationErrorConverter")));
        label.SetBinding(VisualElement.WidthRequestProperty, new Binding("Width", source: ContinueButton));
        return label;
    }

    private async Task<bool> phoneNumberIsValid()
    {
        return true;
    }
    /// <summary>
    /// Handles the phone entry's Done key: a failed check shows a translated toast and stops;
    /// otherwise a hidden white-label picker leads to ShowWhiteLabelPicker(false), and a visible
    /// one calls the view model's Continue directly.
    /// </summary>
    private async void PhoneNumberEntryControl_Completed(object sender, EventArgs e)
    {
        var isValid = await phoneNumberIsValid();
        if (!isValid)
        {
            await Toast.Make("PhonenumberNotCorrect".Translate()).Show();
            return;
        }

        if (!pickerWhiteLabels.IsVisible) ShowWhiteLabelPicker(false);
        else
        {
            // The cast requires BindingContext to be an AddAccountViewModel at this point, or an
            // InvalidCastException is thrown.
            await ((AddAccountViewModel)BindingContext).Continue();
        }
    }

   
    public LoginRequiredPage LoginPage { get; set; }
}
