/*
 * Unit tests call the module's string, byte-reading, loader and part functions directly on heap
 * objects, reading their fields at fixed offsets. WriteModel writes a two-part model file that
 * both test classes use. Load wires logger, model and loader together as WinMain does, sends one
 * event and returns the log, so each test can compare the exact lines the automata wrote.
 */
using System;
using System.IO;
using Xunit;

public unsafe class ModuleTests
{
    private static sbyte* Text(string text) => Module.Literal(text);

    private static string Read(std.String* s) => new string(Module.StringCStr(s));

    // Two parts: "wheel" (a GL_LINE_LOOP square that moves out by 50 on x) and "door" (one GL_LINES edge).
    internal static string WriteModel()
    {
        // Layout is the part count, then for each part the name length and chars, the GL mode,
        // three offset floats, the vertex count and three floats per vertex, all little-endian.
        string path = Path.GetTempFileName();
        using (var w = new BinaryWriter(File.Create(path)))
        {
            w.Write(2);
            foreach (var (name, mode, vertices) in new[] { ("wheel", 2, new float[] { 0, 0, 0, 40, 0, 0, 40, 0, 40, 0, 0, 40 }), ("door", 1, new float[] { -60, 0, -20, -60, 0, 60 }) })
            {
                w.Write(name.Length);
                w.Write(name.ToCharArray());
                w.Write(mode);
                w.Write(50f); w.Write(0f); w.Write(0f);
                w.Write(vertices.Length / 3);
                foreach (float v in vertices) w.Write(v);
            }
        }
        return path;
    }

    /// <summary>
    /// xUnit makes a new instance for each test, so each test writes a log file of its own.
    /// </summary>
    private readonly string log = Path.GetTempFileName();
    private TmModelAutomat* model;
    private TmLoaderAutomat* loader;

    // The loader, its model and logger as WinMain joins them, and the log that they write.
    private string Load(string modelPath, uint eventNumber = 1u, string eventName = "load")
    {
        BaseLogger* logger = (BaseLogger*)Module.FileLoggerConstruct((FileLogger*)Module.@new(8u), Text(log));
        model = Module.TmModelAutomatConstruct((TmModelAutomat*)Module.@new(96u), logger);
        loader = Module.TmLoaderAutomatConstruct((TmLoaderAutomat*)Module.@new(96u), logger, Module.HeapText(modelPath), model);
        Module.LoggedAutomatProcess((LoggedAutomat*)loader, Module.DescriptedEventConstruct((DescriptedEvent*)Module.@new(36u), eventNumber, Text(eventName)));
        return File.ReadAllText(log);
    }

    private uint PartCount() => Module.VectorSize((std.Vector*)((nint)model + 80));

    /// <summary>
    /// The part vector's first-element pointer sits at model offset 84; element i is the 4-byte
    /// pointer at 4 * i from it.
    /// </summary>
    private LoggedAutomat* Part(int i) => (LoggedAutomat*)(*(int*)(*(int*)((nint)model + 84) + 4 * i));

    [Fact]
    public void StringAssignsAppendsPastTheBufferAndErases()
    {
        std.String s;
        Module.StringConstruct(&s, Text("abc"));
        Module.StringAppend(&s, Text("defghijklmnopqrstuvwxyz"));
        Assert.Equal("abcdefghijklmnopqrstuvwxyz", Read(&s));
        // 26 characters outgrow the inline buffer: capacity is at least 26 and the data pointer at
        // offset 4 no longer points into the string object itself.
        Assert.True(*(int*)((nint)(&s) + 24) >= 26 && *(int*)((nint)(&s) + 4) != (int)((nint)(&s) + 4));
        // Erasing 22 characters from position 1 of the 26 leaves a followed by the last three,
        // giving axyz.
        Module.StringErase(&s, 1u, 22u);
        Assert.Equal("axyz", Read(&s));
        Module.StringAssign(&s, Text("xyz"));
        Assert.Equal("xyz", Read(&s));
        // Assigning a short text brings the capacity back to 15.
        Assert.Equal(15, *(int*)((nint)(&s) + 24));
        Module.StringDestroy(&s);
    }

