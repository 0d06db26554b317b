/*
 * Feeds a list view with scanned tag rows. The adapter holds the caller's List<EpcItem> by
 * reference, so the owner changes that list and then calls Refresh to redraw. Each row shows the
 * EPC on its item's background colour, plus article number, description and amount with German
 * labels. GetItem returns null, so consumers read rows from the list by position instead.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.App;

namespace WS_RFIDMobile.ListAdapter
{
    public class EpcListViewAdapter : BaseAdapter
    {
        List<EpcItem> _epcList;
        
        Activity _context;

        public EpcListViewAdapter(Activity context, List<EpcItem> epcList)
        {
            _context = context;
            _epcList = epcList;
        }

        public void Refresh()
        {
            NotifyDataSetChanged();
        }

        public override int Count
        {
            get { return _epcList.Count; }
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
            // A fresh row is inflated on every call and convertView is not reused, so each redraw
            // builds new views.
            convertView = _context.LayoutInflater.Inflate(Resource.Layout.ListAdapterEpcItem, parent, false);
            
            TextView txtEpc = convertView.FindViewById<TextView>(Resource.Id.TxtEpc);
            TextView txtArticlenumber = convertView.FindViewById<TextView>(Resource.Id.TxtArticlenumber);
            TextView txtDescription = convertView.FindViewById<TextView>(Resource.Id.TxtDescription);
            TextView txtAmount = convertView.FindViewById<TextView>(Resource.Id.TxtAmount);

            // Indexes the shared list directly, so position must stay below the list's current
            // count when the view draws.
            txtEpc.SetBackgroundColor(_epcList[position].BackgroundColor);
            txtEpc.Text = "EPC: " + _epcList[position].Epc;
            txtArticlenumber.Text = "Artikelnummer: " + _epcList[position].Articlenumber;
            txtDescription.Text = "Beschreibung: " + _epcList[position].Description;
            txtAmount.Text = "Menge: " + _epcList[position].Amount;

            return convertView;
        }
    }

    /// <summary>
    /// Holds one row's data. Timestamp and Selected are not read by this adapter.
    /// </summary>
    public class EpcItem
    {
        public string Epc;
        public string Articlenumber;
        public string Description;
        public string Amount;
        public DateTime Timestamp;
        public Android.Graphics.Color BackgroundColor;
        public bool Selected;
    }
}
