/*
 * Lists the installation flows, with NONE as the default.
 */
namespace Galdelin.Domain.Enums.Installations;

public enum EInstallationFlow
{
	NONE,
    DIRECT,
    DIRECT_WHITELABEL,
    DEALER,
    DEALER_WHITELABEL
}
