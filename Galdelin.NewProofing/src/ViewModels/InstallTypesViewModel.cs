/*
 * Offers two ways to start an installation. DirectInstallationCommand navigates to the
 * SelectCustomerSearchPage route, and DealerInstallationCommand navigates to AddAccountPage, both
 * through the inherited NavigationService. Continue has no step of its own and completes at once.
 */
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Galdelin.NewProofing.Views;
using Microsoft.Maui.Controls;
using System;
using System.Threading.Tasks;

namespace Galdelin.NewProofing.ViewModels;

public class InstallTypesViewModel : ViewModelBase
{
    public InstallTypesViewModel(INavigationService navigationService, IDialogService dialogService) : base(navigationService, dialogService)
    {
    }
   
    
    private async Task DirectInstallation()
    {
        await NavigationService.NavigateToAsync("SelectCustomerSearchPage");
    }
    private async Task DealerInstallation()
    {
        await NavigationService.NavigateToAsync("AddAccountPage");
    }
    #region Commands
    /// <summary>
    /// Each read of these properties builds a new Command that wraps the matching private
    /// navigation method.
    /// </summary>
    public Command DirectInstallationCommand => new Command(async () => await DirectInstallation());
    public Command DealerInstallationCommand => new Command(async () => await DealerInstallation());
    #endregion
    public override Task Continue()
    {
        return Task.CompletedTask;
    }
}
