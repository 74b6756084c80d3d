/*
 * Loads add-in code at runtime, from a .dll path or by compiling a .cs or .vb file in memory. It
 * then creates one instance of a named class and caches the assembly and instance in a static
 * dictionary keyed by the path string. Every string-based entry point goes through
 * GetAssemblyFromDictionary, which returns the cached entry or loads, compiles and instantiates on
 * first use. The pipe-separated arguments are split, the type is found by full name, and public
 * methods are called on the cached instance through reflection. Unload drops a path so the next
 * call loads it again, and failures surface as message boxes with null or empty results.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;


namespace ALVIMEX.SDK
{
    /// <summary>
    /// GetAssemblyFromSourceCode only ever picks CSharp or VBNet from the file extension;
    /// CompileDotNetSource returns null for any other value, including Unknown.
    /// </summary>
    public class AssemblyHelperEnum
    {
        public enum Langage
        { Unknown = -1,
                  CSharp = 0,
                  VBNet = 1
        }
    }


    public partial class AssemblyHelper : IDisposable
    {

        /// <summary>
        /// Static, so all AssemblyHelper instances share one cache. Keys are compared as exact,
        /// case-sensitive strings, so "C:\a.dll" and "c:\a.dll" are loaded separately. A null value
        /// marks a path whose load was attempted and failed.
        /// </summary>
        private static readonly Dictionary<string, AssemblyAndObject> _assemblyDict = new Dictionary<string, AssemblyAndObject>();

        #region CONSTRUCTEUR

        /// <summary>
        /// Constructeur vide
        /// </summary>
        public AssemblyHelper()
        {
            // Each construction adds the handler again to the application-wide AssemblyResolve
            // event, and Dispose removes it.
            AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;
        }
        #endregion

        #region CHARGEMENT ET DECHARGEMENT

        /// <summary>
        /// Resolves an assembly that a loaded add-in references: one already loaded through this
        /// helper, else a file of that name beside the add-ins loaded so far or beside this SDK.
        /// </summary>
        private static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string shortName = new AssemblyName(args.Name).Name;
            List<string> folders = new List<string>();
            foreach (KeyValuePair<string, AssemblyAndObject> entry in _assemblyDict)
            {
                if (entry.Value != null && entry.Value.m_assembly != null && entry.Value.m_assembly.GetName().Name == shortName)
                    return entry.Value.m_assembly;
                if (File.Exists(entry.Key))
                    folders.Add(Path.GetDirectoryName(Path.GetFullPath(entry.Key)));
            }
            folders.Add(Path.GetDirectoryName(AssemblyCodeBase()));
            foreach (string folder in folders)
            {
                string file = Path.Combine(folder, shortName + ".dll");
                if (File.Exists(file))
                    return Assembly.LoadFrom(file);
            }
            return null;
        }

        public static string AssemblyCodeBase()
        {
            // CodeBase is a file URI with percent-escapes. UriBuilder.Path takes its path part,
            // and UnescapeDataString turns sequences such as %20 back into spaces, leaving forward
            // slashes as separators.
            return Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path);
        }
 
        public static AssemblyAndObject LoadAssemblyAndAddInDictionary(string assemblyId, Assembly assembly, string className)
        {
            try
            {
                // The key is reserved with null first, and Add throws ArgumentException for an id
                // already present, which the catch reports. If any later step fails or finds
                // nothing, the null stays, and GetAssemblyFromDictionary returns that null for
                // this path on every call until Unload removes it.
                _assemblyDict.Add(assemblyId, null);

                if (assembly != null)
                {
                    Type type = GetTypeFromClassName(assembly, className);

                    if (type != null)
                    {

                        // Activator.CreateInstance needs a public parameterless constructor, or it
                        // throws MissingMethodException. An exception thrown by the constructor
                        // arrives wrapped in TargetInvocationException, which is why the catch
                        // also shows the inner message.
                        object obj = Activator.CreateInstance(type);

                        if (obj != null)
                        {
                            AssemblyAndObject newAssemblyAndObj = new AssemblyAndObject();
                            newAssemblyAndObj.m_assembly = assembly;
                            newAssemblyAndObj.m_object = obj;

                            _assemblyDict[assemblyId] = newAssemblyAndObj;

                            return newAssemblyAndObj;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(
                    e.Message + "\r\n\r\n" +
                    (e.InnerException != null ? e.InnerException.Message : string.Empty) + "\r\n\r\n" + "LoadAssemblyAndAddInDictionary( " + assemblyId + ", " + className + " )");                               
            }

            // Reached for a null assembly, an unmatched class name, or any caught exception.
            return null;
        }

        
        #endregion

        #region DATA TYPE CHECKER METHODS
        /// <summary>
        /// Check if file is a valid dll or a valid .cs file
        /// </summary>
        /// <remarks></remarks>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsDllAnAssembly(String filePath)
        {
            // Missing files are rejected before the extension is looked at.
            if (!File.Exists(filePath))
                return false;

            if (IsDllFile(filePath))
            {
                try
                {
                    // GetAssemblyName reads only the file's metadata without loading it. A native
                    // DLL or a corrupt file throws BadImageFormatException, which becomes false.
                    return AssemblyName.GetAssemblyName(filePath) != null;
                }
                catch (Exception)
                {

                    return false;
                }
            }
            else
            {
                if (!IsCSharpCode(filePath) && !IsVbDotNetCode(filePath))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// True if its a .dll
        /// </summary>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsDllFile(String filePath)
        {
            // Lower-casing makes "Tool.DLL" match. A path with no extension gives an empty string
            // and fails all three checks.
            return Path.GetExtension(filePath).ToLower() == ".dll";
        }

        /// <summary>
        /// True if it's a .cs file name
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsCSharpCode(String filePath)
        {
            return Path.GetExtension(filePath).ToLower() == ".cs";
        }

        /// <summary>
        /// True if it's a .vb file name
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsVbDotNetCode(String filePath)
        {
            return Path.GetExtension(filePath).ToLower() == ".vb";
        }
        #endregion

        #region Compilation

        /// <summary>
        /// Returns the assembly compiled from the given source file
        /// </summary>        
        public static Assembly GetAssemblyFromSourceCode(string filePath)
        {
            AssemblyHelperEnum.Langage lang;

            if (IsCSharpCode(filePath))
                lang = AssemblyHelperEnum.Langage.CSharp;
            else
            {
                if (IsVbDotNetCode(filePath))
                    lang = AssemblyHelperEnum.Langage.VBNet;
                else
                    return null;
            }

            // ReadAllText throws if the file is missing or unreadable, and this method does not
            // catch it; an empty file returns null before any compilation.
            string sourceCode = File.ReadAllText(filePath);

            if (string.IsNullOrEmpty(sourceCode))
                return null;

            var results = CompileDotNetSource(sourceCode, lang);

            // Errors also holds warnings, so Count can be non-zero for code that compiled.
            if (results.Errors.Count > 0)
            {
                // Build error string
                StringWriter sw = new StringWriter();
                for (int i = 0; i < results.Errors.Count; i++)
                {
                    System.CodeDom.Compiler.CompilerError err = results.Errors[i];
                    // Only a real error stops the method: the first one returns null. Warnings are
                    // skipped, and with only warnings the compiled assembly is still returned.
                    if (!err.IsWarning)
                    {
                        sw.WriteLine("{0} ( line : {1} col : {2} error n° : {3} : {4}",
                        Path.GetFileName(filePath),
                        err.Line,
                        err.Column,
                        err.ErrorNumber,
                        err.ErrorText);
                        MessageBox.Show(sw.ToString());
                        return null;
                    }
                }
            }

            // With GenerateInMemory set, CompiledAssembly is already loaded into the current
            // AppDomain.
            return results.CompiledAssembly;
        }

        /// <summary>
        /// Returns null for a language other than CSharp or VBNet, so a caller passing any other
        /// value must check before reading Errors.
        /// </summary>
        public static System.CodeDom.Compiler.CompilerResults CompileDotNetSource(string sourceCode, AssemblyHelperEnum.Langage lang)
        {
            // Compile the code
            CodeDomProvider compiler = null;

            if (lang == AssemblyHelperEnum.Langage.CSharp)
                compiler = new Microsoft.CSharp.CSharpCodeProvider();
            else
            {
                if (lang == AssemblyHelperEnum.Langage.VBNet)
                    compiler = new Microsoft.VisualBasic.VBCodeProvider();
                else
                    return null;                                
            }

            // Compile parameters
            CompilerParameters cparams = new CompilerParameters();			
			cparams.GenerateExecutable = false;
			cparams.GenerateInMemory = true;
			// Temporary files go to the TEMP folder and, with KeepFiles true, stay there after
			// compilation, together with the debug information requested below.
			cparams.TempFiles = new TempFileCollection(Environment.GetEnvironmentVariable("TEMP"), true);
            cparams.TempFiles.KeepFiles = true;
            cparams.IncludeDebugInformation = true;
            cparams.TreatWarningsAsErrors = false;
            // Source files can use only these libraries plus this SDK's own assembly, added by its
            // location. An add-in that needs any other library fails to compile.
            cparams.ReferencedAssemblies.Add("System.dll");
			cparams.ReferencedAssemblies.Add("System.Drawing.dll");
			cparams.ReferencedAssemblies.Add("System.Windows.Forms.dll");
            cparams.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);

            // Invoke compilation. 
            var results = compiler.CompileAssemblyFromSource(cparams, new string[] { sourceCode });
            // Compilation problems do not throw; they come back in results.Errors.
            return results;
        }
        #endregion

        #region METHODS

        #region REFLEXION
        /// <summary>
        /// arg = filePath|classNameNS
        /// met dans le tableau la dll
        /// </summary>
        /// <param name="sz2params"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LoadAndCreateInstance(string sz2params)
        {
            // For "C:\AddIns\Tool.cs|KD.AddIns.Tool", Split gives two parts. Any extra '|' gives
            // more parts, and the method returns false without loading.
            string[] args = sz2params.Split(new char[] {'|'});
            if (args.Length == 2)
            {
                // True means a non-null cached entry exists. If the path was already loaded,
                // className is not checked against the cached instance.
                return GetAssemblyFromDictionary(args[0], args[1]) != null;
            }

            return false;
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsMethodPresent(string sz3params)
        {
            // Expects "path|Namespace.Class|Method", so exactly two '|' separators.
            string[] args = sz3params.Split(new char[] { '|' });
            if (args.Length == 3)
            {
                string methodName = args[2];

                AssemblyAndObject assemblyObj = GetAssemblyFromDictionary(args[0], args[1]);

                if (assemblyObj != null)
                {
                    MethodInfo method = null;

                    string className = args[1];
                    // The type is looked up again by name in the cached assembly, so a class other
                    // than the one first used to load the path can still be found here.
                    Type type = GetTypeFromClassName(assemblyObj.m_assembly, className);

                    if (type != null)
                    {
                        // Type.GetMethod matches public methods by exact, case-sensitive name and
                        // throws AmbiguousMatchException when the name is overloaded.
                        method = type.GetMethod(methodName);                        
                    }                  

                    return method != null;

                }

            }

            return false;
        }

        public static Type GetTypeFromClassName(Assembly assembly, string className)
        {

            if (assembly != null)
            {
                Type[] types = null;

                try
                {
                    // GetTypes throws ReflectionTypeLoadException when some types cannot be
                    // loaded, for example because a dependency is missing. Its Types array keeps
                    // the loadable ones and holds null in place of the rest, hence the null check
                    // below.
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException rtle)
                {
                    types = rtle.Types;
                }
                
                for (int i = 0; i < types.Length; ++i)
                {
                    Type t = (Type)types.GetValue(i);
                    // The comparison ignores case, so "kd.addins.tool" finds KD.AddIns.Tool, and
                    // the first match in array order wins. FullName uses '+' for nested types, so
                    // "Outer+Inner" is the form to pass for one.
                    if (t != null && t.FullName.Equals(className, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return t;
                    }
                }

            }

            return null;
        }


        public MethodInfo GetMethod(Assembly assembly, string className, string methodName, ref Type type)
        {
            // The type is handed back through the ref parameter even when no method matches, so
            // the caller can tell a missing class (type null) from a missing method.
            type = GetTypeFromClassName(assembly, className);

            if (type != null)
                return type.GetMethod(methodName);

            return null;
        }

        
        #endregion

        #region INVOKE

        /// <summary>
        /// arg = assemblyPath|classNameNS|methodName|param01
        /// </summary>
        /// <param name="sz4params"></param>
        /// <returns></returns>
        public object InvokeMethodWithOneParam(string sz4params)
        {
            // Without a '|', or with a part count other than four, string.Empty is returned and
            // nothing is loaded.
            if (sz4params.Contains("|"))
            {
                string[] args = sz4params.Split(new char[] {'|'});

                if (args.Length != 4)
                    return string.Empty;

                // For "C:\AddIns\Tool.dll|KD.AddIns.Tool|SetLevel|42" this gives 42, boxed into a
                // one-element array, so the target must take a single int. Text that is not a
                // number makes Convert.ToInt32 throw FormatException out of this method.
                Int32 param01 = Convert.ToInt32( args[3] );

                var objArray = new object[1];
                objArray.SetValue(param01, 0);


                return InvokeMethod(args[0], args[1], args[2], objArray);
            }

            return string.Empty;
        }

        /// <summary>
        /// Appel une methode dans l'assembly et il instancie la méthode si cela n'est pas deja le cas
        /// </summary>
        /// <param name="assemblyFilePath"></param>
        /// <param name="classNameNS"></param>
        /// <param name="methodName"></param>
        /// <param name="params"></param>
        /// <returns></returns>
        public object InvokeMethod(string assemblyFilePath, string classNameNS, string methodName, object[] @params)
        {
            MethodInfo method = null;
            MissingMethodException errException = null;
            MissingMemberException memberException = null;
            Exception exception = null;
            System.Reflection.TargetInvocationException exInvoc = null;

            // Loads and instantiates on first use, so the first call for a path may compile source
            // and run the class constructor.
            AssemblyAndObject assemblyObj = GetAssemblyFromDictionary(assemblyFilePath, classNameNS);
                        
            if (assemblyObj != null)
            {
                Type type = GetTypeFromClassName(assemblyObj.m_assembly, classNameNS);
                if (type != null)
                    method = type.GetMethod(methodName);
                else
                    method = null;

                if (method != null)
                {
                    try
                    {
                        // Calling on the cached instance keeps the add-in object's state across
                        // calls; another class of the same file gets an instance of its own for
                        // the call. A void method gives null here, while every failure below gives
                        // string.Empty.
                        return method.Invoke(type.IsInstanceOfType(assemblyObj.m_object) ? assemblyObj.m_object : Activator.CreateInstance(type), @params);
                    }
                    catch (MissingMethodException mme)
                    {
                        // MissingMethodException derives from MissingMemberException, so its catch
                        // must come first for the compiler to accept both.
                        errException = mme;
                        MessageBox.Show(string.Format("MissingMethodException : {0}", errException.Message));
                    }
                    catch (MissingMemberException mme)
                    {
                        memberException = mme;
                        MessageBox.Show(string.Format("MissingMemberException : {0}", memberException.Message));
                    }
                    catch (System.Reflection.TargetInvocationException tgtEx)
                    {
                        exInvoc = tgtEx;
                        // TargetInvocationException wraps an exception thrown inside the add-in
                        // method. The inner exception's text, including its stack trace, forms the
                        // message body, and the outer message is the caption.
                        MessageBox.Show(exInvoc.InnerException + "\r\n\r\n" +
                           "InvokeMethod( " + assemblyFilePath + ", " + classNameNS + ", " + methodName + " )", exInvoc.Message);
                    }
                    catch (Exception e)
                    {
                        exception = e;
                        MessageBox.Show(string.Format("Exception : {0}", exception.Message));
                    }
                }

            }

            // Also reached when the path cannot be loaded, the class is not found or the method
            // name does not match.
            return string.Empty;
                
        }

  
        #endregion

        #region UNLOAD AND GET FROM GIVEN PATH

        /// <summary>
        /// Removes the assembly loaded from the given path, true if it was loaded
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Unload(string filePath)
        {
            AssemblyAndObject obj = null;
            if (_assemblyDict.TryGetValue(filePath, out obj))
            {
                // Only the cache entry goes, and the Assembly stays loaded in the AppDomain. The
                // next lookup for this path loads or compiles it again and creates a new instance.
                // Removing also clears a null entry left by a failed load, which allows a retry.
                _assemblyDict.Remove(filePath);
                GC.Collect();
                return true;
            }

            return false;
        }


        /// <summary>
        /// Return wanted assembly and its object instance, loading it if needed, or null
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="className"></param>
        /// <returns></returns>
        public AssemblyAndObject GetAssemblyFromDictionary(string filePath, string className)
        {            
            AssemblyAndObject assemblyObj = null;
            Assembly asm = null;   

            // A hit is returned even when its value is null from a failed earlier load, and
            // className is ignored on a hit.
            if (_assemblyDict.TryGetValue(filePath, out assemblyObj))
                return assemblyObj;
              
            asm = null;
            if (IsDllFile(filePath))
            {
                try
                {
                    // LoadFile needs an absolute path, and the ArgumentException it throws for a
                    // relative one is not caught here.
                    asm = Assembly.LoadFile(filePath);
                }
                catch (NotSupportedException notSupported)
                {
                    // this DLL was blocked by system security
                    // You ll have to unlock it : right mouse click on the DLL file , 
                    // display properties, Unlock button
                    MessageBox.Show(String.Format("{0}\nPlease check if file is not locked for security reasons.\nRight click the file in File Manager.\nDisplay its Properties. You should be able to unlock it.\nIt can happen if this file comes from a secure internet website or email",
                         filePath));
                    return null;
                }
                catch (FileNotFoundException notFound)
                {
                    MessageBox.Show(notFound.Message + "\r\n\r\n" + filePath);
                    return null;
                }
                catch (BadImageFormatException badImage)
                {
                    MessageBox.Show(badImage.Message + "\r\n\r\n" + filePath);
                    return null;
                }
            }
            else if (IsCSharpCode(filePath) || IsVbDotNetCode(filePath))
            {
                asm = GetAssemblyFromSourceCode(filePath);
            }

            // Other extensions, and source files that fail to compile, end here without a cache
            // entry, so they are tried again on the next call.
            if (asm == null)
                return null;
            
            return LoadAssemblyAndAddInDictionary(filePath, asm, className);            
        }
        #endregion
        #endregion //METHODS

        #region IDisposable Members

        /// <summary>
        /// Removes this instance's AssemblyResolve subscription. The static cache remains
        /// after an instance is disposed.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            AppDomain.CurrentDomain.AssemblyResolve -= currentDomain_AssemblyResolve;
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);            
        }
        #endregion
    }
}  //NAMESPACE
