/*
 * Wraps one plugin object and calls its methods by name through reflection. One constructor
 * instantiates a type from an already loaded assembly in the current domain; the other runs inside
 * a plugin domain and creates the type from a file path there. Init caches CanHandlePluginEvent
 * and HandlePluginEvent, which serve as a fallback for names that the plugin type does not declare
 * as public instance methods.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ALVIMEX.SDK
{
    public class PluginInstance : MarshalByRefObjectWithNoTimeout
    {
        public PluginInstance(Assembly assembly, string typeName)
        {
            // Create the plugin instance.
            try
            {
                // Assembly.CreateInstance returns null when no type has this exact name, and that
                // case becomes the exception below.
                object pluginObjectInstance = assembly.CreateInstance(typeName);
                pluginObject = pluginObjectInstance;
                if (pluginObjectInstance == null)
                    throw new Exception(string.Format(
                        "Failed to load the {0} plugin assembly: " +
                        "failed instantiate the plugin class: {1}.",
                        assembly.Location,
                        typeName));

                Init();
            }
            catch(Exception)
            {
                // On any failure the object is disconnected from remoting before the exception is
                // rethrown.
                base.Dispose(true);
                throw;
            }
        }

        public PluginInstance(string assemblyFile, string typeName)
        {
            // Create the plugin instance.
            try
            {
                // In the separate domain we will use proxy object so we don't need [MarshalByRef].
                pluginObject = AppDomain.CurrentDomain.CreateInstanceFromAndUnwrap(assemblyFile, typeName);
                Init();
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        public string GetAssemblyFilename()
        {
            return pluginObject.GetType().Assembly.Location;
        }

        public List<string> GetMethodNames()
        {
            List<string> methodNames = new List<string>();

            // Inherited public methods such as ToString and GetType are included, and each
            // overload adds its name again.
            MethodInfo[] methodInfos = pluginObject.GetType().GetMethods(
                BindingFlags.Instance| BindingFlags.Public);

            for(int i = 0; i < methodInfos.Length; i++)
            {
                MethodInfo methodInfo = methodInfos[i];
                methodNames.Add(methodInfo.Name);
            }

            return methodNames;
        }

        public bool IsMethodPresent(string methodName)
        {
            // Any public instance method of that name counts, including one of several overloads.
            if (Array.Exists(pluginObject.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public), m => m.Name == methodName))
                return true;

            if (canHandlePluginEventMethodInfo != null)
            {
                object[] methodNameParam = { methodName };
                // Only a boxed true from CanHandlePluginEvent counts; any other return value means
                // false.
                return canHandlePluginEventMethodInfo.Invoke(pluginObject, methodNameParam).Equals(true) ? true : false;
            }

            return false;
        }

        public object InvokeMethod(string methodName, object[] parameters)
        {
            // A declared method wins; it receives the parameters as given, and exceptions it
            // throws arrive wrapped in TargetInvocationException.
            MethodInfo[] methodInfos = Array.FindAll(pluginObject.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public), m => m.Name == methodName);
            if (methodInfos.Length == 1)
                return methodInfos[0].Invoke(pluginObject, parameters);
            if (methodInfos.Length > 1)
                return pluginObject.GetType().InvokeMember(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, pluginObject, parameters);

            if (handlePluginEventMethodInfo != null)
            {
                // The fallback passes the method name first and the arguments after it, so
                // InvokeMethod("Save", [1, "a"]) calls HandlePluginEvent("Save", 1, "a");
                // CanHandlePluginEvent is not consulted here.
                object[] invokeMethodParameters = new object[parameters.Length + 1];
                
                invokeMethodParameters[0] = methodName;

                for (int i = 0; i < parameters.Length; i++)
                {
                    invokeMethodParameters[i + 1] = parameters[i];
                }

                return handlePluginEventMethodInfo.Invoke(pluginObject, invokeMethodParameters);
            }

            // With neither a declared method nor the handler pair, the call returns null rather
            // than throwing.
            return null;
        }

        private void Init()
        {
            canHandlePluginEventMethodInfo = pluginObject.GetType().GetMethod("CanHandlePluginEvent", BindingFlags.Instance | BindingFlags.Public);
            if(canHandlePluginEventMethodInfo != null)
            {
                // HandlePluginEvent is looked up only when CanHandlePluginEvent exists, so the
                // fallback needs both methods.
                handlePluginEventMethodInfo = pluginObject.GetType().GetMethod("HandlePluginEvent", BindingFlags.Instance | BindingFlags.Public);
            }
        }

        private object pluginObject;
        private MethodInfo canHandlePluginEventMethodInfo;
        private MethodInfo handlePluginEventMethodInfo;
    }
}
