/*
 * Certificate lookup input: plate, certificate, chassis and registration numbers, all strings.
 */
namespace Galdelin.Domain.Requests.Installations;

public class QuerySCMCertificateRequest : BaseRequest
{
    public string PlateNumber { get; set; }
    public string CertificateNumber { get; set; }
    public string ChassisNumber { get; set; }
    public string RegistrationNumber { get; set; }
}
