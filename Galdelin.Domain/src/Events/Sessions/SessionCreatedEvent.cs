/*
 * Carries the full state of a session and is the base for SessionUpdatedEvent. Only StartDate and
 * StartEventId are non-nullable, so the end, coordinates, values and session type may all be
 * absent.
 */
using System;
using System.Collections.Generic;

using Galdelin.Domain.Enums.Sessions;

namespace Galdelin.Domain.Events.Sessions
{
    public class SessionCreatedEvent : BaseEvent, IHasUniqueId
    {
        public Guid UniqueId { get; set; }
        public DateTime StartDate { get; set; }
        public string StartAddress { get; set; }
        public double? StartLatitude { get; set; }
        public double? StartLongitude { get; set; }
        public DateTime? EndDate { get; set; }
        public string EndAddress { get; set; }
        public double? EndLatitude { get; set; }
        public double? EndLongitude { get; set; }
        public double? StartValue { get; set; }
        public double? EndValue { get; set; }
        public ESessionType? SessionType { get; set; }
        public Guid StartEventId { get; set; }
        public Guid? EndEventId { get; set; }
        /// <summary>
        /// Unlike the list fields on other events, Accounts has no initializer and stays null
        /// unless it is set.
        /// </summary>
        public IList<Guid> Accounts { get; set; }
        /// <summary>
        /// Object and Device are optional Guid references.
        /// </summary>
        public Guid? Object { get; set; }
        public Guid? Device { get; set; }

        public SessionCreatedEvent()
        {
        }

        public override string StreamId => $"sessions-{UniqueId}";

        public override string EventCategory => "sessions";
    }
}
