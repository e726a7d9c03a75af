internal partial class Module
{
    /// <summary>
    /// Writes a text trace of automaton activity to a file, one line per report, each starting with
    /// the automaton's name. FileLoggerConstruct puts a table of 14 report functions at offset 0
    /// and the open file at offset 4, and the automata call those slots through Slot. Each
    /// FileLogger report builds a String and hands it to FileLoggerWrite, which ends, writes,
    /// flushes and destroys it. The parameter-start and action-end slots point to BaseLogger
    /// functions rather than FileLogger ones.
    /// </summary>
    private unsafe static readonly sbyte* WriteMode = Literal("w");
    private unsafe static readonly sbyte* StartText = Literal(": start");
    private unsafe static readonly sbyte* EndText = Literal(": end");
    private unsafe static readonly sbyte* EventKind = Literal(": e");
    private unsafe static readonly sbyte* ParamKind = Literal(": x");
    private unsafe static readonly sbyte* ActionKind = Literal(": z");
    private unsafe static readonly sbyte* StateKind = Literal(": Y");
    private unsafe static readonly sbyte* NewStateKind = Literal(" -> Y");
    /// <summary>
    /// Replaces the event name when an event ends, giving lines such as model: e0 end.
    /// </summary>
    private unsafe static readonly sbyte* EndName = Literal("end");
    private unsafe static readonly sbyte* TrueText = Literal(" = 1");
    private unsafe static readonly sbyte* FalseText = Literal(" = 0");
    private unsafe static readonly sbyte* Space = Literal(" ");
    private unsafe static readonly sbyte* NewLine = Literal("\n");

    // [0] AutomatStart [1] AutomatEnd [2..5] Register* [6] StateChanged [7] EventStart [8] EventEnd
    // [9] ParamStart [10] ParamEnd [11] ActionStart [12] ActionEnd [13] Comment.
    private unsafe static readonly int FileLoggerTable = Table(new nint[]
    {
        (nint)(delegate*<FileLogger*, DescriptedAutomat*, int>)&FileLoggerAutomatStart,
        (nint)(delegate*<FileLogger*, DescriptedAutomat*, int>)&FileLoggerAutomatEnd,
        (nint)(delegate*<FileLogger*, DescriptedAutomat*, DescriptedState*, int>)&FileLoggerRegisterState,
        (nint)(delegate*<FileLogger*, DescriptedAutomat*, DescriptedEvent*, int>)&FileLoggerRegisterEvent,
        (nint)(delegate*<FileLogger*, DescriptedAutomat*, DescriptedParam*, int>)&FileLoggerRegisterParam,
        (nint)(delegate*<FileLogger*, DescriptedAutomat*, DescriptedAction*, int>)&FileLoggerRegisterAction,
        (nint)(delegate*<FileLogger*, DescriptedAutomat*, DescriptedState*, DescriptedState*, int>)&FileLoggerStateChanged,
        (nint)(delegate*<FileLogger*, DescriptedAutomat*, DescriptedEvent*, int>)&FileLoggerEventStart,
        (nint)(delegate*<FileLogger*, DescriptedAutomat*, DescriptedEvent*, int>)&FileLoggerEventEnd,
        (nint)(delegate*<BaseLogger*, DescriptedAutomat*, DescriptedParam*, int>)&BaseLoggerParamStart,
        (nint)(delegate*<FileLogger*, DescriptedAutomat*, DescriptedParam*, bool, int>)&FileLoggerParamEnd,
        (nint)(delegate*<FileLogger*, DescriptedAutomat*, DescriptedAction*, int>)&FileLoggerActionStart,
        (nint)(delegate*<BaseLogger*, DescriptedAutomat*, DescriptedAction*, int>)&BaseLoggerActionEnd,
        (nint)(delegate*<FileLogger*, std.String*, int>)&FileLoggerComment
    });

    /// <summary>
    /// Imported from the C runtime to write each finished line to the log file.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll")]
    public static extern unsafe int fputs
    (
        sbyte* p0,
        _iobuf* p1
    );

    /// <summary>
    /// Mode w starts the log file empty.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static FileLogger* FileLoggerConstruct
    (
        FileLogger* this_,
        sbyte* fileName
    )
    {
        (*(int*)this_) = FileLoggerTable;
        (*(int*)((nint)this_ + (nint)4)) = (int)fopen(fileName, WriteMode);
        return this_;
    }

    public unsafe static void FileLoggerDestroy
    (
        FileLogger* this_
    )
    {
        fclose((_iobuf*)(*(int*)((nint)this_ + (nint)4)));
    }

    // Writes the line and destroys it.
    public unsafe static int FileLoggerWrite
    (
        FileLogger* this_,
        std.String* line
    )
    {
        // The newline is added here so every report is one line, and flushing after each line
        // keeps the file current while the program runs.
        StringAppend(line, NewLine);
        fputs(StringCStr(line), (_iobuf*)(*(int*)((nint)this_ + (nint)4)));
        fflush((_iobuf*)(*(int*)((nint)this_ + (nint)4)));
        // The caller's string is destroyed here, so callers hand over a string they own and must
        // not destroy it again.
        StringDestroy(line);
        return 0;
    }

    // Appends kind, number, a space and the name: ": e1 load".
    public unsafe static std.String* FileLoggerAppend
    (
        std.String* line,
        sbyte* kind,
        int number,
        sbyte* name
    )
    {
        // 12 bytes fit any base-10 int with sign and terminator.
        sbyte* digits = stackalloc sbyte[12];
        StringAppend(line, kind);
        StringAppend(line, itoa(number, digits, 10));
        StringAppend(line, Space);
        return StringAppend(line, name);
    }

    /// <summary>
    /// Writes e.g. loader: start.
    /// </summary>
    public unsafe static int FileLoggerAutomatStart
    (
        FileLogger* this_,
        DescriptedAutomat* A
    )
    {
        std.String line;
        StringAppend(StringConstruct(&line, StringCStr((std.String*)((nint)A + (nint)16))), StartText);
        return FileLoggerWrite(this_, &line);
    }

    public unsafe static int FileLoggerAutomatEnd
    (
        FileLogger* this_,
        DescriptedAutomat* A
    )
    {
        std.String line;
        StringAppend(StringConstruct(&line, StringCStr((std.String*)((nint)A + (nint)16))), EndText);
        return FileLoggerWrite(this_, &line);
    }

    /// <summary>
    /// Writes the name, then the old and the new state, e.g. a part's name followed by : Y0 in
    /// place -&gt; Y1 moved out.
    /// </summary>
    public unsafe static int FileLoggerStateChanged
    (
        FileLogger* this_,
        DescriptedAutomat* A,
        DescriptedState* Old_Y,
        DescriptedState* Y
    )
    {
        std.String line;
        StringConstruct(&line, StringCStr((std.String*)((nint)A + (nint)16)));
        FileLoggerAppend(&line, StateKind, *(int*)Old_Y, StringCStr((std.String*)((nint)Old_Y + (nint)4)));
        FileLoggerAppend(&line, NewStateKind, *(int*)Y, StringCStr((std.String*)((nint)Y + (nint)4)));
        return FileLoggerWrite(this_, &line);
    }

    /// <summary>
    /// Writes the event number and name, e.g. model: e0 key for a TmModelEvent.
    /// </summary>
    public unsafe static int FileLoggerEventStart
    (
        FileLogger* this_,
        DescriptedAutomat* A,
        DescriptedEvent* E
    )
    {
        std.String line;
        StringConstruct(&line, StringCStr((std.String*)((nint)A + (nint)16)));
        FileLoggerAppend(&line, EventKind, *(int*)((nint)E + (nint)4), StringCStr((std.String*)((nint)E + (nint)8)));
        return FileLoggerWrite(this_, &line);
    }

    /// <summary>
    /// Same prefix as EventStart with end in place of the event name.
    /// </summary>
    public unsafe static int FileLoggerEventEnd
    (
        FileLogger* this_,
        DescriptedAutomat* A,
        DescriptedEvent* E
    )
    {
        std.String line;
        StringConstruct(&line, StringCStr((std.String*)((nint)A + (nint)16)));
        FileLoggerAppend(&line, EventKind, *(int*)((nint)E + (nint)4), EndName);
        return FileLoggerWrite(this_, &line);
    }

    /// <summary>
    /// Writes the parameter and its value, e.g. loader: x7 model loaded = 0 before a load.
    /// </summary>
    public unsafe static int FileLoggerParamEnd
    (
        FileLogger* this_,
        DescriptedAutomat* A,
        DescriptedParam* X,
        bool x
    )
    {
        std.String line;
        StringConstruct(&line, StringCStr((std.String*)((nint)A + (nint)16)));
        StringAppend(FileLoggerAppend(&line, ParamKind, *(int*)X, StringCStr((std.String*)((nint)X + (nint)4))), x ? TrueText : FalseText);
        return FileLoggerWrite(this_, &line);
    }

    /// <summary>
    /// Writes e.g. loader: z8 load model.
    /// </summary>
    public unsafe static int FileLoggerActionStart
    (
        FileLogger* this_,
        DescriptedAutomat* A,
        DescriptedAction* Z
    )
    {
        std.String line;
        StringConstruct(&line, StringCStr((std.String*)((nint)A + (nint)16)));
        FileLoggerAppend(&line, ActionKind, *(int*)Z, StringCStr((std.String*)((nint)Z + (nint)4)));
        return FileLoggerWrite(this_, &line);
    }

    /// <summary>
    /// Writes free text such as the loader's loaded message; FileLoggerWrite destroys the string
    /// passed in.
    /// </summary>
    public unsafe static int FileLoggerComment
    (
        FileLogger* this_,
        std.String* szComment
    )
    {
        return FileLoggerWrite(this_, szComment);
    }
}
