internal partial class Module
{
    /// <summary>
    /// Reimplements parts of a C++ standard string and vector over raw memory. A String is 28 bytes
    /// with its characters or their pointer at offset 4, its size at 20 and its capacity at 24.
    /// Append and assign grow the buffer through StringGrow, copy the characters and then set the
    /// size, which also writes the terminating nul; the debug-string variants repeat these steps
    /// with the debug allocator.
    /// </summary>
    public static uint StringNpos = uint.MaxValue;

    public static uint DebugStringNpos = uint.MaxValue;

    /// <summary>
    /// Keeps the rule that the character at index size is nul, so the text stays terminated; size 5
    /// writes 0 at index 5.
    /// </summary>
    public unsafe static void StringSetSize
    (
        std.String* this_,
        uint _Newsize
    )
    {
        sbyte zero = 0;
        (*(int*)((nint)this_ + (nint)20)) = (int)_Newsize;
        AssignChar((sbyte*)((nint)StringPtr(this_) + (int)_Newsize), &zero);
    }

    public unsafe static void DebugStringSetSize
    (
        std.DebugString* this_,
        uint _Newsize
    )
    {
        sbyte zero = 0;
        (*(int*)((nint)this_ + (nint)20)) = (int)_Newsize;
        AssignChar((sbyte*)((nint)DebugStringPtr(this_) + (int)_Newsize), &zero);
    }

    /// <summary>
    /// OR-ing in 15 rounds the capacity up to the form 16k - 1, e.g. 20 becomes 31, falling back to
    /// the exact request past the maximum size; one extra byte holds the nul. The first _Oldlen
    /// characters are copied before StringTidy releases the old buffer, and the size is set back to
    /// _Oldlen, so the content survives and only the capacity changes.
    /// </summary>
    public unsafe static void StringReallocate
    (
        std.String* this_,
        uint _Newsize,
        uint _Oldlen
    )
    {
        uint newres = _Newsize | 15u;
        if (StringMaxSize(this_) < newres)
        {
            newres = _Newsize;
        }
        sbyte* ptr = AllocatorAllocate((std.Allocator*)this_, newres + 1u, null);
        if (0u < _Oldlen)
        {
            CopyChars(ptr, StringPtr(this_), _Oldlen);
        }
        StringTidy(this_, true);
        (*(int*)((nint)this_ + (nint)4)) = (int)ptr;
        (*(int*)((nint)this_ + (nint)24)) = (int)newres;
        StringSetSize(this_, _Oldlen);
    }

    /// <summary>
    /// Same steps as StringReallocate, allocating through NewDebug.
    /// </summary>
    public unsafe static void DebugStringReallocate
    (
        std.DebugString* this_,
        uint _Newsize,
        uint _Oldlen
    )
    {
        uint newres = _Newsize | 15u;
        if (DebugStringMaxSize(this_) < newres)
        {
            newres = _Newsize;
        }
        sbyte* ptr = (sbyte*)NewDebug(newres + 1u, null, null, 0);
        if (0u < _Oldlen)
        {
            CopyChars(ptr, DebugStringPtr(this_), _Oldlen);
        }
        DebugStringTidy(this_, true);
        (*(int*)((nint)this_ + (nint)4)) = (int)ptr;
        (*(int*)((nint)this_ + (nint)24)) = (int)newres;
        DebugStringSetSize(this_, _Oldlen);
    }

    public unsafe static std.String* StringAppend
    (
        std.String* this_,
        sbyte* _Ptr,
        uint _Count
    )
    {
        // Text that lies inside this string is appended by offset through the substring overload,
        // since growing could move the buffer under _Ptr.
        if (StringInside(this_, _Ptr))
        {
            return StringAppend(this_, this_, (uint)((nint)_Ptr - (nint)StringPtr(this_)), _Count);
        }
        // Refuses counts that would bring the size to npos or beyond: with size 10, any count of
        // npos - 10 or more throws a length error.
        if ((uint)((int)StringNpos - (*(int*)((nint)this_ + (nint)20))) <= _Count)
        {
            ThrowLengthError((std._String_base*)this_);
        }
        if (0u < _Count)
        {
            uint n = (uint)(*(int*)((nint)this_ + (nint)20)) + _Count;
            // Nothing is copied when StringGrow returns false; otherwise the characters go right
            // after the current end, and setting size n writes the terminator.
            if (StringGrow(this_, n, false))
            {
                CopyChars((sbyte*)((nint)StringPtr(this_) + (*(int*)((nint)this_ + (nint)20))), _Ptr, _Count);
                StringSetSize(this_, n);
            }
        }
        return this_;
    }

    public unsafe static std.String* StringAssign
    (
        std.String* this_,
        sbyte* _Ptr,
        uint _Count
    )
    {
        // As in StringAppend, text from inside this string is handled by offset; otherwise the
        // buffer is grown to _Count and overwritten from the start.
        if (StringInside(this_, _Ptr))
        {
            return StringAssign(this_, this_, (uint)((nint)_Ptr - (nint)StringPtr(this_)), _Count);
        }
        if (StringGrow(this_, _Count, true))
        {
            CopyChars(StringPtr(this_), _Ptr, _Count);
            StringSetSize(this_, _Count);
        }
        return this_;
    }

    /// <summary>
    /// Copies _Right: takes its allocator, starts empty through DebugStringTidy, then assigns all
    /// of it from position 0 with npos as the length.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.DebugString* DebugStringConstruct
    (
        std.DebugString* this_,
        std.DebugString* _Right
    )
    {
        DebugStringValConstruct((std.DebugStringVal*)this_, (std.DebugAllocator*)_Right);
        DebugStringTidy(this_, false);
        DebugStringAssign(this_, _Right, 0u, DebugStringNpos);
        return this_;
    }

    /// <summary>
    /// Increments the counter at offset 4 of the object at _Ptr.
    /// </summary>
    public unsafe static void LocaleAddRef
    (
        int _Ptr
    )
    {
        (*(int*)((nint)_Ptr + (nint)4)) = (*(int*)((nint)_Ptr + (nint)4)) + 1;
    }

    /// <summary>
    /// Constructs a copy of each element from _First up to _Last in consecutive 4-byte slots from
    /// _Dest and returns the slot after the last one written; an empty range returns _Dest
    /// unchanged.
    /// </summary>
    public unsafe static uint* UninitializedCopy
    (
        std.Iterator _First,
        std.Iterator _Last,
        uint* _Dest,
        std.UintAllocator* _Al
    )
    {
        for (; IteratorNotEquals(&_First, &_Last); IteratorIncrement(&_First))
        {
            UintAllocatorConstructValue(_Al, _Dest, IteratorValue(&_First));
            _Dest = (uint*)((nint)_Dest + (nint)4);
        }
        return _Dest;
    }

    public unsafe static void DestroyRange
    (
        uint* _First,
        uint* _Last,
        std.UintAllocator* _Al
    )
    {
        // Dispatches to the overload chosen by the range's pointer category tag.
        DestroyRange(_First, _Last, _Al, PtrCategory(&_First, &_Last));
    }

    public unsafe static void VectorLengthError
    (
        std.Vector* this_
    )
    {
        ThrowLengthError((std._String_base*)this_);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.String* StringConstruct
    (
        std.String* this_,
        sbyte* _Ptr
    )
    {
        // The block holds no valid string yet, so StringTidy first puts it into an empty state
        // before the text is assigned.
        StringTidy(this_, false);
        StringAssign(this_, _Ptr);
        return this_;
    }
}
