using System;
using System.Runtime.InteropServices;

/// <summary>
/// The module functions of rtmDll that AgoraRtm.Interop.cs calls: the SDK's version, the C runtime's free (of
/// memory taken with Marshal.AllocHGlobal) and the two helpers of the native string std.native_string
/// (24 bytes: the text in place up to 15 bytes, else a pointer to it, then the length at 16 and the
/// capacity at 20).
/// </summary>
internal static unsafe class Module1
{
    internal static sbyte* getRtmSdkVersion()
    {
        return agora.rtm.IRtmService.getRtmSdkVersion();
    }

    internal static void free(void* p)
    {
        Marshal.FreeHGlobal((IntPtr)p);
    }

    private static uint* Size(std.native_string* s) { return (uint*)((sbyte*)s + 16); }
    private static uint* Capacity(std.native_string* s) { return (uint*)((sbyte*)s + 20); }
    private static sbyte* Text(std.native_string* s) { return *Capacity(s) > 15 ? *(sbyte**)s : (sbyte*)s; }

    /// <summary>Makes the string empty in place (with newSize of its bytes kept), freeing its heap text when built.</summary>
    internal static void _Tidy(std.native_string* s, bool built, uint newSize)
    {
        if (built && *Capacity(s) > 15)
        {
            sbyte* heap = *(sbyte**)s;
            Buffer.MemoryCopy(heap, s, 16, newSize);
            free(heap);
        }
        *Capacity(s) = 15;
        *Size(s) = newSize;
        ((sbyte*)s)[newSize] = 0;
    }

    /// <summary>Assigns count bytes of right from pos (all that is left when count is larger).</summary>
    internal static void assign(std.native_string* s, std.native_string* right, uint pos, uint count)
    {
        uint n = Math.Min(count, *Size(right) - pos);
        sbyte* from = Text(right) + pos;
        if (n > *Capacity(s))
        {
            sbyte* heap = (sbyte*)Marshal.AllocHGlobal((int)n + 1);
            Buffer.MemoryCopy(from, heap, n + 1, n);
            if (*Capacity(s) > 15) free(*(sbyte**)s);
            *(sbyte**)s = heap;
            *Capacity(s) = n;
        }
        else
            Buffer.MemoryCopy(from, Text(s), *Capacity(s) + 1, n);
        *Size(s) = n;
        Text(s)[n] = 0;
    }
}
