using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Constructs an ADONETInfo in place by creating its four handles.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ADONETInfo* constructADONETInfo(ADONETInfo* info)
    {
        connectionHandleCreate(&info->connection);
        adapterHandleCreate(&info->adapter);
        dataSetHandleCreate(&info->dataSet);
        readerHandleCreate(&info->reader);
        return info;
    }
    [System.Security.SecurityCritical]
    internal static unsafe void destructADONETInfo(ADONETInfo* info)
    {
        readerHandleFree(&info->reader);
        dataSetHandleFree(&info->dataSet);
        adapterHandleFree(&info->adapter);
        connectionHandleFree(&info->connection);
    }
    /// <summary>
    /// Drops one reference to a _bstr_t's shared data; the last one frees the BSTR, the narrow copy
    /// and the data block.
    /// </summary>
    internal static unsafe void releaseBstrData(ulong data)
    {
        if (System.Threading.Interlocked.Decrement(ref *(int*)(data + 16)) == 0)
        {
            SysFreeString(*(char**)data);
            delete(*(void**)(data + 8));
            delete((void*)data);
        }
    }
    /// <summary>
    /// Tidies a string: when built and the text is on the heap, its first newSize chars move in
    /// place and the block is freed. The string is then in place with size newSize.
    /// </summary>
    internal static unsafe void tidyString(std.basic_string* s, [MarshalAs(UnmanagedType.U1)] bool built, ulong newSize)
    {
        if (built && *(ulong*)((byte*)s + 24) > 15)
        {
            sbyte* block = *(sbyte**)s;
            memcpy_s(s, 16, block, newSize);
            delete(block);
        }
        *(ulong*)((byte*)s + 24) = 15;
        *(ulong*)((byte*)s + 16) = newSize;
        *((sbyte*)s + newSize) = 0;
    }
    /// <summary>
    /// Moves right into target: a heap block is taken over, in-place text is copied with its zero.
    /// right is left empty without freeing the block it gave away.
    /// </summary>
    internal static unsafe void moveString(std.basic_string* target, std.basic_string* _Right)
    {
        ulong size = *(ulong*)((byte*)_Right + 16);
        ulong capacity = *(ulong*)((byte*)_Right + 24);
        if (capacity > 15)
        {
            *(long*)target = *(long*)_Right;
        }
        else
        {
            memcpy_s(target, 16, _Right, size + 1);
        }
        *(ulong*)((byte*)target + 16) = size;
        *(ulong*)((byte*)target + 24) = capacity;
        tidyString(_Right, false, 0);
    }
}
