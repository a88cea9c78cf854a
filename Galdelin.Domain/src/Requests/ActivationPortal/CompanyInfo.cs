namespace Galdelin.Domain.Requests.ActivationPortal;

public class CompanyInfo
{
    /// <summary>
    /// also known as 'Company Name';
    /// prefix + last name
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// The house number is a string, so letters can go in it.
    /// </summary>
    public string? Street { get; set; }

    public string? Number { get; set; }

    public string? Extension { get; set; }

    public string? PostCode { get; set; }

    public string? City { get; set; }

    public string? Country { get; set; }

    public string? VatNumber { get; set; }
}
