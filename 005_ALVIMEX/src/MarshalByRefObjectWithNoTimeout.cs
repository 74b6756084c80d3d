/*
 * Remember to disconnect the object when instance is no longer used:
 * 
 * MarshalByRefObject mbr;
 * mbr.Dispose();
 * 
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;

/// <summary>
/// Base for objects reached through remoting proxies from other application domains; their proxies
/// never time out, and Dispose is the only thing in this class that detaches the object.
/// </summary>
public class MarshalByRefObjectWithNoTimeout : MarshalByRefObject, IDisposable
{
    /// <summary>
    /// With no lease, the runtime keeps the object reachable for remoting until it is disconnected,
    /// however long no calls arrive.
    /// </summary>
    public override object InitializeLifetimeService()
    {
        // From http://msdn.microsoft.com/en-us/library/system.marshalbyrefobject.initializelifetimeservice.aspx
        // :
        //
        // Note that the returned ILease object has its initial lease time set to null,
        // meaning that the lease will never expire. Although this can be useful when
        // you are debugging an object, it should generally be avoided.
        //
        // Overriders of this method should avoid calling expensive methods, because they may
        // impede performance. Therefore, InitializeLifetimeService should never do work
        // except for obtaining a reference to an ILease object. To modify the initial lease
        // time, provide an initial Nothing (null) Visual Basic lease time in
        // InitializeLifetimeService, and set the lease properties in a sponsor.
        //
        return null;
    }

    /* IDisposable implementation */

    private void Disconnect()
    {
        // After this, calls through existing proxies fail with a RemotingException.
        RemotingServices.Disconnect(this);
    }

    /// <summary>
    /// Only true disconnects; Dispose always passes true, and a call with false does nothing.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isExplicitDispose)
    {
        // For cleaning up MarshalByRefObject, we need to fully disconnect
        // the object from the remoting runtime.
        if(isExplicitDispose)
                Disconnect();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
