// Stand-in for ActionBarSherlock's menus (Xamarin.ActionbarSherlockBinding.Views): IMenu,
// IMenuItem and MenuInflater over the activity's platform menu, so the phone sees one menu;
// items shown as actions put their action views into the action bar.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;

namespace Xamarin.ActionbarSherlockBinding.Views
{
    [Register ("com/actionbarsherlock/view/Menu", DoNotGenerateAcw = true)]
    public interface IMenu : IJavaObject
    {
        IMenuItem FindItem (int id);
    }

    [Register ("com/actionbarsherlock/view/MenuItem", DoNotGenerateAcw = true)]
    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        View ActionView { get; }
        IMenuItem SetVisible (bool visible);
        IMenuItem SetActionView (View view);
        void SetShowAsAction (int actionEnum);
    }

    /// <summary>A Sherlock menu over the activity's platform menu.</summary>
    sealed class SherlockMenu : Java.Lang.Object, IMenu
    {
        readonly Dictionary<Android.Views.IMenuItem, SherlockMenuItem> items = new Dictionary<Android.Views.IMenuItem, SherlockMenuItem> ();

        public SherlockMenu (Android.Views.IMenu menu, Action changed)
        {
            Inner = menu;
            Changed = changed;
        }

        public Android.Views.IMenu Inner { get; private set; }
        public Action Changed { get; private set; }

        public SherlockMenuItem Wrap (Android.Views.IMenuItem item)
        {
            if (item == null)
                return null;
            SherlockMenuItem w;
            if (!items.TryGetValue (item, out w))
                items [item] = w = new SherlockMenuItem (this, item);
            return w;
        }

        public IMenuItem FindItem (int id) { return Wrap (Inner.FindItem (id)); }
    }

    sealed class SherlockMenuItem : Java.Lang.Object, IMenuItem
    {
        readonly SherlockMenu menu;

        public SherlockMenuItem (SherlockMenu menu, Android.Views.IMenuItem inner)
        {
            this.menu = menu;
            Inner = inner;
        }

        public Android.Views.IMenuItem Inner { get; private set; }

        IMenuItem Changed ()
        {
            menu.Changed?.Invoke ();
            return this;
        }

        public int ItemId { get { return Inner.ItemId; } }
        public View ActionView { get { return Inner.ActionView; } }
        public IMenuItem SetVisible (bool visible) { Inner.SetVisible (visible); return Changed (); }
        public IMenuItem SetActionView (View view) { Inner.SetActionView (view); return Changed (); }
        public void SetShowAsAction (int actionEnum) { Inner.SetShowAsAction ((ShowAsAction) actionEnum); Changed (); }
    }

    /// <summary>Fills a Sherlock menu from the app's menu/*.xml (actionViewClass makes the item's action view).</summary>
    [Register ("com/actionbarsherlock/view/MenuInflater", DoNotGenerateAcw = true)]
    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;

        public MenuInflater (Context context)
        {
            this.context = context;
        }

        public void Inflate (int menuRes, IMenu menu)
        {
            // Throws InvalidCastException for any menu that is not a SherlockMenu, whereas the
            // library inflates into any Sherlock menu.
            var sherlock = (SherlockMenu) menu;
            Android.Views.MenuInflater.Fill (context, ResourceTable.LoadXml (menuRes).Root, sherlock.Inner, (item, element) => {
                string cls = (string) element.Attribute (ResourceTable.AndroidNs + "actionViewClass");
                int layout = ResourceTable.IdOfReference ((string) element.Attribute (ResourceTable.AndroidNs + "actionLayout"));
                if (cls != null) {
                    Type t = LayoutInflater.TypeOf (cls);
                    if (t != null)
                        item.SetActionView ((View) Activator.CreateInstance (t, context));
                } else if (layout != 0) {
                    item.SetActionView (layout);
                }
            });
            sherlock.Changed?.Invoke ();
        }
    }
}
