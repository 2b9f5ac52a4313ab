/*
 * Wraps a Java class so .NET code can call its Init, SendCommand, SendQuery and Disconnect methods
 * and read or write its Ready field through JNI. Each public method converts its arguments to JNI
 * values, invokes the Java method through the shared _members, and converts any result back. The
 * static Get…Handler and n_… pairs work in the other direction: the Register attribute names the
 * handler, whose delegate carries Java calls into n_…, which finds the managed peer and calls the
 * virtual method so a managed override runs.
 */
using Android.Content;
using Android.Runtime;
using System;
using Java.Interop;
using Java.Lang;

namespace Com.Alnotor.Zenvotra
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='TheRealScannerInterface']"
	[Register ("com/alnotor/zenvotra/TheRealScannerInterface", DoNotGenerateAcw=true)]
	public class TheRealScannerInterface : global::Java.Lang.Object
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='TheRealScannerInterface']/field[@name='Ready']"
		[Register ("Ready")]
		public global::Java.Lang.Boolean Ready {
			get {
				// GetObjectValue yields a local reference, and TransferLocalRef lets the wrapper
				// made by GetObject take it over and release it. A Java null field comes back as
				// null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (_members.InstanceFields.GetObjectValue ("Ready.Ljava/lang/Boolean;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a new local reference for the value. The finally block
				// deletes it once the field has been set, so repeated sets do not pile up local
				// references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("Ready.Ljava/lang/Boolean;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='TheRealScannerInterface']"
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java instance rather than create one.
		/// </summary>
		protected TheRealScannerInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// It is built once per type and caches the field and method IDs for the __id strings used
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/alnotor/zenvotra/TheRealScannerInterface", typeof (TheRealScannerInterface));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='TheRealScannerInterface']/constructor[@name='TheRealScannerInterface' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register (".ctor", "()V", "")]
		public unsafe TheRealScannerInterface () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This returns early when a Java object is already attached, for example when Java
			// code created the instance, so no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// GetType is passed rather than this class, so a managed subclass gets a Java
				// object of its own generated class.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// This caches the delegate returned to the runtime so that every registration of
		/// Disconnect shares one instance.
		/// </summary>
		static Delegate cb_Disconnect;
#pragma warning disable 0169
		static Delegate GetDisconnectHandler ()
		{
			// The delegate is created only on the first request; later calls return the stored
			// one.
			if (cb_Disconnect == null)
				cb_Disconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disconnect);
			return cb_Disconnect;
		}

		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller's frame.
			// GetObject maps it to the existing managed peer.
			global::Com.Alnotor.Zenvotra.TheRealScannerInterface __this = global::Java.Lang.Object.GetObject<global::Com.Alnotor.Zenvotra.TheRealScannerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a managed subclass's override is what runs.
			__this.Disconnect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='TheRealScannerInterface']/method[@name='Disconnect' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register ("Disconnect", "()V", "GetDisconnectHandler")]
		public virtual unsafe void Disconnect ()
		{
			// The method name plus its JNI signature, "()V" meaning no parameters and a void
			// return, is the key _members uses to find and cache the Java method.
			const string __id = "Disconnect.()V";
			try {
				// When this is a managed subclass, Java.Interop calls the Java method
				// non-virtually on this class, so a base call from an override does not loop back
				// into it.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// This caches the delegate for Init, created on first request like the Disconnect handler.
		/// </summary>
		static Delegate cb_Init_Landroid_content_Context_Landroid_content_BroadcastReceiver_;
#pragma warning disable 0169
		static Delegate GetInit_Landroid_content_Context_Landroid_content_BroadcastReceiver_Handler ()
		{
			if (cb_Init_Landroid_content_Context_Landroid_content_BroadcastReceiver_ == null)
				cb_Init_Landroid_content_Context_Landroid_content_BroadcastReceiver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Init_Landroid_content_Context_Landroid_content_BroadcastReceiver_);
			return cb_Init_Landroid_content_Context_Landroid_content_BroadcastReceiver_;
		}

		static void n_Init_Landroid_content_Context_Landroid_content_BroadcastReceiver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_theContext, IntPtr native_reciever)
		{
			// Both argument references are borrowed from the Java caller, so none of them is taken
			// over. A Java null argument becomes null here.
			global::Com.Alnotor.Zenvotra.TheRealScannerInterface __this = global::Java.Lang.Object.GetObject<global::Com.Alnotor.Zenvotra.TheRealScannerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context theContext = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_theContext, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.BroadcastReceiver reciever = global::Java.Lang.Object.GetObject<global::Android.Content.BroadcastReceiver> (native_reciever, JniHandleOwnership.DoNotTransfer);
			__this.Init (theContext, reciever);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='TheRealScannerInterface']/method[@name='Init' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.BroadcastReceiver']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register ("Init", "(Landroid/content/Context;Landroid/content/BroadcastReceiver;)V", "GetInit_Landroid_content_Context_Landroid_content_BroadcastReceiver_Handler")]
		public virtual unsafe void Init (global::Android.Content.Context theContext, global::Android.Content.BroadcastReceiver reciever)
		{
			const string __id = "Init.(Landroid/content/Context;Landroid/content/BroadcastReceiver;)V";
			try {
				// Two JNI argument slots are allocated on the stack, filled in the signature's
				// order: Context first, then BroadcastReceiver.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((theContext == null) ? IntPtr.Zero : theContext.Handle);
				__args [1] = new JniArgumentValue ((reciever == null) ? IntPtr.Zero : reciever.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only raw handles were passed, so KeepAlive holds both wrappers, and with them
				// their Java references, until the Java call has returned.
				global::System.GC.KeepAlive (theContext);
				global::System.GC.KeepAlive (reciever);
			}
		}

		/// <summary>
		/// This caches the delegate for SendCommand.
		/// </summary>
		static Delegate cb_SendCommand_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendCommand_Ljava_lang_String_Handler ()
		{
			if (cb_SendCommand_Ljava_lang_String_ == null)
				cb_SendCommand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendCommand_Ljava_lang_String_);
			return cb_SendCommand_Ljava_lang_String_;
		}

		static void n_SendCommand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_commandLine)
		{
			global::Com.Alnotor.Zenvotra.TheRealScannerInterface __this = global::Java.Lang.Object.GetObject<global::Com.Alnotor.Zenvotra.TheRealScannerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString copies the Java string into a .NET string and leaves the caller's
			// reference untouched.
			string commandLine = JNIEnv.GetString (native_commandLine, JniHandleOwnership.DoNotTransfer);
			__this.SendCommand (commandLine);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='TheRealScannerInterface']/method[@name='SendCommand' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register ("SendCommand", "(Ljava/lang/String;)V", "GetSendCommand_Ljava_lang_String_Handler")]
		public virtual unsafe void SendCommand (string commandLine)
		{
			const string __id = "SendCommand.(Ljava/lang/String;)V";
			// NewString creates a local reference to a Java copy of the string. The finally block
			// deletes it even when the Java call throws.
			IntPtr native_commandLine = JNIEnv.NewString (commandLine);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_commandLine);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_commandLine);
			}
		}

		/// <summary>
		/// This caches the delegate for SendQuery, whose marshaller type returns a reference (L)
		/// instead of void.
		/// </summary>
		static Delegate cb_SendQuery_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendQuery_Ljava_lang_String_Handler ()
		{
			if (cb_SendQuery_Ljava_lang_String_ == null)
				cb_SendQuery_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SendQuery_Ljava_lang_String_);
			return cb_SendQuery_Ljava_lang_String_;
		}

		static IntPtr n_SendQuery_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_commandLine)
		{
			global::Com.Alnotor.Zenvotra.TheRealScannerInterface __this = global::Java.Lang.Object.GetObject<global::Com.Alnotor.Zenvotra.TheRealScannerInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string commandLine = JNIEnv.GetString (native_commandLine, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference handed back to Java as the return
			// value. A null result gives a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.SendQuery (commandLine));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='TheRealScannerInterface']/method[@name='SendQuery' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register ("SendQuery", "(Ljava/lang/String;)Ljava/lang/Object;", "GetSendQuery_Ljava_lang_String_Handler")]
		[return: global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		public virtual unsafe global::Java.Lang.Object SendQuery (string commandLine)
		{
			// The signature's return type is java.lang.Object, so callers get an untyped wrapper
			// they must cast or convert themselves.
			const string __id = "SendQuery.(Ljava/lang/String;)Ljava/lang/Object;";
			IntPtr native_commandLine = JNIEnv.NewString (commandLine);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_commandLine);
				// __rm holds a local reference to whatever Java returned.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the wrapper take over that local reference. A Java null
				// result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument string's local reference is released here whether the call returned
				// or threw.
				JNIEnv.DeleteLocalRef (native_commandLine);
			}
		}

	}
}
