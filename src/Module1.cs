/*
 * Gives a mixed native and managed C++ module the runtime support it needs: startup and unload
 * bookkeeping for app domains, reference-counted lock creation, exit-handler lists, and helpers
 * for COM strings, variants, native strings and the ADONETInfo block. Native structures hold
 * managed objects (OleDb readers, connections, adapters, DataSets and message strings) through a
 * GCHandle whose IntPtr is stored in the structure's first 8 bytes, so each such slot must be
 * created, then set or read, then freed, in that order. initializeLanguageSupport counts the
 * domain in domainCount, and domainUnload or cleanup later undo that count. The message slot
 * inside LanguageSupport is rewritten before each startup stage, so a load failure reports the
 * stage that failed. The remaining declarations bind native entry points called from elsewhere in
 * the module.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

[System.Security.SuppressUnmanagedCodeSecurity]
internal partial class Module1
{
    /// <summary>
    /// Each field marked FixedAddressValueType keeps one fixed address for the process, so native
    /// code can hold a pointer to it; the Progress.State fields record how far each startup phase
    /// has run and are put back to NotStarted by the reset methods.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State initializedVtables;
    [FixedAddressValueType]
    internal static bool isDefaultDomain;
    /// <summary>
    /// Two-argument overload used when placement construction needs a matching delete; it releases
    /// nothing, and the one-argument extern delete is the overload that frees memory.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place)
    {
        return;
    }
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State initializedNative;
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State initializedPerProcess;
    /// <summary>
    /// Set to 1 by domainUnload through Interlocked.Exchange, so that only the first unload
    /// notification does the teardown.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitialized;
    /// <summary>
    /// Nonzero once this domain has finished initializing; domainUnload does nothing while it is 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int isInitialized;
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State initializedPerAppDomain;
    /// <summary>
    /// Capacity, counted in pointer slots, of the per-domain exit list that _initatexit_app_domain
    /// sets up.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Start of the per-domain exit list, stored as a value already passed through EncodePointer;
    /// an end equal to the begin means the list holds no entries.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void** __onexitbegin_app_domain;
    [FixedAddressValueType]
    internal static unsafe void** __onexitend_app_domain;
    /// <summary>
    /// Counts how many callers of initializeLock are still active; the shared lock object is
    /// released when destroyLock brings this back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;
    /// <summary>
    /// Raw GCHandle value for the lock object, or null when no handle is stored; getLockHandle
    /// turns it back into a GCHandle.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;
    /// <summary>
    /// Passes the address of exitHandler1 to _atexit_m, which registers it to run at exit; the
    /// seventeen numbered register/handler pairs below follow the same pattern.
    /// </summary>
    internal static unsafe void registerExitHandler1()
    {
        _atexit_m((delegate*<void>)(&exitHandler1));
    }
    /// <summary>
    /// The body returns at once, so running this handler at exit has no effect.
    /// </summary>
    internal static void exitHandler1()
    {
        return;
    }
    internal static unsafe void registerExitHandler2()
    {
        _atexit_m((delegate*<void>)(&exitHandler2));
    }
    internal static void exitHandler2()
    {
        return;
    }
    internal static unsafe void registerExitHandler3()
    {
        _atexit_m((delegate*<void>)(&exitHandler3));
    }
    internal static void exitHandler3()
    {
        return;
    }
    internal static unsafe void registerExitHandler4()
    {
        _atexit_m((delegate*<void>)(&exitHandler4));
    }
    internal static void exitHandler4()
    {
        return;
    }
    internal static unsafe void registerExitHandler5()
    {
        _atexit_m((delegate*<void>)(&exitHandler5));
    }
    internal static void exitHandler5()
    {
        return;
    }
    internal static unsafe void registerExitHandler6()
    {
        _atexit_m((delegate*<void>)(&exitHandler6));
    }
    internal static void exitHandler6()
    {
        return;
    }
    internal static unsafe void registerExitHandler7()
    {
        _atexit_m((delegate*<void>)(&exitHandler7));
    }
    internal static void exitHandler7()
    {
        return;
    }
    internal static unsafe void registerExitHandler8()
    {
        _atexit_m((delegate*<void>)(&exitHandler8));
    }
    internal static void exitHandler8()
    {
        return;
    }
    internal static unsafe void registerExitHandler9()
    {
        _atexit_m((delegate*<void>)(&exitHandler9));
    }
    internal static void exitHandler9()
    {
        return;
    }
    internal static unsafe void registerExitHandler10()
    {
        _atexit_m((delegate*<void>)(&exitHandler10));
    }
    internal static void exitHandler10()
    {
        return;
    }
    internal static unsafe void registerExitHandler11()
    {
        _atexit_m((delegate*<void>)(&exitHandler11));
    }
    internal static void exitHandler11()
    {
        return;
    }
    internal static unsafe void registerExitHandler12()
    {
        _atexit_m((delegate*<void>)(&exitHandler12));
    }
    internal static void exitHandler12()
    {
        return;
    }
    internal static unsafe void registerExitHandler13()
    {
        _atexit_m((delegate*<void>)(&exitHandler13));
    }
    internal static void exitHandler13()
    {
        return;
    }
    internal static unsafe void registerExitHandler14()
    {
        _atexit_m((delegate*<void>)(&exitHandler14));
    }
    internal static void exitHandler14()
    {
        return;
    }
    internal static unsafe void registerExitHandler15()
    {
        _atexit_m((delegate*<void>)(&exitHandler15));
    }
    internal static void exitHandler15()
    {
        return;
    }
    internal static unsafe void registerExitHandler16()
    {
        _atexit_m((delegate*<void>)(&exitHandler16));
    }
    internal static void exitHandler16()
    {
        return;
    }
    internal static unsafe void registerExitHandler17()
    {
        _atexit_m((delegate*<void>)(&exitHandler17));
    }
    internal static void exitHandler17()
    {
        return;
    }
    /// <summary>
    /// The first 8 bytes of a _bstr_t hold its data pointer; the data is released only when that
    /// pointer is nonzero, and the field is then zeroed so a second call on the same object does
    /// nothing.
    /// </summary>
    internal static unsafe void releaseBstr(_bstr_t* bstr)
    {
        // The pointer is read as a signed 64-bit value and reinterpreted as unsigned; only the
        // zero or nonzero test matters here.
        ulong data = (ulong)(*(long*)bstr);
        if (data != (ulong)0L)
        {
            releaseBstrData(data);
            *(long*)bstr = 0L;
        }
    }
    /// <summary>
    /// Builds a _variant_t from a raw VARIANT in one of two ways: with fCopy true it makes a deep
    /// copy through the COM variant API and leaves the source unchanged; with fCopy false it takes
    /// the source's contents over bit for bit and empties the source.
    /// </summary>
    internal static unsafe _variant_t* createVariant(_variant_t* variant, tagVARIANT* varSrc, [MarshalAs(UnmanagedType.U1)] bool fCopy)
    {
        if (fCopy)
        {
            // VariantCopy first clears its destination, so the destination must be initialized
            // before the call rather than left holding uninitialized bytes.
            VariantInit((tagVARIANT*)variant);
            int hr = VariantCopy((tagVARIANT*)variant, varSrc);
            // A non-negative HRESULT means success, for example S_OK (0); any negative value goes
            // to _com_issue_error.
            if (hr >= 0)
            {
                return variant;
            }
            _com_issue_error(hr);
        }
        // A VARIANT is 24 bytes on a 64-bit build. After this raw copy, the destination owns any
        // BSTR or interface pointer the source held.
        memcpy_s((void*)variant, (ulong)24, (void*)varSrc, (ulong)24);
        *(short*)varSrc = (short)0;
        return variant;
    }
    /// <summary>
    /// VariantClear releases whatever the variant owns and resets its type; its HRESULT is ignored.
    /// </summary>
    internal static unsafe void clearVariant(_variant_t* variant)
    {
        VariantClear((tagVARIANT*)variant);
        return;
    }
    /// <summary>
    /// Allocates the 104-byte ADONETInfo block with the native operator new and runs
    /// constructADONETInfo on it. If the constructor throws, constructed is still false, and the
    /// finally block frees the raw memory so no half-built block is left behind.
    /// </summary>
    internal static unsafe ADONETInfo* createADONETInfo()
    {
        ADONETInfo* memory = (ADONETInfo*)@new((ulong)104);
        bool constructed = false;
        ADONETInfo* info;
        try
        {
            // A null allocation is passed on as a null result. It counts as constructed so that
            // the finally block does not try to delete a null pointer.
            if (memory != null)
            {
                info = constructADONETInfo(memory);
                constructed = true;
            }
            else
            {
                info = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                // Reached only while an exception from constructADONETInfo is propagating; the
                // exception continues upward after the memory is freed.
                delete((void*)memory);
            }
        }
        return info;
    }
    /// <summary>
    /// Counterpart of createADONETInfo: the destructor runs before the memory is freed, and a null
    /// pointer is accepted and ignored.
    /// </summary>
    internal static unsafe void deleteADONETInfo(ADONETInfo* poADONET)
    {
        if (poADONET != null)
        {
            destructADONETInfo(poADONET);
            delete((void*)poADONET);
        }
        return;
    }
    /// <summary>
    /// Moves _Right into target after target has first been passed to tidyString, and returns
    /// target so calls can be chained.
    /// </summary>
    internal static unsafe std.basic_string* assignString(std.basic_string* target, std.basic_string* _Right)
    {
        // When target and _Right are the same object, tidying target first would also wipe the
        // source that is about to be moved, so self-assignment leaves the string unchanged.
        if ((nint)target != (nint)_Right)
        {
            tidyString(target, true, (ulong)0);
            moveString(target, _Right);
        }
        return target;
    }
    /// <summary>
    /// Runs the same tidyString call that assignString uses before a move, this time as the final
    /// step for the string.
    /// </summary>
    internal static unsafe void destroyString(std.basic_string* target)
    {
        tidyString(target, true, (ulong)0);
        return;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe gcroot_OleDbDataReader* readerHandleCreate(gcroot_OleDbDataReader* handle)
    {
        System.IntPtr pointer = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(void**)handle = pointer.ToPointer();
        return handle;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void readerHandleFree(gcroot_OleDbDataReader* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = (long)0;
        return;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe gcroot_OleDbDataReader* readerHandleSet(gcroot_OleDbDataReader* handle, System.Data.OleDb.OleDbDataReader reader)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Target = (object)reader;
        return handle;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Data.OleDb.OleDbDataReader readerHandleGet(gcroot_OleDbDataReader* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Data.OleDb.OleDbDataReader)gcHandle.Target;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Data.OleDb.OleDbDataReader readerHandleGetConst(gcroot_OleDbDataReader* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Data.OleDb.OleDbDataReader)gcHandle.Target;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe gcroot_OleDbConnection* connectionHandleCreate(gcroot_OleDbConnection* handle)
    {
        System.IntPtr pointer = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(void**)handle = pointer.ToPointer();
        return handle;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void connectionHandleFree(gcroot_OleDbConnection* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = (long)0;
        return;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe gcroot_OleDbConnection* connectionHandleSet(gcroot_OleDbConnection* handle, System.Data.OleDb.OleDbConnection connection)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Target = (object)connection;
        return handle;
    }
    /// <summary>
    /// Returns null when no connection has been set; otherwise the stored OleDbConnection.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Data.OleDb.OleDbConnection connectionHandleGet(gcroot_OleDbConnection* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Data.OleDb.OleDbConnection)gcHandle.Target;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Data.OleDb.OleDbConnection connectionHandleGetConst(gcroot_OleDbConnection* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Data.OleDb.OleDbConnection)gcHandle.Target;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe gcroot_OleDbDataAdapter* adapterHandleCreate(gcroot_OleDbDataAdapter* handle)
    {
        System.IntPtr pointer = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(void**)handle = pointer.ToPointer();
        return handle;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void adapterHandleFree(gcroot_OleDbDataAdapter* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = (long)0;
        return;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe gcroot_OleDbDataAdapter* adapterHandleSet(gcroot_OleDbDataAdapter* handle, System.Data.OleDb.OleDbDataAdapter adapter)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Target = (object)adapter;
        return handle;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Data.OleDb.OleDbDataAdapter adapterHandleGet(gcroot_OleDbDataAdapter* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Data.OleDb.OleDbDataAdapter)gcHandle.Target;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Data.OleDb.OleDbDataAdapter adapterHandleGetConst(gcroot_OleDbDataAdapter* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Data.OleDb.OleDbDataAdapter)gcHandle.Target;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe gcroot_DataSet* dataSetHandleCreate(gcroot_DataSet* handle)
    {
        System.IntPtr pointer = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(void**)handle = pointer.ToPointer();
        return handle;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void dataSetHandleFree(gcroot_DataSet* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = (long)0;
        return;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe gcroot_DataSet* dataSetHandleSet(gcroot_DataSet* handle, System.Data.DataSet dataSet)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Target = (object)dataSet;
        return handle;
    }
    /// <summary>
    /// Reads the DataSet back through the handle; the result is null until dataSetHandleSet has
    /// stored one.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Data.DataSet dataSetHandleGet(gcroot_DataSet* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Data.DataSet)gcHandle.Target;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Data.DataSet dataSetHandleGetConst(gcroot_DataSet* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (System.Data.DataSet)gcHandle.Target;
    }
    /// <summary>
    /// Passes the pointer stored in the first field of storage to the native delete; the field
    /// itself is left as it is.
    /// </summary>
    internal static unsafe void releaseStorage(std.bl* storage)
    {
        delete((void*)*(long*)storage);
        return;
    }
    /// <summary>
    /// Copies the 8-byte node pointer from one iterator representation to the other and returns the
    /// target.
    /// </summary>
    internal static unsafe std.bn* copyIterator(std.bg* source, std.bn* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }
    /// <summary>
    /// Stores the node pointer as the iterator's first field.
    /// </summary>
    internal static unsafe std._List_iterator* initListIterator(std._List_iterator* iterator, std._List_node* _Pnode, std._List_val* _Plist)
    {
        *(long*)iterator = (long)_Pnode;
        return iterator;
    }
    /// <summary>
    /// Reports whether managed code may run given the DllMain reason recorded by native startup.
    /// uint.MaxValue means no DllMain call is in progress, so the answer is true. Reasons 1
    /// (process attach) and 0 (process detach) give false; any other reason, such as 2 for thread
    /// attach, gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isSafeForManagedCode()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        return (__native_dllmain_reason != 1u) && (__native_dllmain_reason != 0u);
    }
    /// <summary>
    /// Used when cleanup after a failed load throws as well, so that both the first failure and the
    /// cleanup failure reach the caller.
    /// </summary>
    internal static void throwNestedModuleLoadException(System.Exception innerException, System.Exception nestedException)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }
    internal static void throwModuleLoadException(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }
    internal static void throwModuleLoadException(string errorMessage, System.Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }
    /// <summary>
    /// Adds the handler to the module uninitializer, which raises it when the domain or process
    /// goes away; initializeUninitializer registers domainUnload this way.
    /// </summary>
    internal static void registerModuleUninitializer(System.EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
        return;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe int doNothing(void* cookie)
    {
        System.GC.KeepAlive((object)int.MaxValue);
        return 0;
    }
    [System.Security.SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool needsInitialization()
    {
        return (hasPerProcessInitializers() && !hasPerProcess) || (hasNativeInitializers() && !hasNative && __native_startup_state == __enative_startup_state.__uninitialized);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool needsUninitialization()
    {
        return entered;
    }
    /// <summary>
    /// The reset methods put the startup flags back to 0, false or NotStarted so that a later load
    /// starts from a clean state.
    /// </summary>
    internal static void resetIsInitialized()
    {
        isInitialized = 0;
        return;
    }
    internal static void resetUninitialized()
    {
        uninitialized = 0;
        return;
    }
    internal static void resetIsDefaultDomain()
    {
        isDefaultDomain = false;
        return;
    }
    internal static void resetInitializedVtables()
    {
        initializedVtables = CrtImplementationDetails.Progress.State.NotStarted;
        return;
    }
    internal static void resetInitializedPerProcess()
    {
        initializedPerProcess = CrtImplementationDetails.Progress.State.NotStarted;
        return;
    }
    internal static void resetInitializedPerAppDomain()
    {
        initializedPerAppDomain = CrtImplementationDetails.Progress.State.NotStarted;
        return;
    }
    internal static void resetInitializedNative()
    {
        initializedNative = CrtImplementationDetails.Progress.State.NotStarted;
        return;
    }
    /// <summary>
    /// The message is set before callInDefaultDomain so that if that call throws,
    /// initializeLanguageSupport builds its ModuleLoadException from this stage-specific text.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void initializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* support)
    {
        messageHandleSet((gcroot_String*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        callInDefaultDomain();
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void initializeUninitializer(CrtImplementationDetails.LanguageSupport* support)
    {
        messageHandleSet((gcroot_String*)support, "The C++ module failed to load during registration for the unload events.\n");
        registerModuleUninitializer(new System.EventHandler(domainUnload));
    }
    [System.Security.SecurityCritical]
    internal static void uninitializeAppDomain()
    {
        _app_exit_callback();
        return;
    }
    [System.Security.SecurityCritical]
    internal static unsafe int uninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        hasPerProcess = false;
        if (ranNativeStartup)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            ranNativeStartup = false;
        }
        hasNative = false;
        return 0;
    }
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    internal static void domainUnload(object source, System.EventArgs arguments)
    {
        if ((isInitialized != 0) && (System.Threading.Interlocked.Exchange(ref uninitialized, (int)1) == 0))
        {
            bool flag = System.Threading.Interlocked.Decrement(ref domainCount) == (int)0;
            uninitializeAppDomain();
            if (flag)
            {
                uninitializeDefaultDomainIfNeeded();
            }
        }
        return;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void cleanup(CrtImplementationDetails.LanguageSupport* support, System.Exception innerException)
    {
        try
        {
            bool flag = System.Threading.Interlocked.Decrement(ref domainCount) == (int)0;
            uninitializeAppDomain();
            if (flag)
            {
                uninitializeDefaultDomainIfNeeded();
            }
        }
        catch (System.Exception ex)
        {
            throwNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            throwNestedModuleLoadException(innerException, null);
        }
        return;
    }
    [System.Security.SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* languageSupportConstruct(CrtImplementationDetails.LanguageSupport* support)
    {
        messageHandleCreate((gcroot_String*)support);
        return support;
    }
    [System.Security.SecurityCritical]
    internal static unsafe void languageSupportDestruct(CrtImplementationDetails.LanguageSupport* support)
    {
        messageHandleFree((gcroot_String*)support);
        return;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void initializeLanguageSupport(CrtImplementationDetails.LanguageSupport* support)
    {
        bool flag = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            messageHandleSet((gcroot_String*)support, "The C++ module failed to load.\n");
            // The increment and the flag are set together inside a finally block of an empty try
            // within a constrained region, which keeps a thread abort from landing between them.
            // As a result, flag is true exactly when domainCount was raised.
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref domainCount);
                flag = true;
            }
            initializeModule(support);
        }
        catch (System.Exception ex)
        {
            // Only a counted domain is uncounted; if initialization failed before the increment,
            // cleanup is skipped so that domainCount is not taken below its true value.
            if (flag)
            {
                cleanup(support, ex);
            }
            throwModuleLoadException(messageHandleGet((gcroot_String*)support), ex);
        }
        catch
        {
            if (flag)
            {
                cleanup(support, null);
            }
            throwModuleLoadException(messageHandleGet((gcroot_String*)support), (System.Exception)null);
        }
        return;
    }
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe gcroot_String* messageHandleCreate(gcroot_String* handle)
    {
        System.IntPtr pointer = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(void**)handle = pointer.ToPointer();
        return handle;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void messageHandleFree(gcroot_String* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Free();
        *(long*)handle = (long)0;
        return;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe gcroot_String* messageHandleSet(gcroot_String* handle, string message)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gcHandle.Target = (object)message;
        return handle;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe string messageHandleGet(gcroot_String* handle)
    {
        nint pointer = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (string)gcHandle.Target;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe System.ValueType getLockHandle()
    {
        if (lockHandle != null)
        {
            nint pointer = new System.IntPtr(lockHandle);
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        }
        return null;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void setLockObject(object value)
    {
        lockHandle = null;
        storeLockObject(value);
        return;
    }
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isLockInitialized()
    {
        return (getLockObject() != null);
    }
    /// <summary>
    /// The first reference creates the lock object and starts the count at 0; every call then adds
    /// one. Two initializeLock calls leave the count at 2, and one destroyLock brings it to 1 with
    /// the lock still in place.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void addLockReference()
    {
        if (!isLockInitialized())
        {
            setLockObject(new object());
            lockRefCount = 0;
        }
        lockRefCount = lockRefCount + 1;
        return;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void releaseLockReference()
    {
        lockRefCount = lockRefCount - 1;
        if (lockRefCount == 0)
        {
            freeLockHandle();
        }
        return;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void enterLock()
    {
        System.Threading.Monitor.Enter(getLockObject());
        return;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void exitLock()
    {
        System.Threading.Monitor.Exit(getLockObject());
        return;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool tryEnterLock()
    {
        bool flag = false;
        if (isLockInitialized())
        {
            enterLock();
            flag = true;
        }
        return flag;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool tryExitLock()
    {
        bool flag = false;
        if (isLockInitialized())
        {
            exitLock();
            flag = true;
        }
        return flag;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool initializeLock()
    {
        addLockReference();
        return isLockInitialized();
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void destroyLock()
    {
        releaseLockReference();
        return;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int retval = 0;
        if (initializeLock())
        {
            System.IntPtr p = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_m = (void**)EncodePointer(p.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = (ulong)32;
            retval = 1;
        }
        return retval;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        if (initializeLock())
        {
            System.IntPtr p = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (void**)EncodePointer(p.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = (ulong)32;
        }
        return 1;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle getThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> resolveMethodPointer(delegate*<void*> methodToken)
    {
        System.RuntimeMethodHandle method = getThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken);
        return (delegate*<void*>)method.GetFunctionPointer().ToPointer();
    }
    /// <summary>
    /// Kernel32 pair used to store exit-list pointers in encoded form; DecodePointer reverses
    /// EncodePointer for the same process.
    /// </summary>
    [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, ExactSpelling = true, EntryPoint = "DecodePointer")]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern unsafe void* DecodePointer(void* Ptr);
    [DllImport("KERNEL32.dll", CharSet = CharSet.Unicode, ExactSpelling = true, EntryPoint = "EncodePointer")]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern unsafe void* EncodePointer(void* Ptr);
    /// <summary>
    /// The following entry points are bound with the cdecl convention, ANSI strings and
    /// SetLastError.
    /// </summary>
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe std.locale.id* wr(std.locale.id* p0, ulong p1);
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* @new(ulong p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe _iobuf* fpAlloc(sbyte* p0, int p1, _iobuf* p2);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* LocalFree(void* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte** RawMetaDataIO(_iobuf* p0, int p1, int p2, int p3, sbyte** p4);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void fpSETflag(_iobuf* p0, int p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* HCalloc(ulong p0, ulong p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int Promote(_iobuf* p0, void* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int __CxxQueryExceptionSize();
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int DKCheck(sbyte* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int GDBGetNumFields(GDBLayer_t* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe double atof(sbyte* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void SysFreeString(char* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void GDBFreeAttInfo(GDBLayer_t* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int OleRun(IUnknown* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int GDBGetNumShapes(GDBLayer_t* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int memcpy_s(void* p0, ulong p1, void* p2, ulong p3);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* HMalloc(ulong p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* IMPGetCWD();
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int isupper(int p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int Geosys2ProjInfo(ProjInfo_t* p0, sbyte* p1, double p2, double p3, double p4, double p5);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void fpDealloc(_iobuf* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _com_issue_error(int p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int GDBGetNext(GDBLayer_t* p0, int p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void IMPErrChar(int p0, int p1, sbyte* p2, sbyte* p3);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void delete(void* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int fpTestFlag(_iobuf* p0, int p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int isdigit(int p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int GDBGetFieldWidth(GDBLayer_t* p0, int p1, int* p2, int* p3);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void RawClose(_iobuf* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ws(void* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int isalpha(int p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void GDBAddAttInfo(GDBLayer_t* p0, sbyte* p1, int p2, GDBField* p3);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* GDBGenFieldFormat(int p0, int p1, int p2, int p3);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* strtok(sbyte* p0, sbyte* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* fp2filename(_iobuf* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, ulong p2);
    [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* wt(sbyte* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe GDBLayerType_e GDBGetLayerType(GDBLayer_t* p0, int p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int DecodeGeosys(sbyte* p0, sbyte* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe GDBLayer_t* GDBIncreaseLayerArray(_iobuf* p0, GDBLayer_t*** p1, int* p2);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void RawDefine(_iobuf* p0, int p1, int p2, int p3, int p4, int p5, int p6);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int GDBGetFieldIndex(GDBLayer_t* p0, sbyte* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VariantInit(tagVARIANT* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int atoi(sbyte* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int GDBGetFirst(GDBLayer_t* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* memchr(void* p0, int p1, ulong p2);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* GDBGetFieldName(GDBLayer_t* p0, int p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void _GDBSetNumShapes(GDBLayer_t* p0, int p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe calmetix.core.fileio.File* wu(calmetix.core.fileio.File* p0, sbyte* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void wv(calmetix.core.fileio.File* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool ww(calmetix.core.fileio.File* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe std.basic_string* wx(calmetix.core.fileio.File* p0, std.basic_string* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe std.basic_string* wy(calmetix.core.fileio.File* p0, std.basic_string* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe std.basic_string* wz(calmetix.core.fileio.File* p0, std.basic_string* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* strchr(sbyte* p0, int p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int GDBGetFieldType(GDBLayer_t* p0, int p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _com_issue_errorex(int p0, IUnknown* p1, _GUID* p2);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe GDBShape* GDBShapeAlloc(GDBLayer_t* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* strstr(sbyte* p0, sbyte* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int GetSPANSStudyAreaProjection(sbyte* p0, ProjInfo_t* p1, double* p2, double* p3, int* p4);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int GDBIsNoData(GDBLayer_t* p0, GDBField* p1, int p2);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void free(void* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int GDBLayer2Segment(GDBLayer_t* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* _(sbyte* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int GDBAddPointLayerMetadata(GDBLayer_t* p0, sbyte*** p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* LSCEatAllWS(sbyte* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int VariantClear(tagVARIANT* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int EPSGtoProjInfo(sbyte* p0, ProjInfo_t* p1, sbyte* p2);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* HString(sbyte* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void xa(sbyte* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void xb(sbyte* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void xc();
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* xd(int p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte* xe(int p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe sbyte** SetAuxEntry(sbyte** p0, sbyte* p1, sbyte* p2);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void InitProjInfo(ProjInfo_t* p0, int p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe GDBLayer_t* GDBGetLayer(_iobuf* p0, int p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void _GDBSetExtents(GDBLayer_t* p0, GDBVertex* p1, GDBVertex* p2);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int _stricmp(sbyte* p0, sbyte* p1);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe _iobuf* GDBLayer2fp(GDBLayer_t* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void _amsg_exit(int p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void Sleep(uint p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void _cexit();
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
    [MethodImplAttribute(MethodImplOptions.Unmanaged)]
    [DllImport("__Internal", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void terminate();
}
