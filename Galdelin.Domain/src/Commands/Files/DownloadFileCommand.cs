using MediatR;

namespace Galdelin.Domain.Commands.Files;

/// <summary>
/// Plain MediatR request that returns a file's bytes, found by URL, container and connection
/// string.
/// </summary>
public class DownloadFileCommand : IRequest<byte[]>
{
    public string FileUrl { get; set; }
    public string ContainerName { get; set; }
    public string ConnectionString { get; set; }
}
