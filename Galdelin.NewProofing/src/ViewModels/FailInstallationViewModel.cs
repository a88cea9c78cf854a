/*
 * Backs the failure screen of an installation flow. Heading picks its text from
 * StateHelper.InstallationType, ErrorCode passes StateHelper.ErrorCode through, and Continue does
 * nothing.
 */
using System.Threading.Tasks;
using Galdelin.NewProofing.Enums;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Microsoft.Maui.Controls;

namespace Galdelin.NewProofing.ViewModels
{
    public class FailInstallationViewModel : ViewModelBase
    {
        public FailInstallationViewModel(INavigationService navigationService, Interface.IDialogService dialogService) : base(navigationService, dialogService)
        {
        }

        public override Task Continue()
        {
            return Task.CompletedTask;
        }
        public string Heading
        {
            get
            {
                // Evaluated on each read and never raised as changed, so the text reflects the
                // installation type at the moment the binding reads it. Any type without its own
                // case falls back to the install wording.
                switch (StateHelper.InstallationType)
                {
                    case InstallationType.Installation:
                        return "Failed to install!";
                    case InstallationType.Malfunction:
                        return "Check has failed!";
                    case InstallationType.Replace:
                        return "Failed to replace\ndevice!";
                    case InstallationType.Move:
                        return "Failed to move\ndevice!";
                    case InstallationType.ReExamination:
                        return "Recertification failed!";
                    case InstallationType.Uninstall:
                        return "Failed to uninstall!";
                    default:
                        return "Failed to install!";
                }
            }

        }
        /// <summary>
        /// Read straight from shared state on each access, with no change notification.
        /// </summary>
        public string ErrorCode => StateHelper.ErrorCode;
    }
}
