/*
 * Holds one object's map point: a required Date with optional accuracy, latitude and longitude.
 */
using Galdelin.Domain.Responses.Objects;

namespace Galdelin.Domain.Responses.Accounts.Objects;

public class AccountObjectMapResponse
{
    public string Name { get; set; }
    public string ANumber { get; set; }
    public DateTime Date { get; set; }
    public string Address { get; set; }
    public double? Accuracy { get; set; }
    public double? Latitude { get; set; }
    public double? Longitude { get; set; }
    /// <summary>
    /// Metadata has no initializer, so it is null unless set.
    /// </summary>
    public IList<ObjectMapMetadataResponse> Metadata { get; set; }
}
