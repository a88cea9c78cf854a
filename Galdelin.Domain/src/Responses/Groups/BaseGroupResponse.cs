/*
 * Carries a named group owned by an account, with its alarm configuration.
 */
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Responses.Accounts;

namespace Galdelin.Domain.Responses.Groups
{
    public class BaseGroupResponse : BaseResponse, IHasUniqueId
    {
        public string Name { get; set; } = null!;
        public Guid UniqueId { get; set; }
        public AccountResponse Account { get; set; } = null!;
        /// <summary>
        /// This flag is kept separately from AlarmsConfiguration, which may be null even when a
        /// group exists.
        /// </summary>
        public bool HasCustomAlarmConfiguration { get; set; }
        public AlarmConfigurations? AlarmsConfiguration { get; set; }
    }
}
