/*
 * Lets the user search accounts by name in a combobox and pick one. Each text change runs a remote
 * name search for up to 20 matches. The results fill the view model's full account list and a
 * separate list of unique names that the combobox shows. Picking a name clears the mark on the
 * previous pick, marks the new one, finds the full account by name and enables Next.
 * combobox_Scroll raises the layout and sets the dropdown flags, and combobox_Close resets them;
 * errors go to the view model's logger.
 */
using Galdelin.Domain.Data.Filter;
using Galdelin.NewProofing.Controls;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.ViewModels;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Galdelin.NewProofing.Views;

public partial class SelectCustomerPage : ContentPage
{
    public SelectCustomerPage(SelectCustomerViewModel viewModel)
    {
        // The binding context is set before InitializeComponent, so bindings created there already
        // see the view model.
        BindingContext = _viewModel = viewModel;
        InitializeComponent();
        _viewModel.AccountListName = new System.Collections.ObjectModel.ObservableCollection<AccountListModel>();
        combobox.SelectedItemChanged += Combobox_SelectedItemChanged;
    }
    SelectCustomerViewModel _viewModel;
    /// <summary>
    /// The previous pick, compared by AccountName rather than by reference, because each search
    /// rebuilds the name list with new objects.
    /// </summary>
    AccountListModel LastSelected;
    private void Combobox_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
    {
        try
        {
            if (LastSelected != null && _viewModel.AccountListName.Any(x => x.AccountName == LastSelected.AccountName))

            {
                _viewModel.AccountListName.FirstOrDefault(x => x.AccountName == LastSelected.AccountName).isSelected = false;
            }
            var selectedItem = e.SelectedItem as AccountListModel;
            LastSelected = selectedItem;
            // Matching is by name only; when several results share a name, the first in search
            // order becomes SelectedAccount.
            _viewModel.SelectedAccount = _viewModel.AccountModelList
          .Where(x => x.Name == selectedItem.AccountName)
          .FirstOrDefault();
            _viewModel.AccountListName
          .FirstOrDefault(x => x.AccountName == selectedItem.AccountName).isSelected = true;
            // ItemsSource is cleared and reassigned so the combobox rebinds and shows the
            // isSelected flags changed on existing items.
            combobox.ItemsSource = null;
            combobox.ItemsSource = _viewModel.AccountListName;
            _viewModel.IsNextEnabled = true;
            _viewModel.HasOpenDropDown = false;
        }
        catch (Exception ex)
        {
            _viewModel._logger.LogError(ex, "Combobox_SelectedItemChanged On SelectCustomerPage");
        }
    }
    private async void combobox_TextChanged(object sender, TextChangedEventArgs e)
    {
        var combo = sender as ComboBox;

        try
        {
            if (combo != null)
            {
                combo.IsRunning = true;

            }
            if (!string.IsNullOrEmpty(e.NewTextValue))
            {


                // Searches the Name field on the first page only, capped at 20 results per text
                // change.
                var searchParams = new SearchParams
                {
                    Where = new List<WhereClause>
                    {
                        new WhereClause
                {
                    Field = "Name",
                    Value = e.NewTextValue
                },
                    },
                    Page = 0,
                    ItemsPerPage = 20
                };
                var result = await _viewModel._apiService.SearchAccounts(StateHelper.IdToken, searchParams);

                // If the result or its Results is null, both lists keep their previous contents.
                if (result?.Results != null)
                {
                    // Both lists are replaced rather than cleared. AccountModelList keeps every
                    // result, while AccountListName drops repeated names, so two accounts named
                    // alike show as one entry.
                    _viewModel.AccountListName = new System.Collections.ObjectModel.ObservableCollection<AccountListModel>();
                    _viewModel.AccountModelList = new List<Galdelin.Domain.Responses.BasicInfoResponse>();
                    _viewModel.AccountModelList = result.Results.ToList();
                    foreach (var item in result.Results)
                    {
                        var ac = new AccountListModel();
                        ac.AccountName = item.Name;
                        ac.isSelected = false;
                        if (!_viewModel.AccountListName.Any(x => x.AccountName == item.Name))
                        {
                            _viewModel.AccountListName.Add(ac);
                        }
                    }
                }
            }
            else
            {
                // On empty text it waits 200 ms, then disables Next and empties both lists.
                await Task.Delay(200);
                _viewModel.IsNextEnabled = false;
                _viewModel.AccountModelList = new List<Galdelin.Domain.Responses.BasicInfoResponse>();
                _viewModel.AccountListName = new System.Collections.ObjectModel.ObservableCollection<AccountListModel>();
            }
        }
        catch (Exception ex)
        {
            _viewModel._logger.LogError(ex, "_entry_Completed On SelectCustomerPage");
        }
        finally
        {
            // This runs even when the search throws, so the busy indicator is always switched off.
            if (combo != null)
            {
                combo.IsRunning = false;

            }
        }


    }
    private void combobox_Close(object sender, EventArgs e)
    {
        _viewModel.HasOpenDropDown = false;
        _viewModel.HasClearSelection = false;
        // Slides the layout back to its resting position over 50 ms without awaiting it.
        layout.TranslateTo(0, 0, 50);
    }

    private async void combobox_Scroll(object sender, EventArgs e)
    {
        _viewModel.HasOpenDropDown = true;
        // The clear-selection option is offered only while an item is selected.
        if (combobox.SelectedItem != null)
        {
            _viewModel.HasClearSelection = true;
        }
        else
        {
            _viewModel.HasClearSelection = false;
        }
        // Lifts the layout by 150 units on iOS and 250 elsewhere.
        if (DeviceInfo.Platform == DevicePlatform.iOS)
            await layout.TranslateTo(0, -150, 50);
        else
            await layout.TranslateTo(0, -250, 50);

    }
    protected override void OnAppearing()
    {
        base.OnAppearing();
    }
}
