/*
 * Holds the Java-to-managed side of ICallBackInvoker. One Get…Handler per interface method builds
 * and caches a JNINativeWrapper delegate, and the matching n_ method resolves its target as
 * ICallBack and calls it. These handlers look up the interface type, so any managed ICallBack peer
 * found for native__this is accepted. cb_asBinder is declared in the other part of this partial
 * class and shared with GetAsBinderHandler here.
 */
using Android.Runtime;
using System;

namespace Com.Zenvotra.Scanner
{
    partial class ICallBackInvoker
    {

        static Delegate cb_onFiled_I;
#pragma warning disable 0169
        static Delegate GetOnFiled_IHandler() {
            if (cb_onFiled_I == null)
                cb_onFiled_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnFiled_I);
            return cb_onFiled_I;
        }

        /// <summary>
        /// Maps the Java object to its managed ICallBack without taking the reference, then
        /// forwards the int.
        /// </summary>
        static void n_OnFiled_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Zenvotra.Scanner.ICallBack __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.ICallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnFiled (p0);
        }
#pragma warning restore 0169

        static Delegate cb_onSuccess_Lcom_zenvotra_scanner_entity_Entity_;
#pragma warning disable 0169
        static Delegate GetOnSuccess_Lcom_zenvotra_scanner_entity_Entity_Handler() {
            if (cb_onSuccess_Lcom_zenvotra_scanner_entity_Entity_ == null)
                cb_onSuccess_Lcom_zenvotra_scanner_entity_Entity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lcom_zenvotra_scanner_entity_Entity_);
            return cb_onSuccess_Lcom_zenvotra_scanner_entity_Entity_;
        }

        static void n_OnSuccess_Lcom_zenvotra_scanner_entity_Entity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Zenvotra.Scanner.ICallBack __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.ICallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Entity reference is borrowed from Java and wrapped with DoNotTransfer.
            global::Com.Zenvotra.Scanner.Entity.Entity p0 = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.Entity.Entity> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess (p0);
        }
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetAsBinderHandler() {
            if (cb_asBinder == null)
                cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
            return cb_asBinder;
        }

        static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Zenvotra.Scanner.ICallBack __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.ICallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns to Java a new local reference to the binder that the managed AsBinder
            // produced.
            return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
        }
#pragma warning restore 0169

    }

}
