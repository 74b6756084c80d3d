/*
 * Stand-in for the host program's native side (not the host itself): the catalog of one session.
 */
using System;
using System.Collections.Generic;

namespace ALVIMEX.SDK
{
    public partial class CatalogDoc : MarshalByRefObjectWithNoTimeout
    {
        private readonly Session _session;

        public CatalogDoc(Session session)
        {
            _session = session;
        }

        public Session Session { get { return _session; } }
    }
}
