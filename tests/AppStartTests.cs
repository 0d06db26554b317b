using System.IO;
using WS_RFIDMobile;
using Xunit;

namespace WSRFID.Tests
{
    public class AppStartTests : AppHost
    {
        [Fact]
        public void SettingsAreSavedAndShownAgain()
        {
            AndroidHost.AndroidHost host = Host();
            Assert.Contains("screen: MainActivity", host.Run("show"));
            Assert.Contains("screen: SettingsActivity", host.Run("tap BtnSettings"));
            host.Run("type TxtUsername demo");
            host.Run("type TxtPassword demo");
            host.Run("type TxtStandardOrdernumber 4711");
            host.Run("check ChkEpc2Ascii");
            // Ticking ChkEpc2Integer unticks ChkEpc2Ascii, as the next two asserts show, so these
            // boxes behave as a choice of one.
            string screen = host.Run("check ChkEpc2Integer");
            Assert.Contains("ChkEpc2Ascii [ ]", screen);
            Assert.Contains("ChkEpc2Integer [x]", screen);
            host.Run("check ChkEpc2Grai");
            Assert.Contains("screen: MainActivity", host.Run("tap BtnSave"));
            Assert.Contains(Md5OfDemo, File.ReadAllText(Path.Combine(Data, "shared_prefs", "DALMERO-RFIDMobile.xml")));

            screen = host.Run("tap BtnSettings");
            Assert.Contains("TxtUsername: demo", screen);
            // A reloaded form shows the password field empty; carriage returns are removed so the
            // line ends right after the colon on any platform.
            Assert.Contains("TxtPassword: \n", screen.Replace("\r", ""));
            Assert.Contains("TxtStandardOrdernumber: 4711", screen);
            Assert.Contains("ChkEpc2Integer [x]", screen);
            Assert.Contains("ChkEpc2Grai [x]", screen);
            // An empty password field keeps the stored password
            host.Run("type TxtUsername anna");
            host.Run("tap BtnSave");
            string prefs = File.ReadAllText(Path.Combine(Data, "shared_prefs", "DALMERO-RFIDMobile.xml"));
            Assert.Contains(Md5OfDemo, prefs);
            Assert.Contains(">anna<", prefs);
            host.Run("tap BtnSettings");
            Assert.Contains("screen: MainActivity", host.Run("tap BtnBack"));
        }

        [Fact]
        public void ScanLoadsTheItemListThenOpensTheScanScreen()
        {
            ScanScreen("Username demo", "Password " + Md5OfDemo);
            Assert.Equal(3, MainActivity.TdItemList.Items.Count);

            // With no server the scan screen still opens, with no item list
            AndroidHost.AndroidHost offline = Host("ServerPort " + Loopback.FreePort());
            Assert.Contains("screen: ScanActivity", offline.Run("tap BtnScan"));
            // TdItemList is static and shared, so the failed load must clear the list filled
            // earlier in this test for this assert to hold.
            Assert.Null(MainActivity.TdItemList);
        }
    }
}
