/*
 * Lists the environments, where Production is 0 and is therefore the default.
 */
namespace Galdelin.Domain.Enums;

public enum EEnvironment
{
    Production,
    Development
}
