/*
 * Start screen: it loads the stored settings, and the scan button fetches the item list from the
 * tracking server. During the fetch it shows a blocking wait dialog, fetches on a worker thread
 * and stores the result in the static TdItemList. It then closes the dialog and opens ScanActivity
 * on the UI thread. The settings button opens SettingsActivity.
 */
using WS_RFIDTrackingLib;
using WS_RFIDMobile.Settings;
using WS_RFIDMobile.Tools;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using WS_RFIDTrackingLib.TransferData;
using System.Threading;

namespace WS_RFIDMobile
{
    [Activity(Label = "DALMERO-RFIDMobile", MainLauncher = true, Icon = "@drawable/icon", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.FullSensor)]
    public class MainActivity : Activity
    {
        /// <summary>
        /// Static, so other activities can reach it. It is reset to null at the start of each fetch
        /// and stays null when Connect fails.
        /// </summary>
        public static TDItemList TdItemList;
        private Button BtnScan;
        private ImageButton BtnSettings;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Main);
            this.WireUpViews();
            SettingsManager.LoadAppSettings(this);

            BtnScan.Click += (sender, e) =>
            {
                WaitDialog.Show(this);

                Thread t = new Thread(() =>
                {
                    TdItemList = null;
                    var trackingClient = new TrackingClient();
                    // Relies on OnCreate having loaded the settings. Disconnect runs even when
                    // Connect returns false.
                    if (trackingClient.Connect(SettingsManager.ApplicationSettings.ServerIp, SettingsManager.ApplicationSettings.ServerPort, SettingsManager.ApplicationSettings.Username, SettingsManager.ApplicationSettings.Password) == true)
                    {
                        TdItemList = trackingClient.GetItemList();
                    }
                    trackingClient.Disconnect();
                    trackingClient = null;

                    // Dialog and activity calls must run on the main thread. ScanActivity opens
                    // even if no list was fetched.
                    RunOnUiThread(() =>
                    {
                        WaitDialog.Close();
                        StartActivity(typeof(ScanActivity));
                    });
                });

                t.Start();
            };

            BtnSettings.Click += (sender, e) =>
            {
                StartActivity(typeof(SettingsActivity));
            };
        }
    }
}
