/*
 * Extension methods that list an assembly's types, public method names and loaded modules without
 * failing when some types can't load. When GetTypes throws ReflectionTypeLoadException,
 * GetLoadableTypes and GetLoadableMethods fall back to the exception's Types array, which holds
 * null for each type that failed.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
#endregion

namespace ALVIMEX.Plugin {
    public static class AssemblyHelper
    {
        public static IEnumerable<Type> GetLoadableTypes(this Assembly assembly)
        {
           
            if (assembly == null) throw new ArgumentNullException("assembly is null");
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Dropping the nulls keeps the partial result: if two of five types fail to load,
                // the three that loaded are returned.
                return e.Types.Where(t => t != null);
            }
        }

        public static string[] GetLoadableMethods(this Assembly assembly)
        {

            if (assembly == null) throw new ArgumentNullException("assembly is null");
            try
            {

                // GetMethods() without flags returns public instance and static methods, inherited
                // ones included, so names such as ToString repeat once per type.
                string[] methods = assembly.GetTypes().SelectMany(t => t.GetMethods()).Select(m => m.Name).ToArray();
                return methods;
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).SelectMany(t => t.GetMethods()).Select(m => m.Name).ToArray();
            }
        }

        public static Module[] GetLoadableModules(this Assembly assembly)
        {

            if (assembly == null) throw new ArgumentNullException("assembly is null");
            try
            {

                Module [] modules = assembly.GetLoadedModules();
                return modules;
            }
            catch (Exception e)
            {
                // Any failure is shown in a message box and turned into null, so callers must
                // check for null.
                MessageBox.Show(e.Message);
                return null;
            }
        }
        
    }
}
