/*
 * Drives the handheld's built-in imager through a vendor scanner service and hands decoded text to
 * the barcode framework. Initialize binds a ScanServiceConnection, which starts and stops
 * decoding, and registers a ScanBroadcastReceiver, which delivers results back through
 * ScanReceived. Symbology settings take a separate path: BarcodeTypeTranslator turns each type
 * into a command string that is sent through TheRealScannerInterface. The _isOn flag gates both
 * key-triggered scans and the forwarding of results. The _decoding flag tracks a key-started scan
 * so that key up or the first result can stop it.
 */
using System;
using System.Threading;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.OS;
using Alnotor.Barcoding;
using Alnotor.Barcoding.Remote;
using Android.Support.V7.Preferences;
using Com.Alnotor.Zenvotra;
using MobileSMARTS.FensarelL2.Fensarel;


namespace Alnotor.Warehouse.Compact.Fensarel

{
    


    class FensarelL2Scanner : RemoteBarcodeScannerBase, IScanListener, MobileSMARTS.Zenvotra.Vendor.IScanListener
    {

        const string ACTION_DATA_CODE_RECEIVED = "com.zenvotra.scanner.ACTION_DATA_CODE_RECEIVED";
        const string DATA = "data";

        private object syncRoot = new object();


        private TheRealScannerInterface scanner = null;

        private ScanServiceConnection conn;

        private ManualResetEvent mre;

        private const int scanKeyCode = 388;

        /// <summary>
        /// Set by the first key down of any key and cleared by any key up. Auto-repeated key-down
        /// events while a key is held therefore do not restart the scan.
        /// </summary>
        private bool keyPressed;

        public FensarelL2Scanner(Context smartTouchService): base(smartTouchService)
        {
       
        }

        /// <summary>
        /// Must run before the other device calls, because scanner and conn stay null until here.
        /// Failures are logged and not rethrown.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                Log("INIT");
                
                scanner = new TheRealScannerInterface();
                StartService();
                // Registers this object as the listener, so broadcasts carrying decoded data end
                // up in ScanReceived.
                scanner.Init(context, new ScanBroadcastReceiver(this));


                // The flag is stored as a string. Any value other than "false", including the
                // empty default on a fresh install, runs the first-run setup once and then writes
                // "false", so later starts skip it.
                var prefs = PreferenceManager.GetDefaultSharedPreferences(context);
                var firstRunFlag = prefs.GetString("firstrun", "");
                if (firstRunFlag != "false")
                {
                    EnableDefaultBarcodeTypes();
                    ShowFirstRunMessage();
                    var editor = prefs.Edit();
                    editor.PutString("firstrun", "false");
                    editor.Commit();
                }

