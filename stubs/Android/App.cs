// Stand-in for Mono.Android's application framework (Android.App, Android.Content, Android.OS): activities
// driven by the handheld's UI thread (Handheld.Ui), alert dialogs, intents and shared preferences kept as
// one XML file per name in the app data folder (env ANDROID_DATA, default ./android-data).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Handheld;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        static bool updated;

        // Lets the app's Resource class set the ids of the libraries it uses
        public static void UpdateIdValues()
        {
            if (updated)
                return;
            updated = true;
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                foreach (Type type in assembly.GetTypes().Where(t => t.Name == "Resource" && !t.IsNested))
                    type.GetMethod("UpdateIdValues")?.Invoke(null, null);
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }
}

namespace Android.Util
{
    /// <summary>
    /// The size is fixed at 720 by 1280 here, while Android reports the real display's size.
    /// </summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels = 720;
        public int HeightPixels = 1280;
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        UserPortrait = 12,
        FullSensor = 10,
    }
}

namespace Android.Content
{
    public abstract partial class Context
    {
        public const string LocationService = "location";
        public const string TelephonyService = "phone";

        public Context ApplicationContext
        {
            get { return Android.App.Application.Instance; }
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            if (name == LocationService)
                return new Android.Locations.LocationManager();
            if (name == TelephonyService)
                return new Android.Telephony.TelephonyManager();
            // Any name but these two gives null here, while Android also returns its other system
            // services.
            return null;
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            // The mode argument is ignored in this stub.
            return new SharedPreferences(Path.Combine(Environment.GetEnvironmentVariable("ANDROID_DATA") ?? "android-data", "shared_prefs", name + ".xml"));
        }
    }

    public enum FileCreationMode
    {
        Private = 0,
    }

    [Flags]
    public enum ActivityFlags
    {
        SingleTop = 0x20000000,
    }

    public class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent(string action)
        {
            Action = action;
        }

