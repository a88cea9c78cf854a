/*
 * Builds, in code, the view for one device field: a two-column grid with a thin separator line on
 * top and, in a 50-unit row below it, the field's name and value, bound to the item's FieldName
 * and FieldValue. Colours and label styles come from the running application's resources.
 */
namespace Galdelin.NewProofing.Views;

public partial class DeviceInformationPage : ContentPage
{
    private sealed class FieldRowTemplate
    {
        internal object LoadDataTemplate()
        {
            var grid = new Grid();
            // Splits width 1 to 1.5, so on 250 units the name column gets 100 and the value column
            // 150.
            grid.ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(new GridLength(1.5, GridUnitType.Star)));
            grid.RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(new GridLength(50)));

            var separator = new BoxView();
            // Sits in row 0 by default and spans both columns, so the line crosses the whole row.
            Grid.SetColumnSpan(separator, 2);
            separator.HeightRequest = 1;
            separator.Color = (Color)FindResource("TableBorderBlue");
            grid.Children.Add(separator);

            var nameLabel = new Label();
            Grid.SetRow(nameLabel, 1);
            nameLabel.Margin = new Thickness(10, 0, 0, 0);
            nameLabel.HorizontalTextAlignment = TextAlignment.Start;
            nameLabel.Style = (Style)FindResource("MediumBlackishGrayBoldLabel");
            nameLabel.SetBinding(Label.TextProperty, "FieldName");
            nameLabel.VerticalTextAlignment = TextAlignment.Center;
            grid.Children.Add(nameLabel);

            var valueLabel = new Label();
            Grid.SetRow(valueLabel, 1);
            Grid.SetColumn(valueLabel, 1);
            valueLabel.HorizontalTextAlignment = TextAlignment.Start;
            valueLabel.Style = (Style)FindResource("MediumBlackishGrayRegularLabel");
            valueLabel.SetBinding(Label.TextProperty, "FieldValue");
            valueLabel.VerticalTextAlignment = TextAlignment.Center;
            grid.Children.Add(valueLabel);

            return grid;
        }

        private static object FindResource(string key)
        {
            object value = null;
            // Returns null when no application is running or the key is absent.
            Application.Current?.Resources.TryGetValue(key, out value);
            return value;
        }
    }
}
