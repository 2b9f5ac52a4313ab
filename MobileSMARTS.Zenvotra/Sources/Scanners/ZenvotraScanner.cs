/*
 * Shared scanner logic over the vendor scan service. Initialize binds to that service, hands a
 * broadcast receiver to TheRealScannerInterface and, on first run, enables default symbologies and
 * shows the subclass setup message. When turned on, an accepted key down calls connection.Start
 * and marks a session active, and key up calls connection.Stop. Decoded text arrives through
 * ScanReceived, which drops it while turned off, stops any active session and forwards it as type
 * Unknown. Symbology changes go out as text commands through SendCommand.
 */
using System;
using Android.Content;
using Android.Preferences;
using Android.Views;
using Android.Util;

using Alnotor.Barcoding;
using Alnotor.Barcoding.Remote;
using Alnotor.Compact.API23Plus.Utils;

using Com.Alnotor.Zenvotra;

using MobileSMARTS.Zenvotra.Vendor;
using Alnotor.Warehouse.Compact.Fensarel;
using ScanServiceConnection = MobileSMARTS.FensarelL2.Fensarel.ScanServiceConnection;
using ScanBroadcastReceiver = MobileSMARTS.FensarelL2.Fensarel.ScanBroadcastReceiver;


namespace MobileSMARTS.Zenvotra.Sources.Scanners
{
    abstract class ZenvotraScanner : RemoteBarcodeScannerBase, IScanListener
    {

        /// <summary>
        /// Assigned in StartService and set back to null by Unbind. The key handlers use it
        /// directly, so they need Initialize to have run.
        /// </summary>
        protected ScanServiceConnection connection;
        /// <summary>
        /// Changed only by TurnOn and TurnOff. It gates key-down starts and incoming scans, and
        /// backs IsTurnedOn.
        /// </summary>
        protected bool enabled = false;
        protected bool keyPressed;
        /// <summary>
        /// Set on each key down while turned on, even when Start threw. It is cleared only in
        /// ScanReceived, after the connection is stopped.
        /// </summary>
        protected bool activated = false;

        /// <summary>
        /// Called from Initialize on a first run only, after the default symbologies are enabled.
        /// </summary>
        protected abstract void ShowFirstRunMessage();

        private BroadcastReceiver receiver;
        /// <summary>
        /// Kept from StartService so that Unbind stops the same service it bound.
        /// </summary>
        private Intent intent;
        /// <summary>
        /// Carries every symbology command. It is created in Initialize, so the barcode-type
        /// methods need Initialize first.
        /// </summary>
        private TheRealScannerInterface theRealScanner;

        /// <summary>
        /// Set only after the whole clean-up succeeds, so a Dispose that threw part way runs again
        /// on the next call.
        /// </summary>
        bool disposed;
        protected ZenvotraScanner(Context smartTouchService) : base(smartTouchService)
        {
        }

        public override bool IsSettingsAvailable
        {
            get { return true; }
        }

        public override bool IsTurnedOn
        {
            get { return enabled; }
        }

        /// <summary>
        /// Does nothing; the service binding is made in Initialize and released by Unbind.
        /// </summary>
        public override bool ConnectToDecoder()
        {
            return true;
        }

        /// <summary>
        /// Sends the per-type command with value 0, which skips the extra EAN-13 and inverse
        /// DataMatrix commands.
        /// </summary>
        public override void DisableBarcodeType(BarcodeType type)
        {
            EnableSingleType(type, 0);
        }

        public override bool DisconnectFromDecoder()
        {
            return true;
        }

        public override void EnableBarcodeType(BarcodeType type, bool enableOnlyThis)
        {
            try
            {
                // The blanket disable goes first so that only the requested type is on afterwards.
                // Failures are logged, not rethrown.
                if (enableOnlyThis)
                {
                    DisableAll();
                }
                EnableSingleType(type, 1);
            }
            catch (Exception e)
            {
                Log(e.Message);
            }
        }

        public override void EnableDefaultBarcodeTypes()
        {
            EnableSingleType(BarcodeType.Code128, 1);
            EnableSingleType(BarcodeType.Ean13, 1);
            EnableSingleType(BarcodeType.Code39, 1);
            EnableSingleType(BarcodeType.Code93, 1);
            EnableSingleType(BarcodeType.DataMatrix, 1);
            EnableSingleType(BarcodeType.Itf, 1);
            EnableSingleType(BarcodeType.PDF417, 1);
            EnableSingleType(BarcodeType.QR, 1);
            EnableSingleType(BarcodeType.DataMatrixInv, 1);

            // Only enable commands are sent here, so types enabled earlier stay on.
            EnableEan13CheckSum();
            EnableInverseDataMatrix();
        }

