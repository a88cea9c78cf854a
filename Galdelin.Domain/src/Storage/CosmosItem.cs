/*
 * Base document shape with lowercase id, _ts and _etag properties, matching Cosmos DB system
 * property names, plus audit fields; Created defaults to the UTC time of construction.
 */
using System;

namespace Galdelin.Domain.Storage;

public class CosmosItem : ICosmosItem
{
    public string id { get; set; }
    public long _ts { get; set; }
    public string _etag { get; set; }
    
    public string CreatedBy { get; set; }
    public DateTime Created { get; set; } = DateTime.UtcNow;
    public string UpdatedBy { get; set; }
    public DateTime? LastUpdated { get; set; }
}
