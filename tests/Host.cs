using System;
using System.IO;
using System.Linq;
using Android.App;
using Xunit;
using ZenvotraScanner;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the host as the example does (its Main, in this process) on a freshly reset device, and keeps what
// the run printed, logged to standard error and wrote to the plug-in's log file.
public abstract class Host : IDisposable
{
    protected const string L2Plugin = "alnotor.com.plugin.Sunmel2barcodescanner";
    protected const string MultiPlugin = "alnotor.com.plugin.ZenvotraBarcodeScanner";

    /// <summary>
    /// The process id keeps runs in other processes from sharing this folder and its log file.
    /// </summary>
    static readonly string storage = Path.Combine(Path.GetTempPath(), "zenvotra-tests-" + Environment.ProcessId);
    protected static readonly string LogPath = Path.Combine(storage, "MobileSMARTSv3", "zenvotra.log");

    readonly TextWriter stdout = Console.Out;
    readonly TextWriter stderr = Console.Error;
    readonly StringWriter output = new StringWriter();
    protected readonly StringWriter Err = new StringWriter();
    readonly long logStart;

    static Host()
    {
        // Set once, before the first Host is made, so every run in this process uses the same
        // storage folder.
        Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", storage);
    }

    protected Host()
    {
        // These resets and the console swap change process-wide state, which is why parallel test
        // runs are turned off for this assembly.
        SystemServer.Reset();
        ScanEngine.Reset();
        // The log file outlives each test in the process. Remembering its length here lets Logged
        // return only what this test added: if the file is 300 bytes now, reading starts at byte
        // 300.
        logStart = File.Exists(LogPath) ? new FileInfo(LogPath).Length : 0;
        Console.SetOut(output);
        Console.SetError(Err);
    }

    // Runs the example and returns the lines it has printed so far.
    protected string[] Run(params string[] args)
    {
        // Output is never cleared, so a second Run in the same test also returns the lines of the
        // first.
        Assert.Equal(0, Program.Main(args));
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    protected static string[] Scanned(string[] lines)
    {
        // 9 is the length of "scanned: ".
        return lines.Where(l => l.StartsWith("scanned: ")).Select(l => l.Substring(9)).ToArray();
    }

    // What the plug-in wrote to its log file during this test.
    protected string Logged
    {
        get
        {
            // FileShare.ReadWrite lets the log be read while it may still be open for writing.
            using (var file = new FileStream(LogPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                file.Seek(logStart, SeekOrigin.Begin);
                return new StreamReader(file).ReadToEnd();
            }
        }
    }

    public void Dispose()
    {
        // Later tests and the runner write to the real console again, not to this instance's
        // writers.
        Console.SetOut(stdout);
        Console.SetError(stderr);
    }
}
