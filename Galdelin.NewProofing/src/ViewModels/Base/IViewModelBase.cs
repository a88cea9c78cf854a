/*
 * Shared view-model contract: navigation access, busy and initialized flags, and InitializeAsync,
 * also exposed as an async relay command.
 */
using Galdelin.NewProofing.Services.Navigation;
using CommunityToolkit.Mvvm.Input;
using System.Threading.Tasks;

namespace Galdelin.NewProofing.ViewModels.Base;

public interface IViewModelBase
{
INavigationService NavigationService { get; }

IAsyncRelayCommand InitializeAsyncCommand { get; }

bool IsBusy { get; }
bool IsInitialized { get; }

Task InitializeAsync();

}
