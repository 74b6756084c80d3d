/*
 * Holds a COM-visible session id and answers whether it differs from
 * AppliEnum.SessionId.DEFAULT_SESSION_ID. Dico, Scene and Catalog inherit this unchanged, each
 * adding only its own fixed COM GUID and a public parameterless constructor.
 */
using System;
using System.Runtime.InteropServices;
namespace ALVIMEX.SDK
{
    [Guid("9591A2FC-76D5-4B69-BEFA-B9FF53BDCCB3"), ComVisible(true)]
    public class SessionHolder : IDisposable
    {
        public int SessionId
        {
            get
            {
                return _sessionId;
            }
            set
            {
                _sessionId = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsLicenceValid()
        {
            // Parses as (_sessionId == default) == false, so it gives the same answer as IsValid.
            return _sessionId == Convert.ToInt32(AppliEnum.SessionId.DEFAULT_SESSION_ID)== false;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsValid()
        {
            return !IsUnknown();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsUnknown()
        {
            // Only the default session id counts as unknown; every other value makes IsValid and
            // IsLicenceValid true.
            return _sessionId == Convert.ToInt32(AppliEnum.SessionId.DEFAULT_SESSION_ID);
        }

        protected int _sessionId;
        protected readonly ParamList p;

        #region Disposable
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The dispose call sits in a finally block, where a thread abort is deferred until
                // the block completes.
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

        public void bef(){}
    }
    [Guid("FB6694D4-40AC-49C2-9BF8-0FB4D38462A7"), ComVisible(true)]
    public class Dico : SessionHolder
    {
        public Dico()
        {
        }
    }
    [Guid("932E6D13-715A-4936-B233-24114737B884")]
    [ComVisible(true)]
    public class Scene : SessionHolder
    {
        public Scene()
        {
        }
    }
    [ComVisible(true), Guid("B733E769-A9C3-4242-AC9D-1A288A062502")]
    public class Catalog : SessionHolder
    {
        public Catalog()
        {
        }
    }
}
