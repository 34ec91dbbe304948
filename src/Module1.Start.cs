using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Number of domains that have the module initialized.
    /// </summary>
    internal static int nt;
    /// <summary>
    /// np: process start-up done. ns: native start-up done. nw: native start-up was run by this
    /// module, so _cexit is owed at shut-down. nr: the module was entered in the default domain.
    /// </summary>
    internal static bool np;
    internal static bool ns;
    internal static bool nw;
    internal static bool nr;
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    /// <summary>
    /// Method tokens of the per-process and per-domain initializers, in the order they run.
    /// </summary>
    internal static readonly int[] perProcessInitializers = methodTokens("_initatexit_m", "registerExitHandler1", "registerExitHandler2", "registerExitHandler3", "registerExitHandler4", "registerExitHandler5", "registerExitHandler6", "registerExitHandler7", "registerExitHandler8", "registerExitHandler9", "registerExitHandler10", "registerExitHandler11", "registerExitHandler12", "registerExitHandler13", "registerExitHandler14", "registerExitHandler15", "registerExitHandler16", "registerExitHandler17");
    internal static readonly int[] perAppDomainInitializers = methodTokens("_initatexit_app_domain");

    /// <summary>
    /// Loading the module starts it: the domain's state gets its starting values, then the domain is
    /// initialised with a message slot that is freed whatever happens.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    static unsafe Module1()
    {
        resetIsInitialized();
        resetUninitialized();
        resetIsDefaultDomain();
        resetInitializedVtables();
        resetInitializedPerProcess();
        resetInitializedPerAppDomain();
        resetInitializedNative();
        b.LanguageSupport support;
        languageSupportConstruct(&support);
        try
        {
            initializeLanguageSupport(&support);
        }
        finally
        {
            languageSupportDestruct(&support);
        }
    }
    internal static int[] methodTokens(params string[] names)
    {
        int[] tokens = new int[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            tokens[i] = typeof(Module1).GetMethod(names[i], System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).MetadataToken;
        }
        return tokens;
    }
    [System.Security.SecurityCritical]
    internal static unsafe void runInitializers(int[] tokens)
    {
        for (int i = 0; i < tokens.Length; i++)
        {
            ((delegate*<void>)resolveMethodPointer((delegate*<void*>)(nint)tokens[i]))();
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool uv()
    {
        return perProcessInitializers.Length != 0;
    }
    /// <summary>
    /// This module's native half has no initializers to run.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool uw()
    {
        return false;
    }
    /// <summary>
    /// Each stage stores its message first, so that a failure names the stage that raised it.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void vn(b.LanguageSupport* support)
    {
        isDefaultDomain = System.AppDomain.CurrentDomain.IsDefaultAppDomain();
        nr = true;
        messageHandleSet((cg*)support, "The C++ module failed to load during vtable initialization.\n");
        initializedVtables = b.Progress.State.Started;
        initializedVtables = b.Progress.State.Finished;
        if (isDefaultDomain)
        {
            messageHandleSet((cg*)support, "The C++ module failed to load during native initialization.\n");
            initializedNative = b.Progress.State.Started;
            if (!isSafeForManagedCode())
            {
                throw new System.InvalidOperationException();
            }
            if (__native_startup_state == __enative_startup_state.__uninitialized)
            {
                __native_startup_state = __enative_startup_state.__initializing;
                __native_startup_state = __enative_startup_state.__initialized;
                nw = true;
            }
            ns = true;
            initializedNative = b.Progress.State.Finished;
            messageHandleSet((cg*)support, "The C++ module failed to load during process initialization.\n");
            initializedPerProcess = b.Progress.State.Started;
            runInitializers(perProcessInitializers);
            np = true;
            initializedPerProcess = b.Progress.State.Finished;
        }
        else if (needsInitialization())
        {
            initializeDefaultAppDomain(support);
        }
        messageHandleSet((cg*)support, "The C++ module failed to load during appdomain initialization.\n");
        initializedPerAppDomain = b.Progress.State.Started;
        runInitializers(perAppDomainInitializers);
        initializedPerAppDomain = b.Progress.State.Finished;
        isInitialized = 1;
        initializeUninitializer(support);
    }
    /// <summary>
    /// Each domain keeps its own copy of this state, so doNothing runs here, standing for the call
    /// in the default domain.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void uz()
    {
        doNothing(null);
    }
    [System.Security.SecurityCritical]
    internal static unsafe void vq()
    {
        if (needsUninitialization())
        {
            uninitializeDefaultDomain(null);
        }
    }
}
