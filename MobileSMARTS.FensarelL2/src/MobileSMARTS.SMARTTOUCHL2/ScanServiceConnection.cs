/*
 * Holds the binder interface to the vendor scanner service once Android connects it, and clears it
 * on disconnect. Start, Stop and SendKeyEvent forward to that interface. While it is null they do
 * nothing, so calls made before connection or after disconnection are lost without error.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Java.Lang;
using Com.Zenvotra.Scanner;

namespace MobileSMARTS.FensarelL2.Fensarel
{
    class ScanServiceConnection: Java.Lang.Object, IServiceConnection
    {
        IScanInterface scanInterface;
 
     

        #region IServiceConnection implementation

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // Wraps the raw binder in the typed interface used by Start, Stop and SendKeyEvent.
            scanInterface = IScanInterfaceStub.AsInterface(service);
            Log.Debug("FENSAREL", "Scanner Service Connected!");
        }

        #endregion


        public void Start()
        {
            if (scanInterface != null)
            {
                scanInterface.Scan();
            }
        }



        public void Stop()
        {
            if (scanInterface != null)
            {
                scanInterface.Stop();
            }
        }

        public void SendKeyEvent(KeyEvent ev)
        {
            if (scanInterface != null)
            {
                
                scanInterface.SendKeyEvent(ev);
            }
        }

        public void OnServiceDisconnected (ComponentName name)
        {
            scanInterface = null;
            Log.Debug("FENSAREL", "Scanner Service Disconnected...");

        }
    }
}
