using System;
using System.Runtime.InteropServices;

// The unit driver SDK and ATL routines that Module1 calls. An xml config (TXmlConfig) keeps its attributes in a
// list at 48: each node is its next node and its attribute id, then the attribute's data (TXmlConfigData).
internal partial class Module1
{
    private static unsafe TXmlConfigData* GetConfigAttribute(TXmlConfig* h, int nAttribute)
    {
        nint* link = (nint*)((byte*)h + 48);
        // The loop walks the links rather than the nodes. When the id is missing, link ends on the
        // last next field, or on the head at 48 for an empty list, and the new node is chained
        // right there.
        while (*link != 0 && *(int*)(*link + sizeof(nint)) != nAttribute)
        {
            link = (nint*)*link;
        }
        if (*link == 0)
        {
            *link = (nint)NativeMemory.AllocZeroed((nuint)(2 * sizeof(nint) + 24));
            *(int*)(*link + sizeof(nint)) = nAttribute;
        }
        // The data follows the next pointer and the pointer-sized slot that holds the id.
        return (TXmlConfigData*)(*link + 2 * sizeof(nint));
    }

    internal static unsafe void _SetConfigAttribute(TXmlConfig* h, int nAttribute, int nValue)
    {
        SetData(GetConfigAttribute(h, nAttribute), nValue);
        XmlConfigSetDirty(h, true);
    }

    internal static unsafe void _SetConfigAttribute(TXmlConfig* h, int nAttribute, uint dwValue)
    {
        SetData(GetConfigAttribute(h, nAttribute), dwValue);
        XmlConfigSetDirty(h, true);
    }

    internal static unsafe void _SetConfigAttribute(TXmlConfig* h, int nAttribute, [MarshalAs(UnmanagedType.U1)] bool fValue)
    {
        SetData(GetConfigAttribute(h, nAttribute), fValue);
        XmlConfigSetDirty(h, true);
    }

    internal static unsafe void SetConfigAttribute(TXmlConfig* h, int nAttribute, int nValue)
    {
        _SetConfigAttribute(h, nAttribute, nValue);
    }

    internal static unsafe void SetConfigAttribute(TXmlConfig* h, int nAttribute, [MarshalAs(UnmanagedType.U1)] bool fValue)
    {
        _SetConfigAttribute(h, nAttribute, fValue);
    }

    // Drops the text that the data keeps of its value, before its value changes
    internal static unsafe void SetString(TXmlConfigData* h)
    {
        NativeMemory.Free(*(void**)h);
        *(void**)h = null;
    }

    internal static unsafe void CleanAttributeList(TXmlConfig* h)
    {
        nint node = *(nint*)((byte*)h + 48);
        while (node != 0)
        {
            nint next = *(nint*)node;
            // The node's text is freed before the node that holds its pointer.
            SetString((TXmlConfigData*)(node + 2 * sizeof(nint)));
            NativeMemory.Free((void*)node);
            node = next;
        }
        *(nint*)((byte*)h + 48) = 0;
    }


    internal static unsafe void AssignAnalyticsConfig(TMotionDetectionAnalyticsConfig* h, TMotionDetectionAnalyticsConfig* rOther)
    {
        // Without this check, assigning a config to itself would clean the source list before
        // copying from it.
        if (h == rOther)
        {
            return;
        }
        CleanAttributeList((TXmlConfig*)h);
        for (nint node = *(nint*)((byte*)rOther + 48); node != 0; node = *(nint*)node)
        {
            TXmlConfigData* data = GetConfigAttribute((TXmlConfig*)h, *(int*)(node + sizeof(nint)));
            // Only the 16 bytes after the data's first 8 are copied. The first 8 bytes begin with
            // the text pointer, which stays null in the new node, so the two configs never share a
            // text buffer.
            Buffer.MemoryCopy((byte*)node + 2 * sizeof(nint) + 8, (byte*)data + 8, 16, 16);
        }
    }

    internal static unsafe void _Copy(TValidConfig* _Dest, TValidConfig* _Src)
    {
        *_Dest = *_Src;
    }

    // The addresses and flags, then the three strings of the network config
    internal static unsafe void _Copy(TUnitNetworkConfig* _Dest, TUnitNetworkConfig* _Src)
    {
        Buffer.MemoryCopy(_Src, _Dest, 24, 24);
        // The three strings sit at 24, 48 and 72. Each is assigned into the destination's own
        // buffer, so the two configs never share heap text.
        for (int offset = 24; offset < 96; offset += 24)
        {
            std.zh* source = (std.zh*)((byte*)_Src + offset);
            // The source string's size is read from 16 within the string.
            WideStringAssign((std.zh*)((byte*)_Dest + offset), WideStringBuffer(source), *(uint*)((byte*)source + 16));
        }
    }

    internal static unsafe void CopyMotionMap(TMotionMap* h, TMotionMap* rOther)
    {
        *h = *rOther;
    }

    internal static unsafe void AssignGuid(TGuid* h, TGuid* rOther)
    {
        *h = *rOther;
    }

