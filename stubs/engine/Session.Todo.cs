/*
 * Stand-in for the host program's native side (not the host itself): Session members not yet written.
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class Session
    {
        public bool LoadDocs(string fileName)
        {
            throw new NotImplementedException("Session.LoadDocs");
        }
    }
}
