/*
 * Declares a Task-returning event-handler delegate, contravariant in its event-argument type, so
 * handlers can be awaited.
 */
namespace Galdelin.NewProofing
{
    public partial class App : Application
    {
        public delegate Task WhiteLabelHandler<in TEventArgs>(object sender, TEventArgs e);
    }
}
