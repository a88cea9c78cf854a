/*
 * Gives stored items a long _ts timestamp and a nullable _etag, under those exact
 * underscore-prefixed names.
 */
namespace Galdelin.Domain.Storage
{
    public interface ICosmosItem
    {
        long _ts { get; set; }
        string? _etag { get; set; }
    }
}
