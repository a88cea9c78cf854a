/*
 * Builds the message history table's row template in code. Each row is a ten-column grid: a
 * one-unit separator sits in the auto-sized first row, and the bound cells sit in a 50-unit second
 * row. Text cells bind a label's text to a property path. Status cells wrap a bold label in a
 * rounded border and bind the same path three times: as text, as text color and as background
 * color. Resources are looked up on the page first and then on the application. A missing key
 * yields null, so the property takes its default.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using System.Net.Http;
using System.Text.Json;
using Galdelin.NewProofing.Helpers.Localization;

namespace Galdelin.NewProofing.Views
{
    public partial class MessageHistoryPage : ContentPage
    {
        private DataTemplate CreateMessageRowTemplate()
        {
            // The template calls CreateMessageRow for each row it realizes, so every row gets its
            // own grid and controls rather than sharing instances.
            return new DataTemplate(CreateMessageRow);
        }

        private Grid CreateMessageRow()
        {
            // Fixed column widths (90+90+90+70+70+110+80+70+70+100 = 840 units) give every row the
            // same layout whatever its values.
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(90)),
                    new ColumnDefinition(new GridLength(90)),
                    new ColumnDefinition(new GridLength(90)),
                    new ColumnDefinition(new GridLength(70)),
                    new ColumnDefinition(new GridLength(70)),
                    new ColumnDefinition(new GridLength(110)),
                    new ColumnDefinition(new GridLength(80)),
                    new ColumnDefinition(new GridLength(70)),
                    new ColumnDefinition(new GridLength(70)),
                    new ColumnDefinition(new GridLength(100))
                },
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(new GridLength(50))
                }
            };

            var separator = new BoxView
            {
                BackgroundColor = FindResource("TableBorderBlue") as Color,
                HeightRequest = 1,
                Color = FindResource("TableBorderBlue") as Color
            };
            // The separator has no row or column set, so it stays at row 0, column 0. Spanning all
            // ten columns draws it across the row, and the Auto first row shrinks to its one-unit
            // height.
            Grid.SetColumnSpan(separator, 10);
            grid.Children.Add(separator);

            // Only the first two text columns get a 10-unit left margin.
            grid.Children.Add(CreateTextCell("EventDate", 0, new Thickness(10, 0, 0, 0)));
            grid.Children.Add(CreateTextCell("BatteryVoltage", 1, new Thickness(10, 0, 0, 0)));
            grid.Children.Add(CreateTextCell("ExternalVoltage", 2, new Thickness(0)));
            grid.Children.Add(CreateTextCell("GPSSatellites", 3, new Thickness(0)));
            grid.Children.Add(CreateStatusCell("Ignition", 4));
            grid.Children.Add(CreateStatusCell("Immobilizer", 5));
            grid.Children.Add(CreateStatusCell("PZSwitch", 6));
            grid.Children.Add(CreateStatusCell("Alarm", 7));
            grid.Children.Add(CreateTextCell("DriverId", 8, new Thickness(0)));
            grid.Children.Add(CreateStatusCell("EngineRunning", 9));

            return grid;
        }

        private Label CreateTextCell(string path, int column, Thickness margin)
        {
            var label = new Label
            {
                Margin = margin,
                HorizontalTextAlignment = TextAlignment.Start,
                Style = FindResource("MediumBlackishGrayRegularLabel") as Style,
                VerticalTextAlignment = TextAlignment.Center
            };
            // A string path binds against the row's BindingContext, which is the item the template
            // is applied to.
            label.SetBinding(Label.TextProperty, path);
            Grid.SetRow(label, 1);
            Grid.SetColumn(label, column);
            return label;
        }

        private Border CreateStatusCell(string path, int column)
        {
            var label = new Label
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Start,
                Style = FindResource("MediumBlackishGrayRegularLabel") as Style,
                VerticalTextAlignment = TextAlignment.Center
            };
            label.SetBinding(Label.TextProperty, path);
            // Both the text color and the border background below use the same path as the text,
            // so one value drives the cell's text and both colors through the two converters.
            label.SetBinding(Label.TextColorProperty,
                new Binding(path, converter: FindResource("GreenRedColorConverter") as IValueConverter));

            var border = new Border
            {
                Padding = new Thickness(6, 3),
                HorizontalOptions = LayoutOptions.Start,
                StrokeThickness = 0,
                VerticalOptions = LayoutOptions.Center,
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(5) },
                Content = label
            };
            border.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding(path, converter: FindResource("LightGreenRedColorConverter") as IValueConverter));
            // Status cells share row 1 with the text cells, below the separator.
            Grid.SetRow(border, 1);
            Grid.SetColumn(border, column);
            return border;
        }

        private object FindResource(string key)
        {
            // Page resources are checked before application resources, so a page-level key
            // overrides an application one with the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
