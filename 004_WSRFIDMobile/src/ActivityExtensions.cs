using System.Reflection;
using Android.App;
using Android.Views;

namespace WS_RFIDMobile
{
    public static class ActivityExtensions
    {
        /// <summary>
        /// Sets each view field of the activity from the view whose Resource.Id constant has the
        /// field's name.
        /// </summary>
        public static void WireUpViews(this Activity activity)
        {
            foreach (FieldInfo field in activity.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                FieldInfo id = typeof(Resource.Id).GetField(field.Name);
                if (id != null && typeof(View).IsAssignableFrom(field.FieldType))
                    field.SetValue(activity, activity.FindViewById((int)id.GetValue(null)));
            }
        }
    }
}
