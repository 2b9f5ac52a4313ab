// Stand-in for Android.Views (key events), Android.Util (logcat on standard error) and the preference managers.
using System;
using Android.Content;
using Android.OS;

namespace Android.Views
{
    public enum Keycode
    {
        AllApps = 284,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public class KeyEvent : Java.Lang.Object, IParcelable
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public static IParcelableCreator Creator { get; } = new KeyEventCreator();

        public KeyEventActions Action { get; }

        public Keycode KeyCode { get; }

        public int DescribeContents()
        {
            return 0;
        }

        /// <summary>
        /// Writes only the action and the key code, whereas Android's KeyEvent also parcels the
        /// device, source, repeat count, meta state, scan code, flags and event times.
        /// </summary>
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
        {
            dest.WriteInt((int)Action);
            dest.WriteInt((int)KeyCode);
        }

        sealed class KeyEventCreator : Java.Lang.Object, IParcelableCreator
        {
            public Java.Lang.Object CreateFromParcel(Parcel source)
            {
                return new KeyEvent((KeyEventActions)source.ReadInt(), (Keycode)source.ReadInt());
            }
        }
    }

    public class View : Java.Lang.Object
    {
        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e)
            {
                Handled = handled;
                KeyCode = keyCode;
                Event = e;
            }

            public bool Handled { get; set; }

            public Keycode KeyCode { get; }

            public KeyEvent Event { get; }
        }
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            Console.Error.WriteLine("D/" + tag + ": " + msg);
            // Always 0 in this stub, whereas Android's Log.d returns the number of bytes written
            // to the log.
            return 0;
        }
    }

    public class AndroidRuntimeException : Exception
    {
        public AndroidRuntimeException(string message) : base(message)
        {
        }
    }
}

namespace Android.Content
{
    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return App.SystemServer.Preferences(context);
        }
    }
}

namespace Android.Support.V7.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return App.SystemServer.Preferences(context);
        }
    }
}
