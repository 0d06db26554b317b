using System;
using System.IO;
using System.Threading;
using Handheld;
using Xunit;

namespace WSRFID.Tests
{
    // The app on the stand-in handheld, with a fresh data folder and the stand-in tracking server
    public abstract class AppHost : IDisposable
    {
        protected const string Md5OfDemo = "fe01ce2a7fbac8fafaed7c982a04e229";
        protected readonly int Port = Loopback.FreePort();
        protected readonly string Data = Path.Combine(Path.GetTempPath(), "wsrfid-android-" + Guid.NewGuid().ToString("N"));
        readonly TrackingServerStub.TrackingServerStub server = new TrackingServerStub.TrackingServerStub("data.xml");

        protected AppHost()
        {
            server.Start(Port);
            Environment.SetEnvironmentVariable("ANDROID_DATA", Data);
            Scene.Label = null;
            Scene.CameraFrame = null;
            Scene.Tags.Clear();
            Scene.PresentNfcTag(null);
        }

        // A host whose settings point at the tracking server; each setting is "KEY VALUE"
        protected AndroidHost.AndroidHost Host(params string[] settings)
        {
            AndroidHost.AndroidHost host = new AndroidHost.AndroidHost();
            host.Run("pref ServerIp 127.0.0.1");
            host.Run("pref ServerPort " + Port);
            foreach (string setting in settings)
                host.Run("pref " + setting);
            return host;
        }

        protected AndroidHost.AndroidHost ScanScreen(params string[] settings)
        {
            AndroidHost.AndroidHost host = Host(settings);
            Assert.Contains("screen: ScanActivity", host.Run("tap BtnScan"));
            return host;
        }

        // The screen once it shows the text (the readers work on their own threads)
        protected static string Until(AndroidHost.AndroidHost host, string text)
        {
            string screen = host.Run("show");
            for (int i = 0; i < 50 && !screen.Contains(text); i++)
            {
                Thread.Sleep(100);
                screen = host.Run("show");
            }
            Assert.Contains(text, screen);
            return screen;
        }

        public void Dispose()
        {
            server.Stop();
        }
    }
}
