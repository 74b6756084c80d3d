/*
 * Compiles plugin source text into an in-memory assembly with the C# or VB CodeDOM provider, and
 * checks whether a file looks compilable. The static constructor records each provider's default
 * file extension, and CanBeCompiledToAssembly compares file names against those extensions.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using System.Reflection;
using System.IO;

namespace ALVIMEX.SDK
{
    public class PluginCompiler
    {
        public enum Language
        {
            Auto = 0x00,
            CSharp = 0x01,
            VisualBasic = 0x02
        }

        static PluginCompiler()
        {
            sm_vbFileDefaultExtension = new VBCodeProvider().FileExtension;
            sm_csFileDefaultExtension = new CSharpCodeProvider().FileExtension;
        }

        /// <summary>
        /// Auto is rejected because a provider must be picked explicitly; any value other than
        /// VisualBasic selects C#.
        /// </summary>
        public static Assembly CompilePlugin(string sourceText, Language language, string optionalSourceFilename)
        {
            if (language == Language.Auto)
                throw new ArgumentException("Language couldn't be Auto.", "language");

            CompilerParameters compilerParameters = new CompilerParameters();
            compilerParameters.GenerateExecutable = false;
            compilerParameters.GenerateInMemory = true;
            compilerParameters.IncludeDebugInformation = true;
            // References this SDK assembly by location, so plugin source can use its types, plus
            // System, System.Drawing and System.Windows.Forms.
            compilerParameters.ReferencedAssemblies.AddRange(sm_pluginReferences);
            // The second argument keeps the temporary files in the temp directory after
            // compilation, next to the debug information requested above.
            compilerParameters.TempFiles = new TempFileCollection(Path.GetTempPath(), true);
            compilerParameters.TreatWarningsAsErrors = false;

            CodeDomProvider codeDomProvider;
            if (language == Language.VisualBasic)
                codeDomProvider = new VBCodeProvider();
            else
                codeDomProvider = new CSharpCodeProvider();

            CompilerResults compilerResults = codeDomProvider.CompileAssemblyFromSource(compilerParameters, sourceText);
            codeDomProvider.Dispose();
            if (compilerResults.Errors.HasErrors)
            {
                Exception compileErrors = new Exception(string.Format("Failed to compile plugin from source.\nFile: {0}\nReason:\n{1}",
                    optionalSourceFilename,
                    compilerResults.Errors[0]));
                compileErrors.Data["Errors"] = compilerResults.Errors;
                throw compileErrors;
            }

            return compilerResults.CompiledAssembly;
        }

        /// <summary>
        /// Compiles a plugin source file; Auto picks the language from the file's extension.
        /// </summary>
        public static Assembly CompilePluginFromFile(string filename, Language language)
        {
            if (language == Language.Auto)
                language = filename.EndsWith(sm_vbFileDefaultExtension) ? Language.VisualBasic : Language.CSharp;

            return CompilePlugin(File.ReadAllText(filename), language, filename);
        }

        public static bool CanBeCompiledToAssembly(string filename)
        {
            // A missing file fails first; an existing file passes only if its name ends with
            // either default extension, compared case-sensitively.
            if (File.Exists(filename) == false)
                return false;

            if(!filename.EndsWith(sm_vbFileDefaultExtension) && !filename.EndsWith(sm_csFileDefaultExtension))
                return false;

            return true;
        }

        /// <summary>
        /// Static field initializers run before the static constructor body, so this array is ready
        /// when the extensions are set.
        /// </summary>
        static string[] sm_pluginReferences = new string[]
        {
            Assembly.GetExecutingAssembly().Location,
            "System.dll",
            "System.Drawing.dll",
            "System.Windows.Forms.dll"
        };

        static string sm_vbFileDefaultExtension,
                      sm_csFileDefaultExtension;
    }
}
