// Stand-in for javax.microedition.khronos (EGL10 and GL10 as Xamarin binds them): the phone's
// EGL offers a few RGBA8888 and RGB565 configs with depth and stencil buffers, and contexts
// are plain objects (the GL calls themselves go to the OpenTK stand-in).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Javax.Microedition.Khronos.Egl
{
    [Register ("javax/microedition/khronos/egl/EGLConfig", DoNotGenerateAcw = true)]
    public class EGLConfig : Java.Lang.Object
    {
        internal readonly Dictionary<int, int> Attributes = new Dictionary<int, int> ();
    }

    [Register ("javax/microedition/khronos/egl/EGLContext", DoNotGenerateAcw = true)]
    public class EGLContext : Java.Lang.Object
    {
    }

    [Register ("javax/microedition/khronos/egl/EGLDisplay", DoNotGenerateAcw = true)]
    public class EGLDisplay : Java.Lang.Object
    {
    }

    public static class EGL10
    {
        public const int EglSuccess = 0x3000;
        public const int EglBufferSize = 0x3020;
        public const int EglAlphaSize = 0x3021;
        public const int EglBlueSize = 0x3022;
        public const int EglGreenSize = 0x3023;
        public const int EglRedSize = 0x3024;
        public const int EglDepthSize = 0x3025;
        public const int EglStencilSize = 0x3026;
        public const int EglNone = 0x3038;
        public const int EglRenderableType = 0x3040;
        public static readonly EGLContext EglNoContext = new EGLContext ();
        public static readonly Java.Lang.Object EglDefaultDisplay = new Java.Lang.Object ();
    }

    [Register ("javax/microedition/khronos/egl/EGL10", DoNotGenerateAcw = true)]
    public interface IEGL10 : IJavaObject
    {
        int EglGetError ();
        EGLDisplay EglGetDisplay (Java.Lang.Object nativeDisplay);
        bool EglInitialize (EGLDisplay display, int[] majorMinor);
        bool EglChooseConfig (EGLDisplay display, int[] attribList, EGLConfig[] configs, int configSize, int[] numConfig);
        bool EglGetConfigAttrib (EGLDisplay display, EGLConfig config, int attribute, int[] value);
        EGLContext EglCreateContext (EGLDisplay display, EGLConfig config, EGLContext shareContext, int[] attribList);
        bool EglDestroyContext (EGLDisplay display, EGLContext context);
    }

    /// <summary>The phone's EGL.</summary>
    public sealed class PhoneEgl : Java.Lang.Object, IEGL10
    {
        static readonly EGLDisplay display = new EGLDisplay ();
        static readonly List<EGLConfig> configs = MakeConfigs ();

        static List<EGLConfig> MakeConfigs ()
        {
            var list = new List<EGLConfig> ();
            foreach (int[] rgba in new [] { new [] { 8, 8, 8, 8 }, new [] { 8, 8, 8, 0 }, new [] { 5, 6, 5, 0 } })
                foreach (int depth in new [] { 0, 16, 24 })
                    foreach (int stencil in new [] { 0, 8 }) {
                        var c = new EGLConfig ();
                        c.Attributes [EGL10.EglRedSize] = rgba [0];
                        c.Attributes [EGL10.EglGreenSize] = rgba [1];
                        c.Attributes [EGL10.EglBlueSize] = rgba [2];
                        c.Attributes [EGL10.EglAlphaSize] = rgba [3];
                        c.Attributes [EGL10.EglBufferSize] = rgba.Sum ();
                        c.Attributes [EGL10.EglDepthSize] = depth;
                        c.Attributes [EGL10.EglStencilSize] = stencil;
                        c.Attributes [EGL10.EglRenderableType] = 1 | 4;
                        list.Add (c);
                    }
            return list;
        }

        public int EglGetError ()
        {
            // Always success here; real EGL gives the error of the last failed call.
            return EGL10.EglSuccess;
        }

        public EGLDisplay EglGetDisplay (Java.Lang.Object nativeDisplay)
        {
            return display;
        }

        public bool EglInitialize (EGLDisplay display, int[] majorMinor)
        {
            // Always reports version 1.4 and success, whatever the display.
            if (majorMinor != null && majorMinor.Length >= 2) {
                majorMinor [0] = 1;
                majorMinor [1] = 4;
            }
            return true;
        }

        /// <summary>The configs meeting every (attribute, minimum) pair; the renderable type is a bit mask.</summary>
        public bool EglChooseConfig (EGLDisplay display, int[] attribList, EGLConfig[] configs, int configSize, int[] numConfig)
        {
            var matching = PhoneEgl.configs.Where (c => {
                for (int i = 0; attribList != null && i + 1 < attribList.Length && attribList [i] != EGL10.EglNone; i += 2) {
                    int have;
                    // An attribute no config lists, such as a sample count, is skipped, so it
                    // never rules a config out as real EGL would.
                    if (!c.Attributes.TryGetValue (attribList [i], out have))
                        continue;
                    if (attribList [i] == EGL10.EglRenderableType ? (have & attribList [i + 1]) != attribList [i + 1] : have < attribList [i + 1])
                        return false;
                }
                return true;
            }).ToList ();
            // Matches are copied in the fixed build order, not in the sorted order EGL defines.
            if (configs != null)
                for (int i = 0; i < Math.Min (configSize, matching.Count); i++)
                    configs [i] = matching [i];
            if (numConfig != null && numConfig.Length > 0)
                numConfig [0] = configs == null ? matching.Count : Math.Min (configSize, matching.Count);
            return true;
        }

        public bool EglGetConfigAttrib (EGLDisplay display, EGLConfig config, int attribute, int[] value)
        {
            int v;
            if (config == null || !config.Attributes.TryGetValue (attribute, out v))
                return false;
            value [0] = v;
            return true;
        }

        public EGLContext EglCreateContext (EGLDisplay display, EGLConfig config, EGLContext shareContext, int[] attribList)
        {
            // Ignores the config, share context and attributes and never fails, where real EGL can
            // give EglNoContext.
            return new EGLContext ();
        }

        public bool EglDestroyContext (EGLDisplay display, EGLContext context)
        {
            return true;
        }
    }
}

namespace Javax.Microedition.Khronos.Opengles
{
    [Register ("javax/microedition/khronos/opengles/GL", DoNotGenerateAcw = true)]
    public interface IGL : IJavaObject
    {
    }

    [Register ("javax/microedition/khronos/opengles/GL10", DoNotGenerateAcw = true)]
    public interface IGL10 : IGL
    {
    }

    /// <summary>The GL handed to renderers (the calls themselves go through OpenTK's GL).</summary>
    public sealed class PhoneGL : Java.Lang.Object, IGL10
    {
    }
}
