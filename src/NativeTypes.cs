/*
 * Empty declarations give each native type in Module1's signatures a managed name, so pointers to
 * it can be passed, compared and cast while no managed code reads a member. Where a Size is set it
 * fixes what sizeof reports, yet the tests still allocate these blocks with literal byte counts
 * and reach their fields by offset.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

// Native types that the imports and routines of Module1 use only through pointers. The ones that a
// caller allocates are sized by the offsets that Module1.EnglishAndNativeStructures.cs reads and
// writes (4-byte pointers).

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct HINSTANCE__
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct HWND__
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct _iobuf
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct fd_set
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct timeval
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct sockaddr
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct hostent
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct WSAData
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct tagVARIANT
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct _RTL_CRITICAL_SECTION
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct _IO_COUNTERS
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct _PROCESS_MEMORY_COUNTERS
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct _FILETIME
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct _SYSTEM_INFO
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct _EXCEPTION_POINTERS
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct _startupinfo
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct _exception
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct real_pcre
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct pcre_extra
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct tm
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct _s__ThrowInfo
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct tagTHREADENTRY32
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct tagMODULEENTRY32
{
}

[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct tagPROCESSENTRY32
{
}

/// <summary>
/// Tests write the head node at +48, the tail at +52 and the count at +60; +56 holds the node that
/// QListRemove removes, and after a removal it moves on to the next node.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct tagQList
{
}

/// <summary>
/// Three 4-byte fields; a zeroed node has null links, and in the tests that marks the ends of the
/// list.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct tagList
{
}

/// <summary>
/// Tests get this block only from MallocQInn and never touch its 20 bytes directly.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct tagQInn
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct tagInn
{
}

/// <summary>
/// Text pointer at +116, plus two counters at +120 and +124 that the tests expect to stay equal to
/// the text length after trims and deletes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 128)]
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct tagQString
{
}

/// <summary>
/// The int at +28 has a different value after QXmlIOFromBuff than after QXmlIOFromFile.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct tagQXmlIO
{
}

/// <summary>
/// The tree test sets the name pointer at +192, the value at +320, the type at +332, the first
/// child at +408, a link to the following child at +412 and the parent at +420.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 424)]
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct tagQXmlNode
{
}

/// <summary>
/// +104 holds the root node that QXmlNodeToRoot returns.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 108)]
[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct XmlDocument
{
}

internal enum CURLcode
{
}

internal enum CURLMcode
{
}

namespace ATL
{
    [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct WindowHandle
    {
    }
}

namespace Host.Progress
{
    [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct State
    {
    }
}
