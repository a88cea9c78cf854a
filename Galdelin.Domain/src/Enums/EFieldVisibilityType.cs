/*
 * Visibility bit flags that can be combined, for example HIDE | TAG equals 5.
 */
namespace Galdelin.Domain.Enums;

[Flags]
public enum EFieldVisibilityType
{
    NONE = 0,
    HIDE = 1 << 0,
    DYNAMIC_FIELD = 1 << 1,
    TAG = 1 << 2,
    INSTALLATION_ONLY = 1 << 3
}
