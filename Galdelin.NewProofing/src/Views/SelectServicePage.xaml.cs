/*
 * Builds the input form for the selected service at runtime, rebuilding it whenever the view model
 * reports a selection change. Each field in StateHelper.SelectServiceModel.Fields gets a caption,
 * a bordered picker or entry, a hidden error label and a spacer in EntriesStackLayout. Inputs and
 * required-field error labels are also registered in view model lists, matched by numbered StyleId
 * strings. Entry text is prefilled from a resumed installation or from stored entries, edits are
 * copied into the stored entries, and Completed moves focus along DynamicEntryList.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Installations;
using Galdelin.Domain.Responses.Fields;
using Galdelin.Domain.Responses.Installations;
using Galdelin.Domain.Responses.Services;
using Galdelin.NewProofing.Controls;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Helpers.Localization;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.ViewModels;
using System.Linq;
using ViewModel = Galdelin.NewProofing.ViewModels.SelectServiceViewModel;

namespace Galdelin.NewProofing.Views;

public partial class SelectServicePage : ContentPage
{
    private readonly ViewModel _viewModel;
    AccountListModel LastSelected;
    public SelectServicePage(ViewModel viewModel)
    {
        // The view model is assigned before InitializeComponent, so XAML bindings are evaluated
        // against it when the page is built.
        BindingContext = _viewModel = viewModel;
        InitializeComponent();
        _viewModel.OnServiceSelectionChanged += _viewModel_OnServiceSelectionChanged;
    }

    private void _viewModel_OnServiceSelectionChanged()
    {
        AddDynamicFields();
    }

    private void AddDynamicFields()
    {
        // Clearing only the page's children means a repeated selection replaces the visible
        // controls, while the view model's lists keep their items across rebuilds.
        EntriesStackLayout.Children.Clear();

        try
        {
            // The counter is incremented before use, so the first field gets the ids Entry1,
            // Border1 and Error1; these ids link page controls to the view model's lists.
            int i = 0;
            foreach (var item in StateHelper.SelectServiceModel.Fields)
            {
                i++;
                var lblName = new Label { Text = item.Label };

                lblName.FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { Text = item.Label, FontSize = 12, TextColor = Colors.Black },
                        new Span { Text = item.IsRequired ? " *" : "", TextColor = Colors.Red }
                    }
                };


                // The text is "<label> Required" only for required fields; that exact text decides
                // further down whether the label is registered for validation.
                var lblError = new Label
                {
                    IsVisible = false,
                    StyleId = $"Error{i}",
                    Text = item.IsRequired ? item.Label + " Required" : "",
                    TextColor = Colors.Red,
                    FontSize = 10,
                };

                View? view = null;

                if (item.FieldType == EFieldType.DROPDOWN)
                {
                    view = new Border();
                    var ddlValues = new Picker
                    {
                        Title = "Please select",
                    };

                    var lstValues = item.OptionValues.ToList();
                    // A "none" option is placed first, so options ["A","B"] become
                    // ["none","A","B"].
                    lstValues.Insert(0, "none");
                    ddlValues.ItemsSource = lstValues;


                    var border = view as Border;
                    border.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle
                    {
                        CornerRadius = 4
                    };

                    border.Stroke = Brush.LightGray;
                    border.StrokeThickness = 1.1;
                    border.Margin = new Thickness(4, 0, 4, 0);
                    border.Padding = new Thickness(5, 0, 5, 0);
                    border.Content = ddlValues;

                    border.StyleId = $"Border{i}";
                }
                else
                {
                    view = new BorderlessEntry();
                    var entry = (BorderlessEntry)view;

                    // A null OnlyNumbers counts as false, so only an explicit true gives the
                    // numeric keyboard.
                    if (item.OnlyNumbers.GetValueOrDefault())

                        entry.Keyboard = Keyboard.Numeric;

                    entry.StyleId = $"Entry{i}";
                    entry.Placeholder = "Enter the " + item.Label;
                    entry.IsEnabled = true;

                    // Resumed values are matched to this field by UniqueId against FieldUniqueId.
                    if (StateHelper.ResumeInstallation != null && StateHelper.ResumeInstallation.InstallationInformation.Any())
                    {
                        var dynamicField = StateHelper.ResumeInstallation.InstallationInformation.FirstOrDefault(x => x.FieldUniqueId == item.UniqueId);
                        if (dynamicField != null)
                        {
                            entry.Text = dynamicField.Value;
                            _viewModel.DynamicLabelList.Add(dynamicField.FieldLabel);
                        }
                    }

                    // This runs after the resume prefill, so text already held for the same
                    // StyleId replaces the resumed value, carrying typed text over a rebuild.
                    if (_viewModel.DynamicEntryList.Any(x => x.StyleId == $"Entry{i}"))
                    {
                        entry.Text = (_viewModel.DynamicEntryList.FirstOrDefault(x => x.StyleId == $"Entry{i}") as Entry).Text;
                    }
                    entry.TextChanged += Entry_TextChanged;
                    entry.Completed += Entry_Completed;

                }

                var lblSpace = new BoxView { HeightRequest = 0, Margin = new Thickness(10) };

                this.EntriesStackLayout.Children.Add(lblName);
                // Entries are wrapped by AddBorder before being shown; the picker already sits
                // inside its own Border.
                if (view is BorderlessEntry)
                    this.EntriesStackLayout.Children.Add((view as BorderlessEntry).AddBorder());
                else
                    this.EntriesStackLayout.Children.Add(view);
                this.EntriesStackLayout.Children.Add(lblError);
                this.EntriesStackLayout.Children.Add(lblSpace);

                // A control is registered only when no item with its StyleId exists yet, so the
                // instance from the first build stays in the list and later rebuilds add nothing
                // for that position.
                if (item.FieldType == EFieldType.DROPDOWN)
                {
                    if (!_viewModel.DynamicEntryList.Any(x => x.StyleId == $"Border{i}"))
                        _viewModel.DynamicEntryList.Add(view);
                }
                else
                {
                    if (!_viewModel.DynamicEntryList.Any(x => x.StyleId == $"Entry{i}"))
                        _viewModel.DynamicEntryList.Add(view);

                }
                    

                // On the first build only required labels are registered; on later builds an
                // existing label with the same id is removed and the new one appended at the end
                // of the list.
                if (!_viewModel.DynamicErrorLabelList.Any(x => x.StyleId == $"Error{i}"))
                {
                    if (lblError.Text == item.Label + " Required")
                    { 
                        _viewModel.DynamicErrorLabelList.Add(lblError);
                    }
                }
                else
                {
                    var index = _viewModel.DynamicErrorLabelList.FindIndex(x => x.StyleId == $"Error{i}");
                    _viewModel.DynamicErrorLabelList.RemoveAt(index);
                    _viewModel.DynamicErrorLabelList.Add(lblError);

                }


            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Copies the typed text into the registered entry with the same StyleId, which may be an
    /// earlier instance than the one on screen.
    /// </summary>
    private void Entry_TextChanged(object sender, TextChangedEventArgs e)
    {
        var entry = sender as BorderlessEntry;
        (_viewModel.DynamicEntryList.FirstOrDefault(x => x.StyleId == entry.StyleId) as BorderlessEntry).Text = entry.Text;

    }

    private void Entry_Completed(object sender, EventArgs e)
    {
        var currentEntry = sender as BorderlessEntry;

        if (currentEntry != null)
        {
            // Focus order follows DynamicEntryList, which holds dropdown borders and entries in
            // field order.
            int currentIndex = _viewModel.DynamicEntryList.FindIndex(entry => entry == currentEntry);

            if (currentIndex < _viewModel.DynamicEntryList.Count - 1)
            {
                // When the next item is a dropdown Border, the cast gives null and no control
                // receives focus.
                var nextEntry = _viewModel.DynamicEntryList[currentIndex + 1] as BorderlessEntry;
                nextEntry?.Focus();
            }
            else
            {
                // The last item in the list has no successor, so focus is released instead.
                currentEntry.Unfocus();
            }
        }
    }
}
