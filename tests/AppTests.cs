/*
 * Runs the example through Host.Run with a plug-in name and a model, then checks what it printed,
 * what the plug-in logged and the model, serial and keyboard it reports. Each test begins on a
 * device and scan engine that the Host constructor has just reset.
 */
using System.IO;
using Android.OS;
using Xunit;

// The launcher, binding a plug-in, and the device it reports.
public class AppTests : Host
{
    [Fact]
    public void Launch_ShowsMainLayout()
    {
        var lines = Run("launch");

        Assert.Equal("layout: main", lines[0]);
        Assert.Contains(lines, l => l.Contains("<LinearLayout"));
    }

    [Fact]
    public void Bind_StartsServiceOpensLogAndCreatesDeviceAndScanner()
    {
        var lines = Run(L2Plugin, "L2");

        Assert.True(File.Exists(LogPath));
        // Logged reads only from the log length taken before this test, so the line must come from
        // this run.
        Assert.Contains("Leaving onCreate", Logged);
        Assert.Contains("model and code: L2-" + Build.Serial, lines);
        Assert.DoesNotContain("no scanner", lines);
    }

    [Fact]
    public void Bind_MultiModelPlugin_UnknownModel_GivesNoDeviceAndNoScanner()
    {
        // With an unknown model the whole output is exactly these two lines.
        Assert.Equal(new[] { "no device", "no scanner" }, Run(MultiPlugin, "X9"));
    }

    [Theory]
    [InlineData(L2Plugin, "L2K", "L2K-", true, true, false)]
    [InlineData(L2Plugin, "L2", "L2-", false, false, false)]
    [InlineData(MultiPlugin, "L2", "L2-", false, false, false)]
    [InlineData(MultiPlugin, "L2KS", "L2KS-#DEFAULTSERIALNEEDED#", true, true, true)]
    [InlineData(MultiPlugin, "L2K", "L2K-", true, true, false)]
    [InlineData(MultiPlugin, "L2s", "L2s-", false, false, false)]
    [InlineData(MultiPlugin, "L2H", "L2H-#DEFAULTSERIALNEEDED#", false, false, false)]
    public void DeviceInfo_PerModel(string plugin, string model, string code, bool keyboard, bool numeric, bool arrows)
    {
        var lines = Run(plugin, model);

        // An expected code ending in "-" gets the device serial appended, so "L2K-" becomes "model
        // and code: L2K-" plus Build.Serial, while codes such as "L2H-#DEFAULTSERIALNEEDED#" are
        // compared as they stand.
        Assert.Equal("model and code: " + (code.EndsWith("-") ? code + Build.Serial : code), lines[0]);
        Assert.Equal("manufacturer: " + Build.Manufacturer, lines[1]);
        // lines[2] is not checked.
        Assert.Equal(string.Format("keyboard: {0}, numeric keyboard: {1}, arrows: {2}", keyboard, numeric, arrows), lines[3]);
    }
}
