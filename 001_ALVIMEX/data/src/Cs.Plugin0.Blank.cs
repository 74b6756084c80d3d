// A blank C# plugin for the host: save it as Plugin0.cs (the host calls the class <file name>.Plugin),
// then Tools > Load plugin adds it to the host, which compiles it and calls its event methods.
using ALVIMEX.SDK;

namespace Plugin0
{
    public class Plugin
    {
        public bool OnPluginLoad(int iCallParamsBlock)
        {
            return true;
        }

        public bool OnPluginUnload(int iCallParamsBlock)
        {
            return true;
        }
    }
}
