/*
 * Lists the account statuses, where INACTIVE is 0 and is therefore the default.
 */
namespace Galdelin.Domain.Enums;

public enum EAccountStatus
{
    INACTIVE,
    ACTIVE
}
