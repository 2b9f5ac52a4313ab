/*
 * Runs the example with a plug-in, a model and commands such as "on", "off", "scan:",
 * "key:code:text", "enable:", "disable:", "only:" and "settings". It then compares the engine's
 * recorded commands, the "scanned: " lines, standard error and the log. The two first-run arrays
 * hold the commands each plug-in sends on a freshly reset engine. FirstRun picks one, and most
 * tests skip that prefix to see only what their own commands add. KeyRecorder checks the binder
 * proxy on its own, without running the example.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Views;
using Com.Zenvotra.Scanner;
using Xunit;
using ZenvotraScanner;

// Scanner set-up, scanning, barcode types, the vendor's settings and unbinding, for both plug-ins.
public class ScanningTests : Host
{
    /// <summary>
    /// Assert.Equal compares these in order and by count, so repeated entries must stay where they
    /// are.
    /// </summary>
    static readonly string[] L2FirstRun =
    {
        "scan0002000=1;", "scan0003000=1;", "scan0003002=1;", "scan99999999=0,16,2;", "scan99999999=0,207,1;",
        "scan99999999=0,208,1;", "scan0011000=1;", "scan0001000=1;", "scan1001000=1;", "scan1002000=1;",
        "scan1004000=1;", "scan1004012=2;", "scan0003002=1;", "scan99999999=0,16,2;", "scan1004012=2;",
    };

    static readonly string[] MultiFirstRun =
    {
        "scan1003000=1;", "scan0003000=1;", "scan0003002=2;", "scan99999999=0,16,2;", "scan0003005=1", "scan0003006=1",
        "scan0009000=1;", "scan1004000=1;", "scan0010000=1;", "scan0006000=1;", "scan1001000=1;",
        "scan0003002=2;", "scan99999999=0,16,2;", "scan0003005=1", "scan0003006=1", "scan1004012=2;",
    };

    static string[] FirstRun(string plugin)
    {
        // Any plug-in name other than L2Plugin gets the multi-model sequence.
        return plugin == L2Plugin ? L2FirstRun : MultiFirstRun;
    }

    [Theory]
    [InlineData(L2Plugin, "Key 1\" и установите")]
    [InlineData(MultiPlugin, "No text output")]
    public void Setup_FirstRunEnablesDefaultTypesAndShowsItsMessageOnce(string plugin, string message)
    {
        // The engine and Err are reset per test, not per Run, so the second run's commands and
        // messages add to the first's.
        Run(plugin, "L2");
        Run(plugin, "L2");

        // Equality with the first-run sequence alone means the second run sent no set-up commands.
        Assert.Equal(FirstRun(plugin), ScanEngine.Commands);
        // Exactly one match across both runs means the message appears only on the first.
        Assert.Single(Regex.Matches(Err.ToString(), "Начальная настройка: .*" + Regex.Escape(message)));
        Assert.Contains("bound com.zenvotra.scanner/com.zenvotra.scanner.ScanService", Err.ToString());
    }

    [Fact]
    public void Setup_MultiModelPlugin_LogsTheDefaultTypesItCannotSet()
    {
        Run(MultiPlugin, "L2");

        Assert.Contains("Кодировка Code39 не поддерживается", Logged);
        Assert.Contains("Кодировка DataMatrixInv не поддерживается", Logged);
    }

    [Fact]
    public void Scan_L2Plugin_DeliversWhatTheScanKeyReads()
    {
        // Only reads after "on" count: the scan read and key 284 deliver, but key 389 gives
        // nothing for this plug-in.
        var lines = Run(L2Plugin, "L2", "on", "scan:4601234567890", "key:284:ABC-1", "key:389:R-1");

        Assert.Equal(new[] { "4601234567890", "ABC-1" }, Scanned(lines));
        Assert.Contains("D/ScanService: stop", Err.ToString());
    }

    [Theory]
    [InlineData("L2s", "389", "284")]
    [InlineData("L2", "284", "389")]
    [InlineData("L2K", "284", "389")]
    [InlineData("L2H", "388", "284")]
    public void Scan_MultiModelPlugin_ScansOnTheModelsKeysOnly(string model, string scanKey, string otherKey)
    {
        // The scan key differs per model, for example 389 for L2s but 284 for L2, so the same key
        // code is delivered for one model and dropped for another.
        var lines = Run(MultiPlugin, model, "on", "key:" + scanKey + ":R-1", "key:" + otherKey + ":X-1");

        Assert.Equal(new[] { "R-1" }, Scanned(lines));
    }

    [Theory]
    [InlineData(L2Plugin)]
    [InlineData(MultiPlugin)]
    public void Scan_TurnedOffOrEmptyRead_DeliversNothing(string plugin)
    {
        // "scan:1" comes before "on" and "scan:2" after "off", so neither is delivered. The final
        // empty read is logged but gives no "scanned: " line.
        var lines = Run(plugin, "L2", "scan:1", "on", "off", "scan:2", "on", "scan:");

        Assert.Empty(Scanned(lines));
        Assert.Contains("scan: read \"\"", Err.ToString());
    }

    // The app's own end of the scanner service's binder interface, keeping the key events it receives.
    sealed class KeyRecorder : IScanInterfaceStub
    {
        /// <summary>
        /// Records events in arrival order, nulls included; the other members are inert.
        /// </summary>
        public readonly List<KeyEvent> Keys = new List<KeyEvent>();
        public override void SendKeyEvent(KeyEvent key) { Keys.Add(key); }
        public override void Scan() { }
        public override void Stop() { }
        public override int GetScannerModel() { return 0; }
    }

    [Fact]
    public void Scan_KeyEventsAndNoneCrossTheScannerServicesBinder()
    {
        var service = new KeyRecorder();
        // Calls through the proxy rather than on the recorder, so each event goes through the
        // proxy's path to the stub.
        var proxy = new IScanInterfaceStub.Proxy(service);

        proxy.SendKeyEvent(new KeyEvent(KeyEventActions.Up, Keycode.AllApps));
        // A null event must arrive as null rather than fail.
        proxy.SendKeyEvent(null);

        Assert.Equal(KeyEventActions.Up, service.Keys[0].Action);
        Assert.Equal(Keycode.AllApps, service.Keys[0].KeyCode);
        Assert.Null(service.Keys[1]);
    }

    [Theory]
    [InlineData(L2Plugin, new[] { "scan0003000=1;", "scan0003002=1;", "scan99999999=0,16,2;", "scan0003000=0;", "scan00000000", "scan0002000=1;" })]
    [InlineData(MultiPlugin, new[] { "scan0003000=1;", "scan0003002=2;", "scan99999999=0,16,2;", "scan0003005=1", "scan0003006=1", "scan0003000=0;", "scan00000000=0;", "scan0002000=1;" })]
    public void BarcodeTypes_EnableDisableAndOnlySendTheirCommands(string plugin, string[] commands)
    {
        Run(plugin, "L2", "enable:EAN13", "disable:EAN13", "only:EAN8");

        // Skipping the first-run prefix leaves only the commands for these three arguments: six
        // for the L2 plug-in, eight for the multi-model one.
        Assert.Equal(commands, ScanEngine.Commands.Skip(FirstRun(plugin).Length));
    }

    // The multi-model plug-in's first run already tries Code39 once.
    [Theory]
    [InlineData(L2Plugin, 2)]
    [InlineData(MultiPlugin, 3)]
    public void BarcodeTypes_UnsupportedTypeLogsItsErrorAndSendsNothing(string plugin, int errors)
    {
        Run(plugin, "L2", "enable:Code39", "disable:Code39");

        // Nothing past the first-run commands means neither call sent anything.
        Assert.Equal(FirstRun(plugin), ScanEngine.Commands);
        Assert.Equal(errors, Regex.Matches(Logged, "Кодировка Code39 не поддерживается").Count);
    }

    [Theory]
    [InlineData(L2Plugin)]
    [InlineData(MultiPlugin)]
    public void Settings_OpensTheVendorsSettingActivity(string plugin)
    {
        var lines = Run(plugin, "L2", "only:EAN8", "settings");

        // Every command sent so far, first run included, must reappear in order as a "setting: "
        // line.
        Assert.Equal(ScanEngine.Commands.Select(c => "setting: " + c), lines.Where(l => l.StartsWith("setting: ")));
    }

    [Fact]
    public void Unbind_L2Plugin_UnbindsTheScannerServiceAndDestroys()
    {
        Run(L2Plugin, "L2");

        var err = Err.ToString();
        // The destroy message must be present and not after the unbind line. If the unbind line is
        // missing, its index is -1 and the range is empty.
        Assert.InRange(err.IndexOf("D/FENSAREL: on destroy"), 0, err.IndexOf("unbound com.zenvotra.scanner/"));
    }

    [Fact]
    public void Unbind_MultiModelPlugin_UnbindsDisconnectsAndUnregistersTheReceiver()
    {
        Run(MultiPlugin, "L2");

        var err = Err.ToString();
        // One run must produce exactly two unbind lines.
        Assert.Equal(2, Regex.Matches(err, "unbound com.zenvotra.scanner/").Count);
        Assert.Contains("D/ZenvotraP3L2Lib: disconnected, receiver unregistered", err);
    }
}
