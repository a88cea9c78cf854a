/*
 * Runs a customer search page: typed text queries accounts by partial name through the view
 * model's API service, and the results fill a selectable list. The page and its bindings share one
 * SelectCustomerViewModel. Choosing an account turns its IsNextEnabled flag on, and emptying the
 * text turns it off. The focus handlers toggle the search border and set the suggestion panel to
 * the opposite state.
 */
using Galdelin.Domain.Data.Filter;
using Galdelin.Domain.Responses;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.ViewModels;

namespace Galdelin.NewProofing.Views;

public partial class SelectCustomerSearchPage : ContentPage
{
    private readonly SelectCustomerViewModel _viewModel;

    public SelectCustomerSearchPage(SelectCustomerViewModel viewModel)
    {
        // The same view model instance is the binding context and the object the handlers update,
        // so flags set here reach bound controls.
        BindingContext = _viewModel = viewModel;
        InitializeComponent();

    }

    private async void accountsSearch_TextChanged(object sender, TextChangedEventArgs e)
    {

        // With empty text the suggestion panel shows only while the search border is hidden.
        if (string.IsNullOrEmpty(e.NewTextValue))
        {
            searchSuggestion.IsVisible = !borderSearch.IsVisible;
            btnClearSearch.IsVisible = false;
            _viewModel.IsNextEnabled = false;
            return;
        }

        // A query is sent only at even text lengths: typing "ab" or "abcd" searches, while "a" or
        // "abc" leaves the list as it was.
        if (e.NewTextValue.Count() % 2 != 0)
        {
            return;
        }
        // This requests the first page of up to 20 accounts whose Name partially matches the text.
        var searchParams = new SearchParams
        {
            Where = new List<WhereClause>
            {
                new WhereClause { Field = "Name", Value = e.NewTextValue, Type = Domain.Data.Filter.EFilterType.PartialMatch }
            },
            Page = 1,
            ItemsPerPage = 20
        };
        var searchAccounts = new PagedResult<BasicInfoResponse>();
        await Task.Run(async () =>
        {
            _viewModel.IsBusy = true;
            searchAccounts = await _viewModel._apiService.SearchAccounts(StateHelper.IdToken, searchParams);
            _viewModel.IsBusy = false;
        });

        // If the response or its results are null, the previous list is kept and bound again
        // below.
        if (searchAccounts is not null && searchAccounts.Results is not null)
        {
            _viewModel.AccountModelList = new();
            _viewModel.AccountModelList = searchAccounts.Results.ToList();
        }

        comboSearch.ItemsSource = _viewModel.AccountModelList;
        searchSuggestion.IsVisible = !borderSearch.IsVisible;
        btnClearSearch.IsVisible = true;
    }

    private void comboSearch_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (e.CurrentSelection.Any())
        {
            // The entry shows the chosen item's ToString() text.
            EntrySearch.Text = e.CurrentSelection[0].ToString();
            _viewModel.IsNextEnabled = true;
        }
    }

    private void ClearSearch_Clicked(object sender, EventArgs e)
    {
        EntrySearch.Text = string.Empty;
        searchSuggestion.IsVisible = true;
        _viewModel.SelectedAccount = null;
        comboSearch.ItemsSource = null;
    }

    private void EntrySearch_Focused(object sender, FocusEventArgs e)
    {
        borderSearch.IsVisible = true;
        // The suggestion panel is shown exactly when the search border is hidden.
        searchSuggestion.IsVisible = !borderSearch.IsVisible;
    }

    private void EntrySearch_Unfocused(object sender, FocusEventArgs e)
    {
        borderSearch.IsVisible = false;
        searchSuggestion.IsVisible = !borderSearch.IsVisible;
        EntrySearch.IsEnabled = false;
        EntrySearch.IsEnabled = true;
    }
}
