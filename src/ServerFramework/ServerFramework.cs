/*
 * Declares a callback delegate that receives an untyped answer object, plus a sync status enum.
 */
using System;

namespace ServerFramework
{
    public delegate void ServerRqCallBack(object answer);

    [Flags]
    public enum SyncStatus
    {
        None = 0x0,
        Synchronizated = 0x01,
        Synchronization = 0x02, 
        Fail = 0x03,
    }
}
