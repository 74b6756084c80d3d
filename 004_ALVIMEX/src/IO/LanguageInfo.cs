/*
 * ALVIMEX.IO.LanguageInfo: the lists that FileType.Find scans, and the editor's languages. It holds
 * the same fields as ExtentionInfo (type name, extension list, description, scheme file, file
 * name), so it is ExtentionInfo under the name its callers use. Languages lists the languages the
 * script editor knows, with the extension form its callers use ("*.cs"); their scheme files are
 * found at run time.
 */
namespace ALVIMEX.IO
{
    using System.Collections.Generic;

    public class LanguageInfo : ExtentionInfo
    {
        public static List<LanguageInfo> Languages = new List<LanguageInfo>
        {
            new LanguageInfo("c#", "*.cs", "C#"),
            new LanguageInfo("vb", "*.vb", "VB.NET"),
            new LanguageInfo("java_script", "*.js", "JavaScript")
        };

        public LanguageInfo()
        {
        }

        public LanguageInfo(string AFileType, string AFileExt, string ADescription) : base(AFileType, AFileExt, ADescription)
        {
        }
    }
}
