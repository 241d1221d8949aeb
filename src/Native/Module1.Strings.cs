using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using ExtensionWrapper;

// The std::wstring routines that Module1 calls. A wide string (std.zh, TStringEx) keeps its text in its own first
// 16 bytes while its capacity (at 20) is under 8, else behind the pointer there; its size is at 16.
internal partial class Module1
{
    private static unsafe char* WideStringBuffer(std.zh* h)
    {
        return *(uint*)((byte*)h + 20) >= 8u ? *(char**)h : (char*)h;
    }

    /// <summary>
    /// Sets the size of the string, with room for the new size and the terminator, keeping the text
    /// </summary>
    private static unsafe char* WideStringResize(std.zh* h, uint _Newsize)
    {
        uint capacity = *(uint*)((byte*)h + 20);
        char* text = WideStringBuffer(h);
        // Capacity never drops below 7 and grows by at least half. At capacity 10, a new size of
        // 12 gives max(12, 15) | 7 = 15.
        if (_Newsize > Math.Max(capacity, 7u))
        {
            uint newCapacity = Math.Max(_Newsize, capacity + capacity / 2u) | 7u;
            char* buffer = (char*)NativeMemory.Alloc((newCapacity + 1u) * 2u);
            uint size = *(uint*)((byte*)h + 16);
            // The old text and its terminator, size + 1 characters, move into the new buffer.
            Buffer.MemoryCopy(text, buffer, (newCapacity + 1u) * 2u, (size + 1u) * 2u);
            // An inline buffer belongs to the string itself and is not freed.
            if (capacity >= 8u)
            {
                NativeMemory.Free(text);
            }
            *(char**)h = buffer;
            *(uint*)((byte*)h + 20) = newCapacity;
            text = buffer;
        }
        *(uint*)((byte*)h + 16) = _Newsize;
        // The terminator is written even when the string shrinks or the buffer is unchanged.
        text[_Newsize] = '\0';
        return text;
    }

    internal static unsafe void AssignWideString(std.zh* h, string text)
    {
        fixed (char* chars = text)
        {
            WideStringAssign(h, chars, (uint)text.Length);
        }
    }

    // assign(const wchar_t*, size_t)
    internal static unsafe std.zh* WideStringAssign(std.zh* h, char* _Ptr, uint _Count)
    {
        char* text = WideStringResize(h, _Count);
        Buffer.MemoryCopy(_Ptr, text, _Count * 2u, _Count * 2u);
        return h;
    }

    // assign(const wchar_t*)
    internal static unsafe std.zh* WideStringAssign(std.zh* h, char* _Ptr)
    {
        return WideStringAssign(h, _Ptr, WideStringLength(_Ptr));
    }

    // append(size_t, wchar_t)
    internal static unsafe std.zh* WideStringAppend(std.zh* h, uint _Count, char _Ch)
    {
        uint size = *(uint*)((byte*)h + 16);
        char* text = WideStringResize(h, size + _Count);
        new Span<char>(text + size, (int)_Count).Fill(_Ch);
        return h;
    }

    // append(const wstring&)
    internal static unsafe std.zh* WideStringAppend(std.zh* h, std.zh* _Right)
    {
        uint size = *(uint*)((byte*)h + 16);
        uint count = *(uint*)((byte*)_Right + 16);
        char* text = WideStringResize(h, size + count);
        Buffer.MemoryCopy(WideStringBuffer(_Right), text + size, count * 2u, count * 2u);
        return h;
    }

    // move assignment: takes the other's text, which is left empty
    internal static unsafe std.zh* WideStringMoveAssign(std.zh* h, std.zh* _Right)
    {
        if (h != _Right)
        {
            if (*(uint*)((byte*)h + 20) >= 8u)
            {
                NativeMemory.Free(*(char**)h);
            }
            // All 24 bytes are copied, so the heap pointer moves over. The other string is then
            // reset to the empty inline state with capacity 7, so it never frees that pointer.
            Buffer.MemoryCopy(_Right, h, 24, 24);
            *(uint*)((byte*)_Right + 16) = 0u;
            *(uint*)((byte*)_Right + 20) = 7u;
            *(char*)_Right = '\0';
        }
        return h;
    }

    /// <summary>
    /// Formats the text, each %s taking the next of the arguments
    /// </summary>
    internal static unsafe std.zh* FormatWideString(std.zh* h, char* _Format, char** _Arguments)
    {
        int next = 0;
        // Arguments are taken in order by both %s and %ls, and %% gives %. For example, "%s=%s"
        // with a and b gives a=b.
        AssignWideString(h, Regex.Replace(new string(_Format), "%l?s|%%", match => match.Value == "%%" ? "%" : new string(_Arguments[next++])));
        return h;
    }

    // compare(const wchar_t*)
    internal static unsafe int StringExCompare(TStringEx* h, char* _Ptr)
    {
        std.zh* text = (std.zh*)h;
        // Ordinal comparison, reduced to -1, 0 or 1.
        return Math.Sign(string.CompareOrdinal(new string(WideStringBuffer(text), 0, (int)*(uint*)((byte*)text + 16)), new string(_Ptr)));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringExEquals(TStringEx* h, char* _Ptr)
    {
        return StringExCompare(h, _Ptr) == 0;
    }


    // Trims the character from the start of the string
    internal static unsafe void TrimLeft(TStringEx* strSource, char cTrim)
    {
        std.zh* h = (std.zh*)strSource;
        char* text = WideStringBuffer(h);
        uint size = *(uint*)((byte*)h + 16);
        uint start = 0u;
        while (start < size && text[start] == cTrim)
        {
            start++;
        }
        // The rest of the text moves to the front, so "xxab" trimmed of x becomes "ab" with size
        // 2.
        Buffer.MemoryCopy(text + start, text, size * 2u, (size - start) * 2u);
        WideStringResize(h, size - start);
    }

    // Trims the character from the end of the string
    internal static unsafe void TrimRight(TStringEx* strSource, char cTrim)
    {
        std.zh* h = (std.zh*)strSource;
        char* text = WideStringBuffer(h);
        uint size = *(uint*)((byte*)h + 16);
        while (size > 0u && text[size - 1u] == cTrim)
        {
            size--;
        }
        WideStringResize(h, size);
    }

    // The parts that start a console line, each kept in a string of the console: the time, the thread, the console's prefix
    internal static unsafe std.zh* GetConsoleTime(TConsole* self)
    {
        std.zh* time = (std.zh*)((byte*)self + 56);
        // The string lives in the console and is reassigned on each call, so a later call
        // overwrites what an earlier one returned.
        AssignWideString(time, DateTime.Now.ToString("HH:mm:ss.fff "));
        return time;
    }

    internal static unsafe std.zh* GetConsoleThread(TConsole* self)
    {
        std.zh* thread = (std.zh*)((byte*)self + 80);
        AssignWideString(thread, string.Format("[{0}] ", Environment.CurrentManagedThreadId));
        return thread;
    }

    internal static unsafe std.zh* GetConsolePrefix(TConsole* self)
    {
        return (std.zh*)((byte*)self + 104);
    }
}
