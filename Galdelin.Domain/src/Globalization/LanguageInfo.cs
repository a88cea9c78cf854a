/*
 * Captures identifying and display fields of one culture.
 */
using System.Globalization;

namespace Galdelin.Domain.Globalization
{
    public class LanguageInfo
    {
        public int LanguageId { get; set; }
        public string LanguageName { get; set; }
        public string LanguageCode { get; set; }
        public string NativeName { get; set; }

        public LanguageInfo()
        {
        }

        /// <summary>
        /// Takes LCID, display name, two-letter ISO code and native name, e.g. a culture "nl-NL"
        /// gives LanguageCode "nl".
        /// </summary>
        public LanguageInfo(CultureInfo culture)
        {
            LanguageId = culture.LCID;
            LanguageName = culture.DisplayName;
            LanguageCode = culture.TwoLetterISOLanguageName;
            NativeName = culture.NativeName;
        }
    }
}
