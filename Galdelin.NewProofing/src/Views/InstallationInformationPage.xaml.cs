/*
 * Builds a data-entry form at runtime from the fields of the selected device type: one labelled
 * entry and a hidden error label per field, mirrored into the view model's dynamic lists.
 * OnAppearing creates the controls and fills them first from the licence-plate search, then from a
 * resumed installation, then from text the view model still holds. OnDisappearing removes the
 * controls from the layout but keeps the lists, so the next appearance matches entries by StyleId
 * such as "Entry3" and restores typed text. Messages sent under the "ClearTheLists" token empty
 * those lists.
 */
using CommunityToolkit.Mvvm.Messaging;
using static Galdelin.Domain.Constants.Objects;
using Galdelin.Domain.Enums;
using Galdelin.NewProofing.Controls;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.ViewModels;
using CommunityToolkit.Maui.Behaviors;
using Sentry;

namespace Galdelin.NewProofing.Views;

public partial class InstallationInformationPage : ContentPage
{
    private readonly InstallationInformationViewModel _viewModel;

    public InstallationInformationPage(InstallationInformationViewModel viewModel)
    {
        // The same instance serves as binding context and as the holder of the dynamic lists used
        // throughout the page.
        BindingContext = _viewModel = viewModel;
        InitializeComponent();

        // The message type is SelectDeviceTypeViewModel and the token is "ClearTheLists"; the
        // lambda's second parameter is the message itself.
        WeakReferenceMessenger.Default.Register<SelectDeviceTypeViewModel, string>(this, "ClearTheLists", (recipient, sender) =>
        {
            ClearLists();
        });

        WeakReferenceMessenger.Default.Register<DeviceInformationViewModel, string>(this, "ClearTheLists", (recipient, sender) =>
        {
            ClearLists();
        });
    }

    /// <summary>
    /// Emptying both lists drops remembered text, so the next OnAppearing builds entries with no
    /// restored values.
    /// </summary>
    private void ClearLists()
    {
        _viewModel.DynamicEntryList.Clear();
        _viewModel.DynamicErrorLabelList.Clear();
    }

