// Stand-in for Android.OS: the device's identity, its external storage, bundles, and binders that carry
// transactions as parcels within this process.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
    public static class Build
    {
        // The stand-in device's own serial and maker; the model is set by whoever plays the device.
        public static string Model { get; set; } = "";

        /// <summary>
        /// A fixed value in this stub, whereas on Android Build.Serial is read from the device.
        /// </summary>
        public static string Serial { get; } = "ZV2L00347192";

        public static string Manufacturer { get; } = "Zenvotra";
    }

    public static class Environment
    {
        // EXTERNAL_STORAGE as on Android; unset, a folder of the temp directory plays the SD card.
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                return new Java.IO.File(System.Environment.GetEnvironmentVariable("EXTERNAL_STORAGE")
                    ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sdcard"));
            }
        }
    }

    public sealed class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public ICollection<string> KeySet()
        {
            return Values.Keys;
        }
    }

    public interface IInterface : IJavaObject, IJavaPeerable
    {
        IBinder AsBinder();
    }

    public interface IBinder : IJavaObject, IJavaPeerable
    {
        IInterface QueryLocalInterface(string descriptor);

        bool Transact(int code, Parcel data, Parcel reply, int flags);
    }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : IJavaObject
    {
        Java.Lang.Object CreateFromParcel(Parcel source);
    }

    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    public class Binder : Java.Lang.Object, IBinder
    {
        public const int InterfaceTransaction = 0x5f4e5446;

        IInterface owner;
        string descriptor;

        public Binder()
        {
        }

        protected Binder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public void AttachInterface(IInterface owner, string descriptor)
        {
            this.owner = owner;
            this.descriptor = descriptor;
        }

        public IInterface QueryLocalInterface(string descriptor)
        {
            return descriptor == this.descriptor ? owner : null;
        }

        public bool Transact(int code, Parcel data, Parcel reply, int flags)
        {
            return OnTransact(code, data, reply, flags);
        }

        /// <summary>
        /// Always false in this stub, whereas Android's Binder.onTransact also answers
        /// InterfaceTransaction by writing the descriptor into the reply.
        /// </summary>
        protected virtual bool OnTransact(int code, Parcel data, Parcel reply, int flags)
        {
            return false;
        }
    }

    // Keeps what is written and reads it back in the same order.
    public sealed class Parcel : Java.Lang.Object
    {
        readonly List<object> values = new List<object>();
        int position;

        public static Parcel Obtain()
        {
            return new Parcel();
        }

        public void Recycle()
        {
            values.Clear();
            position = 0;
        }

        void Write(object value)
        {
            values.Add(value);
        }

        object Read()
        {
            return values[position++];
        }

        public void WriteInterfaceToken(string descriptor)
        {
            Write(descriptor);
        }

        public void EnforceInterface(string descriptor)
        {
            var token = (string)Read();
            if (token != descriptor)
            {
                throw new System.Security.SecurityException("Binder invocation to an incorrect interface: " + token);
            }
        }

        public void WriteNoException()
        {
            Write(0);
        }

        /// <summary>
        /// Only the code is read in this stub, and any nonzero code becomes
        /// InvalidOperationException, whereas Android's readException also reads the message and
        /// throws the matching exception type.
        /// </summary>
        public void ReadException()
        {
            var code = (int)Read();
            if (code != 0)
            {
                throw new InvalidOperationException("Remote exception " + code);
            }
        }

        public void WriteInt(int value)
        {
            Write(value);
        }

        public int ReadInt()
        {
            return (int)Read();
        }

        public void WriteString(string value)
        {
            Write(value);
        }

        public string ReadString()
        {
            return (string)Read();
        }
    }
}
