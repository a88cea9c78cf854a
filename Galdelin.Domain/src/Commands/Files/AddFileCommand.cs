/*
 * Plain MediatR request, not a base command, answered with a string, that stores file bytes under
 * a name, folder list and container using the given connection string.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Files;

public class AddFileCommand : IRequest<string>
{
    public byte[] Contents { get; set; }
    public string FileName { get; set; }
    public IList<string> Folders { get; set; }
    public string ContainerName { get; set; }
    public string ConnectionString { get; set; }
}
