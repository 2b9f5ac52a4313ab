// Stand-in for the Zenvotra L2 device's scanner (package com.zenvotra.scanner): its scanner service answers
// the AIDL transactions (2 scan, 3 stop, 5 send command), broadcasts what it reads as
// com.zenvotra.scanner.ACTION_DATA_CODE_RECEIVED with the extra "data", and records every command line; its
// settings activity prints those commands. The barcode in front of it is placed by the example or a test.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;

namespace ZenvotraScanner
{
    public static class ScanEngine
    {
        static readonly List<string> commands = new List<string>();
        static string placed;

        public static IReadOnlyList<string> Commands
        {
            get { return commands; }
        }

        // Each placing replaces the one before; an empty barcode gives an empty read.
        public static void Place(string barcode)
        {
            placed = barcode;
        }

        public static void Reset()
        {
            placed = null;
            commands.Clear();
        }

        // A read takes the barcode away; with none in front there is nothing to read.
        internal static string Read()
        {
            var barcode = placed;
            placed = null;
            return barcode;
        }

        internal static void Record(string commandLine)
        {
            commands.Add(commandLine);
        }
    }

    [Service(Name = "com.zenvotra.scanner.ScanService", Exported = true)]
    [IntentFilter(new[] { "com.zenvotra.scanner.IScanInterface" })]
    public class ScanService : Service
    {
        public override IBinder OnBind(Intent intent)
        {
            return new ScanBinder(this);
        }

        sealed class ScanBinder : Binder
        {
            const string DESCRIPTOR = "com.zenvotra.scanner.IScanInterface";
            const string ACTION_DATA_CODE_RECEIVED = "com.zenvotra.scanner.ACTION_DATA_CODE_RECEIVED";
            const int TRANSACTION_SCAN = 2;
            const int TRANSACTION_STOP = 3;
            const int TRANSACTION_SEND_COMMAND = 5;

            readonly Context service;

            internal ScanBinder(Context service)
            {
                this.service = service;
            }

            protected override bool OnTransact(int code, Parcel data, Parcel reply, int flags)
            {
                switch (code)
                {
                    case TRANSACTION_SCAN:
                        data.EnforceInterface(DESCRIPTOR);
                        var barcode = ScanEngine.Read();
                        Log.Debug("ScanService", barcode == null ? "scan: nothing in front" : "scan: read \"" + barcode + "\"");
                        if (barcode != null)
                        {
                            service.SendBroadcast(new Intent(ACTION_DATA_CODE_RECEIVED).PutExtra("data", barcode));
                        }
                        reply.WriteNoException();
                        return true;
                    case TRANSACTION_STOP:
                        data.EnforceInterface(DESCRIPTOR);
                        Log.Debug("ScanService", "stop");
                        reply.WriteNoException();
                        return true;
                    case TRANSACTION_SEND_COMMAND:
                        data.EnforceInterface(DESCRIPTOR);
                        ScanEngine.Record(data.ReadString());
                        reply.WriteNoException();
                        return true;
                }
                return base.OnTransact(code, data, reply, flags);
            }
        }
    }

    [Activity(Name = "com.zenvotra.scanner.SettingActivity")]
    [IntentFilter(new[] { "com.zenvotra.scanner.SettingActivity" })]
    public class SettingActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            foreach (var command in ScanEngine.Commands)
            {
                Console.WriteLine("setting: " + command);
            }
        }
    }
}
