/*
 * Pairs a group Name with its integer Total count.
 */
namespace Galdelin.Domain.Responses;

public class GroupCount
{
    public string Name { get; set; }
    public int Total { get; set; }
}
