/*
 * Exposes a Java class's build values to .NET through JNI. The string and int values are compiled
 * in as C# constants, while Debug is read from the Java static field on every access. All JNI
 * lookups go through the shared static _members, and class_ref, JniPeerMembers, ThresholdClass and
 * ThresholdType hand that same data to the Java.Lang.Object runtime.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Alnotor.Zenvotra
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='BuildConfig']"
	[Register ("com/alnotor/zenvotra/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = "debug";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public static bool Debug {
			get {
				// "DEBUG.Z" is the field name followed by its JNI type code, where Z means
				// boolean. The value is fetched from Java on each call and never cached here.
				return _members.StaticFields.GetBooleanValue ("DEBUG.Z");
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "com.alnotor.zenvotra";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = "1.0";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='BuildConfig']"
		internal static IntPtr class_ref {
			get {
				// This is the handle of the Java class reference held by _members, the same value
				// that ThresholdClass returns.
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
		/// The runtime uses this to wrap a Java instance that already exists; transfer says whether
		/// the wrapper takes over the reference it is given.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// It is static readonly, so it is built once at type initialization, before any property
		/// or constructor here can use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/alnotor/zenvotra/BuildConfig", typeof (BuildConfig));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.alnotor.zenvotra']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already attached a Java object, as
			// happens when Java-side construction activates this peer. Creating a second Java
			// instance would then be wrong.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// StartCreateInstance creates the Java object for the runtime type from GetType,
				// SetHandle binds it to this wrapper, and FinishCreateInstance completes
				// construction. The three calls must run in this order.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