    internal static unsafe TFailOverApp* CopyFailOverApp(TFailOverApp* h, TFailOverApp* rOther)
    {
        *h = *rOther;
        return h;
    }

    // The bitrate of the audio: sample rate x channels x bits per sample
    internal static unsafe void AssignBitrate(TAudioCompressionConfig* h)
    {
        *(uint*)((byte*)h + 16) = *(uint*)((byte*)h + 8) * *((byte*)h + 5) * *(uint*)((byte*)h + 12);
    }

    internal static unsafe void AssignEncoding(TAudioCompressionConfig* h, byte nValue)
    {
        *((byte*)h + 4) = nValue;
        // Keeps the bitrate in step with the fields at 8, 5 and 12, for example 44100 x 2 x 16 =
        // 1411200.
        AssignBitrate(h);
    }

    // A resolution that lacks one of its dimensions is cleared
    internal static unsafe void CleanInconsistentData(TVideoResolution* h)
    {
        // The two width and height pairs are at 0 and 8. A pair with a zero in either place is
        // zeroed whole, so 640x0 becomes 0x0.
        for (int pair = 0; pair < 16; pair += 8)
        {
            if (*(uint*)((byte*)h + pair) == 0u || *(uint*)((byte*)h + pair + 4) == 0u)
            {
                *(ulong*)((byte*)h + pair) = 0uL;
            }
        }
    }

    /// <summary>
    /// TEntityConfig's part of QueryObject: an entity config (object type 1) is itself
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetBaseConfigObject(TEntityConfig* h, uint ObjectType, TEntityConfig** pConfigObject)
    {
        *pConfigObject = ObjectType == 1u ? h : null;
        // Any other object type sets the result to null and returns false.
        return ObjectType == 1u;
    }


    // The number of data formats of the video device
    internal static unsafe uint VideoDeviceConfigGetDataFormatCount(TVideoDeviceConfig* h)
    {
        return ListGetSize((std.ma*)VideoDataFormatGetList(VideoDeviceConfigGetDataFormat(h)));
    }


    // ~TDiagnosticListener: stops its diagnostic server
    internal static unsafe void DestroyDiagnosticListener(TDiagnosticListener* h)
    {
        // The server is read from the listener, so it is stopped before the listener's memory is
        // freed.
        StopDiagnosticServer(h->server);
        NativeMemory.Free(h);
    }

    internal static unsafe void FreeSocketThreadPool(TSocketThreadPool* h)
    {
        NativeMemory.Free(h);
    }

    // The RTP header: version, padding, extension and CSRC count, then marker and payload type
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasRtpPadding(TRTPDataHeader* h)
    {
        return (GetRtpDataFrame(h)[0] & 0x20) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasRtpExtension(TRTPDataHeader* h)
    {
        return (GetRtpDataFrame(h)[0] & 0x10) != 0;
    }

    // The size of the CSRC list
    internal static unsafe uint GetRtpCsrcSize(TRTPDataHeader* h)
    {
        // The low 4 bits are the CSRC count, at 4 bytes each, so a count of 3 gives 12 bytes.
        return (uint)(GetRtpDataFrame(h)[0] & 0x0F) * 4u;
    }

    // The length of the header extension, in 32-bit words
    internal static unsafe int GetRtpExtensionLength(TRTPDataHeader* h)
    {
        // The extension starts after the fixed 12-byte header and the CSRC list. Its length is
        // big-endian in bytes 2 and 3, and it is only meaningful when HasRtpExtension is true.
        byte* extension = GetRtpDataFrame(h) + 12 + GetRtpCsrcSize(h);
        return extension[2] << 8 | extension[3];
    }

    internal static unsafe void SetRtpPayloadType(TRTPDataHeader* h, byte nPayloadType)
    {
        byte* frame = GetRtpDataFrame(h);
        // The marker bit 0x80 is kept and the payload type is cut to 7 bits, so 0xE0 is stored as
        // 0x60.
        frame[1] = (byte)(frame[1] & 0x80 | nPayloadType & 0x7F);
    }

    // The data of the buffer, and its size (at 32) with or without the header
    internal static unsafe byte* GetRtpBufferData(TRTPDataBuffer* h)
    {
        return GetRtpDataFrame((TRTPDataHeader*)((byte*)h + 36));
    }

    internal static unsafe int GetRtpBufferSize(TRTPDataBuffer* h, [MarshalAs(UnmanagedType.U1)] bool fWithHeader)
    {
        int size = *(int*)((byte*)h + 32);
        // Without the header, the total header size is taken off the size stored at 32.
        return fWithHeader ? size : size - (int)GetRtpTotalHeaderSize((TRTPDataHeader*)((byte*)h + 36));
    }


    internal static void AtlThrowImpl(int hr)
    {
        throw Marshal.GetExceptionForHR(hr);
    }

    // Finalizes the managed objects that still hold native resources, before the module unloads
    internal static void AtlPreShutdownCleanup()
    {
        // Finalizers found by the collection have run before this returns.
        GC.Collect();
        GC.WaitForPendingFinalizers();
    }
}
