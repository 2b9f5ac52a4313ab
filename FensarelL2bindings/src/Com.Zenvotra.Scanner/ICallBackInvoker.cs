/*
 * Wraps any Java object that implements the ICallBack interface, so managed code can call it as
 * ICallBack. The constructor first checks the object's class with Validate, then keeps a global
 * reference to the object's runtime class. OnFiled, OnSuccess and AsBinder look up their JNI
 * method IDs on that class on first call and cache them per instance. Dispose releases the class
 * reference before the base Object releases the object itself.
 */
using Android.Runtime;
using System;

namespace Com.Zenvotra.Scanner
{
    [global::Android.Runtime.Register("com/zenvotra/scanner/ICallBack", DoNotGenerateAcw = true)]
    internal partial class ICallBackInvoker : global::Java.Lang.Object, global::System.IDisposable, global::Android.OS.IInterface, global::Com.Zenvotra.Scanner.ICallBack
    {
        /// <summary>
        /// Global reference to the wrapped object's runtime class, owned by this instance; it is
        /// zero after Dispose.
        /// </summary>
        private IntPtr class_ref;

        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/zenvotra/scanner/ICallBack", typeof(ICallBackInvoker));

        /// <summary>
        /// Handle of the ICallBack interface class itself, used by Validate.
        /// </summary>
        static IntPtr java_class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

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
        /// Reports the wrapped object's runtime class, not the interface, as the threshold class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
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
        /// Returns the managed ICallBack peer for handle, applying transfer to the reference.
        /// </summary>
        public static global::Com.Zenvotra.Scanner.ICallBack GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.ICallBack>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base-constructor argument, so a wrong object is rejected before any peer
        /// is made. Passing a handle to a java.lang.String, for example, throws
        /// InvalidCastException naming java.lang.String as the source type.
        /// </summary>
        private static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.zenvotra.scanner.ICallBack"));
            }

            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Deletes the global class reference once and zeroes it, so a second Dispose does not
            // delete it again.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }
        public ICallBackInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference, which is valid only in the current native
            // frame. It is promoted to a global reference and the local one is freed.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Method IDs are looked up lazily and cached per instance; zero means not yet looked up.
        /// </summary>
        IntPtr id_onFiled_I;

        IntPtr id_onSuccess_Lcom_zenvotra_scanner_entity_Entity_;

        static Delegate cb_asBinder;
        IntPtr id_asBinder;

        public unsafe void OnFiled(int p0)
        {
            // The first call resolves onFiled(int) on the runtime class, and later calls reuse the
            // ID.
            if (id_onFiled_I == IntPtr.Zero)
                id_onFiled_I = JNIEnv.GetMethodID(class_ref, "onFiled", "(I)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // A plain virtual JNI call, so the Java object's own implementation runs.
            JNIEnv.CallVoidMethod(Handle, id_onFiled_I, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zenvotra.scanner']/interface[@name='ICallBack']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.zenvotra.scanner.entity.Entity']]"
        public unsafe void OnSuccess(global::Com.Zenvotra.Scanner.Entity.Entity p0)
        {
            if (id_onSuccess_Lcom_zenvotra_scanner_entity_Entity_ == IntPtr.Zero)
                id_onSuccess_Lcom_zenvotra_scanner_entity_Entity_ = JNIEnv.GetMethodID(class_ref, "onSuccess", "(Lcom/zenvotra/scanner/entity/Entity;)V");
            JValue* __args = stackalloc JValue[1];
            // A null entity becomes a Java null argument.
            __args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
            JNIEnv.CallVoidMethod(Handle, id_onSuccess_Lcom_zenvotra_scanner_entity_Entity_, __args);
        }

        public global::Android.OS.IBinder AsBinder()
        {
            if (id_asBinder == IntPtr.Zero)
                id_asBinder = JNIEnv.GetMethodID(class_ref, "asBinder", "()Landroid/os/IBinder;");
            // CallObjectMethod returns a local reference, which the IBinder wrapper takes over.
            return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder>(JNIEnv.CallObjectMethod(Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
        }

    }

}
