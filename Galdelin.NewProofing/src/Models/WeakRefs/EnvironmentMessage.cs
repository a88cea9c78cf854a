/*
 * Messenger message carrying an environment name, visible only within this assembly.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Galdelin.NewProofing.Models.WeakRefs
{
    class EnvironmentMessage : ValueChangedMessage<string>
    {
        public EnvironmentMessage(string value) : base(value) { }
    }
}
