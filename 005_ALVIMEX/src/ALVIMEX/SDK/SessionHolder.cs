/*
 * Base for the COM-visible SDK objects: it holds a session id and a ParamList, treats the session
 * as valid exactly when the id differs from DEFAULT_SESSION_ID, and disposes the ParamList on
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.CodeDom.Compiler;

namespace ALVIMEX.SDK
{
    using HANDLE = System.Int64;

    [ComVisible(true), GuidAttribute("9591A2FC-76D5-4B69-BEFA-B9FF53BDCCB3")]
    public class SessionHolder : IDisposable
    {
        public bool IsLicenceValid()
        {
            // IsLicenceValid and IsUnknown use the same comparison, so IsLicenceValid always
            // equals IsValid; Convert.ToInt32 throws OverflowException if the enum value exceeds
            // the Int32 range.
            Int64 ds = Convert.ToInt32(AppliEnum.SessionId.DEFAULT_SESSION_ID);
            return _sessionId != ds;
        }

        public bool IsValid()
        {
            return !IsUnknown();
        }

        public bool IsUnknown()
        {
            Int64 ds = Convert.ToInt32(AppliEnum.SessionId.DEFAULT_SESSION_ID);
            return (_sessionId == ds);
        }

        public Int64 SessionId
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }

        public void kdbgbrk()
        {
        }

        #region protected data
        /// <summary>
        /// Until SessionId is assigned, validity depends on whether DEFAULT_SESSION_ID equals 0.
        /// </summary>
        protected internal Int64 _sessionId = 0;
        protected readonly ParamList p = new ParamList();
        #endregion

        #region IDisposable Members

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    p.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    };
}