        public override void Initialize()
        {
            try
            {
                // The receiver is given this instance, whose ScanReceived receives the decoded
                // text.
                receiver = new ScanBroadcastReceiver(this);
                theRealScanner = new TheRealScannerInterface();
                // Assigns connection and intent, which the key handlers and Unbind use later.
                StartService();
                theRealScanner.Init(context, receiver);
                var preferences = PreferenceManager.GetDefaultSharedPreferences(context);
                // Any stored value other than "false", including no value at all, counts as a
                // first run. The flag lives in the default shared preferences.
                if (preferences.GetString("firstrun", "") != "false")
                {
                    EnableDefaultBarcodeTypes();
                    ShowFirstRunMessage();
                    var edit = preferences.Edit();
                    edit?.PutString("firstrun", "false");
                    // Commit writes synchronously. If anything earlier in this block throws, the
                    // flag stays unset and the first-run steps repeat on the next Initialize.
                    edit?.Commit();
                }
            }
            catch (Exception e)
            {
                Log(e.Message);
            }
        }

        /// <summary>
        /// Drops the scan while turned off. Otherwise it stops a still-active key session before
        /// reporting the text, always as BarcodeType.Unknown.
        /// </summary>
        public virtual void ScanReceived(string scan)
        {
            if (!enabled)
            {
                return;
            }
            if (activated)
            {
                connection.Stop();
                activated = false;
            }
            OnScan(scan, BarcodeType.Unknown);
        }

        public override void ShowSettings()
        {
            var intent = new Intent();
            // NewTask is required because context is a service, not an activity.
            intent.AddFlags(ActivityFlags.NewTask);
            intent.SetPackage("com.zenvotra.scanner");
            intent.SetAction("com.zenvotra.scanner.SettingActivity");
            context.StartActivity(intent);
        }

        /// <summary>
        /// Only clears the flag; it does not stop the connection.
        /// </summary>
        public override void TurnOff()
        {
            if (enabled)
            {
                enabled = false;
            }
        }

        public override void TurnOn()
        {
            if (!enabled)
            {
                enabled = true;
            }
        }

        /// <summary>
        /// Returns at once when already unbound, because connection is nulled at the end. It is
        /// called from Dispose and from the service's OnUnbind.
        /// </summary>
        internal void Unbind()
        {
            if (connection == null)
            {
                return;
            }
            context.StopService(intent);
            context.UnbindService(connection);
            connection.Dispose();
            connection = null;
        }

        /// <summary>
        /// Unbinds, disconnects and disposes the vendor interface, then the base. Any exception is
        /// logged and leaves disposed false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposed)
                {
                    return;
                }
                Unbind();
                theRealScanner.Disconnect();
                theRealScanner.Dispose();
                base.Dispose(disposing);
                disposed = true;
            }
            catch (Exception e)
            {
                Log(e.Message);
            }
        }

        protected void Log(string text)
        {
            Android.Util.Log.Debug("ZENVOTRA", text);
        }

        /// <summary>
        /// Returns before setting activated when turned off. When turned on, activated is set even
        /// if Start throws, because the exception is caught and logged first.
        /// </summary>
        protected override void OnGlobalKeyDown(View.KeyEventArgs e)
        {
            try
            {
                if (enabled)
                {
                    connection.Start();
                }
                else
                {
                    return;
                }
            }
            catch (Exception exception)
            {
                Alnotor.Log.Write(exception);
            }

            activated = true;
        }

        /// <summary>
        /// Stops on every release that reaches it, whether or not a session was started. It leaves
        /// activated set, so the next scan still calls Stop.
        /// </summary>
        protected override void OnGlobalKeyUp(View.KeyEventArgs e)
        {
            try
            {
                connection.Stop();
            }
            catch (Exception exception)
            {
                Alnotor.Log.Write(exception);
            }
        }

        void DisableAll()
        {
            theRealScanner.SendCommand("scan00000000=0;");
        }
        /// <summary>
        /// Translates the type and value into a command and sends it. For value 1, Ean13 also sends
        /// the checksum commands and DataMatrixInv the inverse command. For example, (Ean13, 1)
        /// sends five commands. Errors are logged and swallowed.
        /// </summary>
        void EnableSingleType(BarcodeType type, int val)
        {
            try
            {
                var command = BarcodeTypeTranslator.TypeToCommand(type, val);
                theRealScanner.SendCommand(command);
                if (val == 0)
                {
                    return;
                }
                switch (type)
                {
                    case BarcodeType.DataMatrixInv:
                        EnableInverseDataMatrix();
                        break;
                    case BarcodeType.Ean13:
                        EnableEan13CheckSum();
                        break;
                }
            }
            catch (Exception exception)
            {
                Alnotor.Log.Write(exception);
            }
        }

        /// <summary>
        /// Sends four fixed vendor command strings in this order, unchanged.
        /// </summary>
        void EnableEan13CheckSum()
        {
            theRealScanner.SendCommand("scan0003002=2;");
            theRealScanner.SendCommand("scan99999999=0,16,2;");
            theRealScanner.SendCommand("scan0003005=1");
            theRealScanner.SendCommand("scan0003006=1");
        }

        void EnableInverseDataMatrix()
        {
            theRealScanner.SendCommand("scan1004012=2;");
        }

        void StartService()
        {
            intent = new Intent();
            intent.SetPackage("com.zenvotra.scanner");
            intent.SetAction("com.zenvotra.scanner.IScanInterface");
            connection = new ScanServiceConnection();
            // AutoCreate makes Android create the vendor service if it is not running. The binding
            // is asynchronous.
            context.BindService(intent, connection, Bind.AutoCreate);
        }
    }
}
