// Stand-in for Mono.Android (the Android runtime API): Android.App, Content, Net, OS, Preferences and AndroidX activities; the application context, the installed package's manifest, activity lifecycle, intents and default shared preferences kept in a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        protected Context()
        {
        }

        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        // The device receives the intent; here it is written to the console. Outside an activity
        // Android refuses one that does not start a new task.
        public virtual void StartActivity(Intent intent)
        {
            if (!(this is Android.App.Activity) && !intent.Flags.HasFlag(ActivityFlags.NewTask))
                throw new InvalidOperationException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag.");
            // Android throws AndroidRuntimeException for the missing flag, not the
            // InvalidOperationException raised here.
            Console.WriteLine("[device] intent " + intent);
        }

        /// <summary>
        /// Any id gives a Drawable here, while Android throws Resources.NotFoundException for an id
        /// with no resource.
        /// </summary>
        public Drawable GetDrawable(int id) => new Drawable(id);

        public PackageManager PackageManager => PackageManager.Installed;

        public string PackageName => PackageManager.Installed.PackageName;
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public ActivityFlags Flags { get; set; }
        public string DataString => Data?.ToString();

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        /// <summary>
        /// Android formats an intent as "Intent { act=... dat=... }", while this gives only the
        /// action and the data.
        /// </summary>
        public override string ToString() => Data == null ? Action : Action + " " + Data;
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000
    }

    public interface ISharedPreferences : IJavaObject
    {
        bool Contains(string key);
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Clear();
        bool Commit();
    }

    // Values live in memory and in an XML file, as Android keeps them: read once, written at each commit.
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly string path;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public SharedPreferences(string path)
        {
            this.path = path;
            if (!File.Exists(path))
                return;
            foreach (var entry in XDocument.Load(path).Root.Elements())
            {
                var name = (string)entry.Attribute("name");
                // Only string, int, long and boolean entries are read. Android keeps float and
                // string-set entries, but this stub skips them, so they drop out of the file at
                // the next commit.
                switch (entry.Name.LocalName)
                {
                    case "string": values[name] = entry.Value; break;
                    case "int": values[name] = (int)entry.Attribute("value"); break;
                    case "long": values[name] = (long)entry.Attribute("value"); break;
                    case "boolean": values[name] = (bool)entry.Attribute("value"); break;
                }
            }
        }

        void Write()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XElement("map", values.Select(v => v.Value is string text
                ? new XElement("string", new XAttribute("name", v.Key), text)
                : new XElement(v.Value is bool ? "boolean" : v.Value is int ? "int" : "long", new XAttribute("name", v.Key), new XAttribute("value", v.Value)))).Save(path);
        }

        public bool Contains(string key)
        {
            lock (values)
                return values.ContainsKey(key);
        }

        T Get<T>(string key, T defValue)
        {
            lock (values)
                return values.TryGetValue(key, out var value) ? (T)value : defValue;
        }

        public string GetString(string key, string defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public ISharedPreferencesEditor Edit() => new Editor(this);

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences owner;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();

            public Editor(SharedPreferences owner)
            {
                this.owner = owner;
            }

            bool clear;

            // As on Android, Commit applies the clear before the puts made with it.
            public ISharedPreferencesEditor Clear()
            {
                clear = true;
                return this;
            }

            ISharedPreferencesEditor Put(string key, object value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);

            public bool Commit()
            {
                lock (owner.values)
                {
                    if (clear)
                        owner.values.Clear();
                    foreach (var change in changes)
                    {
                        if (change.Value == null)
                            owner.values.Remove(change.Key);
                        else
                            owner.values[change.Key] = change.Value;
                    }
                    owner.Write();
                }
                changes.Clear();
                clear = false;
                // Commit always returns true here, and a failed write throws instead. Android
                // returns false when the write fails.
                return true;
            }
        }
    }
}

namespace Android.Content.PM
{
    // The system's record of the installed package: the AndroidManifest.xml shipped beside the app.
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Installed = new PackageManager();
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly XElement manifest = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")).Root;

