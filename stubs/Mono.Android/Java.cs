// Stand-in for the Java side of Xamarin.Android: java.lang.Object peers with their handles, and the
// Java.Interop members through which binding classes reach the Java class they name (see JavaBridge).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public Object()
        {
            Handle = JNIEnv.Register(this);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
            {
                SetHandle(handle, transfer);
            }
        }

        public IntPtr Handle { get; private set; }

        public JniObjectReference PeerReference
        {
            get { return new JniObjectReference(Handle); }
        }

        public virtual JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return JniPeerMembers.JniPeerType.PeerReference.Handle; }
        }

        protected virtual Type ThresholdType
        {
            get { return JniPeerMembers.ManagedPeerType; }
        }

        /// <summary>
        /// The transfer argument is ignored in this stub and the handle is stored as given, whereas
        /// Xamarin.Android keeps its own global reference and deals with the given one as transfer
        /// says.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            JNIEnv.AddPeer(this);
        }

        /// <summary>
        /// transfer is ignored in this stub, unlike Xamarin.Android, where it decides whether the
        /// given reference is released once the peer is found or made.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return JNIEnv.GetPeer<T>(handle);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return JNIEnv.GetPeer<T>(handle);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            JNIEnv.RemovePeer(this);
            Handle = IntPtr.Zero;
        }
    }

    public sealed class Boolean : Object
    {
        internal Boolean(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public string AbsolutePath { get; }
    }
}

namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    // A JNI argument: an int, a boolean or a handle, read back as the JNI signature says.
    public struct JniArgumentValue
    {
        /// <summary>
        /// Held as one long, with constructors only for int and IntPtr, whereas Java.Interop's
        /// JniArgumentValue has a constructor for each JNI primitive type and for object
        /// references.
        /// </summary>
        internal readonly long Value;

        public JniArgumentValue(int value)
        {
            Value = value;
        }

        public JniArgumentValue(IntPtr value)
        {
            Value = (long)value;
        }
    }

    public sealed class JniType
    {
        internal JniType(Type javaClass)
        {
            JavaClass = javaClass;
            PeerReference = new JniObjectReference(JNIEnv.Register(javaClass));
        }

        internal Type JavaClass { get; }

        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        JniType peerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields();
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        public JniType JniPeerType
        {
            get { return peerType ?? (peerType = new JniType(JavaBridge.FindClass(JniPeerTypeName))); }
        }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticFields StaticFields { get; }

        public sealed unsafe class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            /// <summary>
            /// declaringType is ignored in this stub and the object is always built with its
            /// constructor here, whereas Java.Interop compares declaringType with the managed peer
            /// type and, when they differ, only allocates the object.
            /// </summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                var instance = JavaBridge.Create(members.JniPeerType.JavaClass, constructorSignature, parameters);
                return new JniObjectReference(JavaBridge.ToHandle(instance));
            }

            /// <summary>
            /// Does nothing in this stub, because StartCreateInstance already ran the constructor,
            /// whereas in Java.Interop this call runs the constructor on an object that
            /// StartCreateInstance only allocated.
            /// </summary>
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                JavaBridge.Call(JavaBridge.Target(self), encodedMember, parameters);
            }

            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                JavaBridge.Call(JavaBridge.Target(self), encodedMember, parameters);
            }

            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (int)JavaBridge.Call(JavaBridge.Target(self), encodedMember, parameters);
            }

            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (bool)JavaBridge.Call(JavaBridge.Target(self), encodedMember, parameters);
            }

            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JavaBridge.ToHandle(JavaBridge.Call(JavaBridge.Target(self), encodedMember, parameters)));
            }
        }

        public sealed unsafe class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JavaBridge.ToHandle(JavaBridge.Call(members.JniPeerType.JavaClass, encodedMember, parameters)));
            }

            public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters)
            {
                return (bool)JavaBridge.Call(members.JniPeerType.JavaClass, encodedMember, parameters);
            }
        }

        public sealed class JniInstanceFields
        {
            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
            {
                return new JniObjectReference(JavaBridge.ToHandle(JavaBridge.GetField(JavaBridge.Target(self), encodedMember)));
            }

            public int GetInt32Value(string encodedMember, IJavaPeerable self)
            {
                return (int)JavaBridge.GetField(JavaBridge.Target(self), encodedMember);
            }

            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value)
            {
                JavaBridge.SetField(JavaBridge.Target(self), encodedMember, JNIEnv.Target(value.Handle));
            }

            public void SetValue(string encodedMember, IJavaPeerable self, int value)
            {
                JavaBridge.SetField(JavaBridge.Target(self), encodedMember, value);
            }
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;

            internal JniStaticFields(JniPeerMembers members)
            {
                this.members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember)
            {
                return new JniObjectReference(JavaBridge.ToHandle(JavaBridge.GetField(members.JniPeerType.JavaClass, encodedMember)));
            }

            public bool GetBooleanValue(string encodedMember)
            {
                return (bool)JavaBridge.GetField(members.JniPeerType.JavaClass, encodedMember);
            }
        }
    }
}
