// Stand-in for Android.Runtime (Xamarin.Android's JNI layer): every handle names an object in one table;
// the calls of binding classes reach the "Java" class they name, a type of the same full name among the
// assemblies beside the program (com/alnotor/zenvotra/X is the type com.alnotor.zenvotra.X).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; }

        public string Connector { get; }

        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public struct JValue
    {
        internal readonly long Value;

        public JValue(int value)
        {
            Value = value;
        }

        public JValue(IntPtr value)
        {
            Value = (long)value;
        }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            // Returned unchanged. Xamarin wraps the delegate so that an exception thrown in
            // managed code is caught and passed on to the Java side.
            return dlg;
        }
    }

    public static class JavaArray<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return (IList<T>)JNIEnv.Take(handle, transfer);
        }

        public static IntPtr ToLocalJniHandle(IList<T> value)
        {
            return value == null ? IntPtr.Zero : JNIEnv.Register(value.ToArray());
        }
    }

    // A method looked up by JNIEnv.GetMethodID.
    sealed class MethodId
    {
        internal string Name;
        internal string Signature;
    }

    public static unsafe class JNIEnv
    {
        static long lastHandle = 0x1000;
        static readonly ConcurrentDictionary<IntPtr, object> targets = new ConcurrentDictionary<IntPtr, object>();
        static readonly ConcurrentDictionary<IntPtr, Java.Lang.Object> peers = new ConcurrentDictionary<IntPtr, Java.Lang.Object>();

        internal static IntPtr Register(object value)
        {
            var handle = new IntPtr(Interlocked.Increment(ref lastHandle));
            targets[handle] = value;
            return handle;
        }

        // The object a handle stands for on the Java side.
        internal static object Target(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            if (!targets.TryGetValue(handle, out var target))
            {
                throw new ArgumentException("JNI ERROR: invalid handle 0x" + handle.ToString("x"));
            }
            return target;
        }

        internal static object Take(IntPtr handle, JniHandleOwnership transfer)
        {
            var target = Target(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef)
            {
                DeleteLocalRef(handle);
            }
            return target;
        }

        internal static void AddPeer(Java.Lang.Object peer)
        {
            peers[peer.Handle] = peer;
            targets.TryAdd(peer.Handle, peer);
        }

        internal static void RemovePeer(Java.Lang.Object peer)
        {
            peers.TryRemove(peer.Handle, out _);
            if (targets.TryGetValue(peer.Handle, out var target) && target == peer)
            {
                targets.TryRemove(peer.Handle, out _);
            }
        }

        internal static T GetPeer<T>(IntPtr handle) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            if (peers.TryGetValue(handle, out var peer) && peer is T known)
            {
                return known;
            }
            if (Target(handle) is T target)
            {
                return target;
            }
            if (typeof(T).IsInterface || typeof(T).IsAbstract)
            {
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", GetClassNameFromInstance(handle), typeof(T)));
            }
            return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }

        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : Register(text);
        }

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            return (string)Take(handle, transfer);
        }

        public static IntPtr NewArray(byte[] array)
        {
            return array == null ? IntPtr.Zero : Register(array);
        }

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            // elementType is ignored and the stored array comes back exactly as it was registered.
            // Xamarin copies the Java array into a new array of that element type.
            return (Array)Take(handle, transfer);
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        // Local references made for strings, arrays and results go; an object's own handle stays.
        public static void DeleteLocalRef(IntPtr handle)
        {
            if (handle != IntPtr.Zero && !peers.ContainsKey(handle) && targets.TryGetValue(handle, out var target) && !(target is IJavaObject))
            {
                targets.TryRemove(handle, out _);
            }
        }

        public static IntPtr NewGlobalRef(IntPtr handle)
        {
            // The same handle comes back. Real JNI creates a new, distinct global reference, which
            // must be deleted separately.
            return handle;
        }

        public static void DeleteGlobalRef(IntPtr handle)
        {
            DeleteLocalRef(handle);
        }

        public static IntPtr GetObjectClass(IntPtr handle)
        {
            return Register(Target(handle).GetType());
        }

        public static bool IsInstanceOf(IntPtr handle, IntPtr classHandle)
        {
            return Target(classHandle) is Type type && type.IsInstanceOfType(Target(handle));
        }

        public static string GetClassNameFromInstance(IntPtr handle)
        {
            return Target(handle)?.GetType().FullName;
        }

        public static IntPtr GetMethodID(IntPtr classHandle, string name, string signature)
        {
            // The class handle is ignored and nothing is checked, so a missing method is only
            // noticed when it is called. Real JNI fails with NoSuchMethodError at lookup and
            // returns the same id each time.
            return Register(new MethodId { Name = name, Signature = signature });
        }

        public static void CallVoidMethod(IntPtr handle, IntPtr methodId, JValue* parameters)
        {
            // Real JNI calls the exact method the id was resolved to. Here the method is looked up
            // at call time on the target's .NET type, by name and parameter count alone.
            var method = (MethodId)Target(methodId);
            // JValue and JniArgumentValue both hold one 64-bit value.
            JavaBridge.Invoke(Target(handle), method.Name, method.Signature, (JniArgumentValue*)parameters);
        }

        public static IntPtr CallObjectMethod(IntPtr handle, IntPtr methodId)
        {
            var method = (MethodId)Target(methodId);
            return JavaBridge.ToHandle(JavaBridge.Invoke(Target(handle), method.Name, method.Signature, null));
        }
    }
}

