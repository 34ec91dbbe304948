/*
 * Exercises Module1 from the managed side by calling each of its helpers once, laying out native
 * structures by hand with raw offsets. Touching Module1 first runs its static constructor, which
 * initializes the module before any helper is called. AtExit is then added to the process exit
 * list, whose handlers run last added first at shut-down. Each block builds a structure, passes it
 * to Module1, prints the result and releases it.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Does the host's part: uses Module1, so its start runs, makes one call of each kind, and exits, so
/// that the shut-down runs the exit lists.
/// </summary>
internal static unsafe class Program
{
    private static void Main()
    {
        Console.WriteLine("start: isInitialized = " + Module1.isInitialized);
        Module1._atexit_m(&AtExit);

        ADONETInfo* info = Module1.createADONETInfo();
        Module1.dataSetHandleSet(&info->dataSet, new System.Data.DataSet("Stations"));
        Console.WriteLine("ADONETInfo holds DataSet " + Module1.dataSetHandleGet(&info->dataSet).DataSetName);
        Module1.deleteADONETInfo(info);

        std.basic_string source, target;
        string text = "a text too long to stay in place";
        // The extra byte holds the terminating zero: the text is 32 chars, so 33 bytes are
        // allocated.
        sbyte* block = (sbyte*)Module1.@new((ulong)text.Length + 1);
        Marshal.Copy(System.Text.Encoding.ASCII.GetBytes(text + "\0"), 0, (IntPtr)block, text.Length + 1);
        *(sbyte**)&source = block;
        *(ulong*)((byte*)&source + 16) = (ulong)text.Length;
        *(ulong*)((byte*)&source + 24) = (ulong)text.Length;
        // With built false, nothing is freed, so target becomes an empty in-place string with
        // capacity 15 and size 0.
        Module1.tidyString(&target, false, 0);
        Module1.assignString(&target, &source);
        Console.WriteLine("std::string moved: \"" + new string(*(sbyte**)&target) + "\", source size " + *(ulong*)((byte*)&source + 16));
        Module1.destroyString(&target);

        tagVARIANT variant;
        // A vt of 8 is VT_BSTR, so the word at offset 8 is read as a BSTR.
        variant.vt = 8;
        *(IntPtr*)((byte*)&variant + 8) = Marshal.StringToBSTR("Hello, VARIANT");
        _variant_t copy, moved;
        Module1.createVariant(&copy, &variant, true);
        Module1.createVariant(&moved, &variant, false);
        Console.WriteLine("VARIANT copied: \"" + Marshal.PtrToStringBSTR(*(IntPtr*)((byte*)&copy + 8)) + "\", moved: \"" + Marshal.PtrToStringBSTR(*(IntPtr*)((byte*)&moved + 8)) + "\", source vt " + variant.vt);
        Module1.clearVariant(&copy);
        Module1.clearVariant(&moved);

        // The shared block holds the BSTR at 0, a null narrow copy at 8 and a reference count of 1
        // at 16, so this _bstr_t holds the only reference.
        byte* data = (byte*)Module1.@new(24);
        *(IntPtr*)data = Marshal.StringToBSTR("shared");
        *(IntPtr*)(data + 8) = IntPtr.Zero;
        *(int*)(data + 16) = 1;
        _bstr_t bstr;
        *(byte**)&bstr = data;
        Module1.releaseBstr(&bstr);
        Console.WriteLine("_bstr_t released: slot " + *(long*)&bstr);
    }

    private static void AtExit()
    {
        Console.WriteLine("shut-down: the exit list ran");
    }
}
