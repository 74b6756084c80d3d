/*
 * Maps the host's three-letter language codes to the short culture names used for localization,
 * checking each known code in turn. The result is a string only; it is not checked against any
 * culture list, and the plain if/else chain needs no tables or shared state.
 */
namespace ALVIMEX.Plugin
{
    public class Localization
    {
        /// <summary>
        /// Comparison is exact and case-sensitive, so "fra" or " FRA" matches nothing and falls
        /// through to "en". A null argument also fails every test and returns "en". Several inputs
        /// can share one output, so the mapping cannot be reversed.
        /// </summary>
        public static string GetLangageCultureShortName(string languageString)
        {
            if (languageString == "FRA")
            {
                return "fr";
            }
            else if (languageString == "ENG")
            {
                return "en";
            }
            else if (languageString == "DEU")
            {
                return "de";
            }
            else if (languageString == "NLD")
            {
                return "nl";
            }
            else if (languageString == "ITA")
            {
                return "it";
            }
            else if (languageString == "ESP")
            {
                return "es";
            }
            else if (languageString == "SVE")
            {
                return "sv";
            }
            else if (languageString == "NOR")
            {
                return "no";
            }
            else if (languageString == "CZE")
            {
                return "cs";
            }
            else if (languageString == "POL")
            {
                return "pl";
            }
            else if (languageString == "DEN")
            {
                return "da";
            }
            else if (languageString == "FIN")
            {
                return "fi";
            }
            else if (languageString == "POR")
            {
                return "pt";
            }
            else if (languageString == "USA")
            {
                // "USA" maps to the same plain "en" as "ENG" and "ENA", so no region is carried
                // for English.
                return "en";
            }
            else if (languageString == "GRE")
            {
                return "el";
            }
            else if (languageString == "CHT")
            {
                // "CHT" and "CHS" both return "zh", so callers cannot tell the two apart from this
                // result.
                return "zh";
            }
            else if (languageString == "TRK")
            {
                // This is one of the few region-qualified results: "TRK" yields "tr-TR" rather
                // than a bare two-letter name.
                return "tr-TR";
            }
            else if (languageString == "LIT")
            {
                return "lt";
            }
            else if (languageString == "RUS")
            {
                return "ru";
            }
            else if (languageString == "HEB")
            {
                return "he";
            }
            else if (languageString == "HUN")
            {
                return "hu";
            }
            else if (languageString == "CHS")
            {
                return "zh";
            }
            else if (languageString == "SKY")
            {
                return "sk";
            }
            else if (languageString == "ROM")
            {
                return "ro";
            }
            else if (languageString == "ESX")
            {
                return "es";
            }
            else if (languageString == "ENA")
            {
                return "en";
            }
            else if (languageString == "LVI")
            {
                return "lv";
            }
            else if (languageString == "SRL")
            {
                return "Lt-sr";
            }
            else if (languageString == "HRV")
            {
                return "hr";
            }
            else if (languageString == "ARA")
            {
                return "ar";
            }
            else if (languageString == "FAR")
            {
                return "fa";
            }
            else if (languageString == "JPN")
            {
                return "ja";
            }
            else if (languageString == "BGR")
            {
                return "bg";
            }
            else
            {
                // Any unlisted code, including empty and null, falls back to English.
                return "en";
            }
        }
    }
}
