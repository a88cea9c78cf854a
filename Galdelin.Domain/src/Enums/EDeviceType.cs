/*
 * Lists the device models, with NONE as the default of 0.
 */
namespace Galdelin.Domain.Enums;

public enum EDeviceType
{
    NONE,
    GALDELIN_I,
    GALDELIN_C,
    SYLEVEX_ST1,
    SYLEVEX_ST2,
    GALDELIN_ER,
    MOBILE_RED,
    KUBOTA,
    Tape,
    Badge
}
