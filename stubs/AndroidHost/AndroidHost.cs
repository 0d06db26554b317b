// Stand-in for the handheld's launcher and its user: starts the app's MainLauncher activity on the stand-in
// handheld and carries out one command a line (see Help), printing the screen after each UI command.
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Handheld;

namespace AndroidHost
{
    public class AndroidHost
    {
        public const string Help = "show | tap ID | type ID TEXT | check ID | item ID N | ok | key CODE | rfid UII... | label TEXT | camera FILE.pgm | nfc IDHEX [TEXT] | gps LAT LONG | pref KEY VALUE | quit";
        readonly Type launcher;
        bool launched;

        public AndroidHost()
        {
            launcher = typeof(WS_RFIDMobile.MainActivity).Assembly.GetTypes()
                .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        }

        // Carries out one command; returns what it prints
        public string Run(string line)
        {
            string[] args = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            string rest = line.Trim().Length > args[0].Length ? line.Trim().Substring(args[0].Length).Trim() : "";
            switch (args[0])
            {
                case "rfid":
                    lock (Scene.Tags)
                    {
                        Scene.Tags.Clear();
                        Scene.Tags.AddRange(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries));
                    }
                    return Settled("");
                case "label":
                    Scene.Label = rest == "" ? null : rest;
                    return Settled("");
                case "camera":
                    Scene.CameraFrame = rest == "" ? null : rest;
                    return "";
                case "nfc":
                    Scene.PresentNfcTag(new NfcTag
                    {
                        Id = Convert.FromHexString(args[1]),
                        Message = args.Length < 3 ? null : new Android.Nfc.NdefMessage(new[] { Android.Nfc.NdefRecord.CreateMime("text/plain", Encoding.UTF8.GetBytes(args[2])) }),
                    });
                    return Settled("");
                case "gps":
                    Scene.MoveTo(double.Parse(args[1], System.Globalization.CultureInfo.InvariantCulture), double.Parse(args[2], System.Globalization.CultureInfo.InvariantCulture));
                    return Settled("");
                case "pref":
                    string name = launcher.GetCustomAttribute<ActivityAttribute>().Label;
                    ISharedPreferencesEditor editor = new Application().GetSharedPreferences(name, FileCreationMode.Private).Edit();
                    if (int.TryParse(args[2], out int number))
                        editor.PutInt(args[1], number);
                    else if (bool.TryParse(args[2], out bool flag))
                        editor.PutBoolean(args[1], flag);
                    else
                        editor.PutString(args[1], args[2]);
                    editor.Apply();
                    return "";
            }
            if (!launched)
            {
                launched = true;
                Ui.Launch(launcher);
                Settle();
            }
            Ui.Invoke(() =>
            {
                switch (args[0])
                {
                    case "show": break;
                    case "tap": View(args[1]).PerformClick(); break;
                    case "type": ((TextView)View(args[1])).Text = args.Length > 2 ? args[2] : ""; break;
                    case "check": ((CompoundButton)View(args[1])).Toggle(); break;
                    case "item": ((ListView)View(args[1])).PerformItemClick(int.Parse(args[2])); break;
                    case "ok": Ui.Dialogs.Last().ClickPositive(); break;
                    case "key": Ui.Top.OnKeyDown((Keycode)int.Parse(args[1]), new KeyEvent(KeyEventActions.Down, (Keycode)int.Parse(args[1]))); break;
                    default: throw new ArgumentException("unknown command: " + line + "\n" + Help);
                }
                return 0;
            });
            Settle();
            return Screen();
        }

        string Settled(string output)
        {
            Settle();
            return output;
        }

        // Lets the app work: the UI queue is drained, and while a wait dialog (a progress bar) shows, the host waits
        static void Settle()
        {
            for (int waited = 0; waited < 30000; waited += 100)
            {
                Thread.Sleep(100);
                if (!Ui.Invoke(() => Ui.Dialogs.Any(d => d.View is ViewGroup v && v.Children.Any(c => c is ProgressBar && c.Visibility == ViewStates.Visible))))
                    break;
            }
            Ui.Invoke(() => 0);
        }

        // The view with that id name: in the top dialog if it has one, else on the screen
        static View View(string id)
        {
            int resource = Ui.ResourceId("Id", id);
            View view = Ui.Dialogs.Select(d => d.View?.FindViewById(resource)).LastOrDefault(v => v != null) ?? Ui.Top?.FindViewById(resource);
            return view ?? throw new ArgumentException("no view " + id + " on the screen");
        }

        static string Screen()
        {
            return Ui.Invoke(() =>
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("screen: " + (Ui.Top == null ? "(none)" : Ui.Top.GetType().Name));
                Describe(Ui.Top?.ContentView, sb, "  ");
                foreach (AlertDialog dialog in Ui.Dialogs)
                {
                    sb.AppendLine("dialog:" + (dialog.Message == null ? "" : " " + dialog.Message) + (dialog.PositiveText == null ? "" : " [" + dialog.PositiveText + "]"));
                    Describe(dialog.View, sb, "  ");
                }
                return sb.ToString();
            });
        }

        static void Describe(View view, StringBuilder sb, string indent)
        {
            if (view == null)
                return;
            string name = Ui.ResourceName("Id", view.Id);
            if (name != null)
            {
                string line = indent + name;
                if (view is CompoundButton check)
                    line += (check.Checked ? " [x] " : " [ ] ") + check.Text;
                else if (view is TextView text)
                    line += ": " + text.Text;
                if (view.Visibility != ViewStates.Visible)
                    line += " (" + view.Visibility.ToString().ToLower() + ")";
                sb.AppendLine(line);
            }
            if (view is ListView list)
            {
                foreach (View row in list.Rows())
                {
                    StringBuilder cells = new StringBuilder();
                    Describe(row, cells, "");
                    sb.AppendLine(indent + "  - " + cells.ToString().Trim().Replace(Environment.NewLine, " | ")
                        + (row is ViewGroup g && g.Children.FirstOrDefault()?.BackgroundColor.A > 0 ? " " + Color(g.Children[0].BackgroundColor) : ""));
                }
            }
            else if (view is ViewGroup group)
                foreach (View child in group.Children)
                    Describe(child, sb, indent);
        }

        static string Color(Android.Graphics.Color c)
        {
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }

        static void Main()
        {
            AndroidHost host = new AndroidHost();
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                if (line.Trim() == "")
                    continue;
                try
                {
                    Console.Write(host.Run(line));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error: " + ex.Message);
                }
            }
        }
    }
}
