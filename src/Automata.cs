internal partial class Module
{
    /// <summary>
    /// Implements table-driven finite automata kept in raw unmanaged memory, where each automaton
    /// starts with a class-table address, its current state, its transition table and the last
    /// event. BaseAutomatStep scans the transition rows, asks the class table's Input slot for each
    /// condition and calls its Action slot. The logged layer fills those two slots with wrappers
    /// that report every condition, action, event and state change to a logger around the type's
    /// own CheckInput and DoAction. A loader automaton reads a binary model file into one buffer
    /// and builds one part automaton per record inside the model automaton's part vector; Unload
    /// frees the parts before that buffer.
    /// </summary>
    private unsafe static readonly sbyte* LoaderName = Literal("loader");
    private unsafe static readonly sbyte* ModelName = Literal("model");
    private unsafe static readonly sbyte* ReadyName = Literal("ready");
    private unsafe static readonly sbyte* ModelLoadedName = Literal("model loaded");
    private unsafe static readonly sbyte* LoadModelName = Literal("load model");
    private unsafe static readonly sbyte* UnloadModelName = Literal("unload model");
    private unsafe static readonly sbyte* AllPartsName = Literal("all parts");
    private unsafe static readonly sbyte* ToggleAllName = Literal("toggle all");
    /// <summary>
    /// PartName and TogglePartName end in a space because the model constructor appends a part
    /// number, giving names such as part 3 and toggle part 3.
    /// </summary>
    private unsafe static readonly sbyte* PartName = Literal("part ");
    private unsafe static readonly sbyte* TogglePartName = Literal("toggle part ");
    private unsafe static readonly sbyte* InPlaceName = Literal("in place");
    private unsafe static readonly sbyte* MovedOutName = Literal("moved out");
    private unsafe static readonly sbyte* KeyName = Literal("key");
    /// <summary>
    /// fopen mode for reading the model file as binary.
    /// </summary>
    private unsafe static readonly sbyte* ReadMode = Literal("rb");
    private unsafe static readonly sbyte* CannotOpenText = Literal("cannot open ");
    private unsafe static readonly sbyte* LoadedText = Literal("loaded ");
    private unsafe static readonly sbyte* PartsFromText = Literal(" parts from ");
    private unsafe static readonly sbyte* UnloadedText = Literal("unloaded ");

    // Class tables: [0] CheckInput [1] DoAction [2] Input [3] Action.
    private unsafe static readonly int TmLoaderAutomatTable = Table(new nint[] { (nint)(delegate*<TmLoaderAutomat*, uint, bool>)&TmLoaderAutomatCheckInput, (nint)(delegate*<TmLoaderAutomat*, uint, void>)&TmLoaderAutomatDoAction, (nint)(delegate*<LoggedAutomat*, uint, bool>)&LoggedAutomatInput, (nint)(delegate*<LoggedAutomat*, uint, void>)&LoggedAutomatAction });
    private unsafe static readonly int TmModelAutomatTable = Table(new nint[] { (nint)(delegate*<TmModelAutomat*, uint, bool>)&TmModelAutomatCheckInput, (nint)(delegate*<TmModelAutomat*, uint, void>)&TmModelAutomatDoAction, (nint)(delegate*<LoggedAutomat*, uint, bool>)&LoggedAutomatInput, (nint)(delegate*<LoggedAutomat*, uint, void>)&LoggedAutomatAction });
    /// <summary>
    /// The part rows name no input and no action, so a part step never calls these Input or Action
    /// slots.
    /// </summary>
    private unsafe static readonly int TmPartAutomatTable = Table(new nint[] { (nint)(delegate*<BaseAutomat*, uint, bool>)&BaseAutomatCheckInput, (nint)(delegate*<BaseAutomat*, uint, void>)&BaseAutomatDoAction, (nint)(delegate*<LoggedAutomat*, uint, bool>)&LoggedAutomatInput, (nint)(delegate*<LoggedAutomat*, uint, void>)&LoggedAutomatAction });

    // Transition tables: count, then rows of from-state, event, input (none: uint.MaxValue), expected value, action (none: uint.MaxValue), to-state.
    private static readonly int TmLoaderAutomatRows = Table(new uint[] { 2u, 0u, 1u, 7u, 0u, 8u, 0u, 0u, 2u, 7u, 1u, 9u, 0u });
    /// <summary>
    /// Built in code because its sixteen rows differ only in their input and action numbers.
    /// </summary>
    private static readonly int TmModelAutomatRows = TmModelAutomatTransitions();
    /// <summary>
    /// Two rows on event 0 with no input and no action: state 0 (in place) goes to 1 (moved out)
    /// and 1 goes back to 0, so every event 0 toggles a part.
    /// </summary>
    private static readonly int TmPartAutomatRows = Table(new uint[] { 2u, 0u, 0u, uint.MaxValue, 0u, uint.MaxValue, 1u, 1u, 0u, uint.MaxValue, 0u, uint.MaxValue, 0u });

    /// <summary>
    /// Copies text as a nul-terminated ANSI string into unmanaged memory, so the pointer can be
    /// stored in the raw structures and passed to C routines.
    /// </summary>
    public unsafe static sbyte* Literal
    (
        string text
    )
    {
        return (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(text);
    }

    public unsafe static int Table<T>
    (
        T[] items
    ) where T : unmanaged
    {
        void* table = @new((uint)(items.Length * sizeof(T)));
        fixed (T* first = items)
        {
            memcpy(table, first, (uint)(items.Length * sizeof(T)));
        }
        return (int)table;
    }

    public static int TmModelAutomatTransitions()
    {
        // Sized 1 + 16 * 6 = 97: the row count followed by sixteen rows of six values.
        uint[] rows = new uint[97];
        rows[0] = 16u;
        // Row k starts at index 1 + 6k, so 6k + 3 is its input, 6k + 4 its expected value and 6k +
        // 5 its action, while from-state, event and to-state stay 0. For k = 3 the row checks
        // input 3 (part 3) and, when true, runs action 19 (toggle part 3); since BaseAutomatStep
        // stops at the first match, input 0 (all parts) wins over every single part.
        for (uint k = 0u; k < 16u; k++)
        {
            rows[6u * k + 3u] = k;
            rows[6u * k + 4u] = 1u;
            rows[6u * k + 5u] = 16u + k;
        }
        return Table(rows);
    }

    /// <summary>
    /// Reads entry k of the table whose address sits in the object's first 4 bytes, stepping 8
    /// bytes per entry; callers cast the result to that slot's function pointer type.
    /// </summary>
    public unsafe static nint Slot
    (
        void* this_,
        int k
    )
    {
        return *(nint*)((nint)(*(int*)this_) + (nint)(8 * k));
    }

    /// <summary>
    /// Constructs the value at the vector's end-of-elements pointer (offset 8) and moves that
    /// pointer on by one 4-byte element. It checks no capacity, so callers here reserve room first
    /// with VectorBuy: the loader buys count entries before pushing count parts, and each
    /// DescriptedAutomat buys exactly as many descriptors as its constructor adds.
    /// </summary>
    public unsafe static void VectorPush
    (
        std.Vector* this_,
        uint _Val
    )
    {
        UintAllocatorConstructValue((std.UintAllocator*)this_, (uint*)(*(int*)((nint)this_ + (nint)8)), &_Val);
        (*(int*)((nint)this_ + (nint)8)) = (*(int*)((nint)this_ + (nint)8)) + 4;
    }

    /// <summary>
    /// Class table at offset 0, current state 0 at 4, transition table at 8 and the last event
    /// pointer at 12, cleared until the first step.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static BaseAutomat* BaseAutomatConstruct
    (
        BaseAutomat* this_,
        int table,
        int transitions
    )
    {
        (*(int*)this_) = table;
        (*(int*)((nint)this_ + (nint)4)) = 0;
        (*(int*)((nint)this_ + (nint)8)) = transitions;
        (*(int*)((nint)this_ + (nint)12)) = 0;
        return this_;
    }

    /// <summary>
    /// Takes the first transition row that fits the current state and event, runs its action if it
    /// has one, then enters its to-state; when no row fits, the state stays as it was.
    /// </summary>
    public unsafe static void BaseAutomatStep
    (
        BaseAutomat* this_,
        BaseEvent* E
    )
    {
        (*(int*)((nint)this_ + (nint)12)) = (int)E;
        // The table's first uint is the row count, and rows of six uints follow from byte 4.
        uint* rows = (uint*)(*(int*)((nint)this_ + (nint)8));
        for (uint i = 0u; i < *rows; i++)
        {
            // Row i starts at byte 4 + 24 * i, e.g. row 1 at byte 28.
            uint* row = (uint*)((nint)rows + (nint)(4u + 24u * i));
            // A row fits when its from-state equals the state at offset 4, its event equals the
            // event's number at offset 4, and it either names no input or the Input slot (2)
            // returns true exactly when the expected value is nonzero. The input is only queried
            // once state and event match, so rows for other states cause no checks.
            if (row[0] == (uint)(*(int*)((nint)this_ + (nint)4)) && row[1] == (uint)(*(int*)((nint)E + (nint)4))
                && (row[2] == uint.MaxValue || ((delegate*<BaseAutomat*, uint, bool>)Slot(this_, 2))(this_, row[2]) == (row[3] != 0u)))
            {
                // The action runs before the state is replaced, so it still sees the old state at
                // offset 4.
                if (row[4] != uint.MaxValue)
                {
                    ((delegate*<BaseAutomat*, uint, void>)Slot(this_, 3))(this_, row[4]);
                }
                (*(int*)((nint)this_ + (nint)4)) = (int)row[5];
                // Returning here allows at most one transition per step, so row order sets
                // priority.
                return;
            }
        }
    }

    /// <summary>
    /// Event layout: 0 at offset 0, the event number at 4, which BaseAutomatStep compares with row
    /// events, and a copy of name as a String at 8.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static DescriptedEvent* DescriptedEventConstruct
    (
        DescriptedEvent* this_,
        uint number,
        sbyte* name
    )
    {
        (*(int*)this_) = 0;
        (*(int*)((nint)this_ + (nint)4)) = (int)number;
        StringConstruct((std.String*)((nint)this_ + (nint)8), name);
        return this_;
    }

    public unsafe static void DescriptedEventDestroy
    (
        DescriptedEvent* this_
    )
    {
        StringDestroy((std.String*)((nint)this_ + (nint)8));
    }

    /// <summary>
    /// Builds event number 0 named key, the only event the model rows react to, and adds a flag
    /// byte at offset 36 and a mask at 40 after the 36-byte DescriptedEvent part.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static TmModelEvent* TmModelEventConstruct
    (
        TmModelEvent* this_,
        bool all,
        int mask
    )
    {
        DescriptedEventConstruct((DescriptedEvent*)this_, 0u, KeyName);
        (*(byte*)((nint)this_ + (nint)36)) = all ? (byte)1 : (byte)0;
        (*(int*)((nint)this_ + (nint)40)) = mask;
        return this_;
    }

    /// <summary>
    /// Adds the automaton's name as a String at offset 16, a vector of state descriptors at 44 and
    /// one shared vector of parameter and action descriptors at 60, each reserved for the number of
    /// descriptors the caller will add.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static DescriptedAutomat* DescriptedAutomatConstruct
    (
        DescriptedAutomat* this_,
        int table,
        int transitions,
        sbyte* name,
        uint states,
        uint paramsAndActions
    )
    {
        BaseAutomatConstruct((BaseAutomat*)this_, table, transitions);
        StringConstruct((std.String*)((nint)this_ + (nint)16), name);
        VectorBuy((std.Vector*)((nint)this_ + (nint)44), states);
        VectorBuy((std.Vector*)((nint)this_ + (nint)60), paramsAndActions);
        return this_;
    }

    // Adds a DescriptedState (vector at +44) or a DescriptedParam/DescriptedAction (vector at +60).
    public unsafe static void DescriptedAutomatAdd
    (
        DescriptedAutomat* this_,
        nint vector,
        uint number,
        sbyte* name
    )
    {
        // Descriptor layout: number at 0, then a copied String name at 4; 4 + 28 bytes fill the
        // 32.
        void* descriptor = @new(32u);
        (*(int*)descriptor) = (int)number;
        StringConstruct((std.String*)((nint)descriptor + (nint)4), name);
        // The vector element is the descriptor's address stored as a uint.
        VectorPush((std.Vector*)((nint)this_ + vector), (uint)descriptor);
    }

    /// <summary>
    /// Returns the first descriptor in the vector at the given offset whose number matches, or
    /// null. Parameters and actions share the vector at 60, so their numbers must not overlap: the
    /// model uses 0 to 15 for inputs and 16 to 31 for actions.
    /// </summary>
    public unsafe static void* DescriptedAutomatFind
    (
        DescriptedAutomat* this_,
        nint vector,
        uint number
    )
    {
        std.Iterator it;
        std.Iterator end;
        VectorEnd((std.Vector*)((nint)this_ + vector), &end);
        for (VectorBegin((std.Vector*)((nint)this_ + vector), &it); IteratorNotEquals(&it, &end); IteratorIncrement(&it))
        {
            if (*(uint*)(*IteratorValue(&it)) == number)
            {
                return (void*)(*IteratorValue(&it));
            }
        }
        return null;
    }

    public unsafe static void DescriptedAutomatDestroy
    (
        DescriptedAutomat* this_
    )
    {
        std.Iterator it;
        std.Iterator end;
        // Visits the state vector at 44, then the parameter and action vector at 60; each
        // descriptor's string is destroyed before its block is deleted.
        for (nint vector = 44; vector <= 60; vector += 16)
        {
            VectorEnd((std.Vector*)((nint)this_ + vector), &end);
            for (VectorBegin((std.Vector*)((nint)this_ + vector), &it); IteratorNotEquals(&it, &end); IteratorIncrement(&it))
            {
                StringDestroy((std.String*)((nint)(*IteratorValue(&it)) + (nint)4));
                delete((void*)(*IteratorValue(&it)));
            }
            VectorTidy((std.Vector*)((nint)this_ + vector));
        }
        StringDestroy((std.String*)((nint)this_ + (nint)16));
        BaseAutomatDestroy((BaseAutomat*)this_);
    }

    /// <summary>
    /// Stores the logger at offset 76 and reports the start through logger slot 0, e.g. a file
    /// logger line loader: start. The report comes after the name is copied but before derived
    /// constructors add descriptors.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static LoggedAutomat* LoggedAutomatConstruct
    (
        LoggedAutomat* this_,
        int table,
        int transitions,
        sbyte* name,
        uint states,
        uint paramsAndActions,
        BaseLogger* logger
    )
    {
        DescriptedAutomatConstruct((DescriptedAutomat*)this_, table, transitions, name, states, paramsAndActions);
        (*(int*)((nint)this_ + (nint)76)) = (int)logger;
        ((delegate*<BaseLogger*, DescriptedAutomat*, int>)Slot(logger, 0))(logger, (DescriptedAutomat*)this_);
        return this_;
    }

    public unsafe static void LoggedAutomatDestroy
    (
        LoggedAutomat* this_
    )
    {
        // The end is reported through logger slot 1 before the name and descriptors are destroyed,
        // since the logger reads the name.
        BaseLogger* logger = (BaseLogger*)(*(int*)((nint)this_ + (nint)76));
        ((delegate*<BaseLogger*, DescriptedAutomat*, int>)Slot(logger, 1))(logger, (DescriptedAutomat*)this_);
        DescriptedAutomatDestroy((DescriptedAutomat*)this_);
    }

    /// <summary>
    /// Wraps BaseAutomatProcess in event-start (slot 7) and event-end (slot 8) reports and, when
    /// the state at offset 4 changed, a state-changed report (slot 6) with the old and new state
    /// descriptors looked up in the vector at 44. For a part, one event 0 gives a start line, a Y0
    /// in place -&gt; Y1 moved out line and an end line.
    /// </summary>
    public unsafe static void LoggedAutomatProcess
    (
        LoggedAutomat* this_,
        DescriptedEvent* E
    )
    {
        BaseLogger* logger = (BaseLogger*)(*(int*)((nint)this_ + (nint)76));
        uint Old_Y = (uint)(*(int*)((nint)this_ + (nint)4));
        ((delegate*<BaseLogger*, DescriptedAutomat*, DescriptedEvent*, int>)Slot(logger, 7))(logger, (DescriptedAutomat*)this_, E);
        BaseAutomatProcess((BaseAutomat*)this_, (BaseEvent*)E);
        if (Old_Y != (uint)(*(int*)((nint)this_ + (nint)4)))
        {
            ((delegate*<BaseLogger*, DescriptedAutomat*, DescriptedState*, DescriptedState*, int>)Slot(logger, 6))(logger, (DescriptedAutomat*)this_, (DescriptedState*)DescriptedAutomatFind((DescriptedAutomat*)this_, 44, Old_Y), (DescriptedState*)DescriptedAutomatFind((DescriptedAutomat*)this_, 44, (uint)(*(int*)((nint)this_ + (nint)4))));
        }
        ((delegate*<BaseLogger*, DescriptedAutomat*, DescriptedEvent*, int>)Slot(logger, 8))(logger, (DescriptedAutomat*)this_, E);
    }

    /// <summary>
    /// Reached through class slot 2 from a transition row: looks up the parameter descriptor,
    /// reports the start (logger slot 9), asks the type's CheckInput in class slot 0 and reports
    /// the value (slot 10) before returning it unchanged.
    /// </summary>
    public unsafe static bool LoggedAutomatInput
    (
        LoggedAutomat* this_,
        uint n
    )
    {
        BaseLogger* logger = (BaseLogger*)(*(int*)((nint)this_ + (nint)76));
        DescriptedParam* X = (DescriptedParam*)DescriptedAutomatFind((DescriptedAutomat*)this_, 60, n);
        ((delegate*<BaseLogger*, DescriptedAutomat*, DescriptedParam*, int>)Slot(logger, 9))(logger, (DescriptedAutomat*)this_, X);
        bool x = ((delegate*<LoggedAutomat*, uint, bool>)Slot(this_, 0))(this_, n);
        ((delegate*<BaseLogger*, DescriptedAutomat*, DescriptedParam*, bool, int>)Slot(logger, 10))(logger, (DescriptedAutomat*)this_, X, x);
        return x;
    }

    /// <summary>
    /// Same pattern for actions: logger slot 11, then the type's DoAction in class slot 1, then
    /// logger slot 12.
    /// </summary>
    public unsafe static void LoggedAutomatAction
    (
        LoggedAutomat* this_,
        uint n
    )
    {
        BaseLogger* logger = (BaseLogger*)(*(int*)((nint)this_ + (nint)76));
        DescriptedAction* Z = (DescriptedAction*)DescriptedAutomatFind((DescriptedAutomat*)this_, 60, n);
        ((delegate*<BaseLogger*, DescriptedAutomat*, DescriptedAction*, int>)Slot(logger, 11))(logger, (DescriptedAutomat*)this_, Z);
        ((delegate*<LoggedAutomat*, uint, void>)Slot(this_, 1))(this_, n);
        ((delegate*<BaseLogger*, DescriptedAutomat*, DescriptedAction*, int>)Slot(logger, 12))(logger, (DescriptedAutomat*)this_, Z);
    }

    /// <summary>
    /// Registers state 0 ready and descriptors 7 model loaded, 8 load model and 9 unload model,
    /// matching the loader rows and the three reserved slots. Offset 80 keeps the file name, 84 the
    /// model whose part vector Load fills, 88 the file buffer (0 while nothing is loaded) and 92 a
    /// byte cleared here.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static TmLoaderAutomat* TmLoaderAutomatConstruct
    (
        TmLoaderAutomat* this_,
        BaseLogger* logger,
        sbyte* fileName,
        TmModelAutomat* model
    )
    {
        LoggedAutomatConstruct((LoggedAutomat*)this_, TmLoaderAutomatTable, TmLoaderAutomatRows, LoaderName, 1u, 3u, logger);
        DescriptedAutomatAdd((DescriptedAutomat*)this_, 44, 0u, ReadyName);
        DescriptedAutomatAdd((DescriptedAutomat*)this_, 60, 7u, ModelLoadedName);
        DescriptedAutomatAdd((DescriptedAutomat*)this_, 60, 8u, LoadModelName);
        DescriptedAutomatAdd((DescriptedAutomat*)this_, 60, 9u, UnloadModelName);
        (*(int*)((nint)this_ + (nint)80)) = (int)fileName;
        (*(int*)((nint)this_ + (nint)84)) = (int)model;
        (*(int*)((nint)this_ + (nint)88)) = 0;
        (*(sbyte*)((nint)this_ + (nint)92)) = 0;
        return this_;
    }

    /// <summary>
    /// Reads the whole file into one buffer, builds one part automaton per record into the model's
    /// part vector and logs a comment line through logger slot 13; when the file cannot be opened
    /// it only logs cannot open and the file name.
    /// </summary>
    public unsafe static void TmLoaderAutomatLoad
    (
        TmLoaderAutomat* this_
    )
    {
        std.String comment;
        // 12 bytes hold any base-10 int with sign and terminator: -2147483648 is 11 characters
        // plus the nul.
        sbyte* number = stackalloc sbyte[12];
        BaseLogger* logger = (BaseLogger*)(*(int*)((nint)this_ + (nint)76));
        sbyte* fileName = (sbyte*)(*(int*)((nint)this_ + (nint)80));
        _iobuf* file = fopen(fileName, ReadMode);
        if ((nint)file == (nint)0)
        {
            StringConstruct(&comment, CannotOpenText);
        }
        else
        {
            long size;
            // Origin 2 seeks to the end so fgetpos yields the file size, then origin 0 returns to
            // the start for the read.
            fseek(file, 0, 2);
            fgetpos(file, &size);
            fseek(file, 0, 0);
            byte* data = (byte*)NewArray((uint)size);
            fread(data, 1u, (uint)size, file);
            fclose(file);
            (*(int*)((nint)this_ + (nint)88)) = (int)data;
            // The part vector lives at offset 80 of the model.
            std.Vector* parts = (std.Vector*)((nint)(*(int*)((nint)this_ + (nint)84)) + (nint)80);
            // The file begins with the part count. From here data is a cursor passed by address,
            // which each part constructor moves past its own record, while offset 88 keeps the
            // buffer start for Unload.
            int count = get_uint32(&data);
            // Room for count parts is reserved first because VectorPush does not grow the vector.
            VectorBuy(parts, (uint)count);
            for (int i = 0; i < count; i++)
            {
                // Each part gets a new 104-byte block, the size of TmPartAutomat.
                VectorPush(parts, (uint)TmPartAutomatConstruct((TmPartAutomat*)@new(104u), logger, &data));
            }
            StringConstruct(&comment, LoadedText);
            StringAppend(&comment, itoa(count, number, 10));
            StringAppend(&comment, PartsFromText);
        }
        // The file name ends both the success and the failure message; logger slot 13 receives the
        // string, and the file logger destroys it after writing.
        StringAppend(&comment, fileName);
        ((delegate*<BaseLogger*, std.String*, int>)Slot(logger, 13))(logger, &comment);
    }

    /// <summary>
    /// Destroys and frees every part, empties the part vector, then frees the file buffer and
    /// clears offset 88 before logging unloaded and the file name. Parts go first because their
    /// record pointers at offset 80 point into that buffer.
    /// </summary>
    public unsafe static void TmLoaderAutomatUnload
    (
        TmLoaderAutomat* this_
    )
    {
        std.String comment;
        std.Iterator it;
        std.Iterator end;
        BaseLogger* logger = (BaseLogger*)(*(int*)((nint)this_ + (nint)76));
        std.Vector* parts = (std.Vector*)((nint)(*(int*)((nint)this_ + (nint)84)) + (nint)80);
        VectorEnd(parts, &end);
        for (VectorBegin(parts, &it); IteratorNotEquals(&it, &end); IteratorIncrement(&it))
        {
            TmPartAutomatDestroy((TmPartAutomat*)(*IteratorValue(&it)));
            delete((void*)(*IteratorValue(&it)));
        }
        VectorTidy(parts);
        DeleteArray((void*)(*(int*)((nint)this_ + (nint)88)));
        (*(int*)((nint)this_ + (nint)88)) = 0;
        StringConstruct(&comment, UnloadedText);
        StringAppend(&comment, (sbyte*)(*(int*)((nint)this_ + (nint)80)));
        ((delegate*<BaseLogger*, std.String*, int>)Slot(logger, 13))(logger, &comment);
    }

    /// <summary>
    /// Registers state 0 ready, input 0 all parts with action 16 toggle all, and for k from 1 to 15
    /// input k part k with action 16 + k toggle part k: 2 + 15 * 2 = 32 descriptors, the count
    /// reserved in the LoggedAutomatConstruct call.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static TmModelAutomat* TmModelAutomatConstruct
    (
        TmModelAutomat* this_,
        BaseLogger* logger
    )
    {
        std.String name;
        sbyte* number = stackalloc sbyte[12];
        LoggedAutomatConstruct((LoggedAutomat*)this_, TmModelAutomatTable, TmModelAutomatRows, ModelName, 1u, 32u, logger);
        DescriptedAutomatAdd((DescriptedAutomat*)this_, 44, 0u, ReadyName);
        DescriptedAutomatAdd((DescriptedAutomat*)this_, 60, 0u, AllPartsName);
        DescriptedAutomatAdd((DescriptedAutomat*)this_, 60, 16u, ToggleAllName);
        for (uint k = 1u; k < 16u; k++)
        {
            itoa((int)k, number, 10);
            // DescriptedAutomatAdd copies the text into its descriptor, so the temporary name can
            // be reassigned and then destroyed at the end of each pass.
            StringConstruct(&name, PartName);
            DescriptedAutomatAdd((DescriptedAutomat*)this_, 60, k, StringCStr(StringAppend(&name, number)));
            StringAssign(&name, TogglePartName);
            DescriptedAutomatAdd((DescriptedAutomat*)this_, 60, 16u + k, StringCStr(StringAppend(&name, number)));
            StringDestroy(&name);
        }
        // The part vector at offset 80 starts empty; Load fills it.
        VectorBuy((std.Vector*)((nint)this_ + (nint)80), 0u);
        return this_;
    }

    /// <summary>
    /// Releases only the part vector's storage; the part automata themselves are destroyed and
    /// freed by TmLoaderAutomatUnload.
    /// </summary>
    public unsafe static void TmModelAutomatDestroy
    (
        TmModelAutomat* this_
    )
    {
        VectorTidy((std.Vector*)((nint)this_ + (nint)80));
        LoggedAutomatDestroy((LoggedAutomat*)this_);
    }

    /// <summary>
    /// Reads one record from the cursor: a name, a uint32 kept at 88, three floats at 92, 96 and
    /// 100, and a record count n at 84. The n 12-byte records that follow stay in the file buffer:
    /// offset 80 keeps their address and the cursor skips 12 * n bytes, so n = 4 moves it 48 bytes.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static TmPartAutomat* TmPartAutomatConstruct
    (
        TmPartAutomat* this_,
        BaseLogger* logger,
        byte** parr
    )
    {
        sbyte* name = get_str(parr);
        LoggedAutomatConstruct((LoggedAutomat*)this_, TmPartAutomatTable, TmPartAutomatRows, name, 2u, 0u, logger);
        // The name can be freed because LoggedAutomatConstruct copied it into the String at offset
        // 16 and logged the start with that copy.
        DeleteArray(name);
        // Two states, 0 in place and 1 moved out, matching the two reserved state slots and the
        // toggle rows.
        DescriptedAutomatAdd((DescriptedAutomat*)this_, 44, 0u, InPlaceName);
        DescriptedAutomatAdd((DescriptedAutomat*)this_, 44, 1u, MovedOutName);
        (*(int*)((nint)this_ + (nint)88)) = get_uint32(parr);
        (*(float*)((nint)this_ + (nint)92)) = get_flt(parr);
        (*(float*)((nint)this_ + (nint)96)) = get_flt(parr);
        (*(float*)((nint)this_ + (nint)100)) = get_flt(parr);
        (*(int*)((nint)this_ + (nint)84)) = get_uint32(parr);
        (*(int*)((nint)this_ + (nint)80)) = *(int*)parr;
        (*(int*)parr) = (*(int*)parr) + 12 * (*(int*)((nint)this_ + (nint)84));
        return this_;
    }
}
