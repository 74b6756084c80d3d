/*
 * Stand-in for the host program's native side (not the host itself): the functions that the SDK
 * calls in the host's native module. Sessions, logs and the plugin tunnel answer from the one
 * host model (HostModel); the string helpers work on native memory as the C runtime does.
 */
using System;
using System.Runtime.InteropServices;

namespace ALVIMEX.SDK
{
    public static unsafe class Module1
    {
        private static PluginManager s_pluginManager;

        /// <summary>Opens a session from a settings file name without path; answers its id.</summary>
        public static long APP_Alloc(sbyte* iniFileNameWithoutPath)
        {
            string ini = iniFileNameWithoutPath == null ? string.Empty : new string(iniFileNameWithoutPath);
            return HostModel.Instance.AllocSession(ini);
        }

        /// <summary>The first open session, 0 when the host has none.</summary>
        public static long APP_UseTheFirstSession()
        {
            return HostModel.Instance.FirstSession();
        }

        public static void APP_Free(long sessionHandle)
        {
            HostModel.Instance.FreeSession(sessionHandle);
        }

        /// <summary>The one plugin manager of this AppDomain.</summary>
        public static PluginManager GetObjectContainingTunnel()
        {
            if (s_pluginManager == null)
                s_pluginManager = new PluginManager();
            return s_pluginManager;
        }

        public static void ReportError(string message)
        {
            Console.Error.WriteLine(message);
            HostModel.Instance.Log(0, "ERROR " + message);
        }

        public static void exit(int code)
        {
            Environment.Exit(code);
        }

        public static int strcpy_s(sbyte* dst, ulong size, sbyte* src)
        {
            if (dst == null || size == 0)
                return 22;
            ulong i = 0;
            if (src != null)
            {
                for (; i < size - 1 && src[i] != 0; i++)
                    dst[i] = src[i];
            }
            dst[i] = 0;
            return 0;
        }

        public static int TELVETIX_LOG_WriteString(long session, sbyte* text, int unused1, int unused2)
        {
            HostModel.Instance.Log(session, text == null ? string.Empty : new string(text));
            return 0;
        }

        /// <summary>Allocates native memory (malloc).</summary>
        public static void* bdv(uint byteCount)
        {
            return Marshal.AllocHGlobal((int)byteCount).ToPointer();
        }

        /// <summary>Frees memory from bdv (free).</summary>
        public static void bdy(void* p)
        {
            if (p != null)
                Marshal.FreeHGlobal(new IntPtr(p));
        }
    }
}
