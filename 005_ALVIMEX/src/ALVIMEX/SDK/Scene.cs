using System;
using System.Runtime.InteropServices;

namespace ALVIMEX.SDK
{
    //== ALVIMEX.SDK.Scene
    [ComVisible(true), Guid("932E6D13-715A-4936-B233-24114737B884")]
    public partial class Scene : SessionHolder
    {

    };
}
