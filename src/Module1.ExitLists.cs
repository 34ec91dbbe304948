internal partial class Module1
{
    /// <summary>
    /// The process exit list: its start and end, both stored encoded, and its capacity in entries.
    /// A capacity of 0 means the list is not set up. The entries are held as void*, because Mono
    /// cannot compile a method that uses a pointer to a function pointer.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void** __onexitbegin_m;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void** __onexitend_m;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong __exit_list_size;
    /// <summary>
    /// Adds func at the end of the process exit list, doubling the list when it is full. Returns
    /// -1 when there is no lock, because the list was never set up.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe int _atexit_m(delegate*<void> func)
    {
        if (!tryEnterLock())
        {
            return -1;
        }
        try
        {
            void** begin = (void**)DecodePointer(__onexitbegin_m);
            void** end = (void**)DecodePointer(__onexitend_m);
            ulong count = (ulong)(end - begin);
            if (count >= __exit_list_size)
            {
                begin = (void**)System.Runtime.InteropServices.Marshal.ReAllocHGlobal((nint)begin, (nint)(__exit_list_size * 2 * 8)).ToPointer();
                end = begin + count;
                __onexitbegin_m = (void**)EncodePointer(begin);
                __exit_list_size = __exit_list_size * 2;
            }
            *end = (void*)func;
            __onexitend_m = (void**)EncodePointer(end + 1);
        }
        finally
        {
            exitLock();
        }
        return 0;
    }
    [System.Security.SecurityCritical]
    internal static unsafe void _exit_callback()
    {
        runExitList(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size);
        destroyLock();
    }
    [System.Security.SecurityCritical]
    internal static unsafe void _app_exit_callback()
    {
        runExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
        destroyLock();
    }
    /// <summary>
    /// Calls the handlers of a list that was set up, last added first, clearing each entry before
    /// its handler runs; then frees the list and leaves it empty, so that a later start sets it up
    /// anew.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void runExitList(ref void** onexitbegin, ref void** onexitend, ref ulong size)
    {
        if (size != 0)
        {
            void** begin = (void**)DecodePointer(onexitbegin);
            void** end = (void**)DecodePointer(onexitend);
            while (--end >= begin)
            {
                delegate*<void> func = (delegate*<void>)*end;
                *end = null;
                func();
            }
            System.Runtime.InteropServices.Marshal.FreeHGlobal((nint)begin);
            onexitbegin = (void**)EncodePointer(null);
            onexitend = onexitbegin;
            size = 0;
        }
    }
    /// <summary>
    /// Stores value as the lock object in a new GCHandle; setLockObject clears lockHandle first.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void storeLockObject(object value)
    {
        lockHandle = (void*)(nint)System.Runtime.InteropServices.GCHandle.Alloc(value);
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe object getLockObject()
    {
        if (lockHandle == null)
        {
            return null;
        }
        return System.Runtime.InteropServices.GCHandle.FromIntPtr((nint)lockHandle).Target;
    }
    [System.Security.SecurityCritical]
    internal static unsafe void freeLockHandle()
    {
        System.Runtime.InteropServices.GCHandle.FromIntPtr((nint)lockHandle).Free();
        lockHandle = null;
    }
}
