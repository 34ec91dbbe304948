using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Number of domains that have the module initialized.
    /// </summary>
    internal static int domainCount;
    /// <summary>
    /// hasPerProcess: process start-up done. hasNative: native start-up done. ranNativeStartup:
    /// native start-up was run by this module, so _cexit is owed at shut-down. entered: the module
    /// was entered, so the default domain is uninitialized when the last domain leaves.
    /// </summary>
    internal static bool hasPerProcess;
    internal static bool hasNative;
    internal static bool ranNativeStartup;
    internal static bool entered;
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
        CrtImplementationDetails.LanguageSupport support;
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
    internal static bool hasPerProcessInitializers()
    {
        return perProcessInitializers.Length != 0;
    }
    /// <summary>
    /// This module's native half has no initializers to run.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool hasNativeInitializers()
    {
        return false;
    }
    /// <summary>
    /// Each stage stores its message first, so that a failure names the stage that raised it.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void initializeModule(CrtImplementationDetails.LanguageSupport* support)
    {
        isDefaultDomain = System.AppDomain.CurrentDomain.IsDefaultAppDomain();
        entered = true;
        messageHandleSet((gcroot_String*)support, "The C++ module failed to load during vtable initialization.\n");
        initializedVtables = CrtImplementationDetails.Progress.State.Started;
        initializedVtables = CrtImplementationDetails.Progress.State.Finished;
        if (isDefaultDomain)
        {
            messageHandleSet((gcroot_String*)support, "The C++ module failed to load during native initialization.\n");
            initializedNative = CrtImplementationDetails.Progress.State.Started;
            if (!isSafeForManagedCode())
            {
                throw new System.InvalidOperationException();
            }
            if (__native_startup_state == __enative_startup_state.__uninitialized)
            {
                __native_startup_state = __enative_startup_state.__initializing;
                __native_startup_state = __enative_startup_state.__initialized;
                ranNativeStartup = true;
            }
            hasNative = true;
            initializedNative = CrtImplementationDetails.Progress.State.Finished;
            messageHandleSet((gcroot_String*)support, "The C++ module failed to load during process initialization.\n");
            initializedPerProcess = CrtImplementationDetails.Progress.State.Started;
            runInitializers(perProcessInitializers);
            hasPerProcess = true;
            initializedPerProcess = CrtImplementationDetails.Progress.State.Finished;
        }
        else if (needsInitialization())
        {
            initializeDefaultAppDomain(support);
        }
        messageHandleSet((gcroot_String*)support, "The C++ module failed to load during appdomain initialization.\n");
        initializedPerAppDomain = CrtImplementationDetails.Progress.State.Started;
        runInitializers(perAppDomainInitializers);
        initializedPerAppDomain = CrtImplementationDetails.Progress.State.Finished;
        isInitialized = 1;
        initializeUninitializer(support);
    }
    /// <summary>
    /// Each domain keeps its own copy of this state, so doNothing runs here, standing for the call
    /// in the default domain.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void callInDefaultDomain()
    {
        doNothing(null);
    }
    [System.Security.SecurityCritical]
    internal static unsafe void uninitializeDefaultDomainIfNeeded()
    {
        if (needsUninitialization())
        {
            uninitializeDefaultDomain(null);
        }
    }
}