        internal string PackageName => (string)manifest.Attribute("package");

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // The package name and flags are ignored, so this always describes the app's own
            // manifest. Android throws NameNotFoundException for a package that is not installed.
            return new PackageInfo { PackageName = PackageName, VersionName = (string)manifest.Attribute(android + "versionName") };
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
    }

    [Flags]
    public enum ConfigChanges
    {
        Locale = 4,
        Keyboard = 16,
        KeyboardHidden = 32,
        Orientation = 128,
        ScreenLayout = 256,
        UiMode = 512,
        ScreenSize = 1024,
        SmallestScreenSize = 2048,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        // The app's data folder, as the account store's; a test may point it elsewhere.
        public static string DataFolder { get; set; } = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Driven");

        // One instance per file, as the system keeps it for the life of the process.
        static readonly Dictionary<string, ISharedPreferences> files = new Dictionary<string, ISharedPreferences>();

        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            var path = Path.Combine(DataFolder, "shared_prefs", context.PackageName + "_preferences.xml");
            lock (files)
            {
                if (!files.TryGetValue(path, out var preferences))
                    files[path] = preferences = new SharedPreferences(path);
                return preferences;
            }
        }
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        readonly string text;
        readonly System.Uri parsed;

        Uri(string text)
        {
            this.text = text ?? throw new ArgumentNullException(nameof(text));
            // Text that System.Uri cannot read as absolute leaves every part below null here,
            // while Android's parser still splits relative strings.
            System.Uri.TryCreate(text, UriKind.Absolute, out parsed);
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public string Scheme => parsed?.Scheme;
        public string Host => parsed?.Host;
        /// <summary>
        /// AbsolutePath keeps percent escapes here, while Android's getPath returns the decoded
        /// path.
        /// </summary>
        public string Path => parsed?.AbsolutePath;

        public string GetQueryParameter(string key)
        {
            if (parsed == null)
                return null;
            foreach (var pair in parsed.Query.TrimStart('?').Split('&'))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                if (System.Uri.UnescapeDataString(parts[0]) == key)
                    return parts.Length == 1 ? "" : System.Uri.UnescapeDataString(parts[1].Replace('+', ' '));
            }
            return null;
        }

        public override string ToString() => text;
    }
}

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        JellyBeanMr2 = 18,
        Q = 29,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// This is always API level 29 here, while Android reports the level of the device.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
        }
    }

    public static class Environment
    {
    }

    public sealed class Bundle : Java.Lang.Object
    {
    }

    public sealed class Parcel : Java.Lang.Object
    {
        Parcel(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    [Flags]
    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();
        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : IJavaObject
    {
    }
}

namespace Android.Text
{
    public interface ITextWatcher : IJavaObject
    {
    }
}

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
    }
}

namespace Android
{
    public sealed class Resource
    {
        public sealed class Color
        {
            public const int Transparent = 17170445;
        }
    }
}

namespace Android.App
{
    public class Application : Context
    {
        static Context context;

        // The first application created is the process's application context.
        public Application()
        {
            Interlocked.CompareExchange(ref context, this, null);
        }

        public static Context Context
        {
            get
            {
                if (context == null)
                    new Application();
                return context;
            }
        }
    }

    public class Activity : Context
    {
        public Activity()
        {
        }

        protected Activity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public Android.Views.Window Window { get; } = new Android.Views.Window();
        public Android.Views.View ContentView { get; private set; }

        public void SetContentView(Android.Views.View view)
        {
            // The view is only stored, while Android also puts it into the window.
            ContentView = view;
        }

        public virtual void Finish()
        {
            // Finish only marks the activity here. Android then also ends it and runs its pause,
            // stop and destroy callbacks.
            IsFinishing = true;
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
        internal void PerformStart() => OnStart();
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void PerformStop() => OnStop();
        internal void PerformDestroy() => OnDestroy();
    }

    // What the system uses to create an activity for an intent and drive its lifecycle.
    public class Instrumentation
    {
        public Activity NewActivity(Type activityType, Intent intent)
        {
            var activity = (Activity)Activator.CreateInstance(activityType);
            activity.Intent = intent;
            return activity;
        }

        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.PerformCreate(icicle);
        public void CallActivityOnStart(Activity activity) => activity.PerformStart();
        public void CallActivityOnResume(Activity activity) => activity.PerformResume();
        public void CallActivityOnPause(Activity activity) => activity.PerformPause();
        public void CallActivityOnStop(Activity activity) => activity.PerformStop();
        public void CallActivityOnDestroy(Activity activity) => activity.PerformDestroy();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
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
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataPathPrefix { get; set; }
    }
}

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : Android.App.Activity
    {
        public FragmentActivity()
        {
        }

        protected FragmentActivity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity()
        {
        }

        protected AppCompatActivity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
