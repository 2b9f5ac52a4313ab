// Stand-in for Android.App and the part of the Android system that runs components: packages are the
// assemblies beside the program (their package from an embedded AndroidManifest.xml), and their services
// and activities are read from the [Service], [Activity] and [IntentFilter] attributes, as Xamarin writes
// them into the manifest. Services, receivers and activities run in this process, in the order Android
// would call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Util;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }

        public bool Exported { get; set; }

        public string Permission { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public string Icon { get; set; }

        public bool MainLauncher { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }

        public string[] Categories { get; set; }
    }

    public abstract class Service : ContextWrapper
    {
        public virtual void OnCreate()
        {
        }

        [Obsolete]
        public virtual void OnStart(Intent intent, int startId)
        {
        }

        public abstract IBinder OnBind(Intent intent);

        public virtual bool OnUnbind(Intent intent)
        {
            return false;
        }

        public virtual void OnDestroy()
        {
        }

        public void StopSelf()
        {
            SystemServer.StopSelf(this);
        }
    }

    public class Activity : ContextWrapper
    {
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void Create()
        {
            // Only OnCreate runs here, with a null bundle; Android would go on to call OnStart and
            // OnResume.
            OnCreate(null);
        }

        // Shows the layout that the app's Resource.Layout names with this id, from the Resources beside the program.
        public void SetContentView(int layoutResID)
        {
            var name = GetType().Assembly.GetTypes()
                .Where(t => t.Name == "Layout" && t.DeclaringType?.Name == "Resource")
                .SelectMany(t => t.GetFields())
                .FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == layoutResID)?.Name;
            var path = Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".xml");
            if (name == null || !File.Exists(path))
            {
                throw new Content.Res.Resources.NotFoundException("Resource ID #0x" + layoutResID.ToString("x"));
            }
            // Android inflates the layout into the activity's window; this stub only prints the
            // layout's name and its XML text.
            Console.WriteLine("layout: " + name);
            Console.WriteLine(File.ReadAllText(path));
        }
    }

    public class Application : ContextWrapper
    {
    }

    // A service or activity as the manifest declares it.
    sealed class Component
    {
        internal Type Type;
        internal string Name;
        internal string Package;
        internal bool IsService;
        internal List<IntentFilterAttribute> Filters = new List<IntentFilterAttribute>();

        // An explicit intent names the component; an implicit one matches a filter (within its package, if set).
        internal bool Matches(Intent intent)
        {
            if (intent.Component != null)
            {
                return intent.Component.PackageName == Package && intent.Component.ClassName == Name;
            }
            return (intent.Package == null || intent.Package == Package)
                && Filters.Any(f => f.Actions.Contains(intent.Action)
                    && intent.Categories.All(c => f.Categories != null && f.Categories.Contains(c)));
        }
    }

    static class Packages
    {
        static List<Assembly> assemblies;
        static List<Component> components;

        // The assemblies beside the program that are built against Android.
        internal static IReadOnlyList<Assembly> Assemblies
        {
            get
            {
                return assemblies ?? (assemblies = Directory.GetFiles(AppContext.BaseDirectory, "*.dll")
                    .Where(UsesAndroid)
                    .Select(p => Assembly.Load(AssemblyName.GetAssemblyName(p)))
                    .ToList());
            }
        }

        internal static IEnumerable<Component> Services
        {
            get { return Components.Where(c => c.IsService); }
        }

        internal static IEnumerable<Component> Activities
        {
            get { return Components.Where(c => !c.IsService); }
        }

        static IEnumerable<Component> Components
        {
            get { return components ?? (components = Assemblies.SelectMany(Declared).ToList()); }
        }

        internal static string PackageOf(Assembly assembly)
        {
            using (var manifest = assembly.GetManifestResourceStream("AndroidManifest.xml"))
            {
                return manifest == null ? assembly.GetName().Name : (string)XDocument.Load(manifest).Root.Attribute("package");
            }
        }

        static IEnumerable<Component> Declared(Assembly assembly)
        {
            foreach (var type in assembly.GetTypes())
            {
                var service = type.GetCustomAttribute<ServiceAttribute>();
                var activity = type.GetCustomAttribute<ActivityAttribute>();
                if (service == null && activity == null)
                {
                    continue;
                }
                var component = new Component
                {
                    Type = type,
                    Name = service?.Name ?? activity.Name ?? type.FullName,
                    Package = PackageOf(assembly),
                    IsService = service != null,
                };
                component.Filters.AddRange(type.GetCustomAttributes<IntentFilterAttribute>());
                if (activity != null && activity.MainLauncher)
                {
                    component.Filters.Add(new IntentFilterAttribute(new[] { Intent.ActionMain }) { Categories = new[] { Intent.CategoryLauncher } });
                }
                yield return component;
            }
        }

        static bool UsesAndroid(string path)
        {
            using (var reader = new PEReader(File.OpenRead(path)))
            {
                if (!reader.HasMetadata)
                {
                    return false;
                }
                var metadata = reader.GetMetadataReader();
                return metadata.AssemblyReferences.Any(r => metadata.GetString(metadata.GetAssemblyReference(r).Name) == "Mono.Android");
            }
        }
    }

    // The stand-in system: the running services with their connections, the registered receivers and the
    // packages' preferences. Reset() returns the device to a fresh start.
    public static class SystemServer
    {
        sealed class ServiceRecord
        {
            internal Component Component;
            internal Service Service;
            internal Intent Intent;
            internal IBinder Binder;
            internal bool Bound;
            internal readonly List<IServiceConnection> Connections = new List<IServiceConnection>();
        }

        sealed class ReceiverRecord
        {
            internal Context Context;
            internal BroadcastReceiver Receiver;
            internal IntentFilter Filter;
        }

        static readonly List<ServiceRecord> running = new List<ServiceRecord>();
        static readonly List<ReceiverRecord> receivers = new List<ReceiverRecord>();
        static readonly Dictionary<string, Dictionary<string, string>> preferences = new Dictionary<string, Dictionary<string, string>>();

        public static void Reset()
        {
            running.Clear();
            receivers.Clear();
            preferences.Clear();
            Build.Model = "";
        }

        internal static bool BindService(Intent intent, IServiceConnection connection, Bind flags)
        {
            // Implicit intents are bound here as well, where Android's bindService throws
            // IllegalArgumentException for a service intent that is not explicit.
            var component = Packages.Services.FirstOrDefault(c => c.Matches(intent));
            if (component == null)
            {
                Log.Debug("ActivityManager", "Unable to bind service: no service for " + (intent.Component?.ClassName ?? intent.Action));
                return false;
            }
            var record = running.FirstOrDefault(r => r.Component == component);
            if (record == null)
            {
                // The flags argument is ignored, so the service is created even without
                // AutoCreate; Android would not create it then.
                record = new ServiceRecord { Component = component, Service = (Service)Activator.CreateInstance(component.Type, true) };
                running.Add(record);
                record.Service.OnCreate();
            }
            if (!record.Bound)
            {
                record.Intent = intent;
                record.Binder = record.Service.OnBind(intent);
                record.Bound = true;
            }
            record.Connections.Add(connection);
            Log.Debug("ActivityManager", "bound " + component.Package + "/" + component.Name);
            // The connection is told before BindService returns. Android delivers
            // OnServiceConnected later, on the main thread, after bindService has returned.
            connection.OnServiceConnected(new ComponentName(component.Package, component.Name), record.Binder);
            return true;
        }

        internal static void UnbindService(IServiceConnection connection)
        {
            var record = running.FirstOrDefault(r => r.Connections.Contains(connection))
                ?? throw new ArgumentException("Service not registered: " + connection);
            record.Connections.Remove(connection);
            Log.Debug("ActivityManager", "unbound " + record.Component.Package + "/" + record.Component.Name);
            if (record.Connections.Count == 0)
            {
                record.Service.OnUnbind(record.Intent);
                Destroy(record);
            }
        }

        internal static bool StopService(Intent intent)
        {
            var record = running.FirstOrDefault(r => r.Component.Matches(intent));
            if (record != null && record.Connections.Count == 0)
            {
                Destroy(record);
            }
            return record != null;
        }

        internal static void StopSelf(Service service)
        {
            var record = running.FirstOrDefault(r => r.Service == service);
            if (record != null && record.Connections.Count == 0)
            {
                Destroy(record);
            }
        }

        static void Destroy(ServiceRecord record)
        {
            if (running.Remove(record))
            {
                record.Service.OnDestroy();
            }
        }

        internal static void RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            receivers.Add(new ReceiverRecord { Context = context, Receiver = receiver, Filter = filter });
        }

        internal static void UnregisterReceiver(BroadcastReceiver receiver)
        {
            if (receivers.RemoveAll(r => r.Receiver == receiver) == 0)
            {
                throw new ArgumentException("Receiver not registered: " + receiver);
            }
        }

        internal static void SendBroadcast(Intent intent)
        {
            foreach (var record in receivers.Where(r => r.Filter.HasAction(intent.Action)).ToList())
            {
                // Receivers run synchronously inside SendBroadcast, where Android delivers the
                // broadcast later and asynchronously.
                record.Receiver.OnReceive(record.Context, intent);
            }
        }

        internal static void StartActivity(Intent intent)
        {
            var component = Packages.Activities.FirstOrDefault(c => c.Matches(intent))
                ?? throw new ActivityNotFoundException("No Activity found to handle " + (intent.Component?.ClassName ?? intent.Action));
            ((Activity)Activator.CreateInstance(component.Type, true)).Create();
        }

        internal static ISharedPreferences Preferences(Context context)
        {
            if (!preferences.TryGetValue(context.PackageName, out var values))
            {
                preferences[context.PackageName] = values = new Dictionary<string, string>();
            }
            return new SharedPreferences(values);
        }
    }
}
