/*
 * User profile and preference data with audit fields: contact details, language, notification
 * choices, security question, working hours and linked account users.
 */
using System;
using System.Collections.Generic;
using Galdelin.Domain.Responses.Accounts.Users;
using Galdelin.Domain.Responses.WorkingHours;

namespace Galdelin.Domain.Responses.UserSettings;

public class UserSettingsResponse : BaseResponse, IHasUniqueId
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string Phone { get; set; }
    public int LanguageId { get; set; }
    public Guid UniqueId { get; set; }
    /// <summary>
    /// Nullable, so null stays distinct from an explicit false.
    /// </summary>
    public bool? IsEmailNotificationEnabled { get; set; }
    public Guid? SecurityQuestionId { get; set; }
    public string SecurityQuestionResponse { get; set; }
    /// <summary>
    /// Unlike the two lists below, this dictionary has no initializer and is null until assigned.
    /// </summary>
    public IDictionary<string, bool> Notifications { get; set; }
    public string WorkingHoursType { get; set; }
    public IList<WorkingHoursResponse> WorkingHours { get; set; } = new List<WorkingHoursResponse>();
    public IList<AccountUserResponse> AccountUsers { get; set; } = new List<AccountUserResponse>();
}
