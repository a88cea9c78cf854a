/*
 * Provides the shared state for device search pages: the search text, the result collection, a
 * has-device flag, a title and whether the page was opened for an existing unit. That flag comes
 * from the "IsExistingUnit" navigation query parameter, and Disappearing resets it to false.
 * Subclasses supply Continue and may override ScanTag, which does nothing here. The protected API
 * service and logger are set by the constructor for subclasses to use.
 */
using System.Collections.ObjectModel;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Microsoft.Extensions.Logging;
using QueryPropertyAttribute = Microsoft.Maui.Controls.QueryPropertyAttribute;

namespace Galdelin.NewProofing.ViewModels
{
    /// <summary>
    /// Shell navigation copies the "IsExistingUnit" query value into IsExistingUnitPage.
    /// </summary>
    [QueryProperty(nameof(IsExistingUnitPage), "IsExistingUnit")]
    public abstract class BaseSearchDeviceViewModel : ViewModelBase
    {
        protected readonly IApiService _apiService;
        protected readonly ILogger<SearchInstallationsViewModel> _logger;
        private bool _IsExistingUnitPage;
        public Command DisappearingCommand => new Command(() => Disappearing());
        public Command ScanCommand => new Command(async () => await ScanTag());
        private string _searchText;
        private ObservableCollection<SearchDevice> _searchResults = new ObservableCollection<SearchDevice>();
        private bool _hasDevice;
        private string _titleText;

        public BaseSearchDeviceViewModel(INavigationService navigationService, IApiService apiService,
            ILogger<SearchInstallationsViewModel> logger, IDialogService dialogService) : base (navigationService, dialogService)
        {
            _apiService = apiService;
            _logger = logger;
            // The page starts as if a device exists and with the default title, until a subclass
            // changes them.
            _hasDevice = true;
            _titleText = "Search a device";
        }

        /// <summary>
        /// Re-declared abstract, so each search page must define its own continue step.
        /// </summary>
        public abstract override Task Continue();
        
        public bool IsExistingUnitPage
        {
            get => _IsExistingUnitPage;
            set
            {
                _IsExistingUnitPage = value;
                RaisePropertyChangedEvent(nameof(IsExistingUnitPage));
            }
        }
        
        public ObservableCollection<SearchDevice> SearchResults
        {
            get => _searchResults;
            set
            {
                _searchResults = value;
                RaisePropertyChangedEvent(nameof(SearchResults));
            }
        }
        
        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;
                RaisePropertyChangedEvent(nameof(SearchText));
            }
        }
        
        public bool HasDevice
        {
            get => _hasDevice;
            set
            {
                _hasDevice = value;
                RaisePropertyChangedEvent(nameof(HasDevice));
            }
        }

        public string TitleText
        {
            get => _titleText;
            set
            {
                _titleText = value;
                RaisePropertyChangedEvent(nameof(TitleText));
            }
        }

        /// <summary>
        /// The default only awaits a completed task; subclasses that support scanning override it.
        /// </summary>
        public virtual async Task ScanTag()
        {
            await Task.FromResult(false);
        }

        private void Disappearing()
        {
            // Resetting the flag means a later navigation without the query parameter starts from
            // false.
            IsExistingUnitPage = false;
        }
    }
}
