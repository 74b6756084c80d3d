/*
 * Exposes the SessionHolder members to COM under its own fixed GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace ALVIMEX.SDK
{
    [ComVisible(true), Guid("B733E769-A9C3-4242-AC9D-1A288A062502")]
    public partial class Catalog : SessionHolder
    {
    }
};
