/*
 * Shows one modal wait dialog at a time. Show builds an uncancellable dialog on the given activity
 * and Close dismisses the most recent one, so Show must come before Close.
 */
using Android.App;
using WS_RFIDMobile.Tools;

namespace WS_RFIDMobile.Tools
{
    public static class WaitDialog
    {
        private static CustomDialog dialog;

        public static void Show(Activity activity)
        {
            dialog = new CustomDialog(activity, Resource.Layout.DialogWait, CustomDialog.Themes.ThemeDeviceDefaultLight);
            dialog.ShowDialog(0, 0, false);
        }

        public static void Close()
        {
            dialog.CloseDialog();
        }
    }
}
