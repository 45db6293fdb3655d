// Stand-in for Java.Nio's buffers: managed arrays with a position, as the GL code fills them.
using System;
using Android.Runtime;

namespace Java.Nio
{
    public sealed class ByteOrder : Java.Lang.Object
    {
        public static readonly ByteOrder BigEndian = new ByteOrder ();
        public static readonly ByteOrder LittleEndian = new ByteOrder ();

        public static ByteOrder NativeOrder ()
        {
            return BitConverter.IsLittleEndian ? LittleEndian : BigEndian;
        }
    }

    [Register ("java/nio/Buffer", DoNotGenerateAcw = true)]
    public abstract class Buffer : Java.Lang.Object
    {
        protected int position;
        protected int limit;

        public int Capacity () { return CapacityCore; }
        protected abstract int CapacityCore { get; }
        public int Position () { return position; }
        public int Limit () { return limit; }
        public int Remaining () { return limit - position; }
        public bool HasRemaining { get { return position < limit; } }

        public Buffer Position (int newPosition)
        {
            position = newPosition;
            return this;
        }

        public Buffer Rewind ()
        {
            position = 0;
            return this;
        }

        public Buffer Clear ()
        {
            position = 0;
            limit = CapacityCore;
            return this;
        }

        public Buffer Flip ()
        {
            limit = position;
            position = 0;
            return this;
        }

        /// <summary>The backing array, for the stand-in renderer.</summary>
        public abstract Array BackingArray { get; }
    }

    public abstract class TypedBuffer<T, TSelf> : Buffer where TSelf : TypedBuffer<T, TSelf>
    {
        protected T[] data;

        protected override int CapacityCore { get { return data.Length; } }
        public override Array BackingArray { get { return data; } }
        public T[] ToArray () { return (T[]) data.Clone (); }

        public TSelf Put (T value)
        {
            data [position++] = value;
            return (TSelf) this;
        }

        public TSelf Put (T[] src)
        {
            return Put (src, 0, src.Length);
        }

        public TSelf Put (T[] src, int offset, int length)
        {
            System.Array.Copy (src, offset, data, position, length);
            position += length;
            return (TSelf) this;
        }

        public TSelf Put (int index, T value)
        {
            data [index] = value;
            return (TSelf) this;
        }

        public T Get ()
        {
            return data [position++];
        }

        public T Get (int index)
        {
            return data [index];
        }

        public TSelf Get (T[] dst)
        {
            System.Array.Copy (data, position, dst, 0, dst.Length);
            position += dst.Length;
            return (TSelf) this;
        }

        public new TSelf Position (int newPosition)
        {
            position = newPosition;
            return (TSelf) this;
        }

        public bool HasArray { get { return true; } }
        public T[] Array () { return data; }
    }

    [Register ("java/nio/FloatBuffer", DoNotGenerateAcw = true)]
    public sealed class FloatBuffer : TypedBuffer<float, FloatBuffer>
    {
        internal FloatBuffer (float[] data) { this.data = data; limit = data.Length; }
        public static FloatBuffer Allocate (int capacity) { return new FloatBuffer (new float [capacity]); }
        public static FloatBuffer Wrap (float[] array) { return new FloatBuffer (array); }
    }

    [Register ("java/nio/ShortBuffer", DoNotGenerateAcw = true)]
    public sealed class ShortBuffer : TypedBuffer<short, ShortBuffer>
    {
        internal ShortBuffer (short[] data) { this.data = data; limit = data.Length; }
        public static ShortBuffer Allocate (int capacity) { return new ShortBuffer (new short [capacity]); }
        public static ShortBuffer Wrap (short[] array) { return new ShortBuffer (array); }
    }

    [Register ("java/nio/IntBuffer", DoNotGenerateAcw = true)]
    public sealed class IntBuffer : TypedBuffer<int, IntBuffer>
    {
        internal IntBuffer (int[] data) { this.data = data; limit = data.Length; }
        public static IntBuffer Allocate (int capacity) { return new IntBuffer (new int [capacity]); }
        public static IntBuffer Wrap (int[] array) { return new IntBuffer (array); }
    }

    [Register ("java/nio/ByteBuffer", DoNotGenerateAcw = true)]
    public sealed class ByteBuffer : TypedBuffer<byte, ByteBuffer>
    {
        internal ByteBuffer (byte[] data) { this.data = data; limit = data.Length; }
        public static ByteBuffer Allocate (int capacity) { return new ByteBuffer (new byte [capacity]); }
        public static ByteBuffer AllocateDirect (int capacity) { return new ByteBuffer (new byte [capacity]); }
        public static ByteBuffer Wrap (byte[] array) { return new ByteBuffer (array); }

        public ByteBuffer Order (ByteOrder order)
        {
            return this;
        }

        public FloatBuffer AsFloatBuffer ()
        {
            var f = new float [(data.Length - position) / 4];
            System.Buffer.BlockCopy (data, position, f, 0, f.Length * 4);
            return new FloatBuffer (f);
        }

        public ShortBuffer AsShortBuffer ()
        {
            var s = new short [(data.Length - position) / 2];
            System.Buffer.BlockCopy (data, position, s, 0, s.Length * 2);
            return new ShortBuffer (s);
        }

        public IntBuffer AsIntBuffer ()
        {
            var s = new int [(data.Length - position) / 4];
            System.Buffer.BlockCopy (data, position, s, 0, s.Length * 4);
            return new IntBuffer (s);
        }
    }
}
