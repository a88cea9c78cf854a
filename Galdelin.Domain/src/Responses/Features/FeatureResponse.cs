/*
 * Carries a named feature identified by its unique id through IHasUniqueId.
 */
namespace Galdelin.Domain.Responses.Features
{
    public class FeatureResponse : BaseResponse, IHasUniqueId
    {
        public Guid UniqueId { get; set; }
        public string Name { get; set; } = null!;
    }
}
