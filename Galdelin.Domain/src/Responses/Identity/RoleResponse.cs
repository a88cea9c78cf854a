/*
 * Carries a role's id and name, and whether it is internal only.
 */
namespace Galdelin.Domain.Responses.Identity
{
    public class RoleResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = null!;
        public bool InternalOnly { get; set; }
    }
}
