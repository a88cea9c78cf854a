using MediatR;

namespace Galdelin.Domain.Commands.Files;

/// <summary>
/// Plain MediatR request, answered with a bool, that deletes a file by URL from a container.
/// </summary>
public class DeleteFileCommand : IRequest<bool>
{
    public string FileUrl { get; set; }
    public string ContainerName { get; set; }
    public string ConnectionString { get; set; }
}
