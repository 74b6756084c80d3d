/*
 * Stand-in for the host program's native side (not the host itself): the dico of one session.
 */
using System;
using System.Collections.Generic;

namespace ALVIMEX.SDK
{
    public partial class DicoDoc : MarshalByRefObjectWithNoTimeout
    {
        private readonly Session _session;

        public DicoDoc(Session session)
        {
            _session = session;
        }

        public Session Session { get { return _session; } }
    }
}
