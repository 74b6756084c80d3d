/*
 * Wraps one plugin object and exposes it by method name through reflection, so a caller holding a
 * remoting proxy from another AppDomain can list, probe and call its methods. Either constructor
 * creates the object and then runs Init, which looks up the optional CanHandlePluginEvent and
 * HandlePluginEvent pair. If anything throws during construction, the instance is disposed before
 * the exception leaves. Calls first match public instance methods by exact name and fall back to
 * the HandlePluginEvent dispatcher only when no such method exists.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ALVIMEX.SDK
{
    public class PluginInstance: MarshalByRefObjectWithNoTimeout
    {
        public PluginInstance(Assembly assembly, string typeName)
        {
            // Assume PluginInstance should not throw any exception
            // when it's created in a new AppDomain.
            // So any exception during creation of this object will
            // invalidate PluginInstance.
            bool invalidated = false;
            try
            {
                // Create instance of the plugin class.
                var obj = assembly.CreateInstance(typeName);
                pluginObject = obj;
                if (obj == null)
                {
                    throw new Exception(
                        string.Format(
                            "Failed to load the {0} plugin assembly: " +
                            "failed instantiate the plugin class: {1}.",
                            assembly.Location, typeName
                            )
                        );
                }
                Init();
                // Set only after Init returns, so the finally block disposes the object exactly
                // when construction failed.
                invalidated = true;
            }
            finally
            {
                if (!invalidated)
                {
                    Dispose(true);
                }
            }
        }
        public PluginInstance(string assemblyFile, string typeName)
        {
            // Assume PluginInstance should not throw any exception
            // when it's created in a new AppDomain.
            // So any exception during creation of this object will
            // invalidate PluginInstance.
            bool invalidated = false;
            try
            {
                // Create instance of the plugin class from the assembly file.
                pluginObject = AppDomain.CurrentDomain.CreateInstanceFromAndUnwrap(
                    assemblyFile,
                    typeName
                    );
                Init();
                invalidated = true;
            }
            finally
            {
                if (!invalidated)
                {
                    Dispose(true);
                }
            }
        }
        public string GetAssemblyFilename()
        {
            return pluginObject.GetType().Assembly.Location;
        }
        public List<string> GetMethodNames()
        {
            // Get method names from the plugin type.
            var type = pluginObject.GetType();
            // Includes public methods inherited from object, such as ToString, and repeats a name
            // once per overload.
            var methods = type.GetMethods(BindingFlags.Instance | BindingFlags.Public);
            var result = new List<string>();
            for (int i = 0; i < methods.Length; ++i)
            {
                var method = methods[i];
                result.Add(method.Name);
            }
            return result;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool IsMethodPresent(string methodName)
        {
            bool probablyPresent = Array.Exists(pluginObject.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public), m => m.Name == methodName);
            if (probablyPresent)
            {
                return true;
            }
            // Asks the plugin itself, passing only the name; the answer counts only when it is a
            // boxed true.
            if (canHandlePluginEventMethodInfo != null)
            {

                var methodNameWithoutResult = new object[] { methodName };
                var evenMoreProbablyPresent =
                    canHandlePluginEventMethodInfo.Invoke(pluginObject, methodNameWithoutResult);
                return evenMoreProbablyPresent.Equals(true);
            }
            return false;
        }

        public object InvokeMethod(string methodName, object[] parameters)
        {
            // Name matching is exact and case-sensitive. A single match is invoked directly;
            // several overloads go through InvokeMember, so the default binder picks one by
            // argument types.
            var namesWithResult = Array.FindAll(pluginObject.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public), m => m.Name == methodName);
            if (namesWithResult.Length == 1)
            {
                return namesWithResult[0].Invoke(pluginObject, parameters);
            }
            if (namesWithResult.Length > 1)
            {
                return pluginObject.GetType().InvokeMember(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, pluginObject, parameters);
            }
            if (handlePluginEventMethodInfo != null)
            {
                // The name is prepended to the arguments: methodName "Run" with parameters {5,
                // "x"} becomes {"Run", 5, "x"}.
                var parametersWithName = new object[parameters.Length + 1];
                parametersWithName[0] = methodName;
                for (int i = 0; i < parameters.Length; ++i)
                {
                    parametersWithName[i + 1] = parameters[i];
                }
                return handlePluginEventMethodInfo.Invoke(pluginObject, parametersWithName);
            }
            // Null here means there is no method and no dispatcher, which callers cannot tell
            // apart from a method that returned null.
            return null;
        }

        object pluginObject;
        MethodInfo canHandlePluginEventMethodInfo;
        MethodInfo handlePluginEventMethodInfo;

        void Init()
        {
            // Store optional HandlePluginEvent method if present.
            canHandlePluginEventMethodInfo
                = pluginObject
                .GetType()
                .GetMethod("CanHandlePluginEvent",
                           BindingFlags.Instance | BindingFlags.Public);
            // HandlePluginEvent is looked up only when CanHandlePluginEvent exists, so a plugin
            // with HandlePluginEvent alone never gets the fallback. GetMethod by name alone throws
            // AmbiguousMatchException if either name is overloaded, which fails construction.
            if (canHandlePluginEventMethodInfo != null)
            {
                handlePluginEventMethodInfo
                    = pluginObject
                    .GetType()
                    .GetMethod("HandlePluginEvent",
                               BindingFlags.Instance | BindingFlags.Public);
            }
        }
    }
}
