/*
 * Feeds a list view with order rows. The adapter keeps a reference to the caller's
 * List<OrderItem>. The owner edits that list and then calls Refresh, so the view re-reads Count
 * and the rows. Each row shows the order number and three extra fields with fixed prefixes.
 * GetItem returns null and item ids are positions, so callers must look up rows in the list by
 * index.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.App;

namespace WS_RFIDMobile.ListAdapter
{
    public class OrderListViewAdapter : BaseAdapter
    {
        List<OrderItem> _orderList;

        Activity _context;

        public OrderListViewAdapter(Activity context, List<OrderItem> orderList)
        {
            _context = context;
            _orderList = orderList;
        }

        public void Refresh()
        {
            NotifyDataSetChanged();
        }

        public override int Count
        {
            get { return _orderList.Count; }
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
            // A new row is inflated for each call instead of reusing convertView.
            convertView = _context.LayoutInflater.Inflate(Resource.Layout.ListAdapterOrderItem, parent, false);

            TextView txtOrdernumber = convertView.FindViewById<TextView>(Resource.Id.TxtOrdernumber);
            TextView txtExtra1 = convertView.FindViewById<TextView>(Resource.Id.TxtExtra1);
            TextView txtExtra2 = convertView.FindViewById<TextView>(Resource.Id.TxtExtra2);
            TextView txtExtra3 = convertView.FindViewById<TextView>(Resource.Id.TxtExtra3);

            txtOrdernumber.Text = "Auftragsnummer: " + _orderList[position].Ordernumber;
            txtExtra1.Text = "Extra1: " + _orderList[position].Extra1;
            txtExtra2.Text = "Extra2: " + _orderList[position].Extra2;
            txtExtra3.Text = "Extra3: " + _orderList[position].Extra3;

            return convertView;
        }
    }

    /// <summary>
    /// Plain row data. A null field prints as just its label, since string concatenation treats
    /// null as empty.
    /// </summary>
    public class OrderItem
    {
        public string Ordernumber;
        public string Extra1;
        public string Extra2;
        public string Extra3;
    }
}
