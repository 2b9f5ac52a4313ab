/*
 * Makes the existing Java class com/zenvotra/scanner/entity/Entity usable as a managed peer that
 * adds no methods or fields of its own. Its one static JniPeerMembers table holds the JNI class
 * name and the managed type. class_ref, JniPeerMembers, ThresholdClass and ThresholdType all read
 * from that table.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Zenvotra.Scanner.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='Entity']"
	[global::Android.Runtime.Register("com/zenvotra/scanner/entity/Entity", DoNotGenerateAcw=true)]
	public class Entity : global::Java.Lang.Object
	{

		// Metadata.xml XPath class reference: path="/api/package[@name='com.zenvotra.scanner.entity']/class[@name='Entity']"
		internal static IntPtr class_ref {
			get {
				// This is the JNI class handle of the bound Java class, and ThresholdClass returns
				// the same handle.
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
		/// Wraps a Java object that already exists, and transfer tells the base class what to do
		/// with the given JNI reference.
		/// </summary>
		protected Entity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI name must match the bound Java class exactly, because with DoNotGenerateAcw no
		/// Java wrapper is generated for Entity and the class is found by this name as given.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zenvotra/scanner/entity/Entity", typeof (Entity));

	}
}