    protected override void OnAppearing()
    {
        BorderlessEntry? previousEntry = null;
        BorderlessEntry? borderlessEntry;
        try
        {
            base.OnAppearing();

            var count = 0;
            // A field is kept only if it is not deleted, IsDataPoint is not true (null counts as
            // false), and its visibility is not INSTALLATION_ONLY. A null SelectedDeviceType
            // throws here, and the catch below reports it.
            var fields = StateHelper.SelectedDeviceType!.Fields.Where(f => !f.IsDeleted && f.IsDataPoint != true && f.InstallationApp != EFieldVisibilityType.INSTALLATION_ONLY).ToList();
            foreach (var field in fields)
            {
                var label = new Label
                {
                    Text = field.Label,
                };

                // This replaces the plain Text set just above: the field name at 12pt in black,
                // followed by a red " *" when the field is required.
                label.FormattedText = new FormattedString
                {
                    Spans =
                {
                    new Span
                    {
                        Text = field.Label,
                        FontSize = 12,
                        TextColor = Colors.Black

                    },
                    new Span
                    {
                        Text = field.IsRequired ? " *" : "",
                        TextColor = Colors.Red
                    },
                }
                };
                // count is the field's 1-based position and becomes the StyleId suffix, so the
                // third field gets "Entry3" and "Error3". Stored values therefore attach by
                // position, not by field.
                count++;

                var errorLabel = new Label
                {
                    IsVisible = false,
                    StyleId = $"Error{count}",
                    Text = field.IsRequired ? field.Label + " Required" : "",
                    TextColor = Colors.Red,
                    FontSize = 10
                };

                // The last field's keyboard shows Done and every earlier field shows Next.
                borderlessEntry = new BorderlessEntry
                {
                    ReturnType = fields.IndexOf(field) == fields.Count - 1 ? ReturnType.Done : ReturnType.Next,
                    StyleId = $"Entry{count}",
                    Placeholder = "Enter the " + field.Label

                };


                System.Console.WriteLine(field.Label);
                // Each entry after the first is linked from its predecessor, so completing one
                // entry moves focus to the next.
                if (previousEntry == null)
                {
                    previousEntry = borderlessEntry;
                }
                else
                {
                    System.Console.WriteLine(previousEntry.Placeholder + ":" + borderlessEntry.Placeholder);
                    SetFocusOnEntryCompletedBehavior.SetNextElement(previousEntry, borderlessEntry);
                    previousEntry = borderlessEntry;
                }
                borderlessEntry.IsEnabled = true;
                // The four vehicle fields are filled from the licence-plate search and locked. A
                // null search model throws here.
                if (field.UniqueId == InternalFields.ColorField)
                {
                    borderlessEntry.Text = StateHelper.SearchLicensePlateModel!.Color;
                    borderlessEntry.IsEnabled = false;
                }
                else if (field.UniqueId == InternalFields.BrandField)
                {
                    borderlessEntry.Text = StateHelper.SearchLicensePlateModel!.Make;
                    borderlessEntry.IsEnabled = false;
                }
                else if (field.UniqueId == InternalFields.ModelField)
                {
                    borderlessEntry.Text = StateHelper.SearchLicensePlateModel!.Model;
                    borderlessEntry.IsEnabled = false;
                }
                else if (field.UniqueId == InternalFields.LicensePlateField)
                {
                    borderlessEntry.Text = StateHelper.SearchLicensePlateModel!.LicensePlate;
                    borderlessEntry.IsEnabled = false;
                }

                // A value saved for this field in a resumed installation overrides the prefill
                // above.
                if (StateHelper.ResumeInstallation is not null && StateHelper.ResumeInstallation.InstallationInformation.Any())
                {
                    var info = StateHelper.ResumeInstallation.InstallationInformation.FirstOrDefault(x => x.FieldUniqueId == field.UniqueId);
                    if (info is not null)
                        borderlessEntry.Text = info.Value;
                }

                // Text kept from an earlier visit overrides both. For example, text typed into
                // Entry2 before leaving reappears in the new Entry2.
                if (_viewModel.DynamicEntryList.Any(x => x.StyleId == $"Entry{count}"))
                {
                    borderlessEntry.Text = _viewModel.DynamicEntryList.FirstOrDefault(x => x.StyleId == $"Entry{count}")!.Text;
                }

                // The handler is attached only after all prefilling, so those assignments do not
                // push into the view model.
                borderlessEntry.TextChanged += Entry_TextChanged;

                // A zero-height box whose margin spaces one field block from the next.
                var boxView = new BoxView()
                {
                    HeightRequest = 0,
                    Margin = new Thickness(10)
                };
                var stackLayout = new VerticalStackLayout();
                stackLayout.Children.Add(label);
                stackLayout.Children.Add(ServiceHelper.AddBorder(borderlessEntry));
                stackLayout.Children.Add(errorLabel);
                stackLayout.Children.Add(boxView);

                // Add to layout
                EntriesStackLayout.Add(stackLayout);

                // Store references in _viewModel dynamic lists
                if (!_viewModel.DynamicEntryList.Any(x => x.StyleId == $"Entry{count}"))
                {
                    // Only the first entry created for a position is stored. On later visits the
                    // older control stays in the list and receives text through Entry_TextChanged.
                    _viewModel.DynamicEntryList.Add(borderlessEntry);
                }

                if (!_viewModel.DynamicErrorLabelList.Any(x => x.StyleId == $"Error{count}"))
                {
                    // On a first visit only required fields' error labels are stored. On later
                    // visits the stored label is swapped for the newly created one, so the view
                    // model refers to the control on screen.
                    if (errorLabel.Text == field.Label + " Required")
                    {
                        _viewModel.DynamicErrorLabelList.Add(errorLabel);
                    }
                }
                else
                {
                    var indexToRemove = _viewModel.DynamicErrorLabelList.FindIndex(x => x.StyleId == $"Error{count}");
                    _viewModel.DynamicErrorLabelList.RemoveAt(indexToRemove);
                    _viewModel.DynamicErrorLabelList.Add(errorLabel);
                }
            }
        }
        catch (Exception ex)
        {
            SentrySdk.CaptureException(ex);
        }
    }




    protected override void OnDisappearing()
    {
        try
        {
            // Only the visual controls are removed. The view model lists keep their entries and
            // text for the next visit.
            EntriesStackLayout.Clear();
            base.OnDisappearing();
        }
        catch (Exception ex)
        {
            SentrySdk.CaptureException(ex);
        }
    }

    private void Entry_TextChanged(object? sender, TextChangedEventArgs e)
    {
        var entry = sender as BorderlessEntry;
        var newValue = entry!.Text;
        // Copies the new text onto the stored entry with the same StyleId, which is what lets
        // OnAppearing restore it later.
        _viewModel.DynamicEntryList.FirstOrDefault(x => x.StyleId == entry.StyleId)!.Text = newValue;
    }
}
