/*
 * Extends user settings with a Role given as a Guid.
 */
using System;

namespace Galdelin.Domain.Responses.UserSettings;

public class UserSettingsResponseWithRole : UserSettingsResponse
{
    public Guid Role { get; set; }
}