                Log("INIT OK");
            }
            catch (Exception e)
            {
                Log(e.Message);

            }

        }

        /// <summary>
        /// Shows a dialog telling the user how to set up the hardware scan key in the device
        /// settings; the key handlers below react only to key events.
        /// </summary>
        private void ShowFirstRunMessage()
        {
            Alnotor.Compact.API23Plus.Utils.ServiceUtils.ShowMessage(context,
                "Начальная настройка",
                "Убедитесь, что у вас включено управление кнопкой сканирования. Для этого пройдите в настройки, секцию \"Custom Key\", выберите там кнопку \"Key 1\" и установите для неё опцию \"System action\"");
        }



        /// <summary>
        /// Binds to the vendor service by package and action name, and AutoCreate starts the
        /// service if needed. The binding completes asynchronously, so Start and Stop on conn do
        /// nothing until OnServiceConnected has run.
        /// </summary>
        private void StartService()
        {
            Intent serviceIntent = new Intent();
            serviceIntent.SetPackage("com.zenvotra.scanner");
            serviceIntent.SetAction("com.zenvotra.scanner.IScanInterface");
            conn = new ScanServiceConnection();


            context.BindService(serviceIntent, conn, Bind.AutoCreate);
        }



        public override bool IsSettingsAvailable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Each enable call catches its own errors, so a rejected type only logs an error and the
        /// remaining commands are still sent.
        /// </summary>
        public override void EnableDefaultBarcodeTypes()
        {
            //	Linear
            enableSingleType(BarcodeType.EAN8, 1);
            enableSingleType(BarcodeType.EAN13, 1);
            enableSingleType(BarcodeType.EAN13Sup2, 1);
            enableSingleType(BarcodeType.EAN13Sup5, 1);
            enableSingleType(BarcodeType.UPCAStart1, 1);
            enableSingleType(BarcodeType.UPCA, 1);
            // 2D
            enableSingleType(BarcodeType.QRCode, 1);
            enableSingleType(BarcodeType.Aztec, 1);
            enableSingleType(BarcodeType.DataMatrix, 1);

            setEan13CheckSumOn();
            setInverseDataMatrixOn();
        }

        private void setInverseDataMatrixOn()
        {
            Android.Util.Log.Debug("FENSAREL", "inverce datamatrix");
            var cmd = "scan1004012=2;";
            Android.Util.Log.Debug("FENSAREL", cmd);
            scanner.SendCommand(cmd);

        }

        /// <summary>
        /// Sends two fixed commands in order: the EAN-13 checksum setting, then an EAN-13
        /// supplemental setting. Runs after every EAN-13 enable and from the default set.
        /// </summary>
        private void setEan13CheckSumOn()
        {
            string cmd = "scan0003002=1;";
            Android.Util.Log.Debug("FENSAREL", "ean13 checksum");

            Android.Util.Log.Debug("FENSAREL", cmd);
            scanner.SendCommand(cmd);

            cmd = "scan99999999=0,16,2;";
            Android.Util.Log.Debug("FENSAREL", " EAN13 supplimentals");
            Android.Util.Log.Debug("FENSAREL", cmd);
            scanner.SendCommand(cmd);
        }



        public override void DisableBarcodeType(BarcodeType type)
        {
            enableSingleType(type, 0);
        }

        public override void EnableBarcodeType(BarcodeType type, bool enableOnlyThis)
        {
            try
            {
                // With enableOnlyThis, the disable-all command goes out first, so only the
                // requested type is left enabled afterwards.
                if (enableOnlyThis) disableAll();
                enableSingleType(type, 1);
            }
            catch (Exception e)
            {
                Log(e.Message);
            }
        }


        /// <summary>
        /// NewTask is required because the context is a service, not an activity.
        /// </summary>
        public override void ShowSettings()
        {
            Intent intent = new Intent();
            intent.AddFlags(ActivityFlags.NewTask);
            intent.SetPackage("com.zenvotra.scanner");
            intent.SetAction("com.zenvotra.scanner.SettingActivity");
            context.StartActivity(intent);
        }




        /// <summary>
        /// Translates and sends one type command; val 1 enables the type and 0 disables it. Errors,
        /// including ArgumentException for rejected types, are logged and swallowed. After an
        /// enable, EAN13 and DataMatrix also get their extra settings resent.
        /// </summary>
        private void enableSingleType(BarcodeType type, int val)
        {
            try
            {
                Android.Util.Log.Debug("FENSAREL", string.Format("Enable {0}:{1}", type, val));
                var code = BarcodeTypeTranslator.TypeToCommand(type, val);
                Android.Util.Log.Debug("FENSAREL", code);

                scanner.SendCommand(code);

                if (val == 0)
                    return;

                if (type == BarcodeType.EAN13)
                {
                    setEan13CheckSumOn();
                }
                if (type == BarcodeType.DataMatrix)
                {
                    setInverseDataMatrixOn();
                }
            }
            catch (Exception ee)
            {
                Alnotor.Log.Write(ee);
            }


        }

        private void disableAll()
        {

            scanner.SendCommand("scan00000000");


        }

        private void Log(string text)
        {
            try
            {
                Android.Util.Log.Debug("FENSAREL", text);
            }
            catch
            {

            }
        }

        /// <summary>
        /// A scan starts only on the first key down, only for the trigger codes (raw 388 or
        /// AllApps) and only while turned on. _decoding is set before conn.Start so that key up and
        /// incoming results know to stop it.
        /// </summary>
        protected override void OnGlobalKeyDown(View.KeyEventArgs e)
        {
            try
            {
                if (!keyPressed)
                {
                    keyPressed = true;
                    Log("key down");
                    if (((int)e.KeyCode == scanKeyCode)
                      || (e.KeyCode == Keycode.AllApps)
                      )
                    {
                        if (_isOn)
                        {
                            Log("starting");
                            _decoding = true;
                            conn.Start();
                        }
                    }
                }

            }
            catch (Exception ee)
            {
                Alnotor.Log.Write("Error on keyDown");
                Alnotor.Log.Write(ee);
            }

        }

        protected override void OnGlobalKeyUp(View.KeyEventArgs e)
        {
            try
            {
                // Cleared for every key, before the code check, so the next press of any key
                // counts as a fresh press.
                keyPressed = false;
                Log("key up");
                if (((int)e.KeyCode == scanKeyCode)
                     || (e.KeyCode == Keycode.AllApps)
                     )
                {
                    // Stops only a scan that this class started. If a result has already arrived,
                    // ScanRecieved has cleared _decoding and no stop is sent.
                    if (_decoding)
                    {
                        Log("stopping");
                        conn.Stop();
                        _decoding = false;
                    }
                }
            }
            catch (Exception ee)
            {
                Alnotor.Log.Write("Error on keUp");
                Alnotor.Log.Write(ee);
            }
        }

        /// <summary>
        /// Only sets the flag; no command is sent to the device here.
        /// </summary>
        public override void TurnOn()
        {
            try
            {
                Log("on");
                if (!_isOn)
                {
                    Android.Util.Log.Debug("FENSAREL", "turn on");

                    _isOn = true;

                    Log("really on");
                }
            }
            catch (Exception e)
            {
                Log(e.Message);
            }
        }

        /// <summary>
        /// Clearing the flag blocks new key-triggered scans and drops later results. A scan already
        /// running is still stopped on key up, because that path checks _decoding alone.
        /// </summary>
        public override void TurnOff()
        {
            try
            {
                Log("off");
                if (_isOn)
                {
                    _isOn = false;


                    Log("really off");
                }
            }
            catch (Exception e)
            {
                Log(e.Message);
            }
        }

        bool _isOn;
        public override bool IsTurnedOn
        {
            get { return _isOn; }
        }


        /// <summary>
        /// Always reports success; the binding and receiver registration done in Initialize are the
        /// only connection this class makes.
        /// </summary>
        public override bool ConnectToDecoder()
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }


        public override bool DisconnectFromDecoder()
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }

        bool _decoding = false;


        /// <summary>
        /// Releases the vendor interface, then unbinds the connection, then disposes the base. Any
        /// exception is logged and ends the sequence at that step.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            try
            {
                scanner.Dispose();

                if (conn != null)
                {
                    context.UnbindService(conn);
                }


                base.Dispose(disposing);
            }
            catch (Exception e)
            {
                Log(e.Message);
            }
        }

        /// <summary>
        /// Entry point for the vendor listener interface. It forwards to the other spelling, so
        /// both listener interfaces share one handler.
        /// </summary>
        public void ScanReceived(string scan)
        {
            ScanRecieved(scan);
        }

        /// <summary>
        /// Results that arrive while turned off are dropped. Otherwise a key-started scan is
        /// stopped first, and then the text goes to the framework with BarcodeType.Unknown, since
        /// only the text is received.
        /// </summary>
        public void ScanRecieved(string scan)
        {
            Log("got scan "+scan);
            if (_isOn)
            {
                if (_decoding)
                {
                    Log("stop on scan");
                    conn.Stop();
                    _decoding = false;
                }
                OnScan(scan, BarcodeType.Unknown);
                Log(" onscan called");
            }
        }
    }
}
