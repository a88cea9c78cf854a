/*
 * Records the result of an installation test, with its per-step outcomes and who ran it and when.
 */
using Galdelin.Domain.Responses.Installations.Tests;

namespace Galdelin.Domain.Events.Installations.Tests;
public class InstallationTestCreatedEvent : BaseEvent, IHasUniqueId
{
    public InstallationTestCreatedEvent()
    {
    }
    
    public Guid InstallationId { get; set; }
    public bool Succeeded { get; set; }
    public DateTime? TestedOn { get; set; }
    public Guid? TestedById { get; set; }
    public Guid UniqueId { get; set; }

    /// <summary>
    /// A public field, not a property, that starts as an empty list so steps can be added without
    /// creating a list first.
    /// </summary>
    public IList<InstallationTestStepSimplifiedResponse> InstallationTestSteps = new List<InstallationTestStepSimplifiedResponse>();

    /// <summary>
    /// The stream id is built from UniqueId; InstallationId plays no part in it.
    /// </summary>
    public override string StreamId => $"{EventCategories.Installations}-{UniqueId}";
    public override string EventCategory => EventCategories.Installations;
}
