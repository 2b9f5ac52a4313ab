/*
 * Gives CallBackStub a concrete managed type, so a Java ICallBack$Stub object that has no managed
 * subclass of its own can still be wrapped. Its OnFiled and OnSuccess overrides send the call back
 * to Java through InvokeAbstractVoidMethod, which dispatches virtually to the Java object's own
 * implementation. It keeps a member table registered with this type, so ThresholdType reports the
 * invoker rather than CallBackStub.
 */
using System;

namespace Com.Zenvotra.Scanner
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.zenvotra.scanner']/class[@name='ICallBack.Stub']"
    [global::Android.Runtime.Register("com/zenvotra/scanner/ICallBack$Stub", DoNotGenerateAcw = true)]
    internal partial class CallBackStubInvoker : CallBackStub
    {

        /// <summary>
        /// Wraps the given Java handle; the base constructor applies transfer.
        /// </summary>
        public CallBackStubInvoker(System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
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

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.zenvotra.scanner']/class[@name='ICallBack.Stub']/method[@name='onFiled' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("onFiled", "(I)V", "GetOnFiled_IHandler")]
        public override unsafe void OnFiled(int p0)
        {
            // The int argument travels in a single stack slot.
            var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod("onFiled.(I)V", this, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zenvotra.scanner']/class[@name='ICallBack.Stub']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.zenvotra.scanner.entity.Entity']]"
        [global::Android.Runtime.Register("onSuccess", "(Lcom/zenvotra/scanner/entity/Entity;)V", "GetOnSuccess_Lcom_zenvotra_scanner_entity_Entity_Handler")]
        public override unsafe void OnSuccess(global::Com.Zenvotra.Scanner.Entity.Entity p0)
        {
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null entity is passed to Java as a null reference.
                __args[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod("onSuccess.(Lcom/zenvotra/scanner/entity/Entity;)V", this, __args);
            }
            finally
            {
                // Keeps p0's wrapper alive until the Java call completes.
                GC.KeepAlive(p0);
            }
        }
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/zenvotra/scanner/ICallBack$Stub", typeof(CallBackStubInvoker));
    }
}
