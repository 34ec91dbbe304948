/*
 * Tests of Module1's start-up, tear-down, exit list, ADONETInfo slots and COM and string helpers,
 * done by reading and writing their raw memory layouts. A test that tears the module down ends by
 * calling Restart, which reruns the static constructor so the next test finds the module started
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

// Module1's state is process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class StartTests
{
    [Fact]
    public void StartRunsAndDomainUnloadTearsDownOnce()
    {
        Assert.Equal(1, Module1.isInitialized);
        Assert.Equal(CrtImplementationDetails.Progress.State.Finished, Module1.initializedVtables);
        Assert.Equal(CrtImplementationDetails.Progress.State.Finished, Module1.initializedNative);
        Assert.Equal(CrtImplementationDetails.Progress.State.Finished, Module1.initializedPerProcess);
        Assert.Equal(CrtImplementationDetails.Progress.State.Finished, Module1.initializedPerAppDomain);
        // The 17 matches the number of registerExitHandler tokens that follow _initatexit_m in
        // perProcessInitializers.
        Assert.Equal(17, (void**)Module1.DecodePointer(Module1.__onexitend_m) - (void**)Module1.DecodePointer(Module1.__onexitbegin_m));
        Assert.False(Module1.needsInitialization());

        Module1.domainUnload(null, EventArgs.Empty);
        Assert.True(Module1.needsInitialization());
        Assert.Equal(0, Module1.domainCount);
        Assert.Equal(0, Module1.lockRefCount);
        // A second unload must leave domainCount at 0, which shows that tear-down happens only
        // once.
        Module1.domainUnload(null, EventArgs.Empty);
        Assert.Equal(0, Module1.domainCount);

        Restart();
    }

    [Fact]
    public void LoadFailsInNativeStageWhileLoaderLockIsHeld()
    {
        int before = Module1.domainCount;
        // Moving the reason off its uint.MaxValue default makes the native stage fail, and the
        // failure carries the message initializeModule stored just before that stage.
        Module1.__native_dllmain_reason = 1;
        CrtImplementationDetails.LanguageSupport support;
        CrtImplementationDetails.LanguageSupport* pointer = Module1.languageSupportConstruct(&support);
        try
        {
            var exception = Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Module1.initializeLanguageSupport(pointer));
            Assert.Equal("The C++ module failed to load during native initialization.\n", exception.Message);
            // A load that fails does not count the domain.
            Assert.Equal(before, Module1.domainCount);
        }
        finally
        {
            Module1.languageSupportDestruct(&support);
            Module1.__native_dllmain_reason = uint.MaxValue;
            // The failed load left the native stage Started and never reached the appdomain stage,
            // so the stage is marked Finished and the per-domain initializer is run by hand.
            Module1.initializedNative = CrtImplementationDetails.Progress.State.Finished;
            Module1._initatexit_app_domain();
        }
    }

    /// <summary>
    /// Starts the module again after a test tore it down.
    /// </summary>
    internal static void Restart()
    {
        // The count is reset before the static constructor reruns, so the restarted module starts
        // from zero domains.
        Module1.domainCount = 0;
        typeof(Module1).TypeInitializer.Invoke(null, null);
    }
}

public unsafe class ExitListTests
{
    /// <summary>
    /// Handlers are static methods taking no arguments, so they log to a shared static list.
    /// </summary>
    static readonly List<string> calls = new List<string>();
    static void First() => calls.Add("first");
    static void Later() => calls.Add("later");

    [Fact]
    public void ExitCallbackRunsHandlersLastAddedFirstAndFreesTheLock()
    {
        Assert.Equal(0, Module1._atexit_m(&First));
        for (int i = 0; i < 20; i++)
        {
            Module1._atexit_m(&Later);
        }
        // With the 17 entries from start-up, the list now holds 17 + 1 + 20 = 38 entries, and each
        // growth doubles the capacity. The expected capacity is 64.
        Assert.Equal(64UL, Module1.__exit_list_size);

        Module1._exit_callback();
        // The list runs from the end, so the 20 Later entries log before First.
        Assert.Equal(Enumerable.Repeat("later", 20).Append("first"), calls);
        Module1._app_exit_callback();
        Assert.Equal(0, Module1.lockRefCount);
        Assert.Null(Module1.getLockHandle());
        // With the lock destroyed, tryEnterLock fails and _atexit_m returns -1 without touching
        // the list.
        Assert.Equal(-1, Module1._atexit_m(&First));

        StartTests.Restart();
    }
}

public unsafe class AdoNetTests
{
    [Fact]
    public void ADONETInfoKeepsItsObjects()
    {
        var dataSet = new System.Data.DataSet();
        var adapter = new System.Data.OleDb.OleDbDataAdapter();
        ADONETInfo* info = Module1.createADONETInfo();
        Module1.dataSetHandleSet(&info->dataSet, dataSet);
        Module1.adapterHandleSet(&info->adapter, adapter);
        Assert.Same(dataSet, Module1.dataSetHandleGet(&info->dataSet));
        Assert.Same(adapter, Module1.adapterHandleGet(&info->adapter));
        // A slot that was never set reads back as null.
        Assert.Null(Module1.connectionHandleGet(&info->connection));
        Module1.deleteADONETInfo(info);
        // Deleting a null pointer must not throw.
        Module1.deleteADONETInfo(null);
    }

    [Fact]
    public void ReadingASlotAsAnotherTypeThrows()
    {
        ADONETInfo* info = Module1.createADONETInfo();
        try
        {
            // A slot is only a raw handle, so the type depends on which accessor reads it. Here a
            // DataSet is stored in the reader slot, and reading it as a reader fails the cast.
            Module1.dataSetHandleSet((gcroot_DataSet*)&info->reader, new System.Data.DataSet());
            Assert.Throws<InvalidCastException>(() => Module1.readerHandleGet(&info->reader));
        }
        finally
        {
            Module1.deleteADONETInfo(info);
        }
    }
}

public unsafe class ComAndStringTests
{
    /// <summary>
    /// In a VARIANT, vt sits at offset 0 and the BSTR payload at offset 8.
    /// </summary>
    static IntPtr Bstr(void* variant) => *(IntPtr*)((byte*)variant + 8);

    [Fact]
    public void CreateVariantCopiesOrMoves()
    {
        tagVARIANT source;
        source.vt = 8;
        *(IntPtr*)((byte*)&source + 8) = Marshal.StringToBSTR("text");
        _variant_t copy, moved;
        Module1.createVariant(&copy, &source, true);
        Assert.Equal(8, copy.vt);
        Assert.NotEqual(Bstr(&source), Bstr(&copy));
        Module1.clearVariant(&copy);
        Assert.Equal("text", Marshal.PtrToStringBSTR(Bstr(&source)));

        IntPtr text = Bstr(&source);
        // A move keeps the same BSTR and sets the source's vt to 0, so only one VARIANT owns the
        // string.
        Module1.createVariant(&moved, &source, false);
        Assert.Equal(0, source.vt);
        Assert.Equal(text, Bstr(&moved));
        Module1.clearVariant(&moved);
    }

    [Fact]
    public void ReleaseBstrDropsOneReference()
    {
        byte* data = (byte*)Module1.@new(24);
        *(IntPtr*)data = Marshal.StringToBSTR("shared");
        *(IntPtr*)(data + 8) = (IntPtr)Module1.@new(7);
        *(int*)(data + 16) = 2;
        _bstr_t first, second;
        *(byte**)&first = data;
        *(byte**)&second = data;

        Module1.releaseBstr(&first);
        Assert.Equal(0L, *(long*)&first);
        Assert.Equal(1, *(int*)(data + 16));
        Assert.Equal("shared", Marshal.PtrToStringBSTR(*(IntPtr*)data));
        // first was zeroed by the previous release, so releasing it again leaves the count at 1.
        Module1.releaseBstr(&first);
        Assert.Equal(1, *(int*)(data + 16));
        // The count drops from 1 to 0 and the block is freed, so data is not read after this call.
        Module1.releaseBstr(&second);
        Assert.Equal(0L, *(long*)&second);
    }

    static void SetString(std.basic_string* s, string text)
    {
        byte[] bytes = System.Text.Encoding.ASCII.GetBytes(text + "\0");
        byte* place = (byte*)s;
        // This mirrors the layout: "short" (5 chars) stays in place with capacity 15, while the
        // 32-char text goes to a heap block with capacity 32.
        if (text.Length > 15)
        {
            place = (byte*)Module1.@new((ulong)bytes.Length);
            *(byte**)s = place;
        }
        Marshal.Copy(bytes, 0, (IntPtr)place, bytes.Length);
        *(ulong*)((byte*)s + 16) = (ulong)text.Length;
        *(ulong*)((byte*)s + 24) = Math.Max(15UL, (ulong)text.Length);
    }

    static string Text(std.basic_string* s) => new string(*(ulong*)((byte*)s + 24) > 15 ? *(sbyte**)s : (sbyte*)s);

    [Theory]
    [InlineData("short")]
    [InlineData("a text longer than fifteen chars")]
    public void AssignStringMovesAndLeavesTheSourceEmpty(string text)
    {
        std.basic_string target, source;
        SetString(&target, "a previous text on the heap");
        SetString(&source, text);
        Module1.assignString(&target, &source);
        Assert.Equal(text, Text(&target));
        Assert.Equal(0UL, *(ulong*)((byte*)&source + 16));
        Assert.Equal("", Text(&source));

        // Assigning a string to itself must keep its text.
        Module1.assignString(&target, &target);
        Assert.Equal(text, Text(&target));
        Module1.destroyString(&target);
        Assert.Equal("", Text(&target));
    }

    [Fact]
    public void ContainerHelpersKeepTheNodePointer()
    {
        std._List_node* node = (std._List_node*)Module1.@new(16);
        std._List_iterator iterator;
        std.bn copy;
        Module1.initListIterator(&iterator, node, null);
        // The copy must keep the same node address that the iterator was given.
        Module1.copyIterator((std.bg*)&iterator, &copy);
        Assert.Equal((long)node, *(long*)&copy);
        std.bl storage;
        *(void**)&storage = node;
        Module1.releaseStorage(&storage);
    }
}
