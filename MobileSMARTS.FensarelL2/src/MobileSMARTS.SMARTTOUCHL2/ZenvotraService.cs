/*
 * An Android service that the host application binds to in order to obtain a barcode device and a
 * scanner for this handheld. OnCreate sets up logging and marks hardware setup as deferred, and
 * OnBind then runs InitHardware. The base class calls the two factory methods, which each build
 * their object once and return the same instance on later calls. Unbinding asks the service to
 * stop, and OnDestroy guards the base teardown so that it runs only once.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Alnotor.Barcoding.Remote;
using Android.Util;
using Android.OS;
using Alnotor.Compact.API23Plus.Utils;
using MobileSMARTS.FensarelL2;

namespace Alnotor.Warehouse.Compact.Fensarel
{
    /// <summary>
    /// Exported behind a custom permission and found through the plugin intent action, so only
    /// callers holding that permission can bind.
    /// </summary>
    [global::Android.App.Service(Exported = true, Permission = "com.alnotor.PluginPermission", Name = "alnotor.com.plugin.Sunmel2barcodescanner")]
    [IntentFilter(new[] { "com.alnotor.intent.barcodeDevicePlugin" })]
    class ZenvotraService : RemoteBarcodeDeviceService
    {
        private const int FOREGROUND_ID = 83723;
        private object destroySyncObject = new object();
        bool destroyDone = false;

        ManualResetEvent PermissionsGranted = null;

        private FensarelL2MobileComputer mobileComputer;
        private FensarelL2Scanner theScanner;

        
        // Puts the service in the foreground with a notification built from these fixed texts and
        // the launcher icon, using FOREGROUND_ID as the notification id.
        private static void StartMyOwnForeground(Service service)
        {
            ServiceUtils.StartForeground( service, FOREGROUND_ID,  "com.alnotor.android.MobileSMARTS.v3.SmartTouch",
                            "Сервис поддержки сканера", Resource.Mipmap.ic_launcher,
                             "Mobile SMARTS: Сканер ШК", "Активирован");

        }


        public override void OnCreate()
        {
            

            // Sets up the context and the log first, so the log calls later in this method have a
            // target. The log file is MobileSMARTSv3/zenvotra.log under external storage, and it
            // is initialized only when IsInitialized is still false.
            Common.Context = this;
            if (!Log.IsInitialized)
            {
                
                string path = System.IO.Path.Combine( Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "MobileSMARTSv3");
                path = System.IO.Path.Combine(path, "zenvotra.log");
                Alnotor.Log.Initialize(path, false, "All");
            }
              
            

            Android.Util.Log.Debug("FENSAREL", "onCreate");
            Log.Write("base.oncreate ok", Log.LogType.Debug);
            // Set before base.OnCreate. OnBind checks this flag and calls InitHardware after the
            // base has produced the binder.
            delayedInit = true;
            base.OnCreate();
            Android.Util.Log.Debug("FENSAREL", "Leaving onCreate");
            Log.Write("Leaving onCreate");

        }


        public void ShowMessage(string title, string text)
        {
            Alnotor.Compact.API23Plus.Utils.RequestPermitionActivity.RunMessage(this, title, text);
        }



      
        public override void OnDestroy()
        {

            // The lock and the destroyDone flag make teardown idempotent: a second call, even a
            // concurrent one, returns without running base.OnDestroy again.
            lock (destroySyncObject)
            {
                if (destroyDone)
                {
                    Android.Util.Log.Debug("FENSAREL", "on destroy - allready done");
                    return;
                }

                Android.Util.Log.Debug("FENSAREL", "on destroy");

                base.OnDestroy();


                destroyDone = true;
            }

        }



        [Obsolete]
        public override void OnStart(Intent intent, int startId)
        {
            try
            {
                base.OnStart(intent, startId);
                Android.Util.Log.Debug("FENSAREL", "on start");
            }
            catch (Exception e)
            {
                Android.Util.Log.Debug("FENSAREL", "on start error " + e.Message);
            }

        }

        public override IBinder OnBind(Intent intent)
        {
            Android.Util.Log.Debug("FENSAREL", "on bind start");

            var res = base.OnBind(intent);
            Android.Util.Log.Debug("FENSAREL", "on bind ok");

            if (delayedInit)
            {
                base.InitHardware();
            }
            return res;
        }

        public override bool OnUnbind(Intent intent)
        {
            Android.Util.Log.Debug("FENSAREL", "unbind");

            // Requests that the service stop as soon as a client unbinds, before the base handles
            // the unbind.
            base.StopSelf();
            return base.OnUnbind(intent);
        }

        // When PermissionsGranted exists, the call blocks until that event is set; when it is
        // null, creation goes ahead without waiting. The computer is created once and cached. If
        // the constructor throws, the error is logged and null is returned.
        protected override RemoteBarcodeDeviceBase CreateRemoteBarcodeDevice()
        {
            Android.Util.Log.Debug("FENSAREL", "create devcie");

            Log.Write("SMARTTOUCH service returning device");

            if (PermissionsGranted != null)
            {
                Android.Util.Log.Debug("FENSAREL", "create devcie waiting for permissions");

                Log.Write("Waiting for permissions");
                PermissionsGranted.WaitOne();
                Android.Util.Log.Debug("FENSAREL", "create devcie wait for permissions sucseeded");


                Log.Write("permissions OK");
            }
            else
            {
                Android.Util.Log.Debug("FENSAREL", "create devcie MRE null - no permissions?");


                Log.Write("PermissionsGranted NULL");
            }

            
            try
            {
                if (mobileComputer == null)
                {
                    mobileComputer = new FensarelL2MobileComputer(this);
                }
                return mobileComputer;
            }
            catch (Exception ee)
            {
                Alnotor.Log.Write(ee);
            }
            return null;
        }
       
     

     
        // Uses the same wait and caching as CreateRemoteBarcodeDevice. The cached scanner keeps
        // its binding and its settings across calls, and null is returned only when construction
        // throws.
        protected override RemoteBarcodeScannerBase CreateRemoteBarcodeScanner()
        {
            Android.Util.Log.Debug("FENSAREL", "on create scanner");
            Log.Write("SMARTTOUCH service returning scanner ");
            if (PermissionsGranted != null)
            {
                Log.Write("Waiting for permissions");
                PermissionsGranted.WaitOne();
                Log.Write("permissions OK");

            }
            else
            {
                Log.Write("PermissionsGranted NULL");

            }

           
            try
            {
                if(theScanner==null)
                {
                    theScanner = new FensarelL2Scanner(this);
                }
                return theScanner;
            }
            catch (Exception ee)
            {
                Alnotor.Log.Write(ee);
            }
            Alnotor.Log.Write("SMARTTOUCH  End Null");
            return null;
        }
      

       

    }
}
