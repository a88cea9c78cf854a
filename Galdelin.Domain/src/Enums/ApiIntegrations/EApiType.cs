/*
 * Lists the kinds of API integration, with NONE as the default.
 */
namespace Galdelin.Domain.Enums.ApiIntegrations;

public enum EApiType
{
    NONE,
    KUBOTA
}
