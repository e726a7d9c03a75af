internal partial class Module
{
    /// <summary>
    /// Releases the lock object returned by LockitAcquire. The two calls are used as a pair around
    /// a region that must not run on two threads at once, and the pointer passed here is the one
    /// LockitAcquire returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void LockitRelease
    (
        std._Lockit* p0
    );

    /// <summary>
    /// Takes caller-provided storage p0 for a std._Lockit and an int p1 that selects the lock. It
    /// returns a std._Lockit pointer, which is the argument type LockitRelease expects when the
    /// guarded region ends.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe std._Lockit* LockitAcquire
    (
        std._Lockit* p0,
        int p1
    );

    /// <summary>
    /// Ends the lifetime of an exception object in place; its storage is not freed. ExceptionCreate
    /// and ExceptionCopy build objects in caller storage, and this call tears them down.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void ExceptionDestroy
    (
        exception* p0
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe void delete
    (
        void* p0
    );

    /// <summary>
    /// Array-delete counterpart of NewArray. Under the C++ rule that array allocation and array
    /// deletion must match, character buffers returned by get_str are released through this call,
    /// not through delete or free.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe void DeleteArray
    (
        void* p0
    );

    /// <summary>
    /// Raises a native C++ exception carrying object p0 and described by throw information p1.
    /// Control does not come back to the caller normally; it continues in a matching handler.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void _CxxThrowException
    (
        void* p0,
        _s__ThrowInfo* p1
    );

    /// <summary>
    /// Copy-constructs exception p1 into the storage at p0 and returns that storage.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe exception* ExceptionCopy
    (
        exception* p0,
        exception* p1
    );

    /// <summary>
    /// Allocates p0 bytes for an array. get_str asks for n + 1 bytes so that the string's
    /// terminator fits after n characters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe void* NewArray
    (
        uint p0
    );

    /// <summary>
    /// Allocates p0 bytes for a single object. The two Allocate helpers call it with an element
    /// count for bytes and with count * 4 for uint elements.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe void* @new
    (
        uint p0
    );

    /// <summary>
    /// Compares two NUL-terminated byte strings. It returns a negative value, zero or a positive
    /// value depending on the first byte that differs, so only a result of zero means the strings
    /// are equal.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int strcmp
    (
        sbyte* p0,
        sbyte* p1
    );

    /// <summary>
    /// Closes a stream opened by fopen and returns 0 on success. The stream pointer must not be
    /// used after this call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe int fclose
    (
        _iobuf* p0
    );

    /// <summary>
    /// Reads up to p2 items of p1 bytes each from stream p3 into p0 and returns the number of
    /// complete items read. For example, with p1 = 4, p2 = 10 and 9 bytes left in the file, it
    /// returns 2, and the ninth byte does not form a counted item.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe uint fread
    (
        void* p0,
        uint p1,
        uint p2,
        _iobuf* p3
    );

    /// <summary>
    /// Stores the current stream position into the 64-bit value at p1 and returns 0 on success.
    /// That stored value is meant to be passed back to the runtime's set-position call, not used
    /// for arithmetic.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe int fgetpos
    (
        _iobuf* p0,
        long* p1
    );

    /// <summary>
    /// Moves the stream position by offset p1 relative to origin p2 and returns 0 on success.
    /// Because the offset is a 32-bit signed int, a single call cannot reach positions beyond about
    /// 2 GB from the origin.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe int fseek
    (
        _iobuf* p0,
        int p1,
        int p2
    );

    /// <summary>
    /// Opens the file named p0 with mode string p1; both must be NUL-terminated. It returns null
    /// when opening fails, so the result has to be checked before it reaches fread, fseek or
    /// fclose.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe _iobuf* fopen
    (
        sbyte* p0,
        sbyte* p1
    );

    /// <summary>
    /// Writes the text form of p0 in radix p2 into buffer p1 and returns p1. The buffer must hold
    /// every digit, the sign and the terminator; for example, -2147483648 in base 10 needs 12
    /// bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe sbyte* itoa
    (
        int p0,
        sbyte* p1,
        int p2
    );

    /// <summary>
    /// Counts the bytes before the first NUL. StringLength forwards here, and both StringAppend and
    /// StringAssign use that count to know how many characters to take from a raw pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe uint strlen
    (
        sbyte* p0
    );

    /// <summary>
    /// Raises the string out-of-range error. StringAssign, StringAppend and StringErase call it
    /// when the requested offset lies past the current size; nothing after the call in the same
    /// branch runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcp80.dll")]
    public static extern unsafe void ThrowOutOfRange
    (
        std._String_base* p0
    );

    /// <summary>
    /// Copies p2 bytes from p1 to p0 and returns p0. The two regions must not overlap, so CopyChars
    /// is used only where source and destination are different buffers or positions that cannot
    /// overlap.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe void* memcpy
    (
        void* p0,
        void* p1,
        uint p2
    );

    /// <summary>
    /// Removes the registration made by __CxxRegisterExceptionObject. Its int argument has the same
    /// type as the value that call returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void __CxxUnregisterExceptionObject
    (
        void* p0,
        int p1
    );

    /// <summary>
    /// Registers the exception object p0 with the runtime's catch support and returns an int
    /// status.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int __CxxRegisterExceptionObject
    (
        void* p0,
        void* p1
    );

    /// <summary>
    /// Returns the size the runtime needs for its per-exception bookkeeping. That size is used to
    /// reserve storage before registering an exception object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// Reports, as nonzero, whether the exception record p0 is a rethrow of an exception that is
    /// already being handled.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int __CxxDetectRethrow
    (
        void* p0
    );

    /// <summary>
    /// Filter helper used when an exception reaches a catch clause. It decides from the exception
    /// record and the clause's data whether that clause handles the exception.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int __CxxExceptionFilter
    (
        void* p0,
        void* p1,
        int p2,
        void* p3
    );

    /// <summary>
    /// Default-constructs an exception in the storage at p0 and returns that pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe exception* ExceptionCreate
    (
        exception* p0
    );

    /// <summary>
    /// Raises the string length error. StringAppend calls it when the combined size would reach
    /// StringNpos, and StringGrow calls it when a requested size exceeds StringMaxSize.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcp80.dll")]
    public static extern unsafe void ThrowLengthError
    (
        std._String_base* p0
    );

    /// <summary>
    /// Copies p2 bytes from p1 to p0 and, unlike memcpy, allows the regions to overlap. StringErase
    /// depends on this because it slides a string's tail left within its own buffer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe void* memmove
    (
        void* p0,
        void* p1,
        uint p2
    );

    /// <summary>
    /// Allocates p0 bytes from the debug heap and records the tag p1, the source file name p2 and
    /// the line p3 with the block.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe void* NewDebug
    (
        uint p0,
        std._DebugHeapTag_t* p1,
        sbyte* p2,
        int p3
    );

    /// <summary>
    /// Returns a block to the C heap. DebugFree skips the call for a null pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe void free
    (
        void* p0
    );

    /// <summary>
    /// Returns the device context bound to the calling thread's current OpenGL context, or null
    /// when no context is current.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe HDC__* wglGetCurrentDC();

    /// <summary>
    /// Presents the back buffer of device context p0. It only has an effect when the pixel format
    /// set on that context is double-buffered.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    public static extern unsafe int SwapBuffers
    (
        HDC__* p0
    );

    /// <summary>
    /// Swaps the buffers of the window owned by the aux toolkit library; it takes no arguments
    /// because it acts on that library's own window.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void auxSwapBuffers();

    /// <summary>
    /// Closes the primitive opened by glBegin. Vertices given between the two calls are assembled
    /// into the shape chosen by glBegin's mode argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("opengl32.dll")]
    public static extern void glEnd();

    /// <summary>
    /// Adds one vertex at (p0, p1, p2). It only builds geometry between glBegin and glEnd.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("opengl32.dll")]
    public static extern void glVertex3f
    (
        float p0,
        float p1,
        float p2
    );

    /// <summary>
    /// Starts a primitive of kind p0. Every glBegin needs a matching glEnd before most other GL
    /// state calls are allowed again.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("opengl32.dll")]
    public static extern void glBegin
    (
        uint p0
    );

    /// <summary>
    /// Returns the milliseconds since the system started, as a 32-bit value that wraps after 2^32
    /// ms, about 49.7 days. Elapsed time should be taken as an unsigned difference: a start of
    /// 4294967000 and a now of 200 give 200 - 4294967000 = 496 in uint arithmetic.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern uint GetTickCount();

    /// <summary>
    /// Clears the buffers whose bits are set in mask p0. Buffers whose bits are not set keep their
    /// contents.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("opengl32.dll")]
    public static extern void glClear
    (
        uint p0
    );

    /// <summary>
    /// Multiplies the current matrix by a view transform. The first three values are the eye
    /// position, the next three the point looked at, and the last three the up direction.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("glu32.dll")]
    public static extern void gluLookAt
    (
        double p0,
        double p1,
        double p2,
        double p3,
        double p4,
        double p5,
        double p6,
        double p7,
        double p8
    );

    /// <summary>
    /// Multiplies the current matrix by an orthographic box given as left, right, bottom, top, near
    /// and far. Because it multiplies instead of replacing, resize calls glLoadIdentity first.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("opengl32.dll")]
    public static extern void glOrtho
    (
        double p0,
        double p1,
        double p2,
        double p3,
        double p4,
        double p5
    );

    /// <summary>
    /// Replaces the current matrix with the identity so that the multiplying calls that follow
    /// start from a clean state.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("opengl32.dll")]
    public static extern void glLoadIdentity();

    /// <summary>
    /// Selects which matrix stack later matrix calls modify. The selection stays in effect until
    /// the next glMatrixMode.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("opengl32.dll")]
    public static extern void glMatrixMode
    (
        uint p0
    );

    /// <summary>
    /// Maps normalized device coordinates onto the window rectangle at (p0, p1) with width p2 and
    /// height p3, in pixels.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("opengl32.dll")]
    public static extern void glViewport
    (
        int p0,
        int p1,
        int p2,
        int p3
    );

    /// <summary>
    /// Applies pixel format index p1 to device context p0. A window's pixel format can be set only
    /// once, so this belongs in setup before wglCreateContext.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    public static extern unsafe int SetPixelFormat
    (
        HDC__* p0,
        int p1,
        tagPIXELFORMATDESCRIPTOR* p2
    );

    /// <summary>
    /// Fills descriptor p3, whose size is p2 bytes, with the details of format p1 on device context
    /// p0. It returns the highest format index the device supports.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int DescribePixelFormat
    (
        HDC__* p0,
        int p1,
        uint p2,
        tagPIXELFORMATDESCRIPTOR* p3
    );

    /// <summary>
    /// Returns the index of the supported pixel format closest to the request in p1, or 0 when none
    /// matches. That index is what SetPixelFormat expects.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    public static extern unsafe int ChoosePixelFormat
    (
        HDC__* p0,
        tagPIXELFORMATDESCRIPTOR* p1
    );

    /// <summary>
    /// Writes any buffered output of stream p0 to the file.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe int fflush
    (
        _iobuf* p0
    );

    /// <summary>
    /// Sends message p0 to the window procedure of its target window and returns that procedure's
    /// result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe int DispatchMessageA
    (
        tagMSG* p0
    );

    /// <summary>
    /// Generates character messages from key messages. In a message loop it is called on each
    /// message before DispatchMessageA.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe int TranslateMessage
    (
        tagMSG* p0
    );

    /// <summary>
    /// Waits until a message arrives for window p1, or for any window of the thread when p1 is
    /// null, and stores it in p0. It returns 0 for the quit message and -1 on error, so a loop that
    /// only tests for nonzero would keep running on an error.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe int GetMessageA
    (
        tagMSG* p0,
        HWND__* p1,
        uint p2,
        uint p3
    );

    /// <summary>
    /// Like GetMessageA but returns at once: nonzero when a message was stored, 0 when the queue is
    /// empty. Flag p4 decides whether the message is removed, which lets a render loop keep drawing
    /// while no input is waiting.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int PeekMessageA
    (
        tagMSG* p0,
        HWND__* p1,
        uint p2,
        uint p3,
        uint p4
    );

    /// <summary>
    /// Sends a paint message straight to the window procedure when the window has an invalid
    /// region, instead of waiting for the queue.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe int UpdateWindow
    (
        HWND__* p0
    );

    /// <summary>
    /// Sets the show state p1 of window p0. The return value reports whether the window was visible
    /// before, not whether the call succeeded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe int ShowWindow
    (
        HWND__* p0,
        int p1
    );

    /// <summary>
    /// Creates a window and returns its handle, or null on failure. The class name p1 must already
    /// be registered with RegisterClassA, and p4 to p7 give the position and size.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe HWND__* CreateWindowExA
    (
        uint p0,
        sbyte* p1,
        sbyte* p2,
        uint p3,
        int p4,
        int p5,
        int p6,
        int p7,
        HWND__* p8,
        HMENU__* p9,
        HINSTANCE__* p10,
        void* p11
    );

    /// <summary>
    /// Registers a window class and returns an atom that identifies it, or zero on failure, for
    /// example when the class is already registered.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe ushort RegisterClassA
    (
        tagWNDCLASSA* p0
    );

    /// <summary>
    /// Returns a handle to a built-in GDI object selected by p0. Such handles belong to the system
    /// and are not deleted by the program.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    public static extern unsafe void* GetStockObject
    (
        int p0
    );

    /// <summary>
    /// Loads the cursor resource p1 from module p0. A null module with a predefined cursor id
    /// returns a system cursor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe HICON__* LoadCursorA
    (
        HINSTANCE__* p0,
        sbyte* p1
    );

    /// <summary>
    /// Returns the module handle for the name p0. A null name gives the handle of the executable
    /// itself, which window class registration and window creation expect.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    public static extern unsafe HINSTANCE__* GetModuleHandleA
    (
        sbyte* p0
    );

    /// <summary>
    /// Default processing for messages that a window procedure does not handle itself. Its result
    /// must be returned from the procedure for those messages.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe int DefWindowProcA
    (
        HWND__* p0,
        uint p1,
        uint p2,
        int p3
    );

    /// <summary>
    /// Posts the quit message with exit code p0. Once it is retrieved, GetMessageA returns 0 and
    /// the message loop can end.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern void PostQuitMessage
    (
        int p0
    );

    /// <summary>
    /// Releases a common device context obtained from GetDC for the same window p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe int ReleaseDC
    (
        HWND__* p0,
        HDC__* p1
    );

    /// <summary>
    /// Deletes a rendering context made by wglCreateContext and returns nonzero on success.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("opengl32.dll")]
    public static extern unsafe int wglDeleteContext
    (
        HGLRC__* p0
    );

    /// <summary>
    /// Destroys window p0 and sends it its destroy messages, which a window procedure can answer by
    /// calling PostQuitMessage.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe int DestroyWindow
    (
        HWND__* p0
    );

    /// <summary>
    /// Ends painting started by BeginPaint with the same paint structure p1 and marks the region as
    /// valid.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe int EndPaint
    (
        HWND__* p0,
        tagPAINTSTRUCT* p1
    );

    /// <summary>
    /// Prepares window p0 for painting, fills p1 and returns the device context to draw on. It must
    /// be paired with EndPaint, or the window keeps receiving paint messages.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe HDC__* BeginPaint
    (
        HWND__* p0,
        tagPAINTSTRUCT* p1
    );

    /// <summary>
    /// Adds rectangle p1 of window p0 to the region that needs repainting; a null rectangle means
    /// the whole client area. A nonzero p2 erases the background when painting begins.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe int InvalidateRect
    (
        HWND__* p0,
        tagRECT* p1,
        int p2
    );

    /// <summary>
    /// Sets light parameter p1 of light p0 from the float array p2. Vector parameters read several
    /// floats, so p2 must point to enough values for the chosen parameter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void glLightfv
    (
        uint p0,
        uint p1,
        float* p2
    );

    /// <summary>
    /// Sets the source and destination blend factors. They only take effect while blending is
    /// turned on through glEnable.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glBlendFunc
    (
        uint p0,
        uint p1
    );

    /// <summary>
    /// Turns on the GL capability p0; it stays on until it is disabled.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glEnable
    (
        uint p0
    );

    /// <summary>
    /// Binds rendering context p1 to device context p0 on the calling thread. GL drawing calls only
    /// work on a thread that has a current context.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("opengl32.dll")]
    public static extern unsafe int wglMakeCurrent
    (
        HDC__* p0,
        HGLRC__* p1
    );

    /// <summary>
    /// Creates a rendering context for device context p0. The context's pixel format must already
    /// be set with SetPixelFormat.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("opengl32.dll")]
    public static extern unsafe HGLRC__* wglCreateContext
    (
        HDC__* p0
    );

    /// <summary>
    /// Returns the common device context of window p0's client area. It must be handed back with
    /// ReleaseDC unless the window class gives the window its own context.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern unsafe HDC__* GetDC
    (
        HWND__* p0
    );

    /// <summary>
    /// Entry routine of the C runtime for a windowed program. It sets up the runtime before user
    /// code runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern uint _WinMainCRTStartup();

    /// <summary>
    /// Placement form of new: it allocates nothing and returns _Where, so ConstructValue can write
    /// a value into storage that already exists. The size argument is ignored.
    /// </summary>
    public unsafe static void* @new
    (
        uint size,
        void* _Where
    )
    {
        return _Where;
    }

    public unsafe static void AssignChar
    (
        sbyte* _Left,
        sbyte* _Right
    )
    {
        (*_Left) = *_Right;
    }

    /// <summary>
    /// Returns the number of bytes before the terminator, so _First must point to a NUL-terminated
    /// string. The pointer overloads of StringAppend and StringAssign use this count as the number
    /// of characters to take.
    /// </summary>
    public unsafe static uint StringLength
    (
        sbyte* _First
    )
    {
        return strlen(_First);
    }

    /// <summary>
    /// Byte copy with memcpy semantics; the ranges must not overlap. It returns the destination,
    /// and its callers copy into a buffer that StringGrow has already sized.
    /// </summary>
    public unsafe static sbyte* CopyChars
    (
        sbyte* _First1,
        sbyte* _First2,
        uint _Count
    )
    {
        return (sbyte*)memcpy(_First1, _First2, _Count);
    }

    /// <summary>
    /// Byte copy that allows overlap. StringErase and DebugStringErase use it to slide the
    /// characters after the erased range down within the same buffer.
    /// </summary>
    public unsafe static sbyte* MoveChars
    (
        sbyte* _First1,
        sbyte* _First2,
        uint _Count
    )
    {
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    /// <summary>
    /// Nothing is read from other and nothing is written into _Left; the call only returns the
    /// destination pointer.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.b* CopyConstruct
    (
        std.b* _Left,
        std.b* other
    )
    {
        return _Left;
    }

    /// <summary>
    /// The message of a logic_error is a std.String that starts 12 bytes into the exception object.
    /// The returned pointer belongs to that string and is valid only while the exception object
    /// lives.
    /// </summary>
    public unsafe static sbyte* LogicErrorWhat
    (
        std.logic_error* this_
    )
    {
        return StringCStr((std.String*)((nint)this_ + (nint)12));
    }

    /// <summary>
    /// Same layout as LogicErrorWhat: the message string sits 12 bytes in, and the result points
    /// into the exception's own storage.
    /// </summary>
    public unsafe static sbyte* RuntimeErrorWhat
    (
        std.runtime_error* this_
    )
    {
        return StringCStr((std.String*)((nint)this_ + (nint)12));
    }

    /// <summary>
    /// Copy construction is done by TimevecTransfer, so constructing from _Right takes its value
    /// and leaves zero in _Right.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std._Timevec* TimevecConstruct
    (
        std._Timevec* this_,
        std._Timevec* _Right
    )
    {
        TimevecTransfer(this_, _Right);
        return this_;
    }

    /// <summary>
    /// Moves the 4-byte value at the start of _Right into this_ and zeroes the source. For example,
    /// if _Right holds 0x1234, afterwards this_ holds 0x1234 and _Right holds 0, so only one of the
    /// two objects still refers to that value.
    /// </summary>
    public unsafe static std._Timevec* TimevecTransfer
    (
        std._Timevec* this_,
        std._Timevec* _Right
    )
    {
        (*(int*)this_) = *(int*)_Right;
        (*(int*)_Right) = 0;
        return this_;
    }

    /// <summary>
    /// The debug-heap string has the same layout as DebugString, so construction is done by
    /// DebugStringConstruct on the reinterpreted pointers.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std._DebugHeapString* DebugHeapStringConstruct
    (
        std._DebugHeapString* this_,
        std._DebugHeapString* _Right
    )
    {
        DebugStringConstruct((std.DebugString*)this_, (std.DebugString*)_Right);
        return this_;
    }

    /// <summary>
    /// The first 4 bytes of a locale refer to a shared implementation. Copying that reference
    /// without LocaleAddRef would leave the shared count one short of the number of locales that
    /// use it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.locale* LocaleConstruct
    (
        std.locale* _Left,
        std.locale* _Right
    )
    {
        (*(int*)_Left) = *(int*)_Right;
        LocaleAddRef(*(int*)_Left);
        return _Left;
    }

    /// <summary>
    /// The base automat owns nothing, so destruction at this level releases nothing.
    /// </summary>
    public unsafe static void BaseAutomatDestroy
    (
        BaseAutomat* this_
    )
    {
    }

    /// <summary>
    /// Processing an event at the base level is a single step: the event is handed to
    /// BaseAutomatStep unchanged.
    /// </summary>
    public unsafe static void BaseAutomatProcess
    (
        BaseAutomat* this_,
        BaseEvent* E
    )
    {
        BaseAutomatStep(this_, E);
    }

    /// <summary>
    /// Default answer for every input number n is false, so no condition that depends on an input
    /// holds for a plain base automat. TmLoaderAutomatCheckInput and TmModelAutomatCheckInput give
    /// real answers for their automats.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static bool BaseAutomatCheckInput
    (
        BaseAutomat* this_,
        uint n
    )
    {
        return false;
    }

    /// <summary>
    /// Default action handler: every action number n is accepted and ignored.
    /// </summary>
    public unsafe static void BaseAutomatDoAction
    (
        BaseAutomat* this_,
        uint n
    )
    {
    }

    /// <summary>
    /// Reads a 4-byte value at the cursor *parr and moves the cursor forward 4 bytes through parr,
    /// so consecutive get_* calls walk a packed buffer in order. The cursor is updated as a 32-bit
    /// int, so this reading relies on 32-bit pointers, and the caller must make sure 4 bytes
    /// remain.
    /// </summary>
    public unsafe static int get_uint32
    (
        byte** parr
    )
    {
        // The address is captured before the cursor moves, so the value returned comes from the
        // old position.
        uint* tmp0 = (uint*)(*parr);
        (*(int*)parr) = (*(int*)parr) + 4;
        return (int)(*tmp0);
    }

    /// <summary>
    /// Reads one byte as a signed char and advances the cursor by 1. get_str calls it once for each
    /// character of a string.
    /// </summary>
    public unsafe static sbyte get_char
    (
        byte** parr
    )
    {
        sbyte* tmp0 = (sbyte*)(*parr);
        (*(int*)parr) = (*(int*)parr) + 1;
        return *tmp0;
    }

    /// <summary>
    /// Reads 4 bytes as a float exactly as stored, with no conversion, and advances the cursor by
    /// 4.
    /// </summary>
    public unsafe static float get_flt
    (
        byte** parr
    )
    {
        float* tmp0 = (float*)(*parr);
        (*(int*)parr) = (*(int*)parr) + 4;
        return *tmp0;
    }

    /// <summary>
    /// Reads a length-prefixed string: a 4-byte count n from get_uint32, then n raw bytes with no
    /// terminator in the stream. For example, a count of 3 followed by 'a', 'b', 'c' yields the
    /// 4-byte buffer "abc\0", and the cursor moves 7 bytes in total.
    /// </summary>
    public unsafe static sbyte* get_str
    (
        byte** parr
    )
    {
        uint n;
        uint i;
        sbyte* s;
        n = (uint)get_uint32(parr);
        // One extra byte is allocated so the terminator can be written at index n. The buffer
        // comes from NewArray and is owned by the caller, who releases it with DeleteArray.
        s = (sbyte*)(NewArray(n + 1u));
        (*(sbyte*)((nint)s + (int)n)) = 0;
        // The characters are copied one byte at a time through get_char, so the cursor ends just
        // past the string, where the next field of the packed buffer begins.
        for (i = 0u; i < n; i++)
        {
            (*(sbyte*)((nint)s + (int)i)) = get_char(parr);
        }
        return s;
    }

    /// <summary>
    /// This automat has no cleanup of its own; teardown is done by LoggedAutomatDestroy on the same
    /// object.
    /// </summary>
    public unsafe static void TmLoaderAutomatDestroy(TmLoaderAutomat* this_)
    {
        LoggedAutomatDestroy((LoggedAutomat*)this_);
    }

    /// <summary>
    /// Only input 7 has a meaning here: it reports the loaded flag, a byte at offset 92 that
    /// TmLoaderAutomatDoAction sets and clears. Every other input number answers false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static bool TmLoaderAutomatCheckInput
    (
        TmLoaderAutomat* this_,
        uint n
    )
    {
        sbyte tmp0;
        if (n != 7u)
        {
            tmp0 = 0;
        }
        else
        {
            // The flag byte is read as is; any nonzero value counts as true.
            tmp0 = (sbyte)((*(byte*)((nint)this_ + (nint)92)));
        }
        return tmp0 != 0;
    }

    /// <summary>
    /// Action 8 loads and action 9 unloads; each keeps the flag at offset 92 in step with the
    /// result, and other action numbers do nothing.
    /// </summary>
    public unsafe static void TmLoaderAutomatDoAction
    (
        TmLoaderAutomat* this_,
        uint n
    )
    {
        switch (n)
        {
            case 8:
            {
                // The flag is set only after TmLoaderAutomatLoad returns. If loading raises an
                // exception, the flag keeps its previous value, so input 7 never reports a load
                // that did not finish.
                TmLoaderAutomatLoad(this_);
                (*(sbyte*)((nint)this_ + (nint)92)) = 1;
                break;
            }

            case 9:
            {
                // Unloading clears the flag only after TmLoaderAutomatUnload returns, so input 7
                // changes to false only when unloading has finished.
                TmLoaderAutomatUnload(this_);
                (*(sbyte*)((nint)this_ + (nint)92)) = 0;
                break;
            }
        }
    }

    /// <summary>
    /// Answers inputs from the event being processed, whose pointer the automat keeps at offset 12.
    /// Input 0 is the byte at offset 36 of that event, and inputs 1 to 15 each test one bit of the
    /// int at offset 40: input n tests bit n - 1.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static bool TmModelAutomatCheckInput
    (
        TmModelAutomat* this_,
        uint n
    )
    {
        TmModelEvent* E;
        sbyte tmp1;
        // The event pointer is stored as a 32-bit int. It must point to a valid TmModelEvent
        // before this is called with any input from 0 to 15, because each of those cases reads
        // from it.
        E = (TmModelEvent*)((*(int*)((nint)this_ + (nint)12)));
        switch (n)
        {
            case 0:
            {
                tmp1 = (sbyte)((*(byte*)((nint)E + (nint)36))); break;
            }

            case 1:
            {
                // Masking with 1 already gives 0 or 1, so this case needs no extra comparison to
                // match the others.
                tmp1 = (sbyte)((byte)((*(int*)((nint)E + (nint)40)) & 1)); break;
            }

            case 2:
            {
                // Worked example: if the int at offset 40 is 0x0A (bits 1 and 3 set), inputs 2 and
                // 4 are true, and inputs 1 and 3 are false.
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 2)) != 0 ? 1 : 0); break;
            }

            case 3:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 4)) != 0 ? 1 : 0); break;
            }

            case 4:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 8)) != 0 ? 1 : 0); break;
            }

            case 5:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 16)) != 0 ? 1 : 0); break;
            }

            case 6:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 32)) != 0 ? 1 : 0); break;
            }

            case 7:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 64)) != 0 ? 1 : 0); break;
            }

            case 8:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 128)) != 0 ? 1 : 0); break;
            }

            case 9:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 256)) != 0 ? 1 : 0); break;
            }

            case 10:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 512)) != 0 ? 1 : 0); break;
            }

            case 11:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 1024)) != 0 ? 1 : 0); break;
            }

            case 12:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 2048)) != 0 ? 1 : 0); break;
            }

            case 13:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 4096)) != 0 ? 1 : 0); break;
            }

            case 14:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 8192)) != 0 ? 1 : 0); break;
            }

            case 15:
            {
                tmp1 = (sbyte)((((*(int*)((nint)E + (nint)40)) & 16384)) != 0 ? 1 : 0); break;
            }

            // Input numbers above 15 are false, so bits 15 and higher of the flag word are never
            // read.
            default:
            {
                tmp1 = 0; break;
            }
        }
        return tmp1 != 0;
    }

    /// <summary>
    /// Cleanup is done at the LoggedAutomat level, the same as for TmLoaderAutomat.
    /// </summary>
    public unsafe static void TmPartAutomatDestroy
    (
        TmPartAutomat* this_
    )
    {
        LoggedAutomatDestroy((LoggedAutomat*)this_);
    }

    /// <summary>
    /// The model event has no cleanup of its own; DescriptedEventDestroy releases the
    /// described-event part.
    /// </summary>
    public unsafe static void TmModelEventDestroy
    (
        TmModelEvent* this_
    )
    {
        DescriptedEventDestroy((DescriptedEvent*)this_);
    }

    /// <summary>
    /// StringTidy with true frees a heap buffer when the capacity is more than 15 and leaves the
    /// string empty.
    /// </summary>
    public unsafe static void StringDestroy
    (
        std.String* this_
    )
    {
        StringTidy(this_, true);
    }

    /// <summary>
    /// Operator form of assignment; StringAssign copies the whole of _Right.
    /// </summary>
    public unsafe static std.String* StringAssignOp
    (
        std.String* this_,
        std.String* _Right
    )
    {
        return StringAssign(this_, _Right);
    }

    /// <summary>
    /// Operator form of assignment from a C string; the length is taken with strlen in
    /// StringAssign.
    /// </summary>
    public unsafe static std.String* StringAssignOp
    (
        std.String* this_,
        sbyte* _Ptr
    )
    {
        return StringAssign(this_, _Ptr);
    }

    /// <summary>
    /// Operator form of +=; StringAppend adds all of _Right.
    /// </summary>
    public unsafe static std.String* StringAppendOp
    (
        std.String* this_,
        std.String* _Right
    )
    {
        return StringAppend(this_, _Right);
    }

    /// <summary>
    /// Operator form of += for a C string; _Ptr must be NUL-terminated because its length is taken
    /// with strlen.
    /// </summary>
    public unsafe static std.String* StringAppendOp
    (
        std.String* this_,
        sbyte* _Ptr
    )
    {
        return StringAppend(this_, _Ptr);
    }

    /// <summary>
    /// Returns the same pointer as StringConstPtr, either the inline buffer or the heap buffer
    /// depending on capacity.
    /// </summary>
    public unsafe static sbyte* StringCStr
    (
        std.String* this_
    )
    {
        return StringConstPtr(this_);
    }

    /// <summary>
    /// String layout used by all the String helpers: offset 4 holds either the 16-byte inline
    /// buffer or a heap pointer, offset 20 holds the size and offset 24 holds the capacity. The
    /// size is the character count without the terminator.
    /// </summary>
    public unsafe static uint StringSize
    (
        std.String* this_
    )
    {
        return (uint)*(int*)((nint)this_ + (nint)20);
    }

    /// <summary>
    /// Same teardown as StringDestroy, but a heap buffer goes back through the debug allocator.
    /// </summary>
    public unsafe static void DebugStringDestroy
    (
        std.DebugString* this_
    )
    {
        DebugStringTidy(this_, true);
    }

    public unsafe static std.Iterator* VectorBegin
    (
        std.Vector* this_,
        std.Iterator* @return
    )
    {
        IteratorConstruct(@return, (uint*)(*(int*)((nint)this_ + (nint)4)));
        std.Iterator* tmp0 = @return;
        return tmp0;
    }

    /// <summary>
    /// Vector layout: offset 4 points to the first element, offset 8 just past the last element,
    /// and offset 12 to the end of the allocated storage. Elements are 4-byte uints.
    /// </summary>
    public unsafe static uint VectorSize
    (
        std.Vector* this_
    )
    {
        int tmp1;
        // A null first pointer means there is no storage, so the size is 0.
        if (*(int*)((nint)this_ + (nint)4) == 0)
        {
            tmp1 = 0;
        }
        else
        {
            // The byte distance shifted right by 2 is the element count. For example, first 0x1000
            // and last 0x100C give 12 >> 2 = 3 elements.
            tmp1 = (int)(uint)((int)(*(int*)((nint)this_ + (nint)8)) - (int)(*(int*)((nint)this_ + (nint)4)) >> (int)2);
        }
        return (uint)tmp1;
    }

    /// <summary>
    /// The allocator sits at the start of the vector, so the vector pointer itself is passed as the
    /// allocator.
    /// </summary>
    public unsafe static uint VectorMaxSize
    (
        std.Vector* this_
    )
    {
        return UintAllocatorMaxSize((std.UintAllocator*)this_);
    }

    /// <summary>
    /// The debug allocator has no state, so copying it only runs AllocatorConstruct on the
    /// reinterpreted pointers and returns _Left.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.DebugAllocator* DebugAllocatorCopy
    (
        std.DebugAllocator* _Left,
        std.DebugAllocator* _Right
    )
    {
        AllocatorConstruct((std.Allocator*)_Left, (std.Allocator*)_Right);
        return _Left;
    }

    /// <summary>
    /// Appends all of _Right by asking for StringNpos characters from offset 0. StringAppend then
    /// reduces the count to the characters that actually exist.
    /// </summary>
    public unsafe static std.String* StringAppend
    (
        std.String* this_,
        std.String* _Right
    )
    {
        return StringAppend(this_, _Right, 0u, StringNpos);
    }

    /// <summary>
    /// The length comes from strlen, so _Ptr must be NUL-terminated and all of its bytes before the
    /// terminator are appended.
    /// </summary>
    public unsafe static std.String* StringAppend
    (
        std.String* this_,
        sbyte* _Ptr
    )
    {
        return StringAppend(this_, _Ptr, StringLength(_Ptr));
    }

    /// <summary>
    /// Assigns all of _Right: offset 0 with StringNpos as the count, which is then reduced to
    /// _Right's size.
    /// </summary>
    public unsafe static std.String* StringAssign
    (
        std.String* this_,
        std.String* _Right
    )
    {
        return StringAssign(this_, _Right, 0u, StringNpos);
    }

    /// <summary>
    /// Replaces the contents of this_ with up to _Count characters of _Right starting at _Roff.
    /// Self-assignment is handled by erasing in place instead of copying.
    /// </summary>
    public unsafe static std.String* StringAssign
    (
        std.String* this_,
        std.String* _Right,
        uint _Roff,
        uint _Count
    )
    {
        // An offset equal to the size is allowed and yields an empty result; only offsets past the
        // end raise the error.
        if (StringSize(_Right) < _Roff)
        {
            ThrowOutOfRange((std._String_base*)this_);
        }
        // n is the number of characters available from _Roff and is then cut down to _Count. For
        // example, size 6, _Roff 1 and _Count 3 give n = min(5, 3) = 3.
        uint n = (uint)(StringSize(_Right) - _Roff);
        if (_Count < n)
        {
            n = _Count;
        }
        // When both pointers are the same string, copying would read from the buffer being
        // rewritten. Instead the tail after _Roff + n is erased first, then the head before _Roff.
        // Doing the tail first keeps _Roff pointing at the same characters: "abcdef" with _Roff 1
        // and n 3 becomes "abcd", then "bcd".
        if ((nint)this_ == (nint)_Right)
        {
            StringErase(this_, _Roff + n, StringNpos);
            StringErase(this_, 0u, _Roff);
        }
        else
        {
            // Growing with trim true discards the old contents, since they are overwritten here.
            // When n is 0, StringGrow returns false and the string is left empty without copying
            // anything.
            if (StringGrow(this_, n, true))
            {
                // The source pointer is read after StringGrow, and n characters are copied from
                // _Right's buffer at _Roff into the start of this_.
                CopyChars(StringPtr(this_), (sbyte*)((nint)StringConstPtr(_Right) + (int)_Roff), n);
                StringSetSize(this_, n);
            }
        }
        return this_;
    }

    /// <summary>
    /// The length comes from strlen, so the whole C string up to its terminator is assigned.
    /// </summary>
    public unsafe static std.String* StringAssign
    (
        std.String* this_,
        sbyte* _Ptr
    )
    {
        return StringAssign(this_, _Ptr, StringLength(_Ptr));
    }

    /// <summary>
    /// A capacity above 15 means the characters live on the heap and offset 4 holds the pointer to
    /// them. Otherwise the characters are stored inline starting at offset 4.
    /// </summary>
    public unsafe static sbyte* StringConstPtr
    (
        std.String* this_
    )
    {
        nint tmp0;
        if ((uint)15 < (uint)(*(int*)((nint)this_ + (nint)24)))
        {
            tmp0 = (nint)((*(int*)((nint)this_ + (nint)4)));
        }
        else
        {
            tmp0 = (nint)((nint)this_ + (nint)4);
        }
        return (sbyte*)tmp0;
    }

    /// <summary>
    /// Returns the string to its empty inline state with capacity 15 and size 0. When _Built is
    /// false, the current buffer fields are ignored and only the empty state is written.
    /// </summary>
    public unsafe static void StringTidy
    (
        std.String* this_,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Built
    )
    {
        if (_Built && (uint)15 < (uint)(*(int*)((nint)this_ + (nint)24)))
        {
            // capacity + 1 bytes are released because the heap buffer also holds the terminator;
            // for example, capacity 31 releases 32 bytes.
            AllocatorDeallocate((std.Allocator*)this_, StringPtr(this_), (uint)((*(int*)((nint)this_ + (nint)24)) + 1));
        }
        (*(int*)((nint)this_ + (nint)24)) = 15;
        StringSetSize(this_, 0u);
    }

    /// <summary>
    /// The value part of a string holds only the allocator, which has no state, so construction
    /// copies nothing.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.StringVal* StringValConstruct
    (
        std.StringVal* this_,
        std.Allocator* _Al
    )
    {
        AllocatorConstruct((std.Allocator*)this_, _Al);
        return this_;
    }

    /// <summary>
    /// The allocator has no fields, so construction only returns this_.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.Allocator* AllocatorConstruct
    (
        std.Allocator* this_
    )
    {
        return this_;
    }

    /// <summary>
    /// Copying a stateless allocator writes nothing and returns this_.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.Allocator* AllocatorConstruct
    (
        std.Allocator* this_,
        std.Allocator* other
    )
    {
        return this_;
    }

    /// <summary>
    /// Same algorithm as StringAssign with substring arguments: an offset past the end raises the
    /// out-of-range error, the count is clamped, self-assignment erases the tail and then the head,
    /// and otherwise the buffer is grown with trim and the characters are copied.
    /// </summary>
    public unsafe static std.DebugString* DebugStringAssign
    (
        std.DebugString* this_,
        std.DebugString* _Right,
        uint _Roff,
        uint _Count
    )
    {
        if (DebugStringSize(_Right) < _Roff)
        {
            ThrowOutOfRange((std._String_base*)this_);
        }
        uint n = (uint)(DebugStringSize(_Right) - _Roff);
        if (_Count < n)
        {
            n = _Count;
        }
        if ((nint)this_ == (nint)_Right)
        {
            DebugStringErase(this_, _Roff + n, DebugStringNpos);
            DebugStringErase(this_, 0u, _Roff);
        }
        else
        {
            if (DebugStringGrow(this_, n, true))
            {
                CopyChars(DebugStringPtr(this_), (sbyte*)((nint)DebugStringConstPtr(_Right) + (int)_Roff), n);
                DebugStringSetSize(this_, n);
            }
        }
        return this_;
    }

    /// <summary>
    /// Same inline-or-heap choice as StringConstPtr: a capacity above 15 means offset 4 holds a
    /// heap pointer.
    /// </summary>
    public unsafe static sbyte* DebugStringConstPtr
    (
        std.DebugString* this_
    )
    {
        nint tmp0;
        if ((uint)15 < (uint)(*(int*)((nint)this_ + (nint)24)))
        {
            tmp0 = (nint)((*(int*)((nint)this_ + (nint)4)));
        }
        else
        {
            tmp0 = (nint)((nint)this_ + (nint)4);
        }
        return (sbyte*)tmp0;
    }

    /// <summary>
    /// Like StringTidy, but a heap buffer is released through DebugAllocatorDeallocate, which ends
    /// in free.
    /// </summary>
    public unsafe static void DebugStringTidy
    (
        std.DebugString* this_,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Built
    )
    {
        if (_Built && (uint)15 < (uint)(*(int*)((nint)this_ + (nint)24)))
        {
            DebugAllocatorDeallocate((std.DebugAllocator*)this_, DebugStringPtr(this_), (uint)((*(int*)((nint)this_ + (nint)24)) + 1));
        }
        (*(int*)((nint)this_ + (nint)24)) = 15;
        DebugStringSetSize(this_, 0u);
    }

    /// <summary>
    /// Only the debug allocator is copied into the value part; no characters are copied.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.DebugStringVal* DebugStringValConstruct
    (
        std.DebugStringVal* this_,
        std.DebugAllocator* _Al
    )
    {
        DebugAllocatorCopy((std.DebugAllocator*)this_, _Al);
        return this_;
    }

    /// <summary>
    /// The uint allocator has no state, so copying it returns _Al unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.UintAllocator* UintAllocatorConstruct
    (
        std.UintAllocator* _Al,
        std.UintAllocator* other
    )
    {
        return _Al;
    }

    /// <summary>
    /// Allocates room for _Count uints; the hint is ignored.
    /// </summary>
    public unsafe static uint* UintAllocate
    (
        std.UintAllocator* this_,
        uint _Count,
        void* hint
    )
    {
        return Allocate(_Count, (uint*)null);
    }

    public unsafe static void UintDeallocate
    (
        std.UintAllocator* this_,
        uint* _Ptr,
        uint count
    )
    {
        delete(_Ptr);
    }

    /// <summary>
    /// The limit 1073741823 is the largest count whose byte size still fits in 32 bits: 1073741823
    /// * 4 = 4294967292. One more element would make the byte count computed in Allocate wrap
    /// around.
    /// </summary>
    public unsafe static uint UintAllocatorMaxSize
    (
        std.UintAllocator* this_
    )
    {
        uint tmp0 = 1073741823u;
        uint tmp1;
        if (0u < tmp0)
        {
            tmp1 = tmp0;
        }
        else
        {
            tmp1 = 1u;
        }
        return tmp1;
    }

    /// <summary>
    /// Allocates fresh storage for _Capacity uints. All three pointers are cleared first, so a
    /// request for zero elements leaves a valid empty vector.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static bool VectorBuy
    (
        std.Vector* this_,
        uint _Capacity
    )
    {
        (*(int*)((nint)this_ + (nint)4)) = 0;
        (*(int*)((nint)this_ + (nint)8)) = 0;
        (*(int*)((nint)this_ + (nint)12)) = 0;
        sbyte tmp3;
        // A capacity of zero allocates nothing and returns false.
        if ((uint)0u == _Capacity)
        {
            tmp3 = 0;
        }
        else
        {
            // A request above VectorMaxSize goes to VectorLengthError. Otherwise last is set equal
            // to first, because there are no elements yet, and end is set to first + capacity * 4;
            // for example, capacity 5 at 0x2000 gives end 0x2014.
            if (VectorMaxSize(this_) < _Capacity)
            {
                VectorLengthError(this_);
            }
            else
            {
                (*(int*)((nint)this_ + (nint)4)) = ((int)(UintAllocate((std.UintAllocator*)this_, _Capacity, null)));
                (*(int*)((nint)this_ + (nint)8)) = (*(int*)((nint)this_ + (nint)4));
                (*(int*)((nint)this_ + (nint)12)) = ((*(int*)((nint)this_ + (nint)4)) + (int)((int)_Capacity * (int)4));
            }
            tmp3 = 1;
        }
        return tmp3 != 0;
    }

    /// <summary>
    /// Ends the lifetimes of the elements from _First up to _Last using the vector's own allocator.
    /// </summary>
    public unsafe static void VectorDestroyRange
    (
        std.Vector* this_,
        uint* _First,
        uint* _Last
    )
    {
        DestroyRange(_First, _Last, (std.UintAllocator*)this_);
    }

    /// <summary>
    /// Releases the storage and clears all three pointers. After the first call, a second call sees
    /// a null first pointer and only clears the pointers again.
    /// </summary>
    public unsafe static void VectorTidy
    (
        std.Vector* this_
    )
    {
        if ((*(int*)((nint)this_ + (nint)4)) != 0)
        {
            VectorDestroyRange(this_, (uint*)((*(int*)((nint)this_ + (nint)4))), (uint*)((*(int*)((nint)this_ + (nint)8))));
            // The capacity in elements is the distance from first to end of storage divided by 4,
            // not the size, since unused slots belong to the same block.
            UintDeallocate((std.UintAllocator*)this_, (uint*)((*(int*)((nint)this_ + (nint)4))), (uint)((int)(*(int*)((nint)this_ + (nint)12)) - (int)(*(int*)((nint)this_ + (nint)4)) >> (int)2));
        }
        (*(int*)((nint)this_ + (nint)4)) = 0;
        (*(int*)((nint)this_ + (nint)8)) = 0;
        (*(int*)((nint)this_ + (nint)12)) = 0;
    }

    /// <summary>
    /// The vector's value part holds only the allocator, so construction copies that stateless
    /// allocator.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.VectorVal* VectorValConstruct
    (
        std.VectorVal* this_,
        std.UintAllocator* _Al
    )
    {
        UintAllocatorConstruct((std.UintAllocator*)this_, _Al);
        return this_;
    }

    /// <summary>
    /// A const iterator is just an element pointer, so copying it copies the pointer obtained
    /// through IteratorBase.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.ConstIterator* IteratorCopy
    (
        std.ConstIterator* this_,
        std.ConstIterator* _Iter
    )
    {
        (*(int*)this_) = (int)IteratorBase(_Iter);
        return this_;
    }

    /// <summary>
    /// Returns the raw element pointer that the iterator holds.
    /// </summary>
    public unsafe static uint* IteratorBase
    (
        std.ConstIterator* this_
    )
    {
        int tmp0 = *(int*)this_;
        return (uint*)tmp0;
    }

    /// <summary>
    /// Stores the element pointer as the iterator's only field.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.Iterator* IteratorConstruct
    (
        std.Iterator* this_,
        uint* _Ptr
    )
    {
        (*(int*)this_) = (int)_Ptr;
        return this_;
    }

    /// <summary>
    /// Appends up to _Count characters of _Right starting at _Roff. Raw pointers into either string
    /// are taken only after StringGrow, so they reflect any reallocation; this matters when _Right
    /// is this_ itself.
    /// </summary>
    public unsafe static std.String* StringAppend
    (
        std.String* this_,
        std.String* _Right,
        uint _Roff,
        uint _Count
    )
    {
        if (StringSize(_Right) < _Roff)
        {
            ThrowOutOfRange((std._String_base*)this_);
        }
        uint n = (uint)(StringSize(_Right) - _Roff);
        if (n < _Count)
        {
            _Count = n;
        }
        // The append is refused when size + _Count would reach StringNpos. Testing the difference
        // instead of the sum keeps the check itself from wrapping around.
        if ((uint)((int)StringNpos - (*(int*)((nint)this_ + (nint)20))) <= _Count)
        {
            ThrowLengthError((std._String_base*)this_);
        }
        // With nothing to append the string is returned unchanged, although the range and length
        // checks above have already run.
        if (0u < _Count)
        {
            n = (uint)(*(int*)((nint)this_ + (nint)20)) + _Count;
            // Growing with trim false keeps the current characters when a larger buffer is needed,
            // so the new characters can be written after them.
            if (StringGrow(this_, n, false))
            {
                // The destination is the current end of this_, at offset size, and the source is
                // _Right's buffer at _Roff.
                CopyChars((sbyte*)((nint)StringPtr(this_) + (int)((uint)(*(int*)((nint)this_ + (nint)20)))), (sbyte*)((nint)StringConstPtr(_Right) + (int)_Roff), _Count);
                StringSetSize(this_, n);
            }
        }
        return this_;
    }

    /// <summary>
    /// Removes up to _Count characters starting at _Off. For example, "abcdef" with erase(1, 2)
    /// moves "def" down to index 1 and leaves "adef" with size 4.
    /// </summary>
    public unsafe static std.String* StringErase
    (
        std.String* this_,
        uint _Off,
        uint _Count
    )
    {
        // An offset equal to the size is accepted and erases nothing.
        if ((uint)(*(int*)((nint)this_ + (nint)20)) < _Off)
        {
            ThrowOutOfRange((std._String_base*)this_);
        }
        // The count is clamped so the erase stops at the end of the string.
        if ((uint)(*(int*)((nint)this_ + (nint)20)) - _Off < _Count)
        {
            _Count = (uint)(*(int*)((nint)this_ + (nint)20)) - _Off;
        }
        if (0u < _Count)
        {
            // The length moved is the number of characters after the erased range, size - _Off -
            // _Count, which is 3 in the example above.
            MoveChars((sbyte*)((nint)StringPtr(this_) + (int)_Off), (sbyte*)((nint)StringPtr(this_) + (int)_Off + (int)_Count), (uint)(*(int*)((nint)this_ + (nint)20)) - _Off - _Count);
            uint n = (uint)(*(int*)((nint)this_ + (nint)20)) - _Count;
            // The new size never exceeds the capacity, so StringGrow does not reallocate here.
            // When n is 0 it sets the size itself and returns false, which skips the second size
            // update.
            if (StringGrow(this_, n, false))
            {
                StringSetSize(this_, n);
            }
        }
        return this_;
    }

    /// <summary>
    /// Makes sure the buffer can hold _Newsize characters and returns whether there is anything to
    /// write. _Trim says whether the old contents may be discarded.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static bool StringGrow
    (
        std.String* this_,
        uint _Newsize,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Trim
    )
    {
        // A size above StringMaxSize raises the length error before any memory is touched.
        if (StringMaxSize(this_) < _Newsize)
        {
            ThrowLengthError((std._String_base*)this_);
        }
        // When the capacity is too small, StringReallocate gets a new buffer and keeps n of the
        // old characters: none when trimming, all of them otherwise.
        if ((uint)(*(int*)((nint)this_ + (nint)24)) < _Newsize)
        {
            uint n;
            if (_Trim)
            {
                n = 0u;
            }
            else
            {
                n = (uint)(*(int*)((nint)this_ + (nint)20));
            }
            StringReallocate(this_, _Newsize, n);
        }
        else
        {
            // Trimming to fewer than 16 characters calls StringTidy, which frees a heap buffer and
            // empties the string before the caller copies into it.
            if (_Trim && _Newsize < (uint)16)
            {
                StringTidy(this_, true);
            }
            else
            {
                // A request for zero characters empties the string but keeps its current buffer.
                if (_Newsize == 0u)
                {
                    StringSetSize(this_, 0u);
                }
            }
        }
        // The result is true only when _Newsize is positive. Callers use it to skip copying and
        // size updates for empty results.
        return 0u < _Newsize;
    }

    /// <summary>
    /// Writable version of StringConstPtr with the same capacity test.
    /// </summary>
    public unsafe static sbyte* StringPtr
    (
        std.String* this_
    )
    {
        nint tmp0;
        if ((uint)15 < (uint)(*(int*)((nint)this_ + (nint)24)))
        {
            tmp0 = (nint)((*(int*)((nint)this_ + (nint)4)));
        }
        else
        {
            tmp0 = (nint)((nint)this_ + (nint)4);
        }
        return (sbyte*)tmp0;
    }

    public unsafe static void AllocatorDeallocate
    (
        std.Allocator* this_,
        sbyte* _Ptr,
        uint count
    )
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same steps as StringErase, but it works through the DebugString helpers.
    /// </summary>
    public unsafe static std.DebugString* DebugStringErase
    (
        std.DebugString* this_,
        uint _Off,
        uint _Count
    )
    {
        if ((uint)(*(int*)((nint)this_ + (nint)20)) < _Off)
        {
            ThrowOutOfRange((std._String_base*)this_);
        }
        if ((uint)(*(int*)((nint)this_ + (nint)20)) - _Off < _Count)
        {
            _Count = (uint)(*(int*)((nint)this_ + (nint)20)) - _Off;
        }
        if (0u < _Count)
        {
            MoveChars((sbyte*)((nint)DebugStringPtr(this_) + (int)_Off), (sbyte*)((nint)DebugStringPtr(this_) + (int)_Off + (int)_Count), (uint)(*(int*)((nint)this_ + (nint)20)) - _Off - _Count);
            uint n = (uint)(*(int*)((nint)this_ + (nint)20)) - _Count;
            if (DebugStringGrow(this_, n, false))
            {
                DebugStringSetSize(this_, n);
            }
        }
        return this_;
    }

    /// <summary>
    /// Reads the size from offset 20, the same place String uses.
    /// </summary>
    public unsafe static uint DebugStringSize
    (
        std.DebugString* this_
    )
    {
        return (uint)*(int*)((nint)this_ + (nint)20);
    }

    /// <summary>
    /// Same decisions as StringGrow, using DebugStringMaxSize, DebugStringReallocate and
    /// DebugStringTidy.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static bool DebugStringGrow
    (
        std.DebugString* this_,
        uint _Newsize,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Trim
    )
    {
        if (DebugStringMaxSize(this_) < _Newsize)
        {
            ThrowLengthError((std._String_base*)this_);
        }
        if ((uint)(*(int*)((nint)this_ + (nint)24)) < _Newsize)
        {
            uint n;
            if (_Trim)
            {
                n = 0u;
            }
            else
            {
                n = (uint)(*(int*)((nint)this_ + (nint)20));
            }
            DebugStringReallocate(this_, _Newsize, n);
        }
        else
        {
            if (_Trim && _Newsize < (uint)16)
            {
                DebugStringTidy(this_, true);
            }
            else
            {
                if (_Newsize == 0u)
                {
                    DebugStringSetSize(this_, 0u);
                }
            }
        }
        return 0u < _Newsize;
    }

    /// <summary>
    /// Writable version of DebugStringConstPtr with the same capacity test.
    /// </summary>
    public unsafe static sbyte* DebugStringPtr
    (
        std.DebugString* this_
    )
    {
        nint tmp0;
        if ((uint)15 < (uint)(*(int*)((nint)this_ + (nint)24)))
        {
            tmp0 = (nint)((*(int*)((nint)this_ + (nint)4)));
        }
        else
        {
            tmp0 = (nint)((nint)this_ + (nint)4);
        }
        return (sbyte*)tmp0;
    }

    /// <summary>
    /// The count is ignored, and the buffer goes to DebugFree and then free. That only fits memory
    /// that came from the C heap.
    /// </summary>
    public unsafe static void DebugAllocatorDeallocate
    (
        std.DebugAllocator* this_,
        sbyte* _Ptr,
        uint count
    )
    {
        DebugFree(_Ptr);
    }

    /// <summary>
    /// Builds the iterator from the pointer just past the last element, at offset 8.
    /// </summary>
    public unsafe static std.Iterator* VectorEnd
    (
        std.Vector* this_,
        std.Iterator* @return
    )
    {
        IteratorConstruct(@return, (uint*)(*(int*)((nint)this_ + (nint)8)));
        std.Iterator* tmp0 = @return;
        return tmp0;
    }

    /// <summary>
    /// The largest string size is one less than the allocator limit so the terminator still fits:
    /// uint.MaxValue - 1 = 4294967294. The branch keeps the result at 1 or more even if the limit
    /// were 0 or 1.
    /// </summary>
    public unsafe static uint StringMaxSize
    (
        std.String* this_
    )
    {
        uint tmp0 = (uint)(AllocatorMaxSize((std.Allocator*)this_));
        int tmp1;
        if (tmp0 <= (uint)1)
        {
            tmp1 = 1;
        }
        else
        {
            tmp1 = (int)((int)tmp0 - (int)1);
        }
        return (uint)tmp1;
    }

    /// <summary>
    /// Tests whether _Ptr lies within the current characters of this_ in the half-open range from
    /// the start up to start + size. For example, with size 5, start + 5 is outside.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static bool StringInside
    (
        std.String* this_,
        sbyte* _Ptr
    )
    {
        int tmp0;
        if ((nuint)(nint)StringPtr(this_) <= (nuint)_Ptr && (nuint)_Ptr < (nuint)((nint)StringPtr(this_) + (int)(*(int*)((nint)this_ + (nint)20))))
        {
            tmp0 = 1;
        }
        else
        {
            tmp0 = 0;
        }
        return tmp0 != 0;
    }

    /// <summary>
    /// Same limit as StringMaxSize, with one byte kept for the terminator.
    /// </summary>
    public unsafe static uint DebugStringMaxSize
    (
        std.DebugString* this_
    )
    {
        uint tmp0 = (uint)(AllocatorMaxSize((std.Allocator*)this_));
        int tmp1;
        if (tmp0 <= (uint)1)
        {
            tmp1 = 1;
        }
        else
        {
            tmp1 = (int)((int)tmp0 - (int)1);
        }
        return (uint)tmp1;
    }

    /// <summary>
    /// Allocates _Count bytes for characters; the hint is ignored.
    /// </summary>
    public unsafe static sbyte* AllocatorAllocate
    (
        std.Allocator* this_,
        uint _Count,
        void* hint
    )
    {
        return Allocate(_Count, (sbyte*)null);
    }

    /// <summary>
    /// Each character is one byte, so the allocator limit is the full uint range.
    /// </summary>
    public unsafe static uint AllocatorMaxSize
    (
        std.Allocator* this_
    )
    {
        uint tmp0 = uint.MaxValue;
        uint tmp1;
        if (0u < tmp0)
        {
            tmp1 = tmp0;
        }
        else
        {
            tmp1 = 1u;
        }
        return tmp1;
    }

    /// <summary>
    /// The byte count is _Count * 4. Keeping _Count at or below UintAllocatorMaxSize keeps that
    /// product within 32 bits.
    /// </summary>
    public unsafe static uint* Allocate
    (
        uint _Count,
        uint* typeHint
    )
    {
        return (uint*)@new(_Count * (uint)4);
    }

    /// <summary>
    /// Copies the range from _First to _Last into uninitialized storage at _Ptr using the vector's
    /// allocator.
    /// </summary>
    public unsafe static uint* VectorUninitializedCopy
    (
        std.Vector* this_,
        std.Iterator _First,
        std.Iterator _Last,
        uint* _Ptr
    )
    {
        return UninitializedCopy(_First, _Last, _Ptr, (std.UintAllocator*)this_);
    }

    /// <summary>
    /// A null pointer is skipped, so callers may pass a buffer that was never allocated.
    /// </summary>
    public unsafe static void DebugFree
    (
        void* _Ptr
    )
    {
        if ((nint)_Ptr != (nint)0)
        {
            free(_Ptr);
        }
    }

    /// <summary>
    /// Allocates _Count bytes; the pointer argument only selects this overload.
    /// </summary>
    public unsafe static sbyte* Allocate
    (
        uint _Count,
        sbyte* typeHint
    )
    {
        return (sbyte*)@new(_Count);
    }

    /// <summary>
    /// The returned tag holds no data. It exists so that overload resolution can pick the matching
    /// helper, such as the four-argument DestroyRange.
    /// </summary>
    public unsafe static std._Nonscalar_ptr_iterator_tag PtrCategory
    (
        std.Iterator* first,
        uint** second
    )
    {
        std._Nonscalar_ptr_iterator_tag x = default(std._Nonscalar_ptr_iterator_tag);
        return x;
    }

    /// <summary>
    /// Same empty tag for a pair of raw element pointers.
    /// </summary>
    public unsafe static std._Nonscalar_ptr_iterator_tag PtrCategory
    (
        uint** first,
        uint** second
    )
    {
        std._Nonscalar_ptr_iterator_tag x = default(std._Nonscalar_ptr_iterator_tag);
        return x;
    }

    /// <summary>
    /// Walks from _First to _Last in 4-byte steps and destroys each uint through the allocator.
    /// DestroyValue is empty for uints, so the loop changes no memory.
    /// </summary>
    public unsafe static void DestroyRange
    (
        uint* _First,
        uint* _Last,
        std.UintAllocator* _Al,
        std._Nonscalar_ptr_iterator_tag category
    )
    {
        while ((nint)_First != (nint)_Last)
        {
            UintAllocatorDestroy(_Al, _First);
            _First = (uint*)((nint)_First + (nint)4);
        }
    }

    /// <summary>
    /// Writes a copy of *_Val into the slot _Ptr through ConstructValue.
    /// </summary>
    public unsafe static void UintAllocatorConstructValue
    (
        std.UintAllocator* this_,
        uint* _Ptr,
        uint* _Val
    )
    {
        ConstructValue(_Ptr, _Val);
    }

    /// <summary>
    /// Ends the lifetime of one uint; uints need no teardown, so nothing happens.
    /// </summary>
    public unsafe static void UintAllocatorDestroy
    (
        std.UintAllocator* this_,
        uint* _Ptr
    )
    {
        DestroyValue(_Ptr);
    }

    /// <summary>
    /// Returns the element pointer itself; the caller dereferences it to reach the value.
    /// </summary>
    public unsafe static uint* IteratorValue
    (
        std.Iterator* this_
    )
    {
        int tmp0 = *(int*)this_;
        return (uint*)tmp0;
    }

    /// <summary>
    /// Moves to the next element: one uint is 4 bytes.
    /// </summary>
    public unsafe static std.Iterator* IteratorIncrement
    (
        std.Iterator* this_
    )
    {
        (*(int*)this_) = (*(int*)this_) + 4;
        return this_;
    }

    /// <summary>
    /// Two iterators are equal when they hold the same element address.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static bool IteratorEquals
    (
        std.Iterator* this_,
        std.Iterator* _Right
    )
    {
        return (*(int*)this_) == (*(int*)_Right);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe static bool IteratorNotEquals
    (
        std.Iterator* this_,
        std.Iterator* _Right
    )
    {
        return !IteratorEquals(this_, _Right);
    }

    public unsafe static void ConstructValue
    (
        uint* _Ptr,
        uint* _Val
    )
    {
        void* tmp0 = @new(4u, _Ptr);
        if ((nint)tmp0 != (nint)0)
        {
            (*(int*)tmp0) = ((int)(*_Val));
        }
    }

    /// <summary>
    /// uint has no teardown, so there is nothing to do.
    /// </summary>
    public unsafe static void DestroyValue
    (
        uint* _Ptr
    )
    {
    }

    /// <summary>
    /// BaseLogger hooks do nothing and return 0. This one and each hook below leave logging
    /// behaviour to logger types with their own versions.
    /// </summary>
    public unsafe static int BaseLoggerAutomatStart
    (
        BaseLogger* this_,
        DescriptedAutomat* A
    )
    {
        return 0;
    }

    /// <summary>
    /// No-op hook for the end of an automat's run; returns 0.
    /// </summary>
    public unsafe static int BaseLoggerAutomatEnd
    (
        BaseLogger* this_,
        DescriptedAutomat* A
    )
    {
        return 0;
    }

    /// <summary>
    /// No-op hook for registering a state; returns 0.
    /// </summary>
    public unsafe static int BaseLoggerRegisterState
    (
        BaseLogger* this_,
        DescriptedAutomat* A,
        DescriptedState* Y
    )
    {
        return 0;
    }

    /// <summary>
    /// No-op hook for registering an event; returns 0.
    /// </summary>
    public unsafe static int BaseLoggerRegisterEvent
    (
        BaseLogger* this_,
        DescriptedAutomat* A,
        DescriptedEvent* Y
    )
    {
        return 0;
    }

    /// <summary>
    /// No-op hook for registering a parameter; returns 0.
    /// </summary>
    public unsafe static int BaseLoggerRegisterParam
    (
        BaseLogger* this_,
        DescriptedAutomat* A,
        DescriptedParam* X
    )
    {
        return 0;
    }

    /// <summary>
    /// No-op hook for registering an action; returns 0.
    /// </summary>
    public unsafe static int BaseLoggerRegisterAction
    (
        BaseLogger* this_,
        DescriptedAutomat* A,
        DescriptedAction* Z
    )
    {
        return 0;
    }

    /// <summary>
    /// No-op hook for a change from Old_Y to Y; returns 0.
    /// </summary>
    public unsafe static int BaseLoggerStateChanged
    (
        BaseLogger* this_,
        DescriptedAutomat* A,
        DescriptedState* Old_Y,
        DescriptedState* Y
    )
    {
        return 0;
    }

    public unsafe static int BaseLoggerEventStart
    (
        BaseLogger* this_,
        DescriptedAutomat* A,
        DescriptedEvent* E
    )
    {
        return 0;
    }

    public unsafe static int BaseLoggerEventEnd
    (
        BaseLogger* this_,
        DescriptedAutomat* A,
        DescriptedEvent* E
    )
    {
        return 0;
    }

    public unsafe static int BaseLoggerParamStart
    (
        BaseLogger* this_,
        DescriptedAutomat* A,
        DescriptedParam* X
    )
    {
        return 0;
    }

    /// <summary>
    /// The flag x is accepted and ignored, like the other arguments.
    /// </summary>
    public unsafe static int BaseLoggerParamEnd
    (
        BaseLogger* this_,
        DescriptedAutomat* A,
        DescriptedParam* X,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool x
    )
    {
        return 0;
    }

    public unsafe static int BaseLoggerActionStart
    (
        BaseLogger* this_,
        DescriptedAutomat* A,
        DescriptedAction* Z
    )
    {
        return 0;
    }

    public unsafe static int BaseLoggerActionEnd
    (
        BaseLogger* this_,
        DescriptedAutomat* A,
        DescriptedAction* Z
    )
    {
        return 0;
    }

    /// <summary>
    /// The comment string is destroyed here, so the caller must not destroy or use it again after
    /// the call. Nothing is logged.
    /// </summary>
    public unsafe static int BaseLoggerComment
    (
        BaseLogger* this_,
        std.String* szComment
    )
    {
        StringDestroy(szComment);
        return 0;
    }

    /// <summary>
    /// FileLogger registration hooks are empty and return 0, so registration writes nothing to a
    /// file.
    /// </summary>
    public unsafe static int FileLoggerRegisterState
    (
        FileLogger* this_,
        DescriptedAutomat* A,
        DescriptedState* Y
    )
    {
        return 0;
    }

    public unsafe static int FileLoggerRegisterEvent
    (
        FileLogger* this_,
        DescriptedAutomat* A,
        DescriptedEvent* Y
    )
    {
        return 0;
    }

    public unsafe static int FileLoggerRegisterParam
    (
        FileLogger* this_,
        DescriptedAutomat* A,
        DescriptedParam* X
    )
    {
        return 0;
    }

    public unsafe static int FileLoggerRegisterAction
    (
        FileLogger* this_,
        DescriptedAutomat* A,
        DescriptedAction* Z
    )
    {
        return 0;
    }

    /// <summary>
    /// Called with the new client size. It maps drawing onto the whole window and rebuilds the
    /// fixed camera: an orthographic box 240 units wide and high and 340 deep, viewed from (10, 70,
    /// 20) toward the origin with +Z up.
    /// </summary>
    public static void resize
    (
        int width,
        int height
    )
    {
        glViewport(0, 0, width, height);
        // The first matrix mode selected here receives both the box and the view transform, so the
        // camera stays in that matrix.
        glMatrixMode(5889u);
        // Both glOrtho and gluLookAt multiply the current matrix. Without this reset, each resize
        // would compound the previous transforms.
        glLoadIdentity();
        glOrtho(-120d, 120d, -120d, 120d, -170d, 170d);
        // The eye is sqrt(10² + 70² + 20²) ≈ 73.5 units from the origin, so points near the origin
        // fall well inside the ±170 depth range.
        gluLookAt(10d, 70d, 20d, 0d, 0d, 0d, 0d, 0d, 1d);
        // Selecting the other matrix mode last means matrix calls made after resize edit that
        // matrix and leave the camera set here unchanged.
        glMatrixMode(5888u);
    }
}
