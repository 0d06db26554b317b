/*
 * Shows process names as single-text rows. The adapter holds the caller's List<string> by
 * reference, so edits followed by Refresh redraw the view. GetItem returns null and ids equal
 * positions, so callers index the list directly.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.App;

namespace WS_RFIDMobile.ListAdapter
{
    public class ProcessListViewAdapter : BaseAdapter
    {
        List<string> _processList;

        Activity _context;

        public ProcessListViewAdapter(Activity context, List<string> processList)
        {
            _context = context;
            _processList = processList;
        }

        public void Refresh()
        {
            NotifyDataSetChanged();
        }

        public override int Count
        {
            get { return _processList.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Inflates a new row on every call, ignoring convertView, and shows the name without
            // any prefix.
            convertView = _context.LayoutInflater.Inflate(Resource.Layout.ListAdapterProcessItem, parent, false);

            TextView txtProcessName = convertView.FindViewById<TextView>(Resource.Id.TxtProcessname);
            txtProcessName.Text = _processList[position];

            return convertView;
        }
    }
}
