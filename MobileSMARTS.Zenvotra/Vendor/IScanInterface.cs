/*
 * Android binder interface to the vendor scan service: forward a key event, start or stop
 * scanning, and read a model number.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace MobileSMARTS.Zenvotra.Vendor
{
    public interface IScanInterface : IInterface, IJavaObject, IDisposable, IJavaPeerable
    {
        void SendKeyEvent(KeyEvent key);

        void Scan();

        void Stop();
        int GetScannerModel();
        
    }
}
