// Stand-in for Xamarin.Android's Android.Runtime.JNIEnv. There is no Java VM here: handles are
// numbers handed out for class names, member names, strings, arrays and objects, and method
// calls go to the stand-in Java classes that other stand-in assemblies register with
// RegisterClass (the Vuforia SDK's Java side, say). A call on a class nobody registered
// returns the default of its type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Android.Runtime
{
    /// <summary>A stand-in Java class: answers constructor, method and field calls.</summary>
    public delegate object JavaClassHandler (JavaCall call);

    public enum JavaCallKind
    {
        New,
        Method,
        GetField,
    }

    /// <summary>One call into a stand-in Java class.</summary>
    public sealed class JavaCall
    {
        /// <summary>The Java class the member was looked up on, slash-separated.</summary>
        public string ClassName { get; internal set; }
        public string Name { get; internal set; }
        public string Signature { get; internal set; }
        public JavaCallKind Kind { get; internal set; }
        /// <summary>The Java-side object (what the class's constructor returned); null for static members.</summary>
        public object Self { get; internal set; }
        /// <summary>The managed object standing for Self, if one is attached.</summary>
        public Java.Lang.Object Peer { get; internal set; }
        public JValue[] Args { get; internal set; }

        public int Int (int i) { return Convert.ToInt32 (Args [i].Value); }
        public float Float (int i) { return Convert.ToSingle (Args [i].Value); }

        /// <summary>The Java-side object an argument's handle stands for (string, array, state or managed peer).</summary>
        public object Target (int i)
        {
            return Args [i].Value is IntPtr h ? JNIEnv.Resolve (h) : null;
        }

        public string String (int i) { return Target (i) as string; }
    }

    public static class JNIEnv
    {
        sealed class ClassRef
        {
            public string Name;
        }

        sealed class MemberRef
        {
            public string ClassName;
            public string Name;
            public string Signature;
        }

        /// <summary>What a handle stands for.</summary>
        internal sealed class Entry
        {
            public IntPtr Handle;
            public object Target;
            public string ClassName;
            public WeakReference<Java.Lang.Object> Peer;
            public Dictionary<string, object> Fields;
        }

        static readonly object sync = new object ();
        static long nextHandle = 0x10000;
        static readonly Dictionary<IntPtr, Entry> entries = new Dictionary<IntPtr, Entry> ();
        static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
        static readonly Dictionary<string, IntPtr> members = new Dictionary<string, IntPtr> ();
        static readonly ConditionalWeakTable<object, Entry> byTarget = new ConditionalWeakTable<object, Entry> ();
        static readonly Dictionary<string, JavaClassHandler> handlers = new Dictionary<string, JavaClassHandler> ();
        static readonly Dictionary<string, object> staticFields = new Dictionary<string, object> ();

        /// <summary>Registers a stand-in Java class under its slash-separated name.</summary>
        public static void RegisterClass (string className, JavaClassHandler handler)
        {
            lock (sync)
                handlers [className] = handler;
        }

        static IntPtr Add (Entry entry)
        {
            lock (sync) {
                IntPtr h = (IntPtr) (++nextHandle);
                entry.Handle = h;
                entries [h] = entry;
                return h;
            }
        }

        internal static Entry GetEntry (IntPtr handle)
        {
            lock (sync) {
                Entry e;
                entries.TryGetValue (handle, out e);
                return e;
            }
        }

        /// <summary>The Java-side object behind a handle: a string, an array, a stand-in's state or a managed object.</summary>
        public static object Resolve (IntPtr handle)
        {
            Entry e = GetEntry (handle);
            if (e == null)
                return null;
            if (e.Target != null)
                return e.Target;
            Java.Lang.Object peer = null;
            if (e.Peer != null)
                e.Peer.TryGetTarget (out peer);
            return peer;
        }

        /// <summary>A handle for any Java-side value (the same handle while it lives).</summary>
        public static IntPtr ToHandle (object value)
        {
            if (value == null)
                return IntPtr.Zero;
            if (value is IntPtr p)
                return p;
            if (value is IJavaObject jo)
                return jo.Handle;
            lock (sync) {
                Entry e;
                if (byTarget.TryGetValue (value, out e))
                    return e.Handle;
                e = new Entry { Target = value, ClassName = value is string ? "java/lang/String" : null };
                if (!(value is string))
                    byTarget.AddOrUpdate (value, e);
                return Add (e);
            }
        }

        internal static IntPtr AddPeer (Java.Lang.Object peer)
        {
            return Add (new Entry { Peer = new WeakReference<Java.Lang.Object> (peer), ClassName = JavaName (peer.GetType ()) });
        }

        internal static void AttachPeer (IntPtr handle, Java.Lang.Object peer)
        {
            Entry e = GetEntry (handle);
            Java.Lang.Object live;
            // The first living wrapper stays the peer, so a second one dropped later doesn't
            // take the handle with it.
            if (e != null && (e.Peer == null || !e.Peer.TryGetTarget (out live)))
                e.Peer = new WeakReference<Java.Lang.Object> (peer);
        }

        /// <summary>Drops a handle when peer is the managed object on it (or none is alive).</summary>
        internal static void ReleasePeer (IntPtr handle, Java.Lang.Object peer)
        {
            lock (sync) {
                Entry e;
                if (!entries.TryGetValue (handle, out e))
                    return;
                Java.Lang.Object current = null;
                if (e.Peer != null && e.Peer.TryGetTarget (out current) && current != peer)
                    return;
                Release (handle);
            }
        }

        internal static void Release (IntPtr handle)
        {
            lock (sync) {
                Entry e;
                if (entries.TryGetValue (handle, out e)) {
                    entries.Remove (handle);
                    if (e.Target != null)
                        byTarget.Remove (e.Target);
                }
            }
        }

        static string JavaName (Type type)
        {
            for (Type t = type; t != null; t = t.BaseType) {
                var reg = t.GetCustomAttribute<RegisterAttribute> (false);
                if (reg != null)
                    return reg.Name;
            }
            return "java/lang/Object";
        }

        // Classes and members

        public static IntPtr FindClass (string classname)
        {
            lock (sync) {
                IntPtr h;
                if (!classes.TryGetValue (classname, out h)) {
                    // Any name gets a class handle here, and the same one on each later call;
                    // Xamarin.Android's FindClass throws when the Java VM has no such class.
                    h = Add (new Entry { Target = new ClassRef { Name = classname }, ClassName = "java/lang/Class" });
                    classes [classname] = h;
                }
                return h;
            }
        }

        public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass (classname);
            return cachedJniClassHandle;
        }

        static string ClassName (IntPtr classRef)
        {
            return (Resolve (classRef) as ClassRef)?.Name;
        }

        static IntPtr Member (IntPtr klass, string name, string sig)
        {
            string cls = ClassName (klass);
            string key = cls + "." + name + sig;
            lock (sync) {
                IntPtr h;
                if (!members.TryGetValue (key, out h)) {
                    h = Add (new Entry { Target = new MemberRef { ClassName = cls, Name = name, Signature = sig } });
                    members [key] = h;
                }
                return h;
            }
        }

        /// <summary>
        /// None of these four lookups checks that the member exists or that static and instance
        /// match: any name and signature give a handle, reused for the same class, name and
        /// signature. Xamarin.Android's versions throw when the Java class has no such member.
        /// </summary>
        public static IntPtr GetMethodID (IntPtr kls, string name, string signature) { return Member (kls, name, signature); }
        public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) { return Member (kls, name, signature); }
        public static IntPtr GetFieldID (IntPtr kls, string name, string signature) { return Member (kls, name, signature); }
        public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) { return Member (kls, name, signature); }

        public static IntPtr GetObjectClass (IntPtr jobject)
        {
            Entry e = GetEntry (jobject);
            return FindClass (e?.ClassName ?? "java/lang/Object");
        }

        public static string GetClassNameFromInstance (IntPtr jobject)
        {
            Entry e = GetEntry (jobject);
            return (e?.ClassName ?? "java/lang/Object").Replace ('/', '.');
        }

        /// <summary>True unless the object's class is known and is neither the class nor registered under it.</summary>
        public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
        {
            // A handle or class missing from this table counts as a match here, where
            // Xamarin.Android asks the Java VM.
            string cls = ClassName (clazz);
            Entry e = GetEntry (obj);
            if (e == null || cls == null || e.ClassName == cls)
                return true;
            object peer = Resolve (obj);
            if (peer is Java.Lang.Object && !(peer is string)) {
                Type t = peer.GetType ();
                return t.GetInterfaces ().Concat (Ancestors (t)).Any (x => x.GetCustomAttribute<RegisterAttribute> (false)?.Name == cls)
                    || e.ClassName == "java/lang/Object";
            }
            return true;
        }

        static IEnumerable<Type> Ancestors (Type t)
        {
            for (; t != null; t = t.BaseType)
                yield return t;
        }

        // References

        public static IntPtr NewGlobalRef (IntPtr jobject) { return jobject; }
        /// <summary>
        /// NewGlobalRef gives back the handle itself and DeleteGlobalRef frees nothing, unlike
        /// Xamarin.Android, where each global reference is a new JNI reference that stays alive
        /// until it is deleted.
        /// </summary>
        public static void DeleteGlobalRef (IntPtr jobject) { }

        /// <summary>Drops a handle nothing managed holds on to.</summary>
        public static void DeleteLocalRef (IntPtr jobject)
        {
            Entry e = GetEntry (jobject);
            if (e == null || e.Target is ClassRef || e.Target is MemberRef)
                return;
            Java.Lang.Object peer = null;
            // A handle whose managed peer is still alive is kept here, while Xamarin.Android's
            // DeleteLocalRef deletes the local reference whatever else holds the object.
            if (e.Peer != null && e.Peer.TryGetTarget (out peer))
                return;
            Release (jobject);
        }

        public static IntPtr ToLocalJniHandle (IJavaObject value)
        {
            // Returns the same handle, where Xamarin.Android makes a new local reference to the
            // object.
            return value == null ? IntPtr.Zero : value.Handle;
        }

        // Strings and arrays

        public static IntPtr NewString (string text)
        {
            return text == null ? IntPtr.Zero : Add (new Entry { Target = text, ClassName = "java/lang/String" });
        }

        public static string GetString (IntPtr value, JniHandleOwnership transfer)
        {
            object o = Resolve (value);
            string s = o as string ?? o?.ToString ();
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteLocalRef (value);
            return s;
        }

        public static IntPtr NewArray<T> (T[] array)
        {
            return array == null ? IntPtr.Zero : Add (new Entry { Target = (T[]) array.Clone (), ClassName = "[" });
        }

        public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            Array source = Resolve (array_ptr) as Array;
            if (source == null)
                return null;
            Array copy = Array.CreateInstance (element_type ?? source.GetType ().GetElementType (), source.Length);
            for (int i = 0; i < source.Length; i++)
                copy.SetValue (Convert (source.GetValue (i), copy.GetType ().GetElementType ()), i);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteLocalRef (array_ptr);
            return copy;
        }

        /// <summary>Copies a Java array into a managed one.</summary>
        public static void CopyArray<T> (IntPtr src, T[] dest)
        {
            Array source = Resolve (src) as Array;
            if (source == null || dest == null)
                return;
            for (int i = 0; i < Math.Min (source.Length, dest.Length); i++)
                dest [i] = (T) Convert (source.GetValue (i), typeof (T));
        }

        /// <summary>Copies a managed array into a Java one.</summary>
        public static void CopyArray<T> (T[] src, IntPtr dest)
        {
            Array target = Resolve (dest) as Array;
            if (target == null || src == null)
                return;
            for (int i = 0; i < Math.Min (src.Length, target.Length); i++)
                target.SetValue (src [i], i);
        }

        static object Convert (object value, Type type)
        {
            if (value == null || type.IsInstanceOfType (value))
                return value;
            if (value is IntPtr h && typeof (IJavaObject).IsAssignableFrom (type))
                return typeof (Java.Lang.Object).GetMethod ("GetObject", new [] { typeof (IntPtr), typeof (JniHandleOwnership) })
                    .MakeGenericMethod (type).Invoke (null, new object [] { h, JniHandleOwnership.DoNotTransfer });
            if (type == typeof (string))
                return value.ToString ();
            return System.Convert.ChangeType (value, type);
        }

        // Instances

        static JavaClassHandler HandlerFor (string className)
        {
            lock (sync) {
                JavaClassHandler h;
                handlers.TryGetValue (className ?? "", out h);
                return h;
            }
        }

        static IntPtr Create (string className, string signature, JValue[] args)
        {
            object state = null;
            JavaClassHandler handler = HandlerFor (className);
            // The constructor handler runs here, inside StartCreateInstance. Xamarin.Android only
            // allocates the object at this step and runs the constructor in FinishCreateInstance,
            // which is empty in this stub.
            if (handler != null)
                state = handler (new JavaCall { ClassName = className, Name = "<init>", Signature = signature, Kind = JavaCallKind.New, Args = args ?? new JValue [0] });
            var entry = new Entry { Target = state ?? new object (), ClassName = className };
            IntPtr h = Add (entry);
            lock (sync)
                byTarget.AddOrUpdate (entry.Target, entry);
            return h;
        }

        public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            return Create (ClassName (jclass), (Resolve (constructorId) as MemberRef)?.Signature, constructorParameters);
        }

        public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            return Create (JavaName (type), jniCtorSignature, constructorParameters);
        }

        public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
        }

        public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
        }

        static object Invoke (IntPtr instance, IntPtr methodId, JValue[] args)
        {
            var m = Resolve (methodId) as MemberRef;
            if (m == null)
                return null;
            JavaClassHandler handler = HandlerFor (m.ClassName);
            if (handler == null)
                return null;
            Entry e = instance == IntPtr.Zero ? null : GetEntry (instance);
            Java.Lang.Object peer = null;
            if (e != null && e.Peer != null)
                e.Peer.TryGetTarget (out peer);
            return handler (new JavaCall {
                ClassName = m.ClassName, Name = m.Name, Signature = m.Signature, Kind = JavaCallKind.Method,
                Self = e == null ? null : (e.Target ?? peer), Peer = peer, Args = args ?? new JValue [0],
            });
        }

        static T Value<T> (object result)
        {
            if (result == null)
                return default (T);
            if (result is T t)
                return t;
            return (T) System.Convert.ChangeType (result, typeof (T));
        }

        public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { Invoke (jobject, jmethod, parms); }
        public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return Value<bool> (Invoke (jobject, jmethod, parms)); }
        public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return Value<int> (Invoke (jobject, jmethod, parms)); }
        public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return Value<float> (Invoke (jobject, jmethod, parms)); }
        public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return ToHandle (Invoke (jobject, jmethod, parms)); }

        /// <summary>
        /// The nonvirtual calls ignore jclass and go to the same handler as the virtual ones, so no
        /// base-class implementation is picked as JNI's CallNonvirtual functions would pick it.
        /// </summary>
        public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Invoke (jobject, jmethod, parms); }
        public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Value<bool> (Invoke (jobject, jmethod, parms)); }
        public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Value<int> (Invoke (jobject, jmethod, parms)); }
        public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Value<float> (Invoke (jobject, jmethod, parms)); }
        public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return ToHandle (Invoke (jobject, jmethod, parms)); }

        public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Invoke (IntPtr.Zero, jmethod, parms); }
        public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Value<bool> (Invoke (IntPtr.Zero, jmethod, parms)); }
        public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Value<int> (Invoke (IntPtr.Zero, jmethod, parms)); }
        public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Value<long> (Invoke (IntPtr.Zero, jmethod, parms)); }
        public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return ToHandle (Invoke (IntPtr.Zero, jmethod, parms)); }

        // Fields: kept per object (static ones per class); a field never set asks the class's stand-in.

        static object GetField (IntPtr jobject, IntPtr jfieldID, bool isStatic)
        {
            var m = Resolve (jfieldID) as MemberRef;
            if (m == null)
                return null;
            lock (sync) {
                object v;
                if (isStatic) {
                    if (staticFields.TryGetValue (m.ClassName + "." + m.Name, out v))
                        return v;
                } else {
                    Entry e = GetEntry (jobject);
                    if (e != null && e.Fields != null && e.Fields.TryGetValue (m.Name, out v))
                        return v;
                }
            }
            JavaClassHandler handler = HandlerFor (m.ClassName);
            if (handler == null)
                return null;
            Entry self = isStatic ? null : GetEntry (jobject);
            return handler (new JavaCall { ClassName = m.ClassName, Name = m.Name, Signature = m.Signature, Kind = JavaCallKind.GetField, Self = self?.Target, Args = new JValue [0] });
        }

        static void PutField (IntPtr jobject, IntPtr jfieldID, object value, bool isStatic)
        {
            var m = Resolve (jfieldID) as MemberRef;
            if (m == null)
                return;
            lock (sync) {
                if (isStatic) {
                    staticFields [m.ClassName + "." + m.Name] = value;
                } else {
                    Entry e = GetEntry (jobject);
                    if (e == null)
                        return;
                    if (e.Fields == null)
                        e.Fields = new Dictionary<string, object> ();
                    e.Fields [m.Name] = value;
                }
            }
        }

        public static bool GetBooleanField (IntPtr jobject, IntPtr jfieldID) { return Value<bool> (GetField (jobject, jfieldID, false)); }
        public static int GetIntField (IntPtr jobject, IntPtr jfieldID) { return Value<int> (GetField (jobject, jfieldID, false)); }
        public static long GetLongField (IntPtr jobject, IntPtr jfieldID) { return Value<long> (GetField (jobject, jfieldID, false)); }
        public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) { return ToHandle (GetField (jobject, jfieldID, false)); }

        public static int GetStaticIntField (IntPtr jclass, IntPtr jfieldID) { return Value<int> (GetField (jclass, jfieldID, true)); }
        public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) { return ToHandle (GetField (jclass, jfieldID, true)); }

        public static void SetField (IntPtr jobject, IntPtr jfieldID, bool val) { PutField (jobject, jfieldID, val, false); }
        public static void SetField (IntPtr jobject, IntPtr jfieldID, int val) { PutField (jobject, jfieldID, val, false); }
        public static void SetField (IntPtr jobject, IntPtr jfieldID, long val) { PutField (jobject, jfieldID, val, false); }
        public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) { PutField (jobject, jfieldID, Resolve (val), false); }

        public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, int val) { PutField (jclass, jfieldID, val, true); }
        public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val) { PutField (jclass, jfieldID, Resolve (val), true); }
    }

    /// <summary>A Java array seen as a managed list (copied when read).</summary>
    public static class JavaArray<T>
    {
        public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            return (T[]) JNIEnv.GetArray (handle, transfer, typeof (T));
        }

        public static IntPtr ToLocalJniHandle (IList<T> value)
        {
            return value == null ? IntPtr.Zero : JNIEnv.NewArray (value.ToArray ());
        }
    }

    /// <summary>A java.util.Map seen as a managed dictionary: the Java-side map itself.</summary>
    public static class JavaDictionary
    {
        /// <summary>
        /// Gives the Java-side object back only when it already is a managed IDictionary, else
        /// null, and ignores transfer; Xamarin.Android wraps the handle in a JavaDictionary.
        /// </summary>
        public static System.Collections.IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            return JNIEnv.Resolve (handle) as System.Collections.IDictionary;
        }

        public static IntPtr ToLocalJniHandle (System.Collections.IDictionary dictionary)
        {
            return JNIEnv.ToHandle (dictionary);
        }
    }
}
