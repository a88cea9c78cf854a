/*
 * Returned comment on an account: its author, date, note text, priority flag and unique id.
 */
namespace Galdelin.Domain.Responses.Accounts.Comments
{
    public class AccountCommentResponse : BaseResponse, IHasUniqueId
    {
        public string CommentedBy { get; set; }

        public DateTime Date { get; set; }

        public string Note { get; set; }

        public bool IsPriority { get; set; }

        public Guid UniqueId { get; set; }
    }
}
