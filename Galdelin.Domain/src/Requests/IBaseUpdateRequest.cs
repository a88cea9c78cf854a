
/*
 * Common shape for update requests: an id of generic type T, plus an optional issuer name and
 * issue time.
 */
namespace Galdelin.Domain.Requests
{
    public interface IBaseUpdateRequest<T>
    {
		public T Id { get; set; }
        public string? IssuedBy { get; set; }
        public DateTime? Issued { get; set; }
    }
}
