/*
 * Builds the device information screen in code and binds its changing parts to the view model by
 * property path. A five-row grid stacks a header, a device card, a metadata table, a
 * message-history link and the continue button. An actions menu and a dimming layer share that
 * grid and both appear when HasShowOptions is true. The grid sits in an AbsoluteLayout under a
 * busy overlay shown while IsBusy is true. ZIndex orders the layers from the dimmer at 100,
 * through the menu at 101 and the button at 102, up to the busy overlay at 150.
 */
namespace Galdelin.NewProofing.Views;

using System.Collections.Generic;
using Galdelin.NewProofing.Controls;
using Galdelin.NewProofing.Converters;
using Galdelin.NewProofing.Helpers.Localization;
using Galdelin.NewProofing.ViewModels;
using CommunityToolkit.Maui.Animations;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

public partial class DeviceInformationPage : ContentPage {
	/// <summary>
	/// These controls are created at the start of InitializeComponent and are wired to each other
	/// later in it, such as the menu width following BtnContinue.
	/// </summary>
	NavigationHeader NavigationHeader;
	Grid HistoryLabel;
	Label LabelOrderNumber;
	StackLayout PopUpLayOut;
	BoxView SCMLine;
	Grid SCMGrid;
	ButtonControl BtnContinue;
	StackLayout LightBackgroundBox;

	readonly DeviceInformationViewModel _viewModel;

	/// <summary>
	/// The page is built in code (there is no XAML), then bound to the injected view model, whose
	/// commands drive the actions menu and the continue button.
	/// </summary>
	public DeviceInformationPage (DeviceInformationViewModel viewModel)
	{
		// The bindings are declared as paths only, so they resolve against the view model once it
		// becomes the BindingContext and children inherit it.
		InitializeComponent ();
		BindingContext = _viewModel = viewModel;
	}

