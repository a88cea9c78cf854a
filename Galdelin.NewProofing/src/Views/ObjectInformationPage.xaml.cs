/*
 * Builds a data-entry form at runtime, one labelled text box per field of the object type held in
 * StateHelper, each time the page appears, and tears the rows down again when it disappears. Boxes
 * are prefilled from a licence-plate lookup, then from a resumed installation, then from text
 * typed during an earlier visit, with each source overriding the one before. The view model's two
 * lists outlive the on-screen controls and carry typed values and required-field error labels
 * between visits, until a message from SelectObjectTypePage empties them.
 */
using CommunityToolkit.Mvvm.Messaging;
using Galdelin.NewProofing.Controls;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.ViewModels;
using Galdelin.Domain.Responses.Installations;

namespace Galdelin.NewProofing.Views;

using Controls = Microsoft.Maui.Controls;

public partial class ObjectInformationPage : ContentPage
{
    /// <summary>
    /// Shared with XAML bindings as the binding context; its two dynamic lists are what the rest of
    /// the view model sees of the generated form.
    /// </summary>
    private readonly ObjectInformationViewModel _viewModel;
    private double scrollViewHeight = 0.0;
    public ObjectInformationPage(ObjectInformationViewModel viewModel)
    {
        BindingContext = _viewModel = viewModel;
        InitializeComponent();
        // Each new page instance starts with empty lists; they then persist across OnAppearing
        // calls on that instance.
        _viewModel.DynamicEntryList = new List<Controls.Entry>();
        _viewModel.DynamicErrorLabelList = new List<Controls.Label>();

        // Token "ClearTheLists" with a SelectObjectTypePage as the message type; emptying both
        // lists means the next OnAppearing keeps no text typed for a previous object type.
        WeakReferenceMessenger.Default.Register<SelectObjectTypePage, string>(this, "ClearTheLists", (recipient, sender) => {
            _viewModel.DynamicEntryList.Clear();
            _viewModel.DynamicErrorLabelList.Clear();
        });

    }

    #region Methods

