using System.Runtime.InteropServices;

namespace CrtImplementationDetails
{
    internal static class Progress
    {
        internal enum State
        {
            NotStarted,
            Started,
            Finished
        }
    }
    /// <summary>
    /// The first pointer-sized word is the message slot that the messageHandle* methods use.
    /// </summary>
    internal struct LanguageSupport
    {
        internal gcroot_String message;
    }
    internal class ModuleLoadException : System.Exception
    {
        internal ModuleLoadException(string message) : base(message)
        {
        }
        internal ModuleLoadException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// Carries the failure that stopped the load as its inner exception, and the one raised while
    /// cleaning up after it as NestedException.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal System.Exception NestedException;
        internal ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }
    /// <summary>
    /// Calls the handlers, last added first, when the current domain unloads or the process exits.
    /// </summary>
    internal class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
        private readonly System.Collections.Generic.List<System.EventHandler> handlers = new System.Collections.Generic.List<System.EventHandler>();
        private ModuleUninitializer()
        {
            System.AppDomain.CurrentDomain.DomainUnload += new System.EventHandler(SingletonDomainUnload);
            System.AppDomain.CurrentDomain.ProcessExit += new System.EventHandler(SingletonDomainUnload);
        }
        internal void AddHandler(System.EventHandler handler)
        {
            lock (handlers)
            {
                handlers.Add(handler);
            }
        }
        private void SingletonDomainUnload(object source, System.EventArgs arguments)
        {
            lock (handlers)
            {
                for (int i = handlers.Count - 1; i >= 0; i--)
                {
                    handlers[i](source, arguments);
                }
            }
        }
    }
    internal class ThisModule
    {
    }
}

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}

/// <summary>
/// Slots that hold a GCHandle as a raw pointer-sized value: data reader, connection, data adapter,
/// DataSet and message.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct gcroot_OleDbDataReader
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct gcroot_OleDbConnection
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct gcroot_OleDbDataAdapter
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct gcroot_DataSet
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct gcroot_String
{
}
internal struct ADONETInfo
{
    internal gcroot_OleDbConnection connection;
    internal gcroot_OleDbDataAdapter adapter;
    internal gcroot_DataSet dataSet;
    internal gcroot_OleDbDataReader reader;
}

/// <summary>
/// One word: the address of the shared data, which holds the BSTR at offset 0, the narrow copy
/// (or null) at 8 and the reference count at 16.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _bstr_t
{
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct tagVARIANT
{
    internal ushort vt;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _variant_t
{
    internal ushort vt;
}

namespace std
{
    /// <summary>
    /// std::string on 64 bits: 16 bytes of in-place text or the address of a heap block, then the
    /// size at 16 and the capacity at 24; capacity 15 means the text is in place.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct basic_string
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _List_iterator
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bg
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bn
    {
    }
    internal struct _List_node
    {
    }
    internal struct _List_val
    {
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bl
    {
    }
    internal struct locale
    {
        internal struct id
        {
        }
    }
}

namespace calmetix.core.fileio
{
    internal struct File
    {
    }
}

internal struct _iobuf
{
}
internal struct GDBLayer_t
{
}
internal enum GDBLayerType_e
{
}
internal struct GDBShape
{
}
internal struct GDBVertex
{
}
internal struct GDBField
{
}
internal struct ProjInfo_t
{
}
internal struct IUnknown
{
}
internal struct _GUID
{
}
internal struct _s__ThrowInfo
{
}
internal struct _EXCEPTION_POINTERS
{
}
