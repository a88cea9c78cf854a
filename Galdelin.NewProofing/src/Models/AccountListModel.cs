/*
 * Pairs an account name with a flag marking whether it is selected.
 */
namespace Galdelin.NewProofing.Models
{
    public class AccountListModel
    {
        public string AccountName { get; set; }
        public bool isSelected { get; set; }
    }
}
