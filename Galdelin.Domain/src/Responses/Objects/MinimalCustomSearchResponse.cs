/*
 * A search hit naming an object and its account, with optional ids for each.
 */
using System;
using System.Text.Json.Serialization;

namespace Galdelin.Domain.Responses.Objects;

public class MinimalCustomSearchResponse
{
    public string ObjectName { get; set; }

    public string AccountName { get; set; }

    public Guid? AccountId { get; set; }

    public Guid? ObjectId { get; set; }

    /// <summary>
    /// JsonIgnore keeps this out of System.Text.Json output while leaving it usable in code.
    /// </summary>
    [JsonIgnore]
    public string? LicensePlate { get; set; }
}
