// Stand-in for Java.Lang's boxed values, strings and char sequences, as Mono.Android exposes them.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/CharSequence", DoNotGenerateAcw = true)]
    public interface ICharSequence : IJavaObject, IEnumerable<char>
    {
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

        public override string ToString () { return value; }
        public override bool Equals (object obj) { return obj is String s && s.value == value; }
        /// <summary>
        /// Uses .NET's string hash, which differs from Java's hashCode.
        /// </summary>
        public override int GetHashCode () { return value.GetHashCode (); }
        public IEnumerator<char> GetEnumerator () { return value.GetEnumerator (); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () { return value.GetEnumerator (); }
    }

    public abstract class Number : Object
    {
        public abstract long LongValue ();
        public abstract double DoubleValue ();
    }

    [Register ("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Number
    {
        readonly int value;

        public Integer (int value) { this.value = value; }

        public override long LongValue () { return value; }
        public override double DoubleValue () { return value; }
        public override string ToString () { return value.ToString (); }
        public override bool Equals (object obj) { return obj is Integer i && i.value == value; }
        public override int GetHashCode () { return value; }
    }

    [Register ("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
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