    [Fact]
    public void ReadsNumbersAndStringsFromBytes()
    {
        // Little-endian: 7, 1, 0, 0 is 7 + 256 = 263; the bits 0x3FC00000 are 1.5f; then come a
        // length of 3 and the chars abc.
        byte[] bytes = { 7, 1, 0, 0, 0, 0, 192, 63, 3, 0, 0, 0, (byte)'a', (byte)'b', (byte)'c' };
        byte* data = (byte*)Module.NewArray((uint)bytes.Length);
        System.Runtime.InteropServices.Marshal.Copy(bytes, 0, (IntPtr)data, bytes.Length);
        // Each reader moves data past what it read, which is why its address is passed.
        Assert.Equal(263, Module.get_uint32(&data));
        Assert.Equal(1.5f, Module.get_flt(&data));
        Assert.Equal("abc", new string(Module.get_str(&data)));
    }

    [Fact]
    public void LoadEventReadsEveryPartAndLogsIt()
    {
        string path = WriteModel();
        string text = Load(path);
        // x7 reports no model yet, so z8 loads, and each part logs start as it is made.
        Assert.Contains("loader: e1 load\nloader: x7 model loaded = 0\nloader: z8 load model\nwheel: start\ndoor: start\nloaded 2 parts from " + path + "\nloader: e1 end\n", text);
        Assert.Equal(2u, PartCount());
        Assert.Equal("door", Read((std.String*)((nint)Part(1) + 16)));
        Assert.Equal(-60f, *(float*)(*(int*)((nint)Part(1) + 80)));
        // Input 7 is now true, which is what makes WinMain unload at exit.
        Assert.True(Module.TmLoaderAutomatCheckInput(loader, 7u));
    }

    [Fact]
    public void LoadOfAMissingFileSaysSoAndMakesNoPart()
    {
        string text = Load("/nonexistent/model.tm");
        // The loader logs the failure and still ends the event normally.
        Assert.EndsWith("loader: z8 load model\ncannot open /nonexistent/model.tm\nloader: e1 end\n", text);
        Assert.Equal(0u, PartCount());
    }

    [Fact]
    public void UnloadEventDestroysThePartsAndFreesTheData()
    {
        string path = WriteModel();
        Load(path);
        Module.LoggedAutomatProcess((LoggedAutomat*)loader, Module.DescriptedEventConstruct((DescriptedEvent*)Module.@new(36u), 2u, Text("unload")));
        Assert.EndsWith("loader: x7 model loaded = 1\nloader: z9 unload model\nwheel: end\ndoor: end\nunloaded " + path + "\nloader: e2 end\n", File.ReadAllText(log));
        Assert.Equal(0u, PartCount());
        // The loader's data pointer at offset 88 is cleared.
        Assert.Equal(0, *(int*)((nint)loader + 88));
        Assert.False(Module.TmLoaderAutomatCheckInput(loader, 7u));
    }

    [Fact]
    public void UnloadBeforeLoadDoesNothing()
    {
        // With x7 false the loader takes no action and just ends the event.
        Assert.EndsWith("loader: e2 unload\nloader: x7 model loaded = 0\nloader: e2 end\n", Load(WriteModel(), 2u, "unload"));
    }

    [Fact]
    public void ToggleMovesAPartOutAndBack()
    {
        Load(WriteModel());
        DescriptedEvent* toggle = Module.DescriptedEventConstruct((DescriptedEvent*)Module.@new(36u), 0u, Text("toggle"));
        Module.LoggedAutomatProcess(Part(0), toggle);
        // The part's state at offset 4 flips to 1 and back to 0; TmPartAutomatDraw reads it to
        // shift the part.
        Assert.Equal(1, *(int*)((nint)Part(0) + 4));
        Module.LoggedAutomatProcess(Part(0), toggle);
        Assert.Equal(0, *(int*)((nint)Part(0) + 4));
        Assert.EndsWith("wheel: e0 toggle\nwheel: Y0 in place -> Y1 moved out\nwheel: e0 end\nwheel: e0 toggle\nwheel: Y1 moved out -> Y0 in place\nwheel: e0 end\n", File.ReadAllText(log));
    }
}
