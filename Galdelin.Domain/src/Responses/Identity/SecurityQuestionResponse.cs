/*
 * Carries one security question text with its unique id.
 */
namespace Galdelin.Domain.Responses.Identity
{
    public class SecurityQuestionResponse : BaseResponse, IHasUniqueId
    {
        public Guid UniqueId { get; set; }
        public string Question { get; set; } = null!;
    }
}
