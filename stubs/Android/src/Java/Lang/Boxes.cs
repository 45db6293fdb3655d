// Stand-in for Java.Lang's boxed values, strings and char sequences, as Mono.Android exposes them.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/CharSequence", DoNotGenerateAcw = true)]
    public interface ICharSequence : IJavaObject, IEnumerable<char>
    {
        char CharAt (int index);
        int Length ();
        ICharSequence SubSequenceFormatted (int start, int end);
        string ToString ();
    }

    [Register ("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object, ICharSequence
    {
        readonly string value;

        public String (string value)
        {
            this.value = value ?? "";
        }

        public char CharAt (int index) { return value [index]; }
        public int Length () { return value.Length; }
        public ICharSequence SubSequenceFormatted (int start, int end) { return new String (value.Substring (start, end - start)); }
        public override string ToString () { return value; }
        public override bool Equals (object obj) { return obj is String s && s.value == value; }
        public override int GetHashCode () { return value.GetHashCode (); }
        public IEnumerator<char> GetEnumerator () { return value.GetEnumerator (); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () { return value.GetEnumerator (); }
    }

    public abstract class Number : Object
    {
        public abstract int IntValue ();
        public abstract long LongValue ();
        public abstract float FloatValue ();
        public abstract double DoubleValue ();
    }

    [Register ("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Number
    {
        readonly int value;

        public Integer (int value) { this.value = value; }

        public override int IntValue () { return value; }
        public override long LongValue () { return value; }
        public override float FloatValue () { return value; }
        public override double DoubleValue () { return value; }
        public override string ToString () { return value.ToString (); }
        public override bool Equals (object obj) { return obj is Integer i && i.value == value; }
        public override int GetHashCode () { return value; }
        public static Integer ValueOf (int value) { return new Integer (value); }
    }

    [Register ("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : Number
    {
        readonly long value;

        public Long (long value) { this.value = value; }

        public override int IntValue () { return (int) value; }
        public override long LongValue () { return value; }
        public override float FloatValue () { return value; }
        public override double DoubleValue () { return value; }
        public override string ToString () { return value.ToString (); }
        public override bool Equals (object obj) { return obj is Long l && l.value == value; }
        public override int GetHashCode () { return value.GetHashCode (); }
    }

    [Register ("java/lang/Float", DoNotGenerateAcw = true)]
    public sealed class Float : Number
    {
        readonly float value;

        public Float (float value) { this.value = value; }

        public override int IntValue () { return (int) value; }
        public override long LongValue () { return (long) value; }
        public override float FloatValue () { return value; }
        public override double DoubleValue () { return value; }
        public override string ToString () { return value.ToString (System.Globalization.CultureInfo.InvariantCulture); }
        public override bool Equals (object obj) { return obj is Float f && f.value == value; }
        public override int GetHashCode () { return value.GetHashCode (); }
    }

    [Register ("java/lang/Double", DoNotGenerateAcw = true)]
    public sealed class Double : Number
    {
        readonly double value;

        public Double (double value) { this.value = value; }

        public override int IntValue () { return (int) value; }
        public override long LongValue () { return (long) value; }
        public override float FloatValue () { return (float) value; }
        public override double DoubleValue () { return value; }
        public override string ToString () { return value.ToString (System.Globalization.CultureInfo.InvariantCulture); }
        public override bool Equals (object obj) { return obj is Double d && d.value == value; }
        public override int GetHashCode () { return value.GetHashCode (); }
    }

    [Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed class Boolean : Object
    {
        readonly bool value;

        public Boolean (bool value) { this.value = value; }

        public bool BooleanValue () { return value; }
        public override string ToString () { return value ? "true" : "false"; }
        public override bool Equals (object obj) { return obj is Boolean b && b.value == value; }
        public override int GetHashCode () { return value.GetHashCode (); }
    }

    [Register ("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        public Class (Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }

        public string Name {
            get { return Type.FullName; }
        }

        public string SimpleName {
            get { return Type.Name; }
        }

        public static Class FromType (Type type)
        {
            return new Class (type);
        }
    }
}

namespace Java.Lang.Reflect
{
    [Register ("java/lang/reflect/Method", DoNotGenerateAcw = true)]
    public sealed class Method : Java.Lang.Object
    {
        internal Method (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }
    }
}
