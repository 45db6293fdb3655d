// Stand-in for Android.Views.LayoutInflater: builds stand-in views from the app's layout/*.xml.
// Platform widget names map to Android.Widget/Android.Views/Android.Webkit types; dotted names
// are managed (or registered Java) type names, built through their (Context, IAttributeSet)
// constructor. An activity sees each element first (OnCreateView), as fragments need.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    [Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly object sync = new object ();
        static Dictionary<string, Type> types;
        static int indexedAssemblies;

        public LayoutInflater (Context context)
        {
            Context = context;
        }

        public static LayoutInflater FromContext (Context context)
        {
            return new LayoutInflater (context);
        }

        public Context Context { get; private set; }

        public View Inflate (int resource, ViewGroup root)
        {
            return Inflate (resource, root, root != null);
        }

        public View Inflate (int resource, ViewGroup root, bool attachToRoot)
        {
            return Inflate (ResourceTable.LoadXml (resource).Root, root, attachToRoot);
        }

        View Inflate (XElement element, ViewGroup root, bool attachToRoot)
        {
            if (element.Name.LocalName == "merge") {
                if (root == null || !attachToRoot)
                    throw new InvalidOperationException ("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren (element, root);
                return root;
            }
            var attrs = new XmlAttributeSet (element);
            View view = CreateView (element, root, attrs);
            if (root != null) {
                ViewGroup.LayoutParams lp = root.GenerateLayoutParams (attrs);
                if (attachToRoot)
                    root.AddView (view, lp);
                else
                    view.LayoutParameters = lp;
            }
            if (view is ViewGroup group)
                InflateChildren (element, group);
            view.FinishInflate ();
            return attachToRoot && root != null ? root : view;
        }

        void InflateChildren (XElement element, ViewGroup parent)
        {
            foreach (XElement child in element.Elements ()) {
                string name = child.Name.LocalName;
                // requestFocus and tag elements are skipped in this stub; Android requests focus
                // for the parent or sets a keyed tag on it.
                if (name == "requestFocus" || name == "tag")
                    continue;
                if (name == "include") {
                    int layout = ResourceTable.IdOfReference ((string) child.Attribute ("layout"));
                    XElement included = ResourceTable.LoadXml (layout).Root;
                    if (included.Name.LocalName == "merge") {
                        InflateChildren (included, parent);
                        continue;
                    }
                    View v = Inflate (included, parent, false);
                    var includeAttrs = new XmlAttributeSet (child);
                    int id = ResourceTable.IdOfReference (includeAttrs.IdAttribute);
                    if (id != 0)
                        v.Id = id;
                    if (includeAttrs.AndroidValue ("layout_width") != null)
                        v.LayoutParameters = parent.GenerateLayoutParams (includeAttrs);
                    parent.AddView (v, v.LayoutParameters);
                    continue;
                }
                Inflate (child, parent, true);
            }
        }

        View CreateView (XElement element, ViewGroup parent, XmlAttributeSet attrs)
        {
            string name = element.Name.LocalName;
            if (name == "view")
                name = (string) element.Attribute ("class");
            if (Context is Activity activity) {
                View made = activity.OnCreateView (parent, name, Context, attrs);
                if (made != null)
                    return made;
            }
            Type type = TypeOf (name);
            if (type == null)
                throw new InflateException ("Binary XML file: Error inflating class " + name);
            ConstructorInfo ctor = type.GetConstructor (new [] { typeof (Context), typeof (IAttributeSet) });
            try {
                if (ctor != null)
                    return (View) ctor.Invoke (new object [] { Context, attrs });
                // A (Context) constructor is also accepted here; Android requires the (Context,
                // AttributeSet) constructor and fails to inflate without it.
                ctor = type.GetConstructor (new [] { typeof (Context) });
                if (ctor != null)
                    return (View) ctor.Invoke (new object [] { Context });
            } catch (TargetInvocationException e) {
                throw new InflateException ("Binary XML file: Error inflating class " + name, e.InnerException);
            }
            throw new InflateException ("Binary XML file: Error inflating class " + name + ": no (Context, IAttributeSet) constructor");
        }

        /// <summary>The view type an element name stands for; null if none is loaded.</summary>
        public static Type TypeOf (string name)
        {
            if (!name.Contains (".")) {
                Assembly self = typeof (View).Assembly;
                return self.GetType ("Android.Widget." + name) ?? self.GetType ("Android.Views." + name) ?? self.GetType ("Android.Webkit." + name);
            }
            lock (sync) {
                Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies ();
                if (types == null || assemblies.Length != indexedAssemblies) {
                    // Names are matched without regard to case in this stub; Android's class
                    // lookup by name is case-sensitive.
                    var index = new Dictionary<string, Type> (StringComparer.OrdinalIgnoreCase);
                    foreach (Assembly a in assemblies) {
                        Type[] all;
                        try {
                            all = a.GetTypes ();
                        } catch (ReflectionTypeLoadException e) {
                            all = e.Types.Where (t => t != null).ToArray ();
                        }
                        foreach (Type t in all) {
                            if (!typeof (View).IsAssignableFrom (t) || t.IsAbstract)
                                continue;
                            index [t.FullName.Replace ('+', '.')] = t;
                            var reg = t.GetCustomAttribute<RegisterAttribute> (false);
                            if (reg != null && !index.ContainsKey (reg.Name.Replace ('/', '.').Replace ('$', '.')))
                                index [reg.Name.Replace ('/', '.').Replace ('$', '.')] = t;
                        }
                    }
                    types = index;
                    indexedAssemblies = assemblies.Length;
                }
                Type found;
                types.TryGetValue (name, out found);
                return found;
            }
        }
    }

    public class InflateException : Exception
    {
        public InflateException (string message) : base (message)
        {
        }

        public InflateException (string message, Exception inner) : base (message, inner)
        {
        }
    }
}
