/*
 * Settings screen. OnCreate reloads the stored settings and fills the fields from them. The save
 * button copies the fields back, hashes any new password, saves and closes. The password field is
 * never pre-filled. The two article-number encoding check boxes exclude each other; Conversion
 * prefers the integer encoding if both flags are set.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using WS_RFIDMobile.Settings;
using WS_RFIDMobile.Tools;
using WS_RFIDTrackingLib.TransferData;
using System.Security.Cryptography;
using System.Text;

namespace WS_RFIDMobile
{
    [Activity(Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.FullSensor)]
    public class SettingsActivity : Activity
    {
        private Button BtnSave;
        private ImageButton BtnBack;
        private EditText TxtUsername;
        private EditText TxtPassword;
        private EditText TxtStandardOrdernumber;
        private CheckBox ChkEpc2Ascii;
        private CheckBox ChkEpc2Integer;
        private CheckBox ChkEpc2Grai;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Settings);
            this.WireUpViews();
            SettingsManager.LoadAppSettings(this);

            // Checking one encoding unchecks the other. Unchecking fires the other handler with
            // IsChecked false, which does nothing, so no loop arises.
            ChkEpc2Ascii.CheckedChange += (sender, e) =>
            {
                if (e.IsChecked)
                {
                    ChkEpc2Integer.Checked = false;
                }
            };

            ChkEpc2Integer.CheckedChange += (sender, e) =>
            {
                if (e.IsChecked)
                {
                    ChkEpc2Ascii.Checked = false;
                }
            };

            // The exclusion handlers are attached before the stored values are applied. If both
            // flags were stored true, setting the integer box clears the ASCII box on screen.
            TxtUsername.Text = SettingsManager.ApplicationSettings.Username;
            TxtStandardOrdernumber.Text = SettingsManager.ApplicationSettings.StandardOrderNumber;
            ChkEpc2Ascii.Checked = SettingsManager.ApplicationSettings.WriteArticleNumberToEPCAsASCII;
            ChkEpc2Integer.Checked = SettingsManager.ApplicationSettings.WriteArticleNumberToEPCAsInteger;
            ChkEpc2Grai.Checked = SettingsManager.ApplicationSettings.EPC2GRAI;

            BtnBack.Click += (sender, e) =>
            {
                Finish();
            };

            BtnSave.Click += (sender, e) =>
            {
                SettingsManager.ApplicationSettings.Username = TxtUsername.Text;

                // An empty password field keeps the stored value. Otherwise the text is stored as
                // its MD5 digest in lowercase hex: 16 bytes give 32 characters, and a byte 0x0A
                // becomes "0a".
                if (TxtPassword.Text != string.Empty)
                {
                    using (MD5 md5Hash = MD5.Create())
                    {
                        byte[] hash = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(TxtPassword.Text));
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < hash.Length; i++)
                        {
                            sb.Append(hash[i].ToString("x2"));
                        }
                        SettingsManager.ApplicationSettings.Password = sb.ToString();
                    }
                }

                SettingsManager.ApplicationSettings.StandardOrderNumber = TxtStandardOrdernumber.Text;
                SettingsManager.ApplicationSettings.WriteArticleNumberToEPCAsASCII = ChkEpc2Ascii.Checked;
                SettingsManager.ApplicationSettings.WriteArticleNumberToEPCAsInteger = ChkEpc2Integer.Checked;
                SettingsManager.ApplicationSettings.EPC2GRAI = ChkEpc2Grai.Checked;
                // Settings are written only when Save is pressed. Back closes the screen without
                // storing the field edits.
                SettingsManager.SaveAppSettings(this);

                Finish();
            };
        }
    }
}
