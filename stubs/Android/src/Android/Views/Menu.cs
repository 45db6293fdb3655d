// Stand-in for Android.Views' menus: IMenu, IMenuItem, ISubMenu and the menu inflater that
// fills a menu from the app's menu/*.xml.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Views
{
    [Flags]
    public enum ShowAsAction
    {
        Never = 0,
        IfRoom = 1,
        Always = 2,
        WithText = 4,
        CollapseActionView = 8,
    }

    [Register ("android/view/Menu", DoNotGenerateAcw = true)]
    public interface IMenu : IJavaObject
    {
        int Size ();
        IMenuItem GetItem (int index);
        IMenuItem FindItem (int id);
        IMenuItem Add (int groupId, int itemId, int order, string title);
        ISubMenu AddSubMenu (int groupId, int itemId, int order, string title);
    }

    [Register ("android/view/SubMenu", DoNotGenerateAcw = true)]
    public interface ISubMenu : IMenu
    {
        IMenuItem Item { get; }
    }

    [Register ("android/view/MenuItem", DoNotGenerateAcw = true)]
    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        string TitleFormatted { get; }
        IMenuItem SetVisible (bool visible);
        IMenuItem SetEnabled (bool enabled);
        IMenuItem SetCheckable (bool checkable);
        IMenuItem SetActionView (View view);
        IMenuItem SetActionView (int resId);
        void SetShowAsAction (ShowAsAction actionEnum);
        bool IsVisible { get; }
        View ActionView { get; }
    }

    /// <summary>The phone's menu: items in order.</summary>
    public class Menu : Java.Lang.Object, IMenu
    {
        readonly List<MenuItem> items = new List<MenuItem> ();

        public Menu (Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        public int Size () { return items.Count; }
        public IMenuItem GetItem (int index) { return items [index]; }

        public IMenuItem FindItem (int id)
        {
            foreach (MenuItem i in items) {
                if (i.ItemId == id)
                    return i;
                IMenuItem sub = i.SubMenu?.FindItem (id);
                if (sub != null)
                    return sub;
            }
            return null;
        }

        public IMenuItem Add (int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem (this, itemId, title) { Order = order };
            // Items stay in the order they are added, and groupId is dropped; Android places items
            // by their order value and keeps their group.
            items.Add (item);
            Host.NotifyChanged ();
            return item;
        }

        public ISubMenu AddSubMenu (int groupId, int itemId, int order, string title)
        {
            var item = (MenuItem) Add (groupId, itemId, order, title);
            var sub = new SubMenu (Context, item);
            item.SubMenuValue = sub;
            return sub;
        }
    }

    public sealed class SubMenu : Menu, ISubMenu
    {
        public SubMenu (Context context, MenuItem item) : base (context)
        {
            Item = item;
        }

        public IMenuItem Item { get; private set; }
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        readonly Menu menu;
        string title;

        public MenuItem (Menu menu, int id, string title)
        {
            this.menu = menu;
            ItemId = id;
            this.title = title;
            IsVisible = true;
            IsEnabled = true;
        }

        public int ItemId { get; private set; }
        public int Order { get; internal set; }
        public string TitleFormatted { get { return title; } }
        public bool IsVisible { get; private set; }
        public bool IsEnabled { get; private set; }
        public bool IsCheckable { get; private set; }
        public View ActionView { get; private set; }
        public ShowAsAction ShowAsAction { get; private set; }
        internal SubMenu SubMenuValue;
        public ISubMenu SubMenu { get { return SubMenuValue; } }

        IMenuItem Changed ()
        {
            Host.NotifyChanged ();
            return this;
        }

        public IMenuItem SetVisible (bool visible) { IsVisible = visible; return Changed (); }
        public IMenuItem SetEnabled (bool enabled) { IsEnabled = enabled; return Changed (); }
        public IMenuItem SetCheckable (bool checkable) { IsCheckable = checkable; return this; }
        public IMenuItem SetActionView (View view) { ActionView = view; return Changed (); }
        public IMenuItem SetActionView (int resId) { return SetActionView (new LayoutInflater (menu.Context).Inflate (resId, null)); }
        public void SetShowAsAction (ShowAsAction actionEnum) { ShowAsAction = actionEnum; }
    }

    /// <summary>Fills a menu from a menu/*.xml resource.</summary>
    [Register ("android/view/MenuInflater", DoNotGenerateAcw = true)]
    public class MenuInflater : Java.Lang.Object
    {
        /// <summary>Adds the items of a &lt;menu&gt; element to menu, calling made for each item added with its element.</summary>
        public static void Fill (Context context, XElement menuElement, IMenu menu, Action<IMenuItem, XElement> made = null)
        {
            XNamespace a = ResourceTable.AndroidNs;
            foreach (XElement e in menuElement.Elements ()) {
                if (e.Name.LocalName == "group") {
                    Fill (context, e, menu, made);
                    continue;
                }
                if (e.Name.LocalName != "item")
                    continue;
                int group = ResourceTable.IdOfReference ((string) e.Parent.Attribute (a + "id"));
                int id = ResourceTable.IdOfReference ((string) e.Attribute (a + "id"));
                int order = int.TryParse ((string) e.Attribute (a + "orderInCategory"), out int o) ? o : 0;
                // Only id, orderInCategory, title, visible, enabled, checkable and showAsAction
                // are read here. Attributes such as icon, titleCondensed and actionLayout are left
                // to the made callback, while Android's inflater applies them itself.
                string title = ResourceTable.Resolve ((string) e.Attribute (a + "title"));
                XElement subMenu = e.Element ("menu");
                IMenuItem item;
                if (subMenu != null) {
                    ISubMenu sub = menu.AddSubMenu (e.Parent.Name.LocalName == "group" ? group : 0, id, order, title);
                    Fill (context, subMenu, sub, made);
                    item = sub.Item;
                } else {
                    item = menu.Add (e.Parent.Name.LocalName == "group" ? group : 0, id, order, title);
                }
                string visible = ResourceTable.Resolve ((string) e.Attribute (a + "visible")) ?? ResourceTable.Resolve ((string) e.Parent.Attribute (a + "visible"));
                if (visible != null)
                    item.SetVisible (bool.Parse (visible));
                // Only visible falls back to the enclosing group in this stub; Android's inflater
                // also takes a group's enabled, checkableBehavior and orderInCategory as item
                // defaults.
                string enabled = ResourceTable.Resolve ((string) e.Attribute (a + "enabled"));
                if (enabled != null)
                    item.SetEnabled (bool.Parse (enabled));
                string checkable = (string) e.Attribute (a + "checkable");
                if (checkable != null)
                    item.SetCheckable (bool.Parse (checkable));
                string show = (string) e.Attribute (a + "showAsAction");
                if (show != null)
                    item.SetShowAsAction (ParseShowAsAction (show));
                made?.Invoke (item, e);
            }
        }

        public static ShowAsAction ParseShowAsAction (string value)
        {
            ShowAsAction r = ShowAsAction.Never;
            foreach (string part in value.Split ('|')) {
                switch (part.Trim ()) {
                case "ifRoom": r |= ShowAsAction.IfRoom; break;
                case "always": r |= ShowAsAction.Always; break;
                case "withText": r |= ShowAsAction.WithText; break;
                case "collapseActionView": r |= ShowAsAction.CollapseActionView; break;
                }
            }
            return r;
        }
    }
}
