// Stand-in for the Mobile SMARTS SDK's common part: the application context and the log file.
using System;
using System.IO;
using Android.Content;

namespace Alnotor
{
    public static class Common
    {
        public static Context Context { get; set; }
    }

    // Writes dated lines to the file given to Initialize; the level "All" lets every type through,
    // any other level only the types it names.
    public static class Log
    {
        public enum LogType
        {
            Debug,
            Info,
            Warning,
            Error,
        }

        static StreamWriter writer;
        static string level;
        static bool toConsole;

        public static bool IsInitialized
        {
            get { return writer != null; }
        }

        public static void Initialize(string path, bool overwrite, string level, bool toConsole = false)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            writer = new StreamWriter(new FileStream(path, overwrite ? FileMode.Create : FileMode.Append, FileAccess.Write, FileShare.ReadWrite)) { AutoFlush = true };
            Log.level = level;
            Log.toConsole = toConsole;
        }

        public static void Write(string text, LogType type = LogType.Info)
        {
            if (writer == null || (level != "All" && !level.Contains(type.ToString())))
            {
                return;
            }
            var line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, type, text);
            lock (writer)
            {
                writer.WriteLine(line);
            }
            if (toConsole)
            {
                Console.Error.WriteLine(line);
            }
        }

        public static void Debug(string tag, string text)
        {
            Write(tag + ": " + text, LogType.Debug);
        }

        public static void Write(Exception e)
        {
            Write(e.ToString(), LogType.Error);
        }
    }
}

namespace Alnotor.Compact.API23Plus.Utils
{
    public static class ServiceUtils
    {
        // No screen here: the message is shown as a log line with its title and text.
        public static void ShowMessage(Context context, string title, string text)
        {
            Android.Util.Log.Debug("MobileSMARTS", title + ": " + text);
        }

        public static void StartForeground(Android.App.Service service, int id, string channelId, string channelName, int icon, string title, string text)
        {
            Android.Util.Log.Debug("MobileSMARTS", string.Format("foreground {0} ({1}, icon 0x{2:x}): {3}: {4}", id, channelId, icon, title, text));
        }
    }

    public class RequestPermitionActivity : Android.App.Activity
    {
        public static void RunMessage(Context context, string title, string text)
        {
            ServiceUtils.ShowMessage(context, title, text);
        }
    }
}
