// Stand-in for the Vuforia SDK classes that Com's binding (MonoVuforia) names but does not
// hold: the bases of its trackers, trackables and results, and the small value classes that pass
// through its methods. Objects of these classes stand for objects of the SDK's Java side
// (VuforiaJava); only the members that the binding and the app use are here.
using System;
using Android.Runtime;

namespace Com.Qualcomm.Vuforia
{
    /// <summary>
    /// Identifies a class of tracker, trackable or result, as the classes' getClassType give it.
    /// </summary>
    [Register ("com/qualcomm/vuforia/Type", DoNotGenerateAcw = true)]
    public class Type : Java.Lang.Object
    {
        protected Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        internal Type (string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }

        public override string ToString ()
        {
            return Name ?? base.ToString ();
        }
    }

    /// <summary>
    /// A 4x4 matrix as 16 floats in OpenGL's column-major order.
    /// </summary>
    [Register ("com/qualcomm/vuforia/Matrix44F", DoNotGenerateAcw = true)]
    public class Matrix44F : Java.Lang.Object
    {
        /// <summary>
        /// The 16 values live in this managed array rather than in a Java object, as they would in
        /// the SDK's binding, so GetData and SetData never go through JNIEnv.
        /// </summary>
        float[] data = new float[16];

        protected Matrix44F (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Makes only the managed object, whereas the binding's public constructor also creates the
        /// Java Matrix44F that it wraps.
        /// </summary>
        public Matrix44F ()
        {
        }

        /// <summary>A copy of the 16 values; SetData writes them.</summary>
        public virtual float[] GetData ()
        {
            return (float[]) data.Clone ();
        }

        public virtual void SetData (float[] value)
        {
            Array.Copy (value, data, 16);
        }
    }

    [Register ("com/qualcomm/vuforia/Tracker", DoNotGenerateAcw = true)]
    public class Tracker : Java.Lang.Object
    {
        protected Tracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/Trackable", DoNotGenerateAcw = true)]
    public class Trackable : Java.Lang.Object
    {
        protected Trackable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/ImageTarget", DoNotGenerateAcw = true)]
    public class ImageTarget : Trackable
    {
        protected ImageTarget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/Area", DoNotGenerateAcw = true)]
    public class Area : Java.Lang.Object
    {
        protected Area (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/Rectangle", DoNotGenerateAcw = true)]
    public class Rectangle : Area
    {
        protected Rectangle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/Vec2F", DoNotGenerateAcw = true)]
    public class Vec2F : Java.Lang.Object
    {
        protected Vec2F (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/Vec2I", DoNotGenerateAcw = true)]
    public class Vec2I : Java.Lang.Object
    {
        protected Vec2I (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/Vec3F", DoNotGenerateAcw = true)]
    public class Vec3F : Java.Lang.Object
    {
        protected Vec3F (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/Vec4F", DoNotGenerateAcw = true)]
    public class Vec4F : Java.Lang.Object
    {
        protected Vec4F (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/CameraCalibration", DoNotGenerateAcw = true)]
    public class CameraCalibration : Java.Lang.Object
    {
        protected CameraCalibration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/Image", DoNotGenerateAcw = true)]
    public class Image : Java.Lang.Object
    {
        protected Image (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/Obb2D", DoNotGenerateAcw = true)]
    public class Obb2D : Java.Lang.Object
    {
        protected Obb2D (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/TargetSearchResult", DoNotGenerateAcw = true)]
    public class TargetSearchResult : Java.Lang.Object
    {
        protected TargetSearchResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/VirtualButtonResult", DoNotGenerateAcw = true)]
    public class VirtualButtonResult : Java.Lang.Object
    {
        protected VirtualButtonResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    [Register ("com/qualcomm/vuforia/VideoBackgroundTextureInfo", DoNotGenerateAcw = true)]
    public class VideoBackgroundTextureInfo : Java.Lang.Object
    {
        protected VideoBackgroundTextureInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    /// <summary>
    /// The SDK's constants interface, which the binding's Vuforia class implements.
    /// </summary>
    [Register ("com/qualcomm/vuforia/VuforiaConstants", DoNotGenerateAcw = true)]
    public interface IVuforiaConstants : IJavaObject
    {
    }
}

namespace PL
{
    /// <summary>
    /// Stand-in for the Vuforia platform layer's camera preview (com.qualcomm.ar.pl.CameraPreview).
    /// </summary>
    [Register ("com/qualcomm/ar/pl/CameraPreview", DoNotGenerateAcw = true)]
    public class CameraPreview : Java.Lang.Object
    {
        protected CameraPreview (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register ("com/qualcomm/ar/pl/CameraPreview$CameraCacheInfo", DoNotGenerateAcw = true)]
        public class CameraCacheInfo : Java.Lang.Object
        {
            protected CameraCacheInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        }
    }
}
