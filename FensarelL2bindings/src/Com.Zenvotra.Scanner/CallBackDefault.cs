/*
 * Exposes the Java class ICallBack$Default to .NET as CallBackDefault, a Java.Lang.Object peer
 * that implements ICallBack. Managed calls to AsBinder, OnFiled and OnSuccess go through the
 * shared _members table to the Java methods with the same JNI signatures. The static n_ methods
 * carry calls the other way, from Java into a managed override. Each Register attribute names a
 * Get…Handler method that the runtime calls to get the delegate for that n_ method, and that
 * delegate is cached in a static field after its first use. The public constructor creates a new
 * Java instance, and the protected handle constructor wraps one that already exists.
 */
using Android.Runtime;
using System;

namespace Com.Zenvotra.Scanner
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.zenvotra.scanner']/class[@name='ICallBack.Default']"
    [global::Android.Runtime.Register("com/zenvotra/scanner/ICallBack$Default", DoNotGenerateAcw = true)]
    public partial class CallBackDefault : global::Java.Lang.Object, global::Android.OS.IInterface, global::Com.Zenvotra.Scanner.ICallBack
    {
        /// <summary>
        /// JNI handle of the ICallBack$Default class, read from _members; declared with new to hide
        /// the base class_ref.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Object this type's member table, so its lookups resolve against
        /// ICallBack$Default instead of a parent class.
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
        /// ThresholdClass and ThresholdType name the declared Java class and managed type. When the
        /// runtime type of the object differs, as it does for a managed subclass, calls go
        /// non-virtually to the Java implementation and do not loop back into the override.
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
        /// Wraps an existing Java object; transfer says whether this peer takes over the JNI
        /// reference it is given.
        /// </summary>
        protected CallBackDefault(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The Get…Handler methods fill these fields. Keeping each delegate in a static field
        /// builds it at most once and keeps it reachable while Java holds its native function
        /// pointer.
        /// </summary>
        static Delegate cb_asBinder;

        static Delegate cb_onFiled_I;

        static Delegate cb_onSuccess_Lcom_zenvotra_scanner_entity_Entity_;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.zenvotra.scanner']/class[@name='ICallBack.Default']/constructor[@name='ICallBack.Default' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe CallBackDefault() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when Java created the object itself and is activating this
            // managed peer, so no second Java instance is made.
            if (Handle != IntPtr.Zero)
                return;

            global::Java.Interop.JniObjectReference o;
            // StartCreateInstance allocates the Java object for the actual runtime type. SetHandle
            // adopts its local reference before FinishCreateInstance runs the Java no-argument
            // constructor, so the peer is already bound if that constructor calls back into
            // managed code.
            o = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zenvotra.scanner']/class[@name='ICallBack.Default']/method[@name='asBinder' and count(parameter)=0]"
        [global::Android.Runtime.Register("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
        public virtual unsafe global::Android.OS.IBinder AsBinder()
        {
            const string __id = "asBinder.()Landroid/os/IBinder;";


            // Dispatches virtually on the Java object. The returned local reference goes to the
            // IBinder wrapper with TransferLocalRef, so the wrapper owns and releases it.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);

        }

        [global::Android.Runtime.Register("onFiled", "(I)V", "GetOnFiled_IHandler")]
        public virtual unsafe void OnFiled(int errorCode)
        {
            const string __id = "onFiled.(I)V";

            // One stack-allocated JNI argument slot holds the int error code.
            var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new global::Java.Interop.JniArgumentValue(errorCode);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zenvotra.scanner']/class[@name='ICallBack.Default']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.zenvotra.scanner.entity.Entity']]"
        [global::Android.Runtime.Register("onSuccess", "(Lcom/zenvotra/scanner/entity/Entity;)V", "GetOnSuccess_Lcom_zenvotra_scanner_entity_Entity_Handler")]
        public virtual unsafe void OnSuccess(global::Com.Zenvotra.Scanner.Entity.Entity bean)
        {
            const string __id = "onSuccess.(Lcom/zenvotra/scanner/entity/Entity;)V";
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null bean reaches Java as a null reference.
                __args[0] = new global::Java.Interop.JniArgumentValue((bean == null) ? IntPtr.Zero : bean.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps bean's managed wrapper reachable until the Java call returns, so its
                // handle is not released during the call.
                GC.KeepAlive(bean);
            }
        }

        /// <summary>
        /// OnFiled's Register attribute names this method. It wraps n_OnFiled_I through
        /// JNINativeWrapper on the first request and returns the cached delegate afterwards.
        /// </summary>
        private static Delegate GetOnFiled_IHandler()
        {
            if (cb_onFiled_I == null)
                cb_onFiled_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_OnFiled_I);
            return cb_onFiled_I;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed peer for native__this without taking
        /// ownership of the reference, then runs OnFiled, which may be a subclass override.
        /// </summary>
        private static void n_OnFiled_I(IntPtr jnienv, IntPtr native__this, int errorCode)
        {
            global::Com.Zenvotra.Scanner.CallBackDefault __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.CallBackDefault>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnFiled(errorCode);
        }

        private static Delegate GetOnSuccess_Lcom_zenvotra_scanner_entity_Entity_Handler()
        {
            if (cb_onSuccess_Lcom_zenvotra_scanner_entity_Entity_ == null)
                cb_onSuccess_Lcom_zenvotra_scanner_entity_Entity_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnSuccess_Lcom_zenvotra_scanner_entity_Entity_);
            return cb_onSuccess_Lcom_zenvotra_scanner_entity_Entity_;
        }

        private static void n_OnSuccess_Lcom_zenvotra_scanner_entity_Entity_(IntPtr jnienv, IntPtr native__this, IntPtr native_bean)
        {
            global::Com.Zenvotra.Scanner.CallBackDefault __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.CallBackDefault>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming Entity reference stays owned by Java, so it is wrapped with
            // DoNotTransfer.
            global::Com.Zenvotra.Scanner.Entity.Entity bean = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.Entity.Entity>(native_bean, JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess(bean);
        }
        private static Delegate GetAsBinderHandler()
        {
            if (cb_asBinder == null)
                cb_asBinder = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_AsBinder);
            return cb_asBinder;
        }

        private static IntPtr n_AsBinder(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Zenvotra.Scanner.CallBackDefault __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.CallBackDefault>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the binder that the managed
            // AsBinder returned.
            return JNIEnv.ToLocalJniHandle(__this.AsBinder());
        }

        /// <summary>
        /// Member table for ICallBack$Default, bound to this managed type. Every Invoke… call and
        /// class handle in this class goes through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/zenvotra/scanner/ICallBack$Default", typeof(CallBackDefault));
    }

}
