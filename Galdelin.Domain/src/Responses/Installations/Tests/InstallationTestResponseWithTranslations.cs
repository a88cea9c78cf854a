/*
 * Extends the installation test response with a list of translations, left null unless set.
 */
using Galdelin.Domain.Responses.Translations;

namespace Galdelin.Domain.Responses.Installations.Tests
{
    public class InstallationTestResponseWithTranslations : InstallationTestResponse
    {
        public IList<TranslationResponse> Translations { get; set; }
    }
}
