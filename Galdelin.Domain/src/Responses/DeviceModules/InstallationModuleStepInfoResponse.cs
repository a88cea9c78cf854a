/*
 * Groups installation steps into lists under Guid keys and sends one shared translation list
 * beside them; both stay null unless set.
 */
using Galdelin.Domain.Responses.Translations;

namespace Galdelin.Domain.Responses.DeviceModules;

public class InstallationModuleStepInfoResponse
{
    public IDictionary<Guid, IList<ModuleStepResponse>> InstallationSteps { get; set; }
    public IList<TranslationResponse> Translations { get; set; }
}
