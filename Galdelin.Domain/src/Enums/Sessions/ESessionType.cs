/*
 * Lists the session kinds, with NONE as the default.
 */
namespace Galdelin.Domain.Enums.Sessions
{
    public enum ESessionType
    {
        NONE,
        RUNNING_HOURS,
        CONTACT,
        PTO
    }
}
