// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
// ActivateSylevexTagPage imports CommunityToolkit.Maui.Core.Extensions but calls nothing from it;
// this internal type only makes the namespace exist so that the using directive compiles.
namespace CommunityToolkit.Maui.Core.Extensions;

internal static class NamespaceMarker
{
}
