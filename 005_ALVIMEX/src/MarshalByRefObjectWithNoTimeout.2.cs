using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
public class MarshalByRefObjectWithNoTimeout
       : MarshalByRefObject, IDisposable
{
    // Remoting lifetime service is there to implement auto-disconnect
    // feature to remote objects. As PluginManager is likely to have exactly one client,
    // it could be disconnected by the CLR remoting infrastructure
    // unless this is overridden, and this is overridden to return null. With null,
    // CLR remoting infrastructure internally doesn't honor auto-disconnect
    // feature.
    public override Object InitializeLifetimeService()
    {
        return null;
    }

    void Destroy()
    {
        RemotingServices.Disconnect(this);
    }

    #region Disposable

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            Destroy();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
