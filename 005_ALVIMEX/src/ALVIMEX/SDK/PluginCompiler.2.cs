/*
 * Compiles plugin source text written in C# or Visual Basic into an in-memory assembly through
 * CodeDOM. A static constructor sets, once per domain, the reference list passed to every compile
 * and the default file extensions of both providers. CanBeCompiledToAssembly uses those extensions
 * to accept a source file. CompilePlugin picks the provider, compiles, and turns any error into an
 * exception that carries the full error collection.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.CSharp;
using Microsoft.VisualBasic;

namespace ALVIMEX.SDK
{
    public class PluginCompiler
    {
        /// <summary>
        /// Passed to every compile, so plugin source can use types from this assembly and from the
        /// three listed framework libraries.
        /// </summary>
        static string[] sm_pluginReferences;
        static string sm_vbFileDefaultExtension;
        static string sm_csFileDefaultExtension;
        public enum Language
        {
            Auto,
            CSharp,
            VisualBasic
        };
        static PluginCompiler()
        {
            sm_pluginReferences = new string[] {
                Assembly.GetExecutingAssembly().Location,
                "System.dll",
                "System.Drawing.dll",
                "System.Windows.Forms.dll"
            };
            sm_vbFileDefaultExtension = new VBCodeProvider().FileExtension;
            sm_csFileDefaultExtension = new CSharpCodeProvider().FileExtension;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool CanBeCompiledToAssembly(string filename)
        {
            // The file must exist and end with one of the provider extensions, which are read from
            // the providers in the static constructor. EndsWith is case-sensitive, so a name whose
            // extension differs only in letter case is not accepted.
            return File.Exists(filename) &&
                   (filename.EndsWith(sm_vbFileDefaultExtension) ||
                    filename.EndsWith(sm_csFileDefaultExtension));
        }
        /// <summary>
        /// Any language other than VisualBasic compiles as C#; Auto is refused because nothing here
        /// inspects the source to choose a language.
        /// </summary>
        public static Assembly CompilePlugin(string sourceText, Language language, string optionalSourceFilename)
        {
            if (Language.Auto == language)
            {
                throw new ArgumentException("Language couldn't be Auto.", "language");
            }
            //
            // https://msdn.microsoft.com/en-us/library/system.codedom.compiler.compilerparameters(v=vs.110).aspx
            //
            var compilerParameters = new CompilerParameters();
            compilerParameters.GenerateExecutable = false;
            compilerParameters.GenerateInMemory = true;
            compilerParameters.IncludeDebugInformation = true;
            compilerParameters.ReferencedAssemblies.AddRange(sm_pluginReferences);
            // keepFiles is true, so the compiler's temporary files stay in the system temp folder
            // after the compile.
            compilerParameters.TempFiles = new TempFileCollection(Path.GetTempPath(), true);
            compilerParameters.TreatWarningsAsErrors = false;
            //
            // https://msdn.microsoft.com/en-us/library/system.codedom.compiler.codedomprovider(v=vs.110).aspx
            //
            CodeDomProvider provider;
            if (language == Language.VisualBasic)
            {
                provider = new VBCodeProvider();
            }
            else
            {
                provider = new CSharpCodeProvider();
            }
            var compilerResults = provider.CompileAssemblyFromSource(compilerParameters, sourceText);
            provider.Dispose();
            if (compilerResults.Errors.HasErrors)
            {
                // Only the first error goes into the message; the whole collection is kept under
                // Data["Errors"] for callers that need every diagnostic.
                Exception ex =
                    new Exception(string.Format("Failed to compile plugin from source.\nFile: {0}\nReason:\n{1}",
                                                optionalSourceFilename,
                                                compilerResults.Errors[0]));
                ex.Data["Errors"] = compilerResults.Errors;
                throw ex;
            }
            return compilerResults.CompiledAssembly;
        }
    }
}
