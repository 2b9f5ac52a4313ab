// The host's part: does what Mobile SMARTS does with a barcode-device plug-in, and places the barcodes
// before the device's scanner.
//   example launch
//   example <service name> <model> [on|off|scan:<barcode>|key:<code>:<barcode>|enable:<Type>|only:<Type>|disable:<Type>|settings …]
using System;
using System.Linq;
using Alnotor.Barcoding;
using Alnotor.Barcoding.Remote;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using ZenvotraScanner;

/// <summary>
/// Drives a barcode-device plug-in service from the command line. Main finds the service by name
/// among those answering PLUGIN_ACTION, binds it through PluginConnection, prints what the bound
/// device reports, and passes each remaining argument to Run, which turns it into calls on the
/// plug-in's scanner. Main reads the Binder that PluginConnection keeps straight after BindService,
/// so OnServiceConnected must already have run; the SystemServer shown calls it before returning.
/// </summary>
public static class Program
{
    const string PLUGIN_ACTION = "com.alnotor.intent.barcodeDevicePlugin";
    const int SCAN_KEY = 388;

    sealed class PluginConnection : Java.Lang.Object, IServiceConnection
    {
        public RemoteBarcodeDeviceService.DeviceBinder Binder;

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            Binder = (RemoteBarcodeDeviceService.DeviceBinder)service;
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            Binder = null;
        }
    }

    public static int Main(string[] args)
    {
        var host = new Application();
        // The single argument launch only starts whatever activity answers MAIN with the LAUNCHER
        // category. NewTask is needed because host is not an Activity, and Context.StartActivity
        // throws without it.
        if (args.Length == 1 && args[0] == "launch")
        {
            host.StartActivity(new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher).AddFlags(ActivityFlags.NewTask));
            return 0;
        }
        // Exit codes are 2 for too few arguments, 1 when no service has the given name, and 0
        // otherwise.
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: example launch | example <service name> <model> [action …]");
            return 2;
        }

        // Set before binding, so the model is in place by the time the plug-in's service is
        // created.
        Build.Model = args[1];
        var service = host.PackageManager.QueryIntentServices(new Intent(PLUGIN_ACTION), 0)
            .Select(r => r.ServiceInfo).FirstOrDefault(s => s.Name == args[0]);
        if (service == null)
        {
            Console.WriteLine("no service " + args[0]);
            return 1;
        }
        var connection = new PluginConnection();
        host.BindService(new Intent(PLUGIN_ACTION).SetComponent(new ComponentName(service.PackageName, service.Name)), connection, Bind.AutoCreate);

        var device = connection.Binder.Device;
        if (device == null)
        {
            Console.WriteLine("no device");
        }
        else
        {
            Console.WriteLine("model and code: " + device.GetModelAndCode());
            Console.WriteLine("manufacturer: " + device.GetManufacturer());
            Console.WriteLine("device name: " + device.GetDeviceName());
            Console.WriteLine("keyboard: {0}, numeric keyboard: {1}, arrows: {2}", device.HasKeyboard, device.HasNumericKeyboard, device.HasArrows);
        }
        var scanner = connection.Binder.Scanner;
        if (scanner == null)
        {
            Console.WriteLine("no scanner");
        }
        else
        {
            // Subscribed before any action runs, so scans made by the scan and key actions are
            // printed.
            scanner.Scanned += (barcode, type) => Console.WriteLine("scanned: " + barcode);
            foreach (var action in args.Skip(2))
            {
                Run(scanner, action);
            }
        }
        host.UnbindService(connection);
        return 0;
    }

    static void Run(RemoteBarcodeScannerBase scanner, string action)
    {
        // Splitting at the first colon only keeps colons inside the barcode. For example, scan:A:B
        // presses the scan key with barcode A:B, and key:103:ABC gives 103:ABC, which is split
        // again into key code 103 and barcode ABC.
        var parts = action.Split(':', 2);
        switch (parts[0])
        {
            case "on":
                scanner.TurnOn();
                break;
            case "off":
                scanner.TurnOff();
                break;
            case "scan":
                Press(scanner, SCAN_KEY, parts[1]);
                break;
            case "key":
                var key = parts[1].Split(':', 2);
                Press(scanner, int.Parse(key[0]), key[1]);
                break;
            case "enable":
                // enable and only differ just in the second argument, false against true.
                // Enum.Parse throws for a name that is no BarcodeType member.
                scanner.EnableBarcodeType(Enum.Parse<BarcodeType>(parts[1]), false);
                break;
            case "only":
                scanner.EnableBarcodeType(Enum.Parse<BarcodeType>(parts[1]), true);
                break;
            case "disable":
                scanner.DisableBarcodeType(Enum.Parse<BarcodeType>(parts[1]));
                break;
            case "settings":
                scanner.ShowSettings();
                break;
            default:
                Console.Error.WriteLine("unknown action " + action);
                break;
        }
    }

    // Places the barcode before the scanner, then presses and releases the key.
    static void Press(RemoteBarcodeScannerBase scanner, int keyCode, string barcode)
    {
        // Placed before the key goes down, so the barcode is waiting when the press reaches the
        // scanner.
        ScanEngine.Place(barcode);
        scanner.GlobalKeyDown((Keycode)keyCode);
        scanner.GlobalKeyUp((Keycode)keyCode);
    }
}
