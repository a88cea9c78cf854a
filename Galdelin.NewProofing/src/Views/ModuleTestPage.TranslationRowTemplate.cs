/*
 * Builds, in code, the view for one row of a test list: a grid with a title on the left and a
 * fixed status column on the right, where a spinner and a tick image share the same cell. The
 * row's content comes from bindings to Text, IsRunning and IsSuccessfull on its binding context.
 * Which icon shows follows those two flags alone, so both can appear at once, overlapping.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Galdelin.NewProofing.Views;

public partial class ModuleTestPage : ContentPage
{
	private sealed partial class TranslationRowTemplate
	{
		/// <summary>
		/// Each call builds a new set of controls, so every row gets its own.
		/// </summary>
		internal object LoadDataTemplate() {
		Label titleLabel = new Label ();
		ActivityIndicator runningIndicator = new ActivityIndicator ();
		Image successImage = new Image ();
		Grid rowGrid = new Grid ();
		rowGrid.SetValue (View.MarginProperty, new Thickness (0, 0, 0, 13));
		// The star column takes all width the 30-unit status column leaves; a 20-unit icon fits
		// there with 10 to spare.
		rowGrid.SetValue (Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollection { new ColumnDefinition { Width = GridLength.Star }, new ColumnDefinition { Width = new GridLength (30, GridUnitType.Absolute) } });
		rowGrid.SetValue (View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
		rowGrid.SetValue (View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
		titleLabel.SetValue (Grid.ColumnProperty, 0);
		titleLabel.SetValue (View.HorizontalOptionsProperty, LayoutOptions.Start);
		// A dynamic resource, unlike a fixed style, follows the style if it is replaced at
		// runtime.
		titleLabel.SetDynamicResource (VisualElement.StyleProperty, "MediumHeaderLabel");
		titleLabel.SetBinding (Label.TextProperty, "Text");
		titleLabel.SetValue (View.VerticalOptionsProperty, LayoutOptions.Start);
		rowGrid.Children.Add (titleLabel);
		runningIndicator.SetValue (Grid.ColumnProperty, 1);
		runningIndicator.SetValue (VisualElement.HeightRequestProperty, 20d);
		runningIndicator.SetValue (View.HorizontalOptionsProperty, LayoutOptions.End);
		runningIndicator.SetValue (VisualElement.IsEnabledProperty, false);
		runningIndicator.SetBinding (ActivityIndicator.IsRunningProperty, "IsRunning");
		// Hiding the idle spinner leaves the shared cell to the tick image.
		runningIndicator.SetBinding (VisualElement.IsVisibleProperty, "IsRunning");
		runningIndicator.SetValue (View.VerticalOptionsProperty, LayoutOptions.Start);
		runningIndicator.SetValue (VisualElement.WidthRequestProperty, 20d);
		runningIndicator.SetDynamicResource (ActivityIndicator.ColorProperty, "Primary");
		rowGrid.Children.Add (runningIndicator);
		successImage.SetValue (Grid.ColumnProperty, 1);
		successImage.SetValue (Image.AspectProperty, Aspect.AspectFill);
		successImage.SetValue (VisualElement.HeightRequestProperty, 20d);
		successImage.SetValue (View.HorizontalOptionsProperty, LayoutOptions.End);
		successImage.SetBinding (VisualElement.IsVisibleProperty, "IsSuccessfull");
		// The tick is fixed; only its visibility is bound.
		successImage.SetValue (Image.SourceProperty, ImageSource.FromFile ("tick_icon.png"));
		successImage.SetValue (View.VerticalOptionsProperty, LayoutOptions.Start);
		successImage.SetValue (VisualElement.WidthRequestProperty, 20d);
		rowGrid.Children.Add (successImage);
		return rowGrid;
		}
	}
}