        /// <summary>
        /// The target type is dropped here, while Android sets it as the intent's component.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
        }

        public string Action { get; set; }
        /// <summary>
        /// Flags are ignored here, while Android adds them to the intent.
        /// </summary>
        public Intent AddFlags(ActivityFlags flags)
        {
            return this;
        }

        public Intent PutExtra(string name, byte[] value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, IParcelable value) { extras[name] = value; return this; }
        public byte[] GetByteArrayExtra(string name) { return extras.TryGetValue(name, out object v) ? v as byte[] : null; }
        public IParcelable GetParcelableExtra(string name) { return extras.TryGetValue(name, out object v) ? v as IParcelable : null; }
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action)
        {
            Action = action;
        }

        public string Action { get; }
    }

    public interface IParcelable : Android.Runtime.IJavaObject
    {
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
        void Apply();
    }

    // <map><string name="k">v</string><boolean name="k" value="true" /><int name="k" value="1" /><set name="k"><string>v</string></set></map>
    public class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string file;
        readonly Dictionary<string, XElement> changes = new Dictionary<string, XElement>();

        public SharedPreferences(string file)
        {
            this.file = file;
        }

        XElement Entry(string key)
        {
            lock (typeof(SharedPreferences))
                return File.Exists(file) ? XDocument.Load(file).Root.Elements().FirstOrDefault(e => (string)e.Attribute("name") == key) : null;
        }

        public string GetString(string key, string defValue) { XElement e = Entry(key); return e == null ? defValue : (string)e.Attribute("value") ?? e.Value; }
        public bool GetBoolean(string key, bool defValue) { XElement e = Entry(key); return e == null ? defValue : (bool)e.Attribute("value"); }
        public int GetInt(string key, int defValue) { XElement e = Entry(key); return e == null ? defValue : int.Parse((string)e.Attribute("value") ?? e.Value); }

        public ICollection<string> GetStringSet(string key, ICollection<string> defValues)
        {
            XElement e = Entry(key);
            return e == null ? defValues : e.Elements("string").Select(s => s.Value).ToList();
        }

        public ISharedPreferencesEditor Edit() { return new SharedPreferences(file); }

        public ISharedPreferencesEditor PutString(string key, string value) { return Put(key, new XElement("string", value)); }
        public ISharedPreferencesEditor PutBoolean(string key, bool value) { return Put(key, new XElement("boolean", new XAttribute("value", value ? "true" : "false"))); }
        public ISharedPreferencesEditor PutInt(string key, int value) { return Put(key, new XElement("int", new XAttribute("value", value))); }
        public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) { return Put(key, new XElement("set", values.Select(v => new XElement("string", v)))); }

        ISharedPreferencesEditor Put(string key, XElement entry)
        {
            entry.SetAttributeValue("name", key);
            changes[key] = entry;
            return this;
        }

        /// <summary>
        /// Writes the file at once here, and each getter reloads it. Android instead updates its
        /// in-memory values at once and writes them to disk in the background.
        /// </summary>
        public void Apply()
        {
            lock (typeof(SharedPreferences))
            {
                XElement map = File.Exists(file) ? XDocument.Load(file).Root : new XElement("map");
                map.Elements().Where(e => changes.ContainsKey((string)e.Attribute("name"))).Remove();
                map.Add(changes.Values);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                map.Save(file);
            }
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        internal static readonly Application Instance = new Application();
    }

    public class Activity : Context
    {
        View content;

        public Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();
        public LayoutInflater LayoutInflater { get; } = new LayoutInflater();
        public Window Window { get; } = new Window();

        public Application Application
        {
            get { return Application.Instance; }
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnNewIntent(Intent intent) { }
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) { return false; }

        // The host's entry points into the lifecycle
        internal void Create() { OnCreate(null); }
        internal void Resume() { OnResume(); }
        internal void Pause() { OnPause(); }
        internal void NewIntent(Intent intent) { OnNewIntent(intent); }

        public View ContentView
        {
            get { return content; }
        }

        public void SetContentView(int layoutResID)
        {
            content = Ui.Inflate(layoutResID);
        }

        public View FindViewById(int id)
        {
            return content?.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public void StartActivity(Type type)
        {
            Ui.Post(() => Ui.Start(type));
        }

        public void Finish()
        {
            Ui.Post(() => Ui.Finish(this));
        }

        public void RunOnUiThread(Action action)
        {
            Ui.RunOrPost(action);
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public int Which { get; }

        public DialogClickEventArgs(int which)
        {
            Which = which;
        }
    }

    public class AlertDialog : Java.Lang.Object
    {
        public const int ThemeTraditional = 1;
        public const int ThemeHoloDark = 2;
        public const int ThemeHoloLight = 3;
        public const int ThemeDeviceDefaultDark = 4;
        public const int ThemeDeviceDefaultLight = 5;

        public string Message { get; private set; }
        public string PositiveText { get; private set; }
        public View View { get; private set; }
        internal Activity Owner;
        EventHandler<DialogClickEventArgs> positive;

        public void Show()
        {
            Ui.RunOrPost(() =>
            {
                Owner = Ui.Top;
                if (!Ui.Dialogs.Contains(this))
                    Ui.Dialogs.Add(this);
            });
        }

        public void Dismiss()
        {
            Ui.RunOrPost(() => Ui.Dialogs.Remove(this));
        }

        /// <summary>
        /// Both do nothing here, so cancel settings have no effect, unlike Android.
        /// </summary>
        public void SetCancelable(bool flag) { }
        public void SetCanceledOnTouchOutside(bool cancel) { }

        // The positive button: its handler runs, then the dialog closes
        public void ClickPositive()
        {
            positive?.Invoke(this, new DialogClickEventArgs(-1));
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog = new AlertDialog();

            /// <summary>
            /// The context and theme are ignored here.
            /// </summary>
            public Builder(Context context, int themeResId) { }

            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetView(View view) { dialog.View = view; return this; }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.PositiveText = text;
                dialog.positive = handler;
                return this;
            }

            /// <summary>
            /// Returns the same dialog on every call, while Android's Create builds a new one each
            /// time.
            /// </summary>
            public AlertDialog Create() { return dialog; }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }

    public class PendingIntent : Java.Lang.Object
    {
        /// <summary>
        /// Ignores all arguments and returns an empty object, unlike Android, which wraps the given
        /// intent.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, int flags)
        {
            return new PendingIntent();
        }
    }
}
