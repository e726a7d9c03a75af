/*
 * End-to-end tests run the built program as a separate process, feed it keys, then read the log
 * and screen.ppm it leaves in its own temporary folder.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class ProgramTests
{
    private readonly string model = ModuleTests.WriteModel();
    /// <summary>
    /// Each test instance gets a fresh folder, so Program.log and screen.ppm from one run never mix
    /// with another test's.
    /// </summary>
    private readonly string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

    // Runs Program.exe under Mono as a user does, keys on standard input, in a folder of its own.
    private (int code, string log, byte[] screen) Run(string keys, string modelPath = null)
    {
        var start = new ProcessStartInfo("mono", $"\"{typeof(Module).Assembly.Location}\" \"{modelPath ?? model}\"")
        {
            WorkingDirectory = directory,
            UseShellExecute = false,
            RedirectStandardInput = true
        };
        using (var program = Process.Start(start))
        {
            program.StandardInput.Write(keys);
            program.StandardInput.Close();
            // The files are read only after the process has exited.
            program.WaitForExit();
            return (program.ExitCode, File.ReadAllText(Path.Combine(directory, "Program.log")), File.ReadAllBytes(Path.Combine(directory, "screen.ppm")));
        }
    }

    /// <summary>
    /// Black skips the PPM header for a 640 by 480 image and requires every pixel byte after it to
    /// be 0.
    /// </summary>
    private static bool Black(byte[] screen) => screen.Skip("P6\n640 480\n255\n".Length).All(b => b == 0);

    [Fact]
    public void KeyMovesAPartOutAndBackOnTheScreen()
    {
        var first = Run("");
        Assert.Equal(0, first.code);
        Assert.False(Black(first.screen));
        Assert.EndsWith("loader: end\nmodel: end\n", first.log);
        var moved = Run("1");
        Assert.Contains("model: x1 part 1 = 1\nmodel: z17 toggle part 1\nwheel: e0 toggle\nwheel: Y0 in place -> Y1 moved out\n", moved.log);
        Assert.NotEqual(first.screen, moved.screen);
        // Toggling the first part twice returns the screen to that of the unmoved first run.
        Assert.Equal(first.screen, Run("1\n1").screen);
    }

    [Fact]
    public void ZeroTogglesEveryPartAndAKeyWithoutAPartNone()
    {
        // 0 toggles both parts; 9 has no part, so z25 toggles none and the event just ends.
        string log = Run("09").log;
        Assert.Contains("wheel: Y0 in place -> Y1 moved out\n", log);
        Assert.Contains("door: Y0 in place -> Y1 moved out\n", log);
        Assert.Contains("model: x9 part 9 = 1\nmodel: z25 toggle part 9\nmodel: e0 end\n", log);
    }

    [Fact]
    public void UnloadEmptiesTheScreenAndLoadBringsTheModelBack()
    {
        // U unloads the model, so nothing is drawn.
        Assert.True(Black(Run("U").screen));
        Assert.False(Black(Run("ul").screen));
    }

    [Fact]
    public void EscapeQuitsBeforeTheNextKey()
    {
        // Escape destroys the window before the 1 after it is handled, so no key event reaches the
        // model.
        var run = Run("\u001b1");
        Assert.Equal(0, run.code);
        Assert.DoesNotContain("model: e0 key", run.log);
        Assert.EndsWith("model: end\n", run.log);
    }

    [Fact]
    public void MissingModelOpensAnEmptyWindow()
    {
        var run = Run("", "/nonexistent/model.tm");
        Assert.Equal(0, run.code);
        // The program still exits with 0 and draws nothing.
        Assert.True(Black(run.screen));
        Assert.Contains("cannot open /nonexistent/model.tm\n", run.log);
    }
}