	/// <summary>
	/// The names are plain strings, so renaming a field without updating this list leaves the
	/// nullable analysis checking the wrong members.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull   ("NavigationHeader", "HistoryLabel", "LabelOrderNumber", "PopUpLayOut", "SCMLine", "SCMGrid", "BtnContinue", "LightBackgroundBox")]
	void InitializeComponent ()
	{
		NavigationHeader = new NavigationHeader ();
		HistoryLabel = new Grid ();
		LabelOrderNumber = new Label ();
		PopUpLayOut = new StackLayout ();
		SCMLine = new BoxView ();
		SCMGrid = new Grid ();
		BtnContinue = new ButtonControl ();
		LightBackgroundBox = new StackLayout ();

		// This replaces the page's dictionary rather than merging into it, and StaticResource
		// searches it before the application's resources.
		this.Resources = new ResourceDictionary {
			{ "InverseBoolConverter", new InverseBoolConverter () },
			{ "FirstValidationErrorConverter", new FirstValidationErrorConverter () },
		};
		this.HideSoftInputOnTapped = true;
		Shell.SetNavBarIsVisible (this, false);
		Shell.SetTabBarIsVisible (this, false);

		// Forwards the page's Disappearing and Appearing events to commands found by name on the
		// view model.
		var disappearingBehavior = new EventToCommandBehavior { EventName = "Disappearing" };
		disappearingBehavior.SetBinding (EventToCommandBehavior.CommandProperty, new Binding ("DisappearingCommand"));
		Behaviors.Add (disappearingBehavior);
		var appearingBehavior = new EventToCommandBehavior { EventName = "Appearing" };
		appearingBehavior.SetBinding (EventToCommandBehavior.CommandProperty, new Binding ("OnAppearingCommand"));
		Behaviors.Add (appearingBehavior);

		// Rows in order: header, device card, metadata table (Star, so it takes the leftover
		// height), history link, continue button.
		var mainGrid = new Grid {
			RowDefinitions = {
				new RowDefinition (GridLength.Auto),
				new RowDefinition (GridLength.Auto),
				new RowDefinition (GridLength.Star),
				new RowDefinition (GridLength.Auto),
				new RowDefinition (GridLength.Auto),
			},
		};
		// With all values proportional, a size of 1 by 1 fills the parent, and an X of 1 positions
		// the grid at (parentWidth - width) * 1 = 0, so it covers the page.
		AbsoluteLayout.SetLayoutBounds (mainGrid, new Rect (1, 1, 1, 1));
		AbsoluteLayout.SetLayoutFlags (mainGrid, AbsoluteLayoutFlags.All);

		// Translate yields a binding rather than a fixed string, so the title follows the
		// localized text source.
		NavigationHeader.SetBinding (NavigationHeader.PageTitleProperty, Translate ("DeviceInformation"));
		mainGrid.Children.Add (NavigationHeader);

		var deviceBorder = new Border {
			Margin = new Thickness (16, 15, 16, 15),
			Padding = new Thickness (0),
			BackgroundColor = StaticResource<Color> ("TableHeaderBgLightBlue"),
			HeightRequest = 100,
			Stroke = StaticResource<Brush> ("TableBorderBlue"),
			StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius (5) },
		};
		Grid.SetRow (deviceBorder, 1);
		// Column widths of 1* and 2* split the card into thirds, e.g. 295 units after the 5-unit
		// spacing gives about 98 for the image and 197 for the text.
		var deviceGrid = new Grid {
			ColumnDefinitions = {
				new ColumnDefinition (GridLength.Star),
				new ColumnDefinition (new GridLength (2, GridUnitType.Star)),
			},
			ColumnSpacing = 5,
		};
		var deviceImage = new Image {
			Aspect = Aspect.AspectFill,
			HeightRequest = 90,
			WidthRequest = 100,
		};
		// The nested path reads ImageURL from the view model's DeviceType, and the name label
		// below reads DeviceType.Name the same way.
		deviceImage.SetBinding (Image.SourceProperty, new Binding ("DeviceType.ImageURL"));
		deviceGrid.Children.Add (new Border {
			BackgroundColor = StaticResource<Color> ("TableHeaderBgDarkBlue"),
			Stroke = Brush.Transparent,
			StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius (5) },
			Content = deviceImage,
		});
		var deviceTextGrid = new Grid {
			RowDefinitions = {
				new RowDefinition (GridLength.Auto),
				new RowDefinition (GridLength.Auto),
			},
			RowSpacing = 15,
			VerticalOptions = LayoutOptions.Center,
		};
		Grid.SetColumn (deviceTextGrid, 1);
		var deviceNameLabel = new Label { Style = StaticResource<Style> ("HeaderLabelofSeerchDevice") };
		deviceNameLabel.SetBinding (Label.TextProperty, new Binding ("DeviceType.Name"));
		deviceTextGrid.Children.Add (deviceNameLabel);
		var serialNumberLabel = new Label { Style = StaticResource<Style> ("TextGrayLabel") };
		Grid.SetRow (serialNumberLabel, 1);
		serialNumberLabel.SetBinding (Label.TextProperty, new Binding ("SerialNumber"));
		deviceTextGrid.Children.Add (serialNumberLabel);
		deviceGrid.Children.Add (deviceTextGrid);
		deviceBorder.Content = deviceGrid;
		mainGrid.Children.Add (deviceBorder);

		var metadataContainer = new Grid { Margin = new Thickness (16, 15, 16, 10) };
		Grid.SetRow (metadataContainer, 2);
		var metadataBorder = new Border {
			Padding = new Thickness (0, 0, 0, 5),
			Stroke = StaticResource<Brush> ("TableBorderBlue"),
		};
		// The header row sizes to its content and the list row takes the rest of the bordered
		// area.
		var metadataGrid = new Grid {
			RowDefinitions = {
				new RowDefinition (GridLength.Auto),
				new RowDefinition (GridLength.Star),
			},
		};
		// Star weights of 1 and 1.5 give 40% and 60%, e.g. 300 units splits into 120 and 180, so
		// the captions sit above the row template's columns.
		var metadataHeader = new Grid {
			BackgroundColor = StaticResource<Color> ("TableHeaderBgLightBlue"),
			ColumnDefinitions = {
				new ColumnDefinition (GridLength.Star),
				new ColumnDefinition (new GridLength (1.5, GridUnitType.Star)),
			},
			HeightRequest = 30,
		};
		var informationLabel = new Label {
			Margin = new Thickness (10, 0, 0, 0),
			HorizontalTextAlignment = TextAlignment.Start,
			Style = StaticResource<Style> ("SmallGrayLabel"),
			VerticalTextAlignment = TextAlignment.Center,
		};
		informationLabel.SetBinding (Label.TextProperty, Translate ("INFORMATION"));
		metadataHeader.Children.Add (informationLabel);
		var valueLabel = new Label {
			HorizontalTextAlignment = TextAlignment.Start,
			Style = StaticResource<Style> ("SmallGrayLabel"),
			VerticalTextAlignment = TextAlignment.Center,
		};
		Grid.SetColumn (valueLabel, 1);
		valueLabel.SetBinding (Label.TextProperty, Translate ("VALUE"));
		metadataHeader.Children.Add (valueLabel);
		metadataGrid.Children.Add (metadataHeader);
		// DataTemplate calls LoadDataTemplate whenever the list needs a new row view, and each row
		// binds to one item of DeviceMetadata.
		var metadataList = new CollectionView {
			Margin = new Thickness (0),
			ItemTemplate = new DataTemplate (new FieldRowTemplate ().LoadDataTemplate),
		};
		Grid.SetRow (metadataList, 1);
		metadataList.SetBinding (ItemsView.ItemsSourceProperty, new Binding ("DeviceMetadata"));
		metadataGrid.Children.Add (metadataList);
		metadataBorder.Content = metadataGrid;
		metadataContainer.Children.Add (metadataBorder);
		mainGrid.Children.Add (metadataContainer);

		Grid.SetRow (HistoryLabel, 3);
		HistoryLabel.Margin = new Thickness (10, 0, 10, 10);
		Grid.SetRow (LabelOrderNumber, 5);
		LabelOrderNumber.Margin = new Thickness (5, 0, 5, 0);
		LabelOrderNumber.HorizontalOptions = LayoutOptions.FillAndExpand;
		LabelOrderNumber.HorizontalTextAlignment = TextAlignment.Center;
		LabelOrderNumber.Style = StaticResource<Style> ("HeaderLabel");
		LabelOrderNumber.SetBinding (Label.TextProperty, Translate ("ViewLastMessages"));
		// A dynamic resource keeps the text colour in step with the "Primary" entry if that entry
		// is replaced at run time, unlike the one-time StaticResource lookups.
		LabelOrderNumber.SetDynamicResource (Label.TextColorProperty, "Primary");
		// The toolkit fade to an opacity of 0.1 gives visible feedback on the tappable history
		// text.
		LabelOrderNumber.Behaviors.Add (new AnimationBehavior {
			AnimationType = new FadeAnimation { Opacity = 0.1 }
		});
		LabelOrderNumber.GestureRecognizers.Add (CreateTap ("MessageHistoryCommand"));
		HistoryLabel.Children.Add (LabelOrderNumber);
		mainGrid.Children.Add (HistoryLabel);

		// ZIndex 101 sits above the dimming layer (100) and below the continue button (102), so
		// the button stays usable while the menu is open.
		var optionsBorder = new Border {
			Margin = new Thickness (10, 0, 10, 8),
			BackgroundColor = Colors.White,
			VerticalOptions = LayoutOptions.End,
			ZIndex = 101,
			StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius (10, 10, 10, 10) },
		};
		// Spanning rows 0 to 3 with VerticalOptions End places the menu at the bottom of that
		// area, directly above the continue button in row 4.
		Grid.SetRowSpan (optionsBorder, 4);
		optionsBorder.SetBinding (VisualElement.IsVisibleProperty, new Binding ("HasShowOptions"));
		// The width is bound to the button's actual Width, so the menu lines up with the button at
		// any screen size.
		optionsBorder.SetBinding (VisualElement.WidthRequestProperty, new Binding ("Width", source: BtnContinue));

		PopUpLayOut.BackgroundColor = Colors.White;
		// Four option rows of 50 plus three 1-unit dividers need 203 units, which leaves 47 units
		// of white space in the 250-unit menu.
		PopUpLayOut.HeightRequest = 250;
		PopUpLayOut.HorizontalOptions = LayoutOptions.FillAndExpand;

		var uninstallRow = new Grid ();
		// Here the tap sits on the whole row, whereas the replace, SCM and malfunction rows attach
		// it to the text part that AddOptionContent returns, so tapping their icons does nothing.
		uninstallRow.GestureRecognizers.Add (CreateTap ("ShowUninstallCommand"));
		AddOptionContent (uninstallRow, "existingdeviceicon.png", "UninstallDevice").HorizontalOptions = LayoutOptions.FillAndExpand;
		PopUpLayOut.Children.Add (uninstallRow);
		PopUpLayOut.Children.Add (new BoxView { HeightRequest = 1, Color = Colors.LightGray });

		var replaceRow = new Grid ();
		var replaceText = AddOptionContent (replaceRow, "replaceicon1.png", "ReplaceDevice");
		replaceText.HorizontalOptions = LayoutOptions.FillAndExpand;
		replaceText.GestureRecognizers.Add (CreateTap ("ReplaceCommand"));
		PopUpLayOut.Children.Add (replaceRow);

		// The divider and the SCM row are held in fields rather than locals, unlike the other menu
		// rows.
		SCMLine.HeightRequest = 1;
		SCMLine.Color = Colors.LightGray;
		PopUpLayOut.Children.Add (SCMLine);

		AddOptionContent (SCMGrid, "scmicon.png", "RecertificationForSCM").GestureRecognizers.Add (CreateTap ("SCMCommand"));
		PopUpLayOut.Children.Add (SCMGrid);
		PopUpLayOut.Children.Add (new BoxView { HeightRequest = 1, Color = Colors.LightGray });

		var malfunctionRow = new Grid ();
		AddOptionContent (malfunctionRow, "malfunctinoicon.png", "CheckMalfunction").GestureRecognizers.Add (CreateTap ("MalfunctionCommand"));
		PopUpLayOut.Children.Add (malfunctionRow);

		optionsBorder.Content = PopUpLayOut;
		mainGrid.Children.Add (optionsBorder);

		// Every visual state of the button comes from the view model: background, icon visibility,
		// text, text colour and whether it is enabled.
		Grid.SetRow (BtnContinue, 4);
		BtnContinue.Margin = new Thickness (16, 0, 16, 25);
		BtnContinue.SetBinding (ButtonControl.BoxBackgroundColorProperty, new Binding ("CommandBackgroundColor"));
		BtnContinue.SetBinding (ButtonControl.CommandProperty, new Binding ("ContinueCommand"));
		BtnContinue.SetBinding (ButtonControl.IconVisibleProperty, new Binding ("CommandIconVisibility"));
		BtnContinue.SetBinding (VisualElement.IsEnabledProperty, new Binding ("IsNextEnabled"));
		BtnContinue.SetBinding (ButtonControl.TextProperty, new Binding ("ContinueText"));
		BtnContinue.SetBinding (ButtonControl.TextColorProperty, new Binding ("CommandTextColor"));
		BtnContinue.ZIndex = 102;
		mainGrid.Children.Add (BtnContinue);

		// Spanning all five rows, the black layer at 0.3 opacity dims the whole grid whenever the
		// menu is shown.
		Grid.SetRowSpan (LightBackgroundBox, 5);
		AbsoluteLayout.SetLayoutBounds (LightBackgroundBox, new Rect (0, 0, -1, -1));
		AbsoluteLayout.SetLayoutFlags (LightBackgroundBox, AbsoluteLayoutFlags.PositionProportional);
		LightBackgroundBox.BackgroundColor = Colors.Black;
		LightBackgroundBox.HorizontalOptions = LayoutOptions.FillAndExpand;
		LightBackgroundBox.SetBinding (VisualElement.IsVisibleProperty, new Binding ("HasShowOptions"));
		LightBackgroundBox.Opacity = 0.3;
		LightBackgroundBox.VerticalOptions = LayoutOptions.FillAndExpand;
		LightBackgroundBox.ZIndex = 100;
		mainGrid.Children.Add (LightBackgroundBox);

		// An AbsoluteLayout lets the busy overlay stack over the full-page grid instead of taking
		// a place in its rows.
		var rootLayout = new AbsoluteLayout ();
		rootLayout.Children.Add (mainGrid);

		var busyLayout = new StackLayout { ZIndex = 150 };
		// Both the position (0.5, 0.5) and the size of 1 by 1 are proportional, so the overlay
		// covers the whole page.
		AbsoluteLayout.SetLayoutBounds (busyLayout, new Rect (0.5, 0.5, 1, 1));
		AbsoluteLayout.SetLayoutFlags (busyLayout, AbsoluteLayoutFlags.All);
		// Only this backdrop and the indicator follow IsBusy, while their container stays in the
		// layout at ZIndex 150.
		var busyBackground = new Grid {
			BackgroundColor = Colors.Black,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Opacity = 0.3,
			VerticalOptions = LayoutOptions.FillAndExpand,
		};
		busyBackground.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsBusy"));
		busyLayout.Children.Add (busyBackground);
		// The indicator width is 100 on iOS and Android and 400 on WinUI.
		var busyIndicator = new ActivityIndicator {
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			Color = StaticResource<Color> ("Primary"),
			WidthRequest = new OnPlatform<double> {
				Platforms = {
					new On {
						Platform = new List<string> { "iOS", "Android" },
						Value = 100d
					},
					new On {
						Platform = new List<string> { "WinUI" },
						Value = 400d
					},
				}
			},
		};
		busyIndicator.SetBinding (ActivityIndicator.IsRunningProperty, new Binding ("IsBusy"));
		busyIndicator.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsBusy"));
		busyLayout.Children.Add (busyIndicator);
		rootLayout.Children.Add (busyLayout);

		Content = rootLayout;
	}

	/// <summary>
	/// Adds a fixed 30-unit icon column and a Star text column to the given grid, so the grid must
	/// arrive without column definitions; a second call on the same grid would leave four columns.
	/// It returns the text layout so callers can attach the tap or options to the text alone.
	/// </summary>
	StackLayout AddOptionContent (Grid optionRow, string iconFile, string textKey)
	{
		optionRow.HeightRequest = 50;
		optionRow.HorizontalOptions = LayoutOptions.FillAndExpand;
		optionRow.VerticalOptions = LayoutOptions.FillAndExpand;
		optionRow.ColumnDefinitions.Add (new ColumnDefinition (new GridLength (30)));
		optionRow.ColumnDefinitions.Add (new ColumnDefinition (GridLength.Star));

		var iconLayout = new StackLayout ();
		Grid.SetColumn (iconLayout, 0);
		iconLayout.Children.Add (new Image {
			Aspect = Aspect.AspectFit,
			Source = ImageSource.FromFile (iconFile),
			VerticalOptions = LayoutOptions.CenterAndExpand,
		});
		optionRow.Children.Add (iconLayout);

		var textLayout = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
		Grid.SetColumn (textLayout, 1);
		var textLabel = new Label { Style = StaticResource<Style> ("HeaderLabelofSeerchDevice") };
		textLabel.SetBinding (Label.TextProperty, Translate (textKey));
		textLayout.Children.Add (textLabel);
		optionRow.Children.Add (textLayout);
		return textLayout;
	}

	/// <summary>
	/// The command path resolves against the binding context the tapped view inherits, which on
	/// this page is the view model.
	/// </summary>
	static TapGestureRecognizer CreateTap (string commandPath)
	{
		var tap = new TapGestureRecognizer ();
		tap.SetBinding (TapGestureRecognizer.CommandProperty, new Binding (commandPath));
		return tap;
	}

	static BindingBase Translate (string key)
	{
		// Uses the localization markup extension from code by calling ProvideValue with no service
		// provider, which works only while that extension builds its binding without asking the
		// provider for services.
		return ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue (null!);
	}

	/// <summary>
	/// The page's own Resources are checked first, then the application's. A colour asked for as a
	/// brush becomes a solid brush, as StaticResource does in XAML (the row template reads the same
	/// "TableBorderBlue" as a colour). Any other value of the wrong type throws
	/// InvalidCastException, and a key found in neither place throws KeyNotFoundException.
	/// </summary>
	T StaticResource<T> (string key)
	{
		// When Application.Current is null, the "?? false" makes a key absent from the page count
		// as not found, so the lookup throws.
		if (Resources.TryGetValue (key, out var value) || (Application.Current?.Resources.TryGetValue (key, out value) ?? false)) {
			if (value is Color color && typeof (T) == typeof (Brush))
				return (T)(object)new SolidColorBrush (color);
			return (T)value;
		}
		throw new KeyNotFoundException ($"StaticResource not found for key {key}");
	}
}
