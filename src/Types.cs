/*
 * Declares empty structs with only a fixed size, so raw memory can be allocated and passed around
 * as typed pointers while the other files reach fields by byte offsets; each size must match the
 * offsets those files use. The std namespace holds the standard library types, and the rest are C
 * runtime, windowing and automaton types.
 */
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Lockit { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _String_base { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _DebugHeapTag_t { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct b { }
    /// <summary>
    /// 28 bytes: characters or their pointer at 4, size at 20, capacity at 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct String { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct logic_error { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct runtime_error { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Timevec { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct _DebugHeapString { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct locale { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct Allocator { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct DebugAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct DebugString { }
    /// <summary>
    /// 16 bytes; offset 8 holds the end-of-elements pointer that VectorPush advances.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Vector { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct StringVal { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct DebugStringVal { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct VectorVal { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct UintAllocator { }
    /// <summary>
    /// A single 4-byte address into the vector's elements.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct Iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ConstIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Nonscalar_ptr_iterator_tag { }
}

[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct exception { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _s__ThrowInfo { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct _iobuf { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HDC__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HWND__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HMENU__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HINSTANCE__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HICON__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HGLRC__ { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct tagPIXELFORMATDESCRIPTOR { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct tagMSG { }
[StructLayout(LayoutKind.Sequential, Size = 72)] internal struct tagWNDCLASSA { }
[StructLayout(LayoutKind.Sequential, Size = 72)] internal struct tagPAINTSTRUCT { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct tagRECT { }
/// <summary>
/// The event number at offset 4 is what transition rows match.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct BaseEvent { }
/// <summary>
/// Base 8 bytes plus a 28-byte name String at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)] internal struct DescriptedEvent { }
/// <summary>
/// Adds a flag byte at 36 and an int mask at 40.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 44)] internal struct TmModelEvent { }
/// <summary>
/// States, parameters and actions share this 32-byte shape: number at 0 and a name String at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct DescriptedState { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct DescriptedParam { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct DescriptedAction { }
/// <summary>
/// Class table, current state, transition table and last event, 4 bytes each.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct BaseAutomat { }
/// <summary>
/// Adds the name at 16, the state vector at 44 and the parameter and action vector at 60.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 76)] internal struct DescriptedAutomat { }
/// <summary>
/// Adds the logger pointer at 76.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 80)] internal struct LoggedAutomat { }
/// <summary>
/// File name at 80, model at 84, file buffer at 88 and a byte at 92, padded to 96.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct TmLoaderAutomat { }
/// <summary>
/// Part vector from 80 to 96.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct TmModelAutomat { }
/// <summary>
/// Record pointer at 80, record count at 84, a uint32 at 88 and three floats up to 104.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 104)] internal struct TmPartAutomat { }
/// <summary>
/// Only the class table address.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct BaseLogger { }
/// <summary>
/// Class table address and the open log file.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FileLogger { }
