/*
 * Checks the values every command and event gets without setting them: a name taken from the
 * concrete class, a non-empty identifier that differs per instance, an issue time in UTC, and for
 * events a stream id built from the entity's id.
 */
using Galdelin.Domain.Commands.Objects;
using Galdelin.Domain.Events.Fields;

namespace Galdelin.Domain.Tests;

/// <summary>
/// What BaseCommand and BaseEvent fill in for every subclass.
/// </summary>
public class MessageDefaultsTests
{
    [Fact]
    public void Command_IsNamedIdentifiedAndStampedOnCreation()
    {
        var command = new UpdateObjectCommand("installer");

        Assert.Equal("UpdateObjectCommand", command.CommandName);
        Assert.NotEqual(Guid.Empty, command.CommandId);
        // A second command must get a different CommandId, so the id is generated for each object.
        Assert.NotEqual(command.CommandId, new UpdateObjectCommand("installer").CommandId);
        Assert.Equal(DateTimeKind.Utc, command.IssuedDate.Kind);
        Assert.InRange(command.IssuedDate, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
    }

    [Fact]
    public void Event_IsNamedIdentifiedAndStreamedByItsId()
    {
        var id = Guid.NewGuid();
        var created = new FieldCreatedEvent { UniqueId = id };

        Assert.Equal("FieldCreatedEvent", created.EventName);
        Assert.NotEqual(Guid.Empty, created.EventId);
        Assert.Equal($"fields-{id}", created.StreamId);
    }
}
