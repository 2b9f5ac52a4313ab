// Stand-in for Android.Content: contexts, intents, receivers and preferences. A context's calls go to the
// stand-in system (Android.App.SystemServer), which finds components as the manifest would declare them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public virtual string PackageName
        {
            get { return Packages.PackageOf(GetType().Assembly); }
        }

        public virtual PM.PackageManager PackageManager
        {
            get { return new PM.PackageManager(); }
        }

        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            return SystemServer.BindService(service, conn, flags);
        }

        public virtual void UnbindService(IServiceConnection conn)
        {
            SystemServer.UnbindService(conn);
        }

        public virtual bool StopService(Intent service)
        {
            return SystemServer.StopService(service);
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            SystemServer.RegisterReceiver(this, receiver, filter);
            // Always null here; Android returns the last sticky broadcast that matches the filter,
            // if there is one.
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            SystemServer.UnregisterReceiver(receiver);
        }

        public virtual void SendBroadcast(Intent intent)
        {
            SystemServer.SendBroadcast(intent);
        }

        public virtual void StartActivity(Intent intent)
        {
            if (!(this is Activity) && (intent.Flags & ActivityFlags.NewTask) == 0)
            {
                throw new Util.AndroidRuntimeException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag.");
            }
            SystemServer.StartActivity(intent);
        }
    }

    public class ContextWrapper : Context
    {
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1,
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string packageName, string className)
        {
            PackageName = packageName;
            ClassName = className;
        }

        public string PackageName { get; }

        public string ClassName { get; }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        readonly Bundle extras = new Bundle();
        readonly List<string> categories = new List<string>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; private set; }

        public string Package { get; private set; }

        public ComponentName Component { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public ICollection<string> Categories
        {
            // Never null here; Android's getCategories gives null when no category was added.
            get { return categories; }
        }

        // A copy of the extras, or null when there are none, as on Android.
        public Bundle Extras
        {
            get
            {
                if (extras.Values.Count == 0)
                {
                    return null;
                }
                var copy = new Bundle();
                foreach (var pair in extras.Values)
                {
                    copy.Values[pair.Key] = pair.Value;
                }
                return copy;
            }
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent SetComponent(ComponentName component)
        {
            Component = component;
            return this;
        }

        public Intent AddCategory(string category)
        {
            categories.Add(category);
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras.Values[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras.Values.TryGetValue(name, out var value) ? value as string : null;
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();

        public IntentFilter(string action)
        {
            actions.Add(action);
        }

        public bool HasAction(string action)
        {
            return actions.Contains(action);
        }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public interface IServiceConnection : IJavaObject, IJavaPeerable
    {
        void OnServiceConnected(ComponentName name, IBinder service);

        void OnServiceDisconnected(ComponentName name);
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);

        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);

        bool Commit();
    }

    // The preferences of one package, kept while the stand-in device runs.
    sealed class SharedPreferences : ISharedPreferences
    {
        readonly Dictionary<string, string> values;

        internal SharedPreferences(Dictionary<string, string> values)
        {
            this.values = values;
        }

        public string GetString(string key, string defValue)
        {
            return values.TryGetValue(key, out var value) ? value : defValue;
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(values);
        }

        sealed class Editor : ISharedPreferencesEditor
        {
            readonly Dictionary<string, string> values;
            readonly Dictionary<string, string> changes = new Dictionary<string, string>();

            internal Editor(Dictionary<string, string> values)
            {
                this.values = values;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                // A null value is stored as null, so GetString then returns null instead of
                // defValue; in Android, putString with null removes the key.
                changes[key] = value;
                return this;
            }

            public bool Commit()
            {
                // Always succeeds and keeps the values only in memory, while Android writes them
                // to the preferences file and returns false if that write fails.
                foreach (var change in changes)
                {
                    values[change.Key] = change.Value;
                }
                return true;
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum PackageInfoFlags
    {
        None = 0,
    }

    public sealed class ServiceInfo : Java.Lang.Object
    {
        public string Name { get; internal set; }

        public string PackageName { get; internal set; }
    }

    public sealed class ResolveInfo : Java.Lang.Object
    {
        public ServiceInfo ServiceInfo { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public IList<ResolveInfo> QueryIntentServices(Intent intent, PackageInfoFlags flags)
        {
            return Packages.Services.Where(c => c.Matches(intent))
                .Select(c => new ResolveInfo { ServiceInfo = new ServiceInfo { Name = c.Name, PackageName = c.Package } })
                .ToList();
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}
