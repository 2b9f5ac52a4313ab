/*
 * Wraps a Java Parcelable settings class. Each property reads or writes one field of the Java
 * object directly through JNI, so all values live in the Java object and nothing is kept on the
 * managed side. Int fields use GetInt32Value and SetValue, string fields are copied through
 * JNIEnv, and int-array fields come back as JavaArray<int> lists. Creator, DescribeContents,
 * WriteToParcel and the Parcel constructor bind the Parcelable contract, and GetPrefix and
 * GetSuffix call Java methods that return byte arrays. Each Get…Handler and n_… pair routes
 * Java-side calls into managed overrides.
 */
using Android.Runtime;
using Android.OS;
using System;
using Java.Interop;
using Java.Lang;

namespace Com.Zenvotra.Scanner.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']"
	[global::Android.Runtime.Register("com/zenvotra/scanner/entity/ServiceSetting", DoNotGenerateAcw=true)]
	public class ServiceSetting : global::Java.Lang.Object, global::Android.OS.IParcelable
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// This reads the static CREATOR field, whose JNI type is the nested Parcelable$Creator
			// interface, on every access.
			get {
				// The local reference is taken over by the returned wrapper; a Java null field
				// gives null.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mAdvancedFormat']"
		[Register ("mAdvancedFormat")]
		public int MAdvancedFormat {
			get {
				return _members.InstanceFields.GetInt32Value ("mAdvancedFormat.I", this);
			}
			set {
				// The value is written straight into the Java field with no range check on this
				// side.
				_members.InstanceFields.SetValue ("mAdvancedFormat.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mOutAutoAdd']"
		[Register ("mOutAutoAdd")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1819", Justification = "Required for Android bindings.")]
		public unsafe global::System.Collections.Generic.IList<int> MOutAutoAdd {
			// The JNI type "[I" marks the field as an int array.
			get {
				// GetObjectValue returns a local reference to the array, which FromJniHandle takes
				// over because of TransferLocalRef.
				IntPtr __ret = _members.InstanceFields.GetObjectValue ("mOutAutoAdd.[I", this).Handle;
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle produces a local reference to a Java int array for the list.
				// The Java field keeps its own reference, so deleting the local one in finally is
				// correct.
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mOutAutoAdd.[I", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mOutBroadcast']"
		[Register ("mOutBroadcast")]
		public int MOutBroadcast {
			// Like every int property here, this reads the Java field on each access, so values
			// set from Java are seen at once.
			get {
				return _members.InstanceFields.GetInt32Value ("mOutBroadcast.I", this);
			}
			set {
				// SetValue selects the int overload from the type of value, matching the "I" in
				// the field string.
				_members.InstanceFields.SetValue ("mOutBroadcast.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mOutCharInterval']"
		[Register ("mOutCharInterval")]
		public int MOutCharInterval {
			// This is read fresh from the Java field each time, like the other int fields.
			get {
				return _members.InstanceFields.GetInt32Value ("mOutCharInterval.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mOutCharInterval.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mOutCodeCharSet']"
		[Register ("mOutCodeCharSet")]
		public int MOutCodeCharSet {
			// Another int field read directly through JNI; its meaning is not defined on this
			// side.
			get {
				return _members.InstanceFields.GetInt32Value ("mOutCodeCharSet.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mOutCodeCharSet.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mOutType']"
		[Register ("mOutType")]
		public int MOutType {
			// The getter reads the Java int field with no conversion.
			get {
				return _members.InstanceFields.GetInt32Value ("mOutType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mOutType.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mPrefix']"
		[Register ("mPrefix")]
		public int MPrefix {
			// This int field is separate from MPrefixContext; the two are read and written
			// independently.
			get {
				return _members.InstanceFields.GetInt32Value ("mPrefix.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mPrefix.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mPrefixContext']"
		[Register ("mPrefixContext")]
		public unsafe string MPrefixContext {
			// String field getters copy the Java string into a new .NET string on each read.
			get {
				IntPtr __ret = _members.InstanceFields.GetObjectValue ("mPrefixContext.Ljava/lang/String;", this).Handle;
				// TransferLocalRef makes GetString release the local reference after copying.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString turns a null value into a zero handle, so setting null stores Java
				// null in the field.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mPrefixContext.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					// The Java field now holds its own reference to the string, so the local one
					// is deleted.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mSuffix']"
		[Register ("mSuffix")]
		public int MSuffix {
			// This int field pairs with MSuffixContext in the same way MPrefix pairs with
			// MPrefixContext.
			get {
				return _members.InstanceFields.GetInt32Value ("mSuffix.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mSuffix.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mSuffixContext']"
		[Register ("mSuffixContext")]
		public unsafe string MSuffixContext {
			// This mirrors MPrefixContext: a fresh .NET string copied from the Java field on every
			// read.
			get {
				IntPtr __ret = _members.InstanceFields.GetObjectValue ("mSuffixContext.Ljava/lang/String;", this).Handle;
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter mirrors MPrefixContext, including null becoming Java null.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mSuffixContext.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mTips']"
		[Register ("mTips")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1819", Justification = "Required for Android bindings.")]
		public unsafe global::System.Collections.Generic.IList<int> MTips {
			// Like MOutAutoAdd, this is typed "[I" and returned as an int list.
			get {
				IntPtr __ret = _members.InstanceFields.GetObjectValue ("mTips.[I", this).Handle;
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The local array reference is deleted in finally after the field takes its own
				// reference.
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mTips.[I", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mTriggerMethod']"
		[Register ("mTriggerMethod")]
		public int MTriggerMethod {
			// This int field is read straight from Java with no caching.
			get {
				return _members.InstanceFields.GetInt32Value ("mTriggerMethod.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mTriggerMethod.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/field[@name='mTriggerTimeOut']"
		[Register ("mTriggerTimeOut")]
		public int MTriggerTimeOut {
			// The unit of this timeout is not expressed anywhere on this side; it is passed
			// through as a raw int.
			get {
				return _members.InstanceFields.GetInt32Value ("mTriggerTimeOut.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mTriggerTimeOut.I", this, value);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']"
		internal static IntPtr class_ref {
			// This is the class handle from _members, shared with ThresholdClass below.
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
		/// The runtime calls this to wrap an existing Java instance, for example one returned by
		/// Creator.
		/// </summary>
		protected ServiceSetting (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// It is built once per type and holds the cached IDs for every field and method string in
		/// this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zenvotra/scanner/entity/ServiceSetting", typeof (ServiceSetting));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/constructor[@name='ServiceSetting' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register (".ctor", "()V", "")]
		public unsafe ServiceSetting () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This returns early if the base constructor already attached a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// The "()V" signature selects the Java no-argument constructor.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/constructor[@name='ServiceSetting' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe ServiceSetting (global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As with the default constructor, an already attached Java object stops a second
			// creation.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Parcel is passed as a zero handle, meaning Java null.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				JniObjectReference o;
				// The "(Landroid/os/Parcel;)V" signature selects the Java constructor that reads
				// the object back from a Parcel. The same args go to FinishCreateInstance below.
				o = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// This holds the Parcel wrapper, and so its Java reference, alive until
				// construction has finished.
				global::System.GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// This caches the delegate for describeContents, created on first request.
		/// </summary>
		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			// The peer is looked up without taking over the caller's reference.
			global::Com.Zenvotra.Scanner.Entity.ServiceSetting __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.Entity.ServiceSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override's int result is returned to Java as is.
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/method[@name='describeContents' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// "()I" means no parameters and an int return.
			const string __id = "describeContents.()I";
			try {
				// The int comes straight back from Java with no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// This caches the delegate for getPrefix, whose marshaller returns a reference (L).
		/// </summary>
		static Delegate cb_getPrefix;
#pragma warning disable 0169
		static Delegate GetGetPrefixHandler ()
		{
			if (cb_getPrefix == null)
				cb_getPrefix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrefix);
			return cb_getPrefix;
		}

		static IntPtr n_GetPrefix (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zenvotra.Scanner.Entity.ServiceSetting __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.Entity.ServiceSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a new Java byte array from the managed result and returns its local
			// reference to Java.
			return JNIEnv.NewArray (__this.GetPrefix ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/method[@name='getPrefix' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register ("getPrefix", "()[B", "GetGetPrefixHandler")]
		public virtual unsafe byte[] GetPrefix ()
		{
			// "()[B" means no parameters and a byte-array return.
			const string __id = "getPrefix.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray copies the Java byte array into a new managed byte[] and, through
				// TransferLocalRef, releases the local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// This caches the delegate for getSuffix.
		/// </summary>
		static Delegate cb_getSuffix;
#pragma warning disable 0169
		static Delegate GetGetSuffixHandler ()
		{
			if (cb_getSuffix == null)
				cb_getSuffix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSuffix);
			return cb_getSuffix;
		}

		static IntPtr n_GetSuffix (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zenvotra.Scanner.Entity.ServiceSetting __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.Entity.ServiceSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with GetPrefix, the managed array is turned into a new Java byte array for the
			// return.
			return JNIEnv.NewArray (__this.GetSuffix ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/method[@name='getSuffix' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register ("getSuffix", "()[B", "GetGetSuffixHandler")]
		public virtual unsafe byte[] GetSuffix ()
		{
			// "()[B" means no parameters and a byte-array return, the same as getPrefix.
			const string __id = "getSuffix.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A Java byte array is copied into a managed byte[] here.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// This caches the delegate for writeToParcel, whose marshaller takes a reference and an
		/// int (PPLI) and returns void.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			// Neither the peer nor the Parcel reference is taken over, since both belong to the
			// Java caller.
			global::Com.Zenvotra.Scanner.Entity.ServiceSetting __this = global::Java.Lang.Object.GetObject<global::Com.Zenvotra.Scanner.Entity.ServiceSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The int is cast to the enum with no check, so flag values the enum does not name
			// pass through unchanged.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='ServiceSetting']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1200:AvoidUsingCrefTagsWithAFullyQualifiedType", Justification = "Doc comments contain xref tags to types mapped from Java to C#.")]
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Parcel becomes a zero handle, that is Java null.
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : dest.Handle);
				// The enum goes back to its int value to match the "I" in the signature.
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This keeps the Parcel wrapper, and its reference, alive until the Java call
				// returns.
				global::System.GC.KeepAlive (dest);
			}
		}

	}
}