namespace Java.Interop
{
    // Finds the Java classes the bindings name and calls their members by their JNI ids ("Name.(Sig)Ret").
    static unsafe class JavaBridge
    {
        internal static Type FindClass(string jniName)
        {
            var name = jniName.Replace('/', '.').Replace('$', '+');
            var type = Android.App.Packages.Assemblies.Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
            if (type == null)
            {
                throw new TypeLoadException("java.lang.ClassNotFoundException: " + name);
            }
            return type;
        }

        internal static object Target(IJavaPeerable self)
        {
            return Android.Runtime.JNIEnv.Target(self.PeerReference.Handle);
        }

        internal static IntPtr ToHandle(object value)
        {
            if (value == null)
            {
                return IntPtr.Zero;
            }
            if (value is Android.Runtime.IJavaObject javaObject && javaObject.Handle != IntPtr.Zero)
            {
                return javaObject.Handle;
            }
            return Android.Runtime.JNIEnv.Register(value);
        }

        internal static object Create(Type javaClass, string signature, JniArgumentValue* values)
        {
            var arguments = Arguments(signature, values);
            return Activator.CreateInstance(javaClass, arguments);
        }

        // Calls a member by its JNI id, on a Java object or, given a class, its static member.
        internal static object Call(object target, string encodedMember, JniArgumentValue* values)
        {
            var dot = encodedMember.IndexOf('.');
            return Invoke(target, encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1), values);
        }

        // Calls the method of that name and arity, on the object or, for a class, its static one.
        internal static object Invoke(object target, string name, string signature, JniArgumentValue* values)
        {
            var arguments = Arguments(signature, values);
            var type = target as Type ?? target.GetType();
            var flags = BindingFlags.Public | BindingFlags.NonPublic | (target is Type ? BindingFlags.Static : BindingFlags.Instance);
            var method = type.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments.Length);
            if (method == null)
            {
                throw new MissingMethodException("java.lang.NoSuchMethodError: " + type.FullName + "." + name + signature);
            }
            try
            {
                return method.Invoke(target is Type ? null : target, arguments);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        internal static object GetField(object target, string encodedMember)
        {
            var name = encodedMember.Substring(0, encodedMember.IndexOf('.'));
            return Field(target, name).GetValue(target is Type ? null : target);
        }

        internal static void SetField(object target, string encodedMember, object value)
        {
            var name = encodedMember.Substring(0, encodedMember.IndexOf('.'));
            Field(target, name).SetValue(target is Type ? null : target, value);
        }

        static FieldInfo Field(object target, string name)
        {
            var type = target as Type ?? target.GetType();
            var flags = BindingFlags.Public | BindingFlags.NonPublic | (target is Type ? BindingFlags.Static : BindingFlags.Instance);
            return type.GetField(name, flags) ?? throw new MissingFieldException("java.lang.NoSuchFieldError: " + name);
        }

        // Turns the raw values back into arguments by the JNI signature: I int, Z boolean, J long, the rest handles.
        static object[] Arguments(string signature, JniArgumentValue* values)
        {
            var arguments = new List<object>();
            var end = signature.IndexOf(')');
            for (int i = 1; i < end; i++)
            {
                var kind = signature[i];
                while (signature[i] == '[')
                {
                    i++;
                }
                if (signature[i] == 'L')
                {
                    i = signature.IndexOf(';', i);
                }
                var value = values[arguments.Count].Value;
                switch (kind)
                {
                    case 'I':
                        arguments.Add((int)value);
                        break;
                    case 'Z':
                        arguments.Add(value != 0);
                        break;
                    case 'J':
                        arguments.Add(value);
                        break;
                    default:
                        arguments.Add(Android.Runtime.JNIEnv.Target(new IntPtr(value)));
                        break;
                }
            }
            return arguments.ToArray();
        }
    }
}
