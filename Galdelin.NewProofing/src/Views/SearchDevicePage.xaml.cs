using Galdelin.NewProofing.ViewModels;

namespace Galdelin.NewProofing.Views;

/// <summary>
/// One page for two searches: with the query parameter "IsExistingUnit" true it looks up an
/// installed device (<see cref="SearchInstallationsViewModel"/>), otherwise a free device of the
/// chosen type (<see cref="SearchDeviceViewModel"/>). Shell hands the query to this page before it
/// hands it to the binding context, so the view model picked here receives the same parameters.
/// </summary>
public partial class SearchDevicePage : ContentPage, IQueryAttributable
{
    private readonly SearchDeviceViewModel _searchDeviceViewModel;
    private readonly SearchInstallationsViewModel _searchInstallationsViewModel;

    public SearchDevicePage(SearchDeviceViewModel searchDeviceViewModel, SearchInstallationsViewModel searchInstallationsViewModel)
    {
        InitializeComponent();
        _searchDeviceViewModel = searchDeviceViewModel;
        _searchInstallationsViewModel = searchInstallationsViewModel;
        // A free-device search until the query says otherwise.
        BindingContext = _searchDeviceViewModel;
    }

    /// <summary>
    /// A query without "IsExistingUnit" (e.g. coming back from the tag scan with only
    /// "BeaconInformation") keeps the current view model.
    /// </summary>
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (!query.TryGetValue("IsExistingUnit", out var value))
            return;

        var isExistingUnit = value is bool flag ? flag : bool.TryParse(value?.ToString(), out var parsed) && parsed;
        ViewModels.Base.ViewModelBase viewModel = isExistingUnit ? _searchInstallationsViewModel : _searchDeviceViewModel;
        if (!ReferenceEquals(BindingContext, viewModel))
            BindingContext = viewModel;
    }
}
