/*
 * Builds an AlertDialog around an inflated layout with a chosen theme. Callers find child views
 * through DialogView. ShowDialog displays the dialog, optionally uncancellable and resized, and
 * CloseDialog dismisses it. MaxWidth and MaxHeight give the screen size less 50 pixels.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace WS_RFIDMobile.Tools
{
    public class CustomDialog
    {
        public Activity _activity;
        private AlertDialog alert;

        public int MaxHeight
        {
            get
            {
                int height = _activity.Resources.DisplayMetrics.HeightPixels;
                return height - 50;
            }
        }

        public int MaxWidth
        {
            get
            {
                int width = _activity.Resources.DisplayMetrics.WidthPixels;
                return width - 50;
            }
        }

        public View DialogView { get; set; }

        public CustomDialog(Activity activity, int layoutResId, Themes theme)
        {
            _activity = activity;

            AlertDialog.Builder builder = new AlertDialog.Builder(_activity, (int)theme);

            // Inflated without a parent, so the root's own layout parameters are not applied until
            // the dialog attaches it.
            View view = _activity.LayoutInflater.Inflate(layoutResId, null);

            builder.SetView(view);

            alert = builder.Create();

            DialogView = view;
        }

        /// <summary>
        /// Each value is the platform's AlertDialog theme constant, passed to the builder as an
        /// int.
        /// </summary>
        public enum Themes
        {
            ThemeTraditional = AlertDialog.ThemeTraditional,
            ThemeHoloDark = AlertDialog.ThemeHoloDark,
            ThemeHoloLight = AlertDialog.ThemeHoloLight,
            ThemeDeviceDefaultDark = AlertDialog.ThemeDeviceDefaultDark,
            ThemeDeviceDefaultLight = AlertDialog.ThemeDeviceDefaultLight
        }

        public void ShowDialog(int width = 0, int height = 0, bool canceledOutside = true)
        {
            alert.Show();

            if (canceledOutside == false)
            {
                alert.SetCanceledOnTouchOutside(false);
                alert.SetCancelable(false);
            }

            // Sizes are set after Show, once the view is attached and has layout parameters. A
            // value of zero keeps the layout's own size.
            if (width > 0)
                DialogView.LayoutParameters.Width = width;

            if (height > 0)
                DialogView.LayoutParameters.Height = height;
        }

        public void CloseDialog()
        {
            alert.Dismiss();
        }
    }
}
