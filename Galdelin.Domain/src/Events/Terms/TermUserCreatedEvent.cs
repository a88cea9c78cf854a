/*
 * Records that a user has a term. The stream joins both ids, so each term and user pair gets its
 * own stream.
 */
using System;

namespace Galdelin.Domain.Events.Terms
{
    public class TermUserCreatedEvent : BaseEvent
    {
        public Guid TermId { get; set; }
        
        public Guid UserId { get; set; }

        public TermUserCreatedEvent()
        {
        }

        /// <summary>
        /// For example, it yields "termsuser-{TermId}-{UserId}" with both Guids in their default
        /// hyphenated form.
        /// </summary>
        public override string StreamId => $"termsuser-{TermId}-{UserId}";

        public override string EventCategory => "accounts";
    }
}
