/*
 * Binder contract of the vendor scanner service: start or stop scanning, forward key events and
 * read the model number.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Lang;
using System;

namespace Com.Zenvotra.Scanner
{
    public interface IScanInterface : IInterface, IJavaObject, IDisposable
    {
        void SendKeyEvent(KeyEvent key);

        void Scan();

        void Stop();

        int GetScannerModel(); 

    }
}
