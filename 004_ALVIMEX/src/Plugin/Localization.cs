/*
 * Maps the application's three-letter language codes to .NET culture names and falls back to "en"
 * for any code not listed, null included. The == comparisons are exact and case-sensitive, so
 * "ITA" gives "it" while "ita" gives "en". Several codes share a result: ENG, USA and ENA give
 * "en"; CHT and CHS give "zh"; ESP and ESX give "es".
 */
#region Using directives

#endregion

namespace ALVIMEX.Plugin
{
    public class Localization
    {

        /// <summary>
        /// Checks run in order and return at the first match; since every code is distinct, the
        /// order does not change the result.
        /// </summary>
        public static string GetLangageCultureShortName(string languageString)
        {
            if (languageString == "FRA")
                return "fr" ;

            if (languageString == "ENG")
                return "en";

            if (languageString == "DEU")
                return "de";

            if (languageString == "NLD")
                return "nl";

            if (languageString == "ITA")
                return "it";

            if (languageString == "ESP")
                return "es";

            if (languageString == "SVE")
                return "sv";

            if (languageString == "NOR")
                return "no";

            if (languageString == "CZE")
                return "cs";

            if (languageString == "POL")
                return "pl";

            if (languageString == "DEN")
                return "da";

            if (languageString == "FIN")
                return "fi";

            if (languageString == "POR")
                return "pt";

            if (languageString == "USA")
                return "en";

            if (languageString == "GRE")
                return "el";

            if (languageString == "CHT")
                return "zh";

            // Unlike most entries, this returns a language with a region rather than a bare
            // two-letter language name.
            if (languageString == "TRK")
                return "tr-TR";

            if (languageString == "LIT")
                return "lt";

            if (languageString == "RUS")
                return "ru";

            if (languageString == "HEB")
                return "he";

            if (languageString == "HUN")
                return "hu";

            if (languageString == "CHS")
                return "zh";

            if (languageString == "SKY")
                return "sk";

            if (languageString == "ROM")
                return "ro";

            if (languageString == "ESX")
                return "es";

            if (languageString == "ENA")
                return "en";

            if (languageString == "LVI")
                return "lv";

            // Returned exactly as written; it does not have the lowercase two-letter shape of most
            // results.
            if (languageString == "SRL")
                return "Lt-sr";

            if (languageString == "HRV")
                return "hr";

            if (languageString == "ARA")
                return "ar";

            if (languageString == "FAR")
                return "fa";

            if (languageString == "JPN")
                return "ja";

            if (languageString == "BGR")
                return "bg";

            // Reached for every unlisted code, so an unknown language gets English without any
            // error.
            return "en";
        }
    }
}
