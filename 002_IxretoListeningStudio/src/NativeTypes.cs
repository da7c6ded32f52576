/*
 * Declares structs whose field order and widths follow Windows structures, so they can cross
 * P/Invoke by value or pointer. _GUID keeps its 16-byte size by holding the eight trailing bytes
 * in one ulong. The two unsafe structs carry a raw pointer or a fixed 128-byte character buffer,
 * which is why they need an unsafe context.
 */
using System;
using System.Runtime.InteropServices;

// The native types that Module1's DllImports name, with their Windows layouts; a handle is one
// opaque field.
internal struct HWND__ { public int unused; }
internal struct HINSTANCE__ { public int unused; }
internal struct HHOOK__ { public int unused; }
internal struct IUnknown { public IntPtr lpVtbl; }
internal struct CJumpListManager { public IntPtr module; }

[StructLayout(LayoutKind.Sequential)]
internal struct _GUID
{
    public uint Data1;
    public ushort Data2;
    public ushort Data3;
    public ulong Data4;
}

[StructLayout(LayoutKind.Sequential)]
internal struct tagRECT
{
    public int left;
    public int top;
    public int right;
    public int bottom;
}

[StructLayout(LayoutKind.Sequential)]
internal struct tagPOINT
{
    public int x;
    public int y;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _SECURITY_ATTRIBUTES
{
    public uint nLength;
    public void* lpSecurityDescriptor;
    public int bInheritHandle;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _OSVERSIONINFOA
{
    public uint dwOSVersionInfoSize;
    public uint dwMajorVersion;
    public uint dwMinorVersion;
    public uint dwBuildNumber;
    public uint dwPlatformId;
    public fixed sbyte szCSDVersion[128];
}
