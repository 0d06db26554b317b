// Stand-in for Mono.Android's views and widgets: plain view objects made from the app's layout files, with
// the clicks, checks, texts, visibility and list adapters that the app uses.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;

namespace Android.Graphics
{
    public struct Color
    {
        public byte R, G, B, A;

        public static Color Rgb(int red, int green, int blue)
        {
            return new Color { R = (byte)red, G = (byte)green, B = (byte)blue, A = 255 };
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }
}

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum SoftInput
    {
        StateAlwaysHidden = 3,
    }

    public enum Keycode
    {
        Unknown = 0,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public class KeyEvent : Java.Lang.Object
    {
        /// <summary>
        /// The key code argument is dropped in this stub, so the event carries only its action,
        /// unlike Android's KeyEvent, which keeps the code and returns it from KeyCode.
        /// </summary>
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
        }

        public KeyEventActions Action { get; }
    }

    public class Window : Java.Lang.Object
    {
        /// <summary>
        /// Empty in this stub, so the mode has no effect, whereas Android's Window applies it to
        /// the window's soft keyboard.
        /// </summary>
        public void SetSoftInputMode(SoftInput mode)
        {
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        /// <summary>
        /// When attachToRoot is true this stub still returns the inflated view, while Android's
        /// LayoutInflater then returns root itself.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view = Handheld.Ui.Inflate(resource);
            if (attachToRoot)
                root.AddView(view);
            return view;
        }
    }

    public class View : Java.Lang.Object
    {
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public Color BackgroundColor { get; private set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams(-1, -2);
        public event EventHandler Click;

        public virtual View FindViewById(int id)
        {
            return Id == id ? this : null;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
        }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }

    public class ViewGroup : View
    {
        public List<View> Children { get; } = new List<View>();

        public void AddView(View child)
        {
            Children.Add(child);
        }

        public override View FindViewById(int id)
        {
            return base.FindViewById(id) ?? Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
        }

        public class LayoutParams : Java.Lang.Object
        {
            public int Width;
            public int Height;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class LinearLayout : ViewGroup { }
    public class ProgressBar : View { }
    public class ImageView : View { }
    public class ImageButton : ImageView { }

    public class TextView : View
    {
        public string Text { get; set; } = "";
    }

    public class EditText : TextView { }
    public class Button : TextView { }

    public class CompoundButton : Button
    {
        bool isChecked;
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public void Toggle()
        {
            Checked = !Checked;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton { }

    public class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public class ListView : AdapterView
    {
        public BaseAdapter Adapter { get; set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;

        // The rows as the adapter makes them now
        public List<View> Rows()
        {
            List<View> rows = new List<View>();
            for (int i = 0; Adapter != null && i < Adapter.Count; i++)
                rows.Add(Adapter.GetView(i, null, this));
            return rows;
        }

        public bool PerformItemClick(int position)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, Rows()[position], position, Adapter.GetItemId(position)));
            return ItemClick != null;
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        // The list view asks the adapter for its rows each time it is drawn
        public void NotifyDataSetChanged()
        {
        }
    }
}
