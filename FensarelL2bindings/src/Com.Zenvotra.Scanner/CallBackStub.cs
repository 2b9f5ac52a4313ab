/*
 * Binds the Java class ICallBack$Stub as the abstract CallBackStub, an Android Binder that
 * implements ICallBack. Managed code derives from it and implements OnFiled and OnSuccess. When
 * Java calls those methods, or asBinder and onTransact, the runtime gets the n_ delegates through
 * the Get…Handler methods named in the Register attributes, and they forward to the managed
 * overrides. In the other direction, AsBinder and OnTransact call the Java implementations through
 * _members. The static AsInterface, DefaultImpl and SetDefaultImpl call the Java static methods of
 * the same names. Object arguments cross as JNI handles, with null sent as a null reference, and
 * GC.KeepAlive holds each wrapper until its call ends.
 */
using Android.Runtime;
using System;

namespace Com.Zenvotra.Scanner
{
    [global::Android.Runtime.Register("com/zenvotra/scanner/ICallBack$Stub", DoNotGenerateAcw = true)]
    public abstract partial class CallBackStub : Android.OS.Binder, global::Com.Zenvotra.Scanner.ICallBack
    {

        /// <summary>
        /// The Get…Handler methods fill these fields. Each delegate is built once and stays
        /// reachable while Java holds its function pointer.
        /// </summary>
        static Delegate cb_asBinder;

        static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;

        static Delegate cb_onFiled_I;

        static Delegate cb_onSuccess_Lcom_zenvotra_scanner_entity_Entity_;

        /// <summary>
        /// Abstract, so a subclass supplies the handling; Java reaches it through n_OnFiled_I.
        /// </summary>
        [global::Android.Runtime.Register("onFiled", "(I)V", "GetOnFiled_IHandler")]
        public abstract void OnFiled(int p0);

        /// <summary>
        /// Abstract counterpart that takes an Entity; Java reaches it through
        /// n_OnSuccess_Lcom_zenvotra_scanner_entity_Entity_.
        /// </summary>
        [global::Android.Runtime.Register("onSuccess", "(Lcom/zenvotra/scanner/entity/Entity;)V", "GetOnSuccess_Lcom_zenvotra_scanner_entity_Entity_Handler")]
        public abstract void OnSuccess(global::Com.Zenvotra.Scanner.Entity.Entity p0);

