// Stand-in for the handheld's Android system side: the UI thread and its queue (Looper), the activity
// stack, the dialogs shown, and the app's resources (layouts read from Resources/layout/<name>.axml).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Handheld
{
    public static class Ui
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static Thread thread;
        public static readonly List<Activity> Activities = new List<Activity>();
        public static readonly List<AlertDialog> Dialogs = new List<AlertDialog>();
        public static Assembly App { get; private set; }

        public static Activity Top
        {
            get { return Activities.LastOrDefault(); }
        }

        // Starts the UI thread (once) and the app's launcher activity on a cleared stack
        public static void Launch(Type launcher)
        {
            App = launcher.Assembly;
            if (thread != null)
            {
                Post(() =>
                {
                    while (Top != null)
                        Finish(Top);
                    Dialogs.Clear();
                    Start(launcher);
                });
                return;
            }
            thread = new Thread(() =>
            {
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        // Logs the exception and goes on with the next queued action, unlike
                        // Android, where an uncaught exception on the main thread ends the app's
                        // process.
                        Console.Error.WriteLine("FATAL EXCEPTION: main " + ex);
                    }
                }
            }) { IsBackground = true, Name = "main" };
            thread.Start();
            Post(() => Start(launcher));
        }

        public static void Post(Action action)
        {
            queue.Add(action);
        }

        public static bool OnUiThread
        {
            get { return Thread.CurrentThread == thread; }
        }

        // Runs now on the UI thread, else posts to it
        public static void RunOrPost(Action action)
        {
            if (OnUiThread)
                action();
            else
                Post(action);
        }

        // Runs on the UI thread and waits for it
        public static T Invoke<T>(Func<T> func)
        {
            if (OnUiThread)
                return func();
            T result = default(T);
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { result = func(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                throw error;
            return result;
        }

        internal static void Start(Type type)
        {
            Activity activity = (Activity)Activator.CreateInstance(type);
            Top?.Pause();
            Activities.Add(activity);
            activity.Create();
            activity.Resume();
        }

        internal static void Finish(Activity activity)
        {
            if (!Activities.Contains(activity))
                return;
            bool top = activity == Top;
            if (top)
                activity.Pause();
            Activities.Remove(activity);
            Dialogs.RemoveAll(d => d.Owner == activity);
            if (top)
                Top?.Resume();
        }

        // Resources: a constant of the app's Resource.<kind> class gives the resource's name

        public static string ResourceName(string kind, int id)
        {
            Type type = App?.GetTypes().FirstOrDefault(t => t.Name == kind && t.DeclaringType?.Name == "Resource");
            return type?.GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetValue(null) == id)?.Name;
        }

        public static int ResourceId(string kind, string name)
        {
            Type type = App.GetTypes().First(t => t.Name == kind && t.DeclaringType?.Name == "Resource");
            return (int)type.GetField(name).GetValue(null);
        }

        public static string ResourceFile(string folder, string name)
        {
            string dir = Path.Combine(Path.GetDirectoryName(App.Location), "Resources", folder);
            return name == null || !Directory.Exists(dir) ? null : Directory.GetFiles(dir, name + ".*").FirstOrDefault();
        }

        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        internal static View Inflate(int layout)
        {
            string file = ResourceFile("layout", ResourceName("Layout", layout))
                ?? throw new InvalidOperationException("android.content.res.Resources$NotFoundException: Resource ID #0x" + layout.ToString("x"));
            return Make(XDocument.Load(file).Root);
        }

        // A view for each element: Android.Widget.<Name> or Android.Views.<Name>, else a ViewGroup
        static View Make(XElement element)
        {
            // An element that names no known view class becomes a plain ViewGroup in this stub,
            // unlike Android's LayoutInflater, which throws InflateException for a class it cannot
            // find.
            Type type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName)
                ?? typeof(View).Assembly.GetType("Android.Views." + element.Name.LocalName) ?? typeof(ViewGroup);
            View view = (View)Activator.CreateInstance(type);
            string id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = ResourceId("Id", id.Substring(id.IndexOf('/') + 1));
            if (view is TextView text)
                text.Text = (string)element.Attribute(android + "text") ?? "";
            if (view is CompoundButton check)
                check.Checked = (string)element.Attribute(android + "checked") == "true";
            string visibility = (string)element.Attribute(android + "visibility");
            if (visibility != null)
                view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (view is ViewGroup group)
                foreach (XElement child in element.Elements())
                    group.AddView(Make(child));
            return view;
        }
    }
}