    protected override void OnAppearing()
    {
        try
        {
            base.OnAppearing();

            // One-based counter; field 3 gets StyleIds "Entry3" and "Error3", which later match
            // controls across visits.
            int index = 0;
            BorderlessEntry previousEntry = null;

            foreach (var item in StateHelper.SelectObjectTypesModel.Fields)
            {
                index += 1;

                // The second span shows a red asterisk only for required fields.
                Controls.Label requiredFieldLabelData = new Controls.Label()
                {
                    Text = item.Label,
                    FormattedText = new Controls.FormattedString
                    {
                        Spans =
            {
                new Controls.Span
                {
                    Text = item.Label,
                    FontSize = 12,
                    TextColor = Colors.Black
                },
                new Controls.Span
                {
                    Text = item.IsRequired ? " *" : "",
                    TextColor = Colors.Red
                }
            }
                    }
                };

                // Starts hidden. Its text is " {Label} Required" only for required fields and a
                // single space otherwise, and that text decides below whether the label is
                // tracked.
                Controls.Label requiredFieldErrorData = new Controls.Label()
                {
                    StyleId = $"Error{index}",
                    IsVisible = false,
                    Text = item.IsRequired ? $" {item.Label} Required" : " ",
                    TextColor = Colors.Red,
                    FontSize = 10
                };

                var entry = new BorderlessEntry();
                {
                    // Links each box to the one before it so that completing an entry moves focus
                    // to the next.
                    if (previousEntry == null)
                        {
                            previousEntry = entry;
                        }
                        else
                        {
                            CommunityToolkit.Maui.Behaviors.SetFocusOnEntryCompletedBehavior.SetNextElement(previousEntry, entry);
                            previousEntry = entry;
                        }

                    // The last field gets Done and every other field gets Next.
                    if (StateHelper.SelectObjectTypesModel.Fields.IndexOf(item) ==
                    StateHelper.SelectObjectTypesModel.Fields.Count - 1)
                        entry.ReturnType = ReturnType.Done;
                    else
                        entry.ReturnType = ReturnType.Next;

                    if (item.OnlyNumbers == true)
                        entry.Keyboard = Keyboard.Numeric;


                    entry.StyleId = $"Entry{index}";
                    entry.Placeholder = $" Enter the {item.Label}";

                    entry.IsEnabled = true;
                    // Licence-plate lookup values fill the matching internal fields; only the
                    // plate field is also locked, and only when a plate was found.
                    if (item.UniqueId == Domain.Constants.Objects.InternalFields.ColorField)
                    {
                        if (!string.IsNullOrEmpty(StateHelper.SearchLicensePlateModel?.Color))
                        {
                            entry.Text = StateHelper.SearchLicensePlateModel.Color;
                        }
                    }
                    else if (item.UniqueId == Domain.Constants.Objects.InternalFields.BrandField)
                    {
                        if (!string.IsNullOrEmpty(StateHelper.SearchLicensePlateModel?.Make))
                        {
                            entry.Text = StateHelper.SearchLicensePlateModel?.Make;
                        }
                    }
                    else if (item.UniqueId == Domain.Constants.Objects.InternalFields.ModelField)
                    {
                        if (!string.IsNullOrEmpty(StateHelper.SearchLicensePlateModel?.Model))
                        {
                            entry.Text = StateHelper.SearchLicensePlateModel.Model;
                        }
                    }
                    else if (item.UniqueId == Domain.Constants.Objects.InternalFields.LicensePlateField)
                    {
                        if (!string.IsNullOrEmpty(StateHelper.SearchLicensePlateModel?.LicensePlate))
                        {
                            entry.Text = StateHelper.SearchLicensePlateModel.LicensePlate;
                            entry.IsEnabled = false;
                        }
                    }
                    else if (item.UniqueId == Domain.Constants.Objects.InternalFields.BuiltYear)
                    {
                        if (!string.IsNullOrEmpty(StateHelper.SearchLicensePlateModel?.BuiltYear))
                        {
                            entry.Text = StateHelper.SearchLicensePlateModel.BuiltYear;
                        }
                    }

                    // Saved values of a resumed installation, matched by field unique id,
                    // overwrite any lookup value.
                    if(StateHelper.ResumeInstallation != null && 
                        StateHelper.ResumeInstallation.InstallationInformation.Any())
                    {
                        InstallationInformationResponse value = StateHelper.ResumeInstallation.InstallationInformation.FirstOrDefault(x => x.FieldUniqueId == item.UniqueId);
                        if(value != null)
                        {
                            entry.Text = value.Value;
                        }
                    }

                    // Text from an earlier visit, found by StyleId, overrides both sources above.
                    if (_viewModel.DynamicEntryList.Any(x => x.StyleId == $"Entry{index}"))
                    {
                        entry.Text = _viewModel.DynamicEntryList.FirstOrDefault(x =>
                                    x.StyleId == $"Entry{index}").Text;
                    }

                    entry.TextChanged += Entry_TextChanged;
                }

                // Zero height with a margin of 10, so it only adds spacing under each row.
                var line = new Controls.BoxView()
                {
                    HeightRequest = 0,
                    Margin = 10
                };

                Controls.VerticalStackLayout verStackLayout = new Controls.VerticalStackLayout();
                verStackLayout.Children.Add(requiredFieldLabelData);
                verStackLayout.Children.Add(ServiceHelper.AddBorder(entry));
                verStackLayout.Children.Add(requiredFieldErrorData);
                verStackLayout.Children.Add(line);
                EntriesStackLayout.Children.Add(verStackLayout);

                // Only the first entry built for a StyleId is stored; on later visits the stored
                // object is kept as the value holder and Entry_TextChanged copies new text into
                // it.
                if (!_viewModel.DynamicEntryList.Any(x => x.StyleId == $"Entry{index}"))
                {
                    _viewModel.DynamicEntryList.Add(entry);
                }

                // A first-time label is tracked only for required fields; for example "Plate"
                // gives " Plate Required" and is added, while an optional field's " " label is
                // not.
                if (!_viewModel.DynamicErrorLabelList.Any(x => x.StyleId == $"Error{index}"))
                {
                    if (requiredFieldErrorData.Text == $" {item.Label} Required")
                    {
                        _viewModel.DynamicErrorLabelList.Add(requiredFieldErrorData);
                    }
                }
                else
                {
                    // An already tracked label is swapped for the freshly built one, so the list
                    // refers to the label now on screen; the swapped label moves to the end of the
                    // list.
                    var indexToReplace = _viewModel.DynamicErrorLabelList.FindIndex(x => x.StyleId == $"Error{index}");
                    _viewModel.DynamicErrorLabelList.RemoveAt(indexToReplace);
                    _viewModel.DynamicErrorLabelList.Add(requiredFieldErrorData);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Empties the layout shown on screen, so the next OnAppearing builds its set of fields
        // into it from scratch.
        EntriesStackLayout.Children.Clear();
    }

    /// <summary>
    /// Mirrors typed text into the list entry with the same StyleId. On the first visit that is the
    /// sender itself, and on later visits it is the stored entry from that first visit.
    /// </summary>
    private void Entry_TextChanged(object sender, TextChangedEventArgs e)
    {
           
        BorderlessEntry entry = sender as BorderlessEntry;
        var text = entry.Text;
        _viewModel.DynamicEntryList.FirstOrDefault(x => x.StyleId == entry.StyleId).Text
                            = text;
    }


    #endregion
}