        /// <summary>
        /// JNI handle of the ICallBack$Stub class, read from _members.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Supplies the member table of ICallBack$Stub to the Binder base, so inherited lookups
        /// target this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Names the declared Java class and managed type that decide between virtual and
        /// non-virtual dispatch for calls made from subclasses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java Stub object under the given ownership rule.
        /// </summary>
        protected CallBackStub(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe CallBackStub() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when Java built the object first and is now activating this managed
            // peer.
            if (Handle != IntPtr.Zero)
                return;

            global::Java.Interop.JniObjectReference o;
            // Creates the Java object for the actual subclass type and adopts its local reference.
            // The Java constructor then runs with the peer already bound.
            o = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public static unsafe global::Com.Zenvotra.Scanner.ICallBack DefaultImpl
        {
            [global::Android.Runtime.Register("getDefaultImpl", "()Lcom/zenvotra/scanner/ICallBack;", "")]
            get
            {
                // Calls the Java static getDefaultImpl on every read and wraps the result as
                // ICallBack. The wrapper takes ownership of the returned local reference.
                var __rm = _members.StaticMethods.InvokeObjectMethod("getDefaultImpl.()Lcom/zenvotra/scanner/ICallBack;", null);
                return global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.ICallBack>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The Register attribute on AsBinder names this method; it creates the n_AsBinder delegate
        /// on first use and caches it.
        /// </summary>
        private static Delegate GetAsBinderHandler()
        {
            if (cb_asBinder == null)
                cb_asBinder = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_AsBinder);
            return cb_asBinder;
        }

        /// <summary>
        /// A Java call to asBinder on this object lands here. It runs the managed AsBinder and
        /// returns a fresh local reference to the result.
        /// </summary>
        private static IntPtr n_AsBinder(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Zenvotra.Scanner.CallBackStub __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.CallBackStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.AsBinder());
        }

        [global::Android.Runtime.Register("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
        public virtual unsafe global::Android.OS.IBinder AsBinder()
        {
            // Calls the Java asBinder and wraps the returned local reference with
            // TransferLocalRef, so the wrapper owns it.
            return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeVirtualObjectMethod("asBinder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("asInterface", "(Landroid/os/IBinder;)Lcom/zenvotra/scanner/ICallBack;", "")]
        public static unsafe global::Com.Zenvotra.Scanner.ICallBack AsInterface(global::Android.OS.IBinder obj)
        {
            // Passes the binder's handle to the Java static asInterface, or a null reference when
            // obj is null, and wraps the ICallBack that Java returns. A non-null obj must be a
            // Java.Lang.Object, or the cast throws InvalidCastException.
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object)obj).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("asInterface.(Landroid/os/IBinder;)Lcom/zenvotra/scanner/ICallBack;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.ICallBack>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(obj);
            }
        }

        /// <summary>
        /// Builds and caches the delegate that the onTransact registration names.
        /// </summary>
        private static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler()
        {
            if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
                cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILLI_Z)n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
            return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Binder dispatch from Java enters here. The code, the data and reply parcels and the
        /// flags are mapped to managed objects without taking their references, and OnTransact's
        /// boolean result goes back to Java.
        /// </summary>
        private static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, int code, IntPtr native_data, IntPtr native_reply, int flags)
        {
            global::Com.Zenvotra.Scanner.CallBackStub __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.CallBackStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Parcel data = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel>(native_data, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Parcel reply = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel>(native_reply, JniHandleOwnership.DoNotTransfer);
            return __this.OnTransact(code, data, reply, flags);
        }

        [global::Android.Runtime.Register("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe bool OnTransact(int code, global::Android.OS.Parcel data, global::Android.OS.Parcel reply, int flags)
        {
            try
            {
                // Four argument slots, in Java signature order: code, data, reply, flags.
                var __args = stackalloc global::Java.Interop.JniArgumentValue[4];
                __args[0] = new global::Java.Interop.JniArgumentValue(code);
                __args[1] = new global::Java.Interop.JniArgumentValue((data == null) ? IntPtr.Zero : data.Handle);
                __args[2] = new global::Java.Interop.JniArgumentValue((reply == null) ? IntPtr.Zero : reply.Handle);
                __args[3] = new global::Java.Interop.JniArgumentValue(flags);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", this, __args);
            }
            finally
            {
                // Both parcels stay reachable until the Java call has returned.
                GC.KeepAlive(data);
                GC.KeepAlive(reply);
            }
        }

        [global::Android.Runtime.Register("setDefaultImpl", "(Lcom/zenvotra/scanner/ICallBack;)Z", "")]
        public static unsafe bool SetDefaultImpl(global::Com.Zenvotra.Scanner.ICallBack impl)
        {
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // Passes impl's JNI handle, or a null reference when impl is null, to the Java
                // static setDefaultImpl and returns its boolean result unchanged.
                __args[0] = new global::Java.Interop.JniArgumentValue((impl == null) ? IntPtr.Zero : ((global::Java.Lang.Object)impl).Handle);
                return _members.StaticMethods.InvokeBooleanMethod("setDefaultImpl.(Lcom/zenvotra/scanner/ICallBack;)Z", __args);
            }
            finally
            {
                GC.KeepAlive(impl);
            }
        }

        /// <summary>
        /// Builds and caches the delegate for the abstract OnFiled on first request.
        /// </summary>
        private static Delegate GetOnFiled_IHandler()
        {
            if (cb_onFiled_I == null)
                cb_onFiled_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_OnFiled_I);
            return cb_onFiled_I;
        }

        /// <summary>
        /// Resolves the managed subclass behind native__this and runs its OnFiled implementation
        /// with the int from Java.
        /// </summary>
        private static void n_OnFiled_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Zenvotra.Scanner.CallBackStub __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.CallBackStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnFiled(p0);
        }

        private static Delegate GetOnSuccess_Lcom_zenvotra_scanner_entity_Entity_Handler()
        {
            if (cb_onSuccess_Lcom_zenvotra_scanner_entity_Entity_ == null)
                cb_onSuccess_Lcom_zenvotra_scanner_entity_Entity_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnSuccess_Lcom_zenvotra_scanner_entity_Entity_);
            return cb_onSuccess_Lcom_zenvotra_scanner_entity_Entity_;
        }

        private static void n_OnSuccess_Lcom_zenvotra_scanner_entity_Entity_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Zenvotra.Scanner.CallBackStub __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.CallBackStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Entity reference stays owned by Java, so this wrapper does not take it.
            global::Com.Zenvotra.Scanner.Entity.Entity p0 = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.Entity.Entity>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess(p0);
        }

        /// <summary>
        /// Member table for ICallBack$Stub bound to CallBackStub; the static methods, the
        /// constructor and the virtual calls all use it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/zenvotra/scanner/ICallBack$Stub", typeof(CallBackStub));

    }

}
