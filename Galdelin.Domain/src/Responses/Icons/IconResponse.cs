/*
 * Carries a stored icon: numeric id, optional file name and URL, and unique id.
 */
namespace Galdelin.Domain.Responses.Icons
{
    public class IconResponse : BaseResponse
    {
        public long Id { get; set; }
        public string? FileName { get; set; }
        public string? Url { get; set; }
        public Guid UniqueId { get; set; }
    }
}
