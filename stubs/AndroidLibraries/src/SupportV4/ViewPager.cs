// Stand-in for the support library's ViewPager and its adapters: the pager shows its current
// page (pages beside it are made too, laid out off screen), and FragmentPagerAdapter keeps each
// page's fragment in the given FragmentManager under the tag "android:switcher:ID:POSITION".
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    [Register ("android/support/v4/view/PagerAdapter", DoNotGenerateAcw = true)]
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract bool IsViewFromObject (Android.Views.View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem (ViewGroup container, int position) { throw new NotSupportedException ("instantiateItem"); }
        public virtual void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object) { }
        public virtual void SetPrimaryItem (ViewGroup container, int position, Java.Lang.Object @object) { }
        public virtual void StartUpdate (ViewGroup container) { }
        public virtual void FinishUpdate (ViewGroup container) { }

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted (int position)
        {
            return null;
        }
    }

    [Register ("android/support/v4/view/ViewPager", DoNotGenerateAcw = true)]
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int current;
        readonly Dictionary<int, Java.Lang.Object> items = new Dictionary<int, Java.Lang.Object> ();
        /// <summary>
        /// Nothing in this stub calls these listeners, and it has no touch paging; the real
        /// ViewPager calls OnPageScrolled, OnPageSelected and OnPageScrollStateChanged as pages
        /// change.
        /// </summary>
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener> ();

        public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs)
        {
        }

        /// <summary>
        /// In this stub the limit takes any value, and changing it does not repopulate; the support
        /// library raises values below 1 to 1 and repopulates when the limit changes.
        /// </summary>
        public int OffscreenPageLimit { get; set; } = 1;

        public PagerAdapter Adapter {
            get { return adapter; }
            set {
                if (adapter != null) {
                    adapter.StartUpdate (this);
                    foreach (var kv in items.ToList ())
                        adapter.DestroyItem (this, kv.Key, kv.Value);
                    adapter.FinishUpdate (this);
                    items.Clear ();
                }
                adapter = value;
                current = 0;
                if (adapter != null)
                    Populate ();
            }
        }

        public void SetOnPageChangeListener (IOnPageChangeListener listener)
        {
            listeners.Clear ();
            if (listener != null)
                listeners.Add (listener);
        }

        /// <summary>Makes the pages from current - limit to current + limit and drops the others.</summary>
        void Populate ()
        {
            if (adapter == null)
                return;
            int count = adapter.Count;
            int from = Math.Max (0, current - OffscreenPageLimit), to = Math.Min (count - 1, current + OffscreenPageLimit);
            adapter.StartUpdate (this);
            foreach (var kv in items.ToList ())
                if (kv.Key < from || kv.Key > to) {
                    adapter.DestroyItem (this, kv.Key, kv.Value);
                    items.Remove (kv.Key);
                }
            for (int i = from; i <= to; i++)
                if (!items.ContainsKey (i))
                    items [i] = adapter.InstantiateItem (this, i);
            if (items.ContainsKey (current))
                adapter.SetPrimaryItem (this, current, items [current]);
            adapter.FinishUpdate (this);
            RequestLayout ();
        }

        /// <summary>Each page's view fills the pager, offset by its distance from the current page.</summary>
        protected override void OnLayout (bool changed, int l, int t, int r, int b)
        {
            int w = r - l, h = b - t;
            for (int i = 0; i < ChildCount; i++) {
                Android.Views.View child = GetChildAt (i);
                int page = -1;
                foreach (var kv in items)
                    if (adapter.IsViewFromObject (child, kv.Value))
                        page = kv.Key;
                int x = page < 0 ? w : (page - current) * w;
                child.Measure (MeasureSpec.MakeMeasureSpec (w, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec (h, MeasureSpecMode.Exactly));
                child.Layout (x, 0, x + w, h);
            }
        }

        [Register ("android/support/v4/view/ViewPager$OnPageChangeListener", DoNotGenerateAcw = true)]
        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected (int position);
            void OnPageScrollStateChanged (int state);
        }
    }
}

namespace Android.Support.V4.App
{
    [Register ("android/support/v4/app/FragmentPagerAdapter", DoNotGenerateAcw = true)]
    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager manager;
        FragmentTransaction transaction;
        Fragment primary;

        protected FragmentPagerAdapter (FragmentManager fm)
        {
            manager = fm;
        }

        public abstract Fragment GetItem (int position);

        public virtual long GetItemId (int position)
        {
            return position;
        }

        static string Name (int viewId, long id)
        {
            return "android:switcher:" + viewId + ":" + id;
        }

        public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
        {
            if (transaction == null)
                transaction = manager.BeginTransaction ();
            long id = GetItemId (position);
            Fragment f = manager.FindFragmentByTag (Name (container.Id, id));
            if (f != null) {
                transaction.Attach (f);
            } else {
                f = GetItem (position);
                transaction.Add (container.Id, f, Name (container.Id, id));
            }
            // Only the user-visible hint is turned off here, and SetPrimaryItem likewise leaves
            // menus alone; the support library's FragmentPagerAdapter also switches the fragment's
            // menu visibility with the hint.
            if (f != primary)
                f.UserVisibleHint = false;
            return f;
        }

        public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
        {
            if (transaction == null)
                transaction = manager.BeginTransaction ();
            transaction.Detach ((Fragment) @object);
        }

        public override void SetPrimaryItem (ViewGroup container, int position, Java.Lang.Object @object)
        {
            var f = (Fragment) @object;
            if (f == primary)
                return;
            if (primary != null)
                primary.UserVisibleHint = false;
            if (f != null)
                f.UserVisibleHint = true;
            primary = f;
        }

        public override void FinishUpdate (ViewGroup container)
        {
            if (transaction == null)
                return;
            transaction.CommitAllowingStateLoss ();
            transaction = null;
            manager.ExecutePendingTransactions ();
        }

        public override bool IsViewFromObject (Android.Views.View view, Java.Lang.Object @object)
        {
            return ((Fragment) @object).View == view;
        }
    }
}

namespace Android.Support.V4.Util
{
    /// <summary>The support library's LruCache: the platform's.</summary>
    [Register ("android/support/v4/util/LruCache", DoNotGenerateAcw = true)]
    public class LruCache : Android.Util.LruCache
    {
        public LruCache (int maxSize) : base (maxSize)
        {
        }
    }
}
