/*
 * Account details gathered during an installation: a caller-chosen unique id, name, phone and
 * email.
 */
namespace Galdelin.Domain.Requests.Installations;

public class CreateInstallationAccountRequest : BaseRequest
{
    public Guid UniqueId { get; set; }
    public string Name { get; set; } = default!;
    public string Phone { get; set; } = default!;
    public string Email { get; set; } = default!;
}
