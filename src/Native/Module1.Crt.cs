using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

// The C runtime routines that Module1 calls: memory, errors, exit handlers, exception pointers and formatting
internal partial class Module1
{
    internal static unsafe void* @new(uint _Size)
    {
        return NativeMemory.Alloc(_Size);
    }

    internal static unsafe void delete(void* _Block, uint _Size)
    {
        NativeMemory.Free(_Block);
    }

    internal static unsafe void* __new(uint _Size)
    {
        return @new(_Size);
    }

    internal static unsafe void __delete_s(void* _Block, uint _Size)
    {
        delete(_Block, _Size);
    }

    /// <summary>
    /// Frees what AllocateBytes allocated: a block of 4096 bytes or more was aligned by AllocateAlignedBytes, which keeps its allocation before it
    /// </summary>
    internal static unsafe void DeallocateBytes(void* _Ptr, uint _Bytes)
    {
        if (_Bytes >= 4096u)
        {
            // Blocks of 4096 bytes or more are freed through the allocation pointer stored in the
            // 4 bytes before the aligned block.
            _Ptr = (void*)*(int*)((nint)_Ptr - 4);
        }
        delete(_Ptr, _Bytes);
    }

    internal static unsafe void DeallocateBytes(uint _Ptr, uint _Bytes)
    {
        DeallocateBytes((void*)_Ptr, _Bytes);
    }

    // new[] and delete[]
    internal static unsafe void* malloc(uint _Size)
    {
        return NativeMemory.Alloc(_Size);
    }

    internal static unsafe void free(uint _Block)
    {
        NativeMemory.Free((void*)_Block);
    }

    internal static unsafe void free(void* _Block)
    {
        NativeMemory.Free(_Block);
    }

    // operator delete
    internal static unsafe void delete(void* _Block)
    {
        NativeMemory.Free(_Block);
    }

    internal static unsafe void* memmove(void* _Dst, void* _Src, uint _Size)
    {
        Buffer.MemoryCopy(_Src, _Dst, _Size, _Size);
        return _Dst;
    }

    /// <summary>
    /// memcpy_s: a copy larger than the destination clears it and fails with ERANGE
    /// </summary>
    internal static unsafe int memcpy_s(void* _Dst, uint _DstSize, void* _Src, uint _Count)
    {
        if (_Count > _DstSize)
        {
            NativeMemory.Clear(_Dst, _DstSize);
            return 34;
        }
        // A count equal to the destination size still copies.
        Buffer.MemoryCopy(_Src, _Dst, _DstSize, _Count);
        return 0;
    }

    internal static unsafe int memcpy_s(void* _Dst, uint _DstSize, int _Src, uint _Count)
    {
        return memcpy_s(_Dst, _DstSize, (void*)_Src, _Count);
    }

    // std::_Xlength_error
    internal static void _Xlength_error()
    {
        throw new InvalidOperationException("The container would grow beyond its maximum size.");
    }

    internal static void _Xlen()
    {
        _Xlength_error();
    }

    internal static void _invalid_parameter_noinfo_noreturn()
    {
        Environment.FailFast("An invalid parameter was passed to a C runtime function.");
    }

    /// <summary>
    /// Registers a function to run when the module unloads
    /// </summary>
    internal static unsafe int _atexit_m(delegate*<void> _Function)
    {
        nint function = (nint)_Function;
        // The function runs when the module uninitializer raises its event. Registration always
        // reports success.
        CrtSupport.ModuleUninitializer._ModuleUninitializer.AddHandler((source, arguments) => ((delegate*<void>)function)());
        return 0;
    }

    // An exception_ptr holds a handle to its exception
    internal static unsafe void __ExceptionPtrDestroy(void* _Ptr)
    {
        if (*(nint*)_Ptr != 0)
        {
            // The handle is zeroed after freeing, so destroying it twice frees nothing the second
            // time.
            GCHandle.FromIntPtr(*(nint*)_Ptr).Free();
            *(nint*)_Ptr = 0;
        }
    }

    internal static unsafe void __ExceptionPtrCopy(void* _Dest, void* _Src)
    {
        nint exception = *(nint*)_Src;
        *(nint*)_Dest = exception == 0 ? 0 : GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(exception).Target));
    }

    /// <summary>
    /// The length of the text that the format gives with the argument
    /// </summary>
    internal static unsafe int _scwprintf(char* _Format, int _Argument)
    {
        return FormatWithInt(_Format, _Argument).Length;
    }

    /// <summary>
    /// Writes at most _MaxCount characters of the formatted text, and its terminator, into the buffer
    /// </summary>
    /// <returns>The number of characters written, -1 when the text was truncated</returns>
    internal static unsafe int _snwprintf_s(char* _Buffer, uint _BufferCount, uint _MaxCount, char* _Format, int _Argument)
    {
        string text = FormatWithInt(_Format, _Argument);
        // Length is capped by the text, by _MaxCount and by the buffer less its terminator. With a
        // buffer of 8, a _MaxCount of 10 and a 9-character text, 7 characters are written and -1
        // is returned.
        int length = (int)Math.Min((uint)text.Length, Math.Min(_MaxCount, _BufferCount - 1u));
        text.AsSpan(0, length).CopyTo(new Span<char>(_Buffer, length));
        _Buffer[length] = '\0';
        return length < text.Length ? -1 : length;
    }

    // printf conversions of an int: %d %i %u %x %X %c, with the flags - and 0 and a width
    private static unsafe string FormatWithInt(char* format, int argument)
    {
        // Only these conversions are replaced, and other text stays as it is. For example, %05d
        // with 42 gives 00042, %-4x with 255 gives "ff  ", and %x with -1 gives ffffffff.
        return Regex.Replace(new string(format), "%([-0]?)([0-9]*)([diuxXc%])", match =>
        {
            string text;
            switch (match.Groups[3].Value)
            {
                case "%": return "%";
                case "u": text = ((uint)argument).ToString(CultureInfo.InvariantCulture); break;
                case "x": text = argument.ToString("x"); break;
                case "X": text = argument.ToString("X"); break;
                case "c": text = ((char)argument).ToString(); break;
                default: text = argument.ToString(CultureInfo.InvariantCulture); break;
            }
            int width = match.Groups[2].Length > 0 ? int.Parse(match.Groups[2].Value) : 0;
            return match.Groups[1].Value == "-" ? text.PadRight(width) : text.PadLeft(width, match.Groups[1].Value == "0" ? '0' : ' ');
        });
    }
}
