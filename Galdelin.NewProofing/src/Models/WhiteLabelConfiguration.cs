/*
 * Adds a settable Status text to the white-label configuration response.
 */
using Galdelin.Domain.Responses.WhiteLabels;

namespace Galdelin.NewProofing.Models;

public class WhiteLabelConfiguration : WhiteLabelConfigResponse
{
    public string Status { get; set; }
}
