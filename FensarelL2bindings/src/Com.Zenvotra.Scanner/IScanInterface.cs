/*
 * Declares the managed binding for a Java scanner interface, covering the scanner model, starting
 * and stopping a scan, and sending commands, key events or queries. Each Register attribute maps a
 * member to its Java method name and JNI signature, and names the handler the runtime uses to
 * dispatch calls.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.OS;
using Android.Views;

namespace Com.Zenvotra.Scanner
{
/// <summary>
/// The third argument names the invoker type used to wrap a Java object that implements this
/// interface.
/// </summary>
[Register("com/zenvotra/scanner/IScanInterface", "", "Com.Zenvotra.Scanner.IScanInterfaceInvoker")]
public interface IScanInterface : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable

{
    /// <summary>
    /// The getter and setter bind to two separate Java methods, each passing the model as a Java
    /// int ("I").
    /// </summary>
    int ScannerModel {
            [Register ("getScannerModel", "()I", "GetGetScannerModelHandler:Com.Zenvotra.Scanner.IScanInterfaceInvoker, FensarelL2bindings")] get;
            [Register ("setScannerModel", "(I)V", "GetSetScannerModel_IHandler:Com.Zenvotra.Scanner.IScanInterfaceInvoker, FensarelL2bindings")] set;
        }

    [Register ("scan", "()V", "GetScanHandler:Com.Zenvotra.Scanner.IScanInterfaceInvoker, FensarelL2bindings")]
    void Scan ();

    [Register ("sendCommand", "(Ljava/lang/String;)V", "GetSendCommand_Ljava_lang_String_Handler:Com.Zenvotra.Scanner.IScanInterfaceInvoker, FensarelL2bindings")]
    void SendCommand (string p0);

    [Register ("sendKeyEvent", "(Landroid/view/KeyEvent;)V", "GetSendKeyEvent_Landroid_view_KeyEvent_Handler:Com.Zenvotra.Scanner.IScanInterfaceInvoker, FensarelL2bindings")]
    void SendKeyEvent (global::Android.Views.KeyEvent p0);

    /// <summary>
    /// The string and the ICallBack go to Java in this order, so the signature must match the Java
    /// method exactly for the runtime to find it.
    /// </summary>
    [Register ("sendQuery", "(Ljava/lang/String;Lcom/zenvotra/scanner/ICallBack;)V", "GetSendQuery_Ljava_lang_String_Lcom_zenvotra_scanner_ICallBack_Handler:Com.Zenvotra.Scanner.IScanInterfaceInvoker, FensarelL2bindings")]
    void SendQuery (string p0, global::Com.Zenvotra.Scanner.ICallBack p1);

    [Register ("stop", "()V", "GetStopHandler:Com.Zenvotra.Scanner.IScanInterfaceInvoker, FensarelL2bindings")]
    void Stop ();
}
}
