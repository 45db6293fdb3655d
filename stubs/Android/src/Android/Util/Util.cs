// Stand-in for Android.Util: DisplayMetrics (the phone's screen), IAttributeSet (attributes of a
// layout element), Log (to stderr), TypedValue and LruCache.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Util
{
    [Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>A 720x1280 xhdpi phone.</summary>
        public int WidthPixels = 720;
        public int HeightPixels = 1280;
        public float Density = 2f;
        public float ScaledDensity = 2f;
        public int DensityDpi = 320;
        public float Xdpi = 320f;
        public float Ydpi = 320f;
    }

    [Register ("android/util/AttributeSet", DoNotGenerateAcw = true)]
    public interface IAttributeSet : IJavaObject
    {
    }

    /// <summary>The attributes of one element of a layout file.</summary>
    public sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly List<XAttribute> attributes;

        public XmlAttributeSet (XElement element)
        {
            Element = element;
            attributes = element.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToList ();
        }

        /// <summary>The layout element (for the stand-in inflater).</summary>
        public XElement Element { get; private set; }

        public int AttributeCount {
            get { return attributes.Count; }
        }

        public string GetAttributeName (int index)
        {
            return attributes [index].Name.LocalName;
        }

        public string GetAttributeValue (int index)
        {
            return attributes [index].Value;
        }

        public string GetAttributeValue (string namespaceUri, string name)
        {
            XAttribute a = attributes.FirstOrDefault (x => x.Name.LocalName == name && (namespaceUri == null || x.Name.NamespaceName == namespaceUri));
            return a?.Value;
        }

        /// <summary>An android: attribute with references resolved; null if absent.</summary>
        public string AndroidValue (string name)
        {
            return Android.Content.Res.ResourceTable.Resolve (GetAttributeValue (Android.Content.Res.ResourceTable.AndroidNs.NamespaceName, name));
        }

        public string IdAttribute {
            get { return GetAttributeValue (Android.Content.Res.ResourceTable.AndroidNs.NamespaceName, "id"); }
        }
    }

    public enum LogPriority
    {
        Info = 4,
        Warn = 5,
    }

    [Register ("android/util/Log", DoNotGenerateAcw = true)]
    public static class Log
    {
        /// <summary>Lowest priority written to stderr (Warn by default, so the phone's screen stays readable).</summary>
        public static LogPriority Level = LogPriority.Warn;

        static int Write (LogPriority p, string tag, string msg)
        {
            // Info messages are dropped unless Level is lowered, whereas Android's Log.i always
            // reaches logcat. Here the line shows only the priority's first letter, and the method
            // returns 0 rather than the number of bytes written.
            if (p >= Level)
                Console.Error.WriteLine ("{0}/{1}: {2}", p.ToString () [0], tag, msg);
            return 0;
        }

        public static int Info (string tag, string msg) { return Write (LogPriority.Info, tag, msg); }
    }

    public enum ComplexUnitType
    {
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }

    [Register ("android/util/TypedValue", DoNotGenerateAcw = true)]
    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit) {
            case ComplexUnitType.Dip: return value * metrics.Density;
            case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
            case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
            case ComplexUnitType.In: return value * metrics.Xdpi;
            case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
            // Any unit not listed returns the value unchanged; Android returns it unchanged for px
            // but returns 0 for an unknown unit.
            default: return value;
            }
        }
    }

    /// <summary>A cache that keeps at most MaxSize (in SizeOf units), dropping the least recently used.</summary>
    [Register ("android/util/LruCache", DoNotGenerateAcw = true)]
    public class LruCache : Java.Lang.Object
    {
        readonly object sync = new object ();
        readonly LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> order = new LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> ();
        readonly Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>> map = new Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>> ();
        int maxSize;
        int size;

        public LruCache (int maxSize)
        {
            if (maxSize <= 0)
                throw new Java.Lang.IllegalArgumentException ("maxSize <= 0");
            this.maxSize = maxSize;
        }

        protected virtual int SizeOf (Java.Lang.Object key, Java.Lang.Object value)
        {
            return 1;
        }

        protected virtual void EntryRemoved (bool evicted, Java.Lang.Object key, Java.Lang.Object oldValue, Java.Lang.Object newValue)
        {
        }

        protected virtual Java.Lang.Object Create (Java.Lang.Object key)
        {
            return null;
        }

        public Java.Lang.Object Get (Java.Lang.Object key)
        {
            lock (sync) {
                LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> node;
                if (map.TryGetValue (key, out node)) {
                    order.Remove (node);
                    order.AddFirst (node);
                    return node.Value.Value;
                }
            }
            Java.Lang.Object created = Create (key);
            if (created != null)
                Put (key, created);
            return created;
        }

        /// <summary>
        /// A null value is stored here, and a null key throws ArgumentNullException from the
        /// dictionary, whereas Android's put throws NullPointerException for either.
        /// </summary>
        public Java.Lang.Object Put (Java.Lang.Object key, Java.Lang.Object value)
        {
            Java.Lang.Object previous = null;
            lock (sync) {
                LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> node;
                if (map.TryGetValue (key, out node)) {
                    previous = node.Value.Value;
                    size -= SizeOf (key, previous);
                    order.Remove (node);
                }
                node = order.AddFirst (new KeyValuePair<Java.Lang.Object, Java.Lang.Object> (key, value));
                map [key] = node;
                // SizeOf results are not checked in this stub; Android throws
                // IllegalStateException for a negative size.
                size += SizeOf (key, value);
            }
            if (previous != null)
                EntryRemoved (false, key, previous, value);
            TrimToSize (maxSize);
            return previous;
        }

        public void TrimToSize (int maxSize)
        {
            while (true) {
                KeyValuePair<Java.Lang.Object, Java.Lang.Object> eldest;
                lock (sync) {
                    // An empty cache just returns here, even if size is still above zero, where
                    // Android throws IllegalStateException for inconsistent sizeOf results.
                    if (size <= maxSize || order.Count == 0)
                        return;
                    eldest = order.Last.Value;
                    order.RemoveLast ();
                    map.Remove (eldest.Key);
                    size -= SizeOf (eldest.Key, eldest.Value);
                }
                EntryRemoved (true, eldest.Key, eldest.Value, null);
            }
        }

        public void EvictAll ()
        {
            TrimToSize (-1);
        }
    }
}
