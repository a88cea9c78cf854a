/*
 * A flat account summary carrying identity, registration and billing fields, status, alarm and
 * working-hours settings, user and object counts, and year-mileage notification settings.
 */
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Responses.WorkingHours;

namespace Galdelin.Domain.Responses.Accounts;

public class SimplifiedAccountResponse : BaseResponse, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public string Name { get; set; }
    public string DebtorNumber { get; set; }
    public string ResellerReference { get; set; }
    public string CustomerType { get; set; }
    public string Website { get; set; }
    /// <summary>
    /// Among the strings, only PhoneNumber and Notes are declared nullable.
    /// </summary>
    public string? PhoneNumber { get; set; }
    public string ReferenceKey { get; set; }
    public string KVKCOCNumber { get; set; }
    public string Description { get; set; }
    public string WorkingHoursType { get; set; }
    public string AccountNumber { get; set; }
    public string BOBOID { get; set; }
    public string? Notes { get; set; }
    public Guid? ParentId { get; set; }
    public string MultiViewerId { get; set; }
    public string AFASDebitNumber { get; set; }
    public string BankAccount { get; set; }
    public string VATNumber { get; set; }
    public string VATShifted { get; set; }
    public int? PaymentTermInDays { get; set; }
    public string PaymentMethod { get; set; }
    public string Status { get; set; }
    public AlarmConfigurations? AlarmsConfiguration { get; set; }
    /// <summary>
    /// WorkingHours is nullable but starts as an empty list, so it is null only when explicitly
    /// assigned null.
    /// </summary>
    public IList<WorkingHoursResponse>? WorkingHours { get; set; } = [];
    public int UsersCount { get; set; }
    public int ObjectsCount { get; set; }
    public bool? TerminateSubscriptionsAtUninstallDate { get; set; }
    /// <summary>
    /// The flag defaults to false, and the threshold below is a nullable double, so a threshold can
    /// be absent whatever the flag says.
    /// </summary>
    public bool IsYearMileageNotificationEnabled { get; set; }

    public double? YearMileageThreshold { get; set; }
}
