/*
 * Exported Android service that the host app reaches through the barcode-device plugin intent
 * filter. It builds the device description and scanner for the current hardware. Both factories
 * lower-case Build.Model and choose a class by an exact "l2" match or by prefix. OnCreate sets up
 * logging and defers hardware setup to OnBind. Unbinding releases the scanner's vendor binding and
 * stops the service, and OnDestroy disposes the scanner once under a lock.
 */
using System;
using System.IO;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.OS;
using Android.Util;
using Android.Widget;
using Alnotor.Barcoding.Remote;
using Alnotor.Compact.API23Plus.Utils;


using MobileSMARTS.Zenvotra.Sources.MobileComputers;
using MobileSMARTS.Zenvotra.Sources.Scanners;
using MobileSMARTS.FensarelL2;

namespace MobileSMARTS.Zenvotra.Sources
{
    [Service(Name = "alnotor.com.plugin.ZenvotraBarcodeScanner", Exported = true,
        Permission = "com.alnotor.PluginPermission"), IntentFilter(new[] {"com.alnotor.intent.barcodeDevicePlugin" })]
    class ZenvotraService : RemoteBarcodeDeviceService
    {
        const int FOREGROUND_ID = 83723;

        ZenvotraScanner theScanner = null;
        ZenvotraL2MobileComputer mobileComputer = null;
        // Null with the parameterless constructor, so the factories then do not wait; otherwise
        // they block until it is set.
        readonly ManualResetEvent permissionsGranted;

        // Together with the lock, lets only the first OnDestroy dispose the scanner and run the
        // base clean-up.
        bool destroyDone;
        readonly object destroySyncObject = new object();

        public ZenvotraService()
        {
        }

        // Posts the foreground notification with a fixed id, fixed Russian-language text and the
        // launcher icon through ServiceUtils.
        static void StartMyOwnForeground(Service service)
        {
            ServiceUtils.StartForeground(service, FOREGROUND_ID,
                "com.alnotor.android.MobileSMARTS.Zenvotra",
                "Сервис поддержки сканера",
                Resource.Mipmap.ic_launcher,
                "Mobile SMARTS: Сканер ШК",
                "Активирован");
        }

        public override void OnCreate()
        {
            Alnotor.Common.Context = this;
            if (!Alnotor.Log.IsInitialized)
            {
                Alnotor.Log.Initialize(Path.Combine(
                        Android.OS.Environment.ExternalStorageDirectory.AbsolutePath,
                        "MobileSMARTSv3",
                        "zenvotra.log"),
                    false,
                    "All",
                    false);
            }
            // Set before base.OnCreate, so hardware setup waits until OnBind calls InitHardware.
            delayedInit = true;
            base.OnCreate();
        }

        public void ShowMessage(string title, string text)
        {
            RequestPermitionActivity.RunMessage(this, title, text);
        }

        public override void OnDestroy()
        {
            lock (destroySyncObject)
            {
                if (destroyDone)
                {
                    return;
                }
                if (scanner != null)
                {
                    scanner.Dispose();
                    scanner = null;
                }
                base.OnDestroy();
                destroyDone = true;
            }
        }

        // Base start errors are logged and swallowed so they do not escape the service.
        [Obsolete]
        public override void OnStart(Intent intent, int startId)
        {
            try
            {
                base.OnStart(intent, startId);
            }
            catch (Exception e)
            {
                Log.Debug("ZENVOTRA", "on start error " + e.Message);
            }
        }

        public override IBinder OnBind(Intent intent)
        {
            // The binder is taken from the base first, and hardware is initialized only
            // afterwards.
            var result = base.OnBind(intent);
            if (delayedInit)
            {
                InitHardware();
            }
            return result;
        }

        public override bool OnUnbind(Intent intent)
        {
            ((ZenvotraScanner)scanner)?.Unbind();
            StopSelf();
            return base.OnUnbind(intent);
        }

        // For example, model "L2KS-X" becomes "l2ks-x", fails the exact "l2" test and matches
        // "l2ks" before the shorter "l2k". An unmatched model returns null, as does any exception.
        protected override RemoteBarcodeDeviceBase CreateRemoteBarcodeDevice()
        {
            permissionsGranted?.WaitOne();
            try
            {
                if (mobileComputer != null)
                {
                    return mobileComputer;
                }
                var model = Build.Model.ToLower();
                ZenvotraL2MobileComputer result = mobileComputer;
                if (model == "l2")
                {
                    result = new ZenvotraL2MobileComputer();
                }
                else if (model.StartsWith("l2ks"))
                {
                    result = new ZenvotraL2KSMobileComputer();
                }
                else if (model.StartsWith("l2k"))
                {
                    result = new ZenvotraL2KMobileComputer();
                }
                else if (model.StartsWith("l2s"))
                {

                    result = new ZenvotraL2sMobileComputer();
                }
                else if (model.StartsWith("l2h"))
                {
                    result = new ZenvotraL2HMobileComputer();
                }
                return result;
            }
            catch (Exception exception)
            {
                Alnotor.Log.Write(exception);
                return null;
            }
        }

        // Uses the same matching as the device factory, except that "l2", and any prefix "l2k"
        // including "l2ks", get the single-trigger scanner, while "l2s" and "l2h" get the
        // two-trigger one. Unmatched models return null.
        protected override RemoteBarcodeScannerBase CreateRemoteBarcodeScanner()
        {
            permissionsGranted?.WaitOne();
            try
            {
                if (theScanner != null)
                {
                    return theScanner;
                }
                var model = Build.Model.ToLower();
                ZenvotraScanner result = theScanner;
                if (model == "l2")
                {
                    result = new ZenvotraL2Scanner(this);
                }
                else if (model.StartsWith("l2k"))
                {
                    result = new ZenvotraL2Scanner(this);
                }
                else if (model.StartsWith("l2s"))
                {
                    result = new ZenvotraL2sScanner(this);
                }
                else if (model.StartsWith("l2h"))
                {
                    result = new ZenvotraL2sScanner(this);
                }
                return result;
            }
            catch (Exception exception)
            {
                Alnotor.Log.Write(exception);
                return null;
            }
        }

        // With this constructor, both factories wait on the given event before building anything.
        public ZenvotraService(ManualResetEvent permissionsGranted)
        {
            this.permissionsGranted = permissionsGranted;
        }
    }

}
