// Stand-in for Android.Views.SurfaceView and Android.Opengl.GLSurfaceView: the surface exists
// while the view is in a shown window; a GL thread picks an EGL config and makes a context
// through the chooser and factory given, then calls the renderer: created, changed with the
// view's size, and a frame about 30 times a second, until paused.
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Javax.Microedition.Khronos.Egl;
using Javax.Microedition.Khronos.Opengles;

namespace Android.Views
{
    [Register ("android/view/SurfaceHolder$Callback", DoNotGenerateAcw = true)]
    public interface ISurfaceHolderCallback : IJavaObject
    {
        void SurfaceCreated (ISurfaceHolder holder);
        void SurfaceChanged (ISurfaceHolder holder, Format format, int width, int height);
        void SurfaceDestroyed (ISurfaceHolder holder);
    }

    [Register ("android/view/SurfaceHolder", DoNotGenerateAcw = true)]
    public interface ISurfaceHolder : IJavaObject
    {
        void AddCallback (ISurfaceHolderCallback callback);
        void SetFormat (Format format);
    }

    [Register ("android/view/SurfaceView", DoNotGenerateAcw = true)]
    public class SurfaceView : View
    {
        readonly PhoneSurfaceHolder holder;
        bool created;

        public SurfaceView (Context context) : base (context)
        {
            holder = new PhoneSurfaceHolder ();
        }

        public SurfaceView (Context context, IAttributeSet attrs) : base (context, attrs)
        {
            holder = new PhoneSurfaceHolder ();
        }

        public ISurfaceHolder Holder {
            get { return holder; }
        }

        protected override void OnAttachedToWindow ()
        {
            base.OnAttachedToWindow ();
        }

        protected override void OnSizeChanged (int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged (w, h, oldw, oldh);
            if (!Attached || w <= 0 || h <= 0)
                return;
            if (!created) {
                created = true;
                foreach (var c in holder.Callbacks)
                    c.SurfaceCreated (holder);
            }
            foreach (var c in holder.Callbacks)
                c.SurfaceChanged (holder, holder.Format, w, h);
        }

        internal override void DispatchAttached (bool attached)
        {
            base.DispatchAttached (attached);
            if (!attached && created) {
                created = false;
                foreach (var c in holder.Callbacks)
                    c.SurfaceDestroyed (holder);
            } else if (attached && !created && Width > 0 && Height > 0) {
                created = true;
                foreach (var c in holder.Callbacks)
                    c.SurfaceCreated (holder);
                foreach (var c in holder.Callbacks)
                    c.SurfaceChanged (holder, holder.Format, Width, Height);
            }
        }

        sealed class PhoneSurfaceHolder : Java.Lang.Object, ISurfaceHolder
        {
            readonly List<ISurfaceHolderCallback> callbacks = new List<ISurfaceHolderCallback> ();

            public Format Format { get; private set; } = Format.Opaque;

            public IList<ISurfaceHolderCallback> Callbacks {
                get { return callbacks.ToArray (); }
            }

            public void AddCallback (ISurfaceHolderCallback callback) { callbacks.Add (callback); }
            public void SetFormat (Format format) { Format = format; }
        }
    }
}

namespace Android.Opengl
{
    [Register ("android/opengl/GLSurfaceView", DoNotGenerateAcw = true)]
    public class GLSurfaceView : SurfaceView, ISurfaceHolderCallback
    {
        readonly object sync = new object ();
        IRenderer renderer;
        IEGLConfigChooser chooser;
        IEGLContextFactory factory;
        int clientVersion = 1;
        Thread thread;
        bool hasSurface, paused, exit, sizeChanged;
        int width, height;

        public GLSurfaceView (Context context) : base (context)
        {
            Holder.AddCallback (this);
        }

        public GLSurfaceView (Context context, IAttributeSet attrs) : base (context, attrs)
        {
            Holder.AddCallback (this);
        }

        public bool PreserveEGLContextOnPause { get; set; }

        /// <summary>
        /// Unlike Android, neither this setter nor SetEGLConfigChooser throws when called after
        /// SetRenderer; the GL thread reads whichever chooser and factory are set when it next
        /// makes a context.
        /// </summary>
        public void SetEGLContextFactory (IEGLContextFactory factory)
        {
            this.factory = factory;
        }

        public void SetEGLConfigChooser (IEGLConfigChooser configChooser)
        {
            chooser = configChooser;
        }

        /// <summary>Sets the renderer and starts the GL thread (once, as on Android).</summary>
        public void SetRenderer (IRenderer renderer)
        {
            if (this.renderer != null)
                throw new Java.Lang.IllegalStateException ("setRenderer has already been called for this instance.");
            this.renderer = renderer;
            chooser = chooser ?? new SimpleChooser (8, 8, 8, 0, 16, 0);
            factory = factory ?? new DefaultFactory (clientVersion);
            thread = new Thread (GLThread) { IsBackground = true, Name = "GLThread" };
            thread.Start ();
        }

        public virtual void OnPause ()
        {
            lock (sync) {
                paused = true;
                Monitor.PulseAll (sync);
            }
        }

        public virtual void OnResume ()
        {
            lock (sync) {
                paused = false;
                Monitor.PulseAll (sync);
            }
        }

        public virtual void SurfaceCreated (ISurfaceHolder holder)
        {
            lock (sync) {
                hasSurface = true;
                Monitor.PulseAll (sync);
            }
        }

        public virtual void SurfaceChanged (ISurfaceHolder holder, Format format, int w, int h)
        {
            lock (sync) {
                width = w;
                height = h;
                sizeChanged = true;
                Monitor.PulseAll (sync);
            }
        }

        public virtual void SurfaceDestroyed (ISurfaceHolder holder)
        {
            lock (sync) {
                hasSurface = false;
                Monitor.PulseAll (sync);
            }
        }

        protected override void OnDetachedFromWindow ()
        {
            // Unlike Android, detaching does not stop the GL thread here, so it keeps waiting for
            // the surface to come back.
            base.OnDetachedFromWindow ();
        }

        void GLThread ()
        {
            IEGL10 egl = new PhoneEgl ();
            IGL10 gl = new PhoneGL ();
            EGLDisplay display = egl.EglGetDisplay (EGL10.EglDefaultDisplay);
            egl.EglInitialize (display, new int [2]);
            EGLContext context = null;
            EGLConfig config = null;
            while (true) {
                bool create = false, change = false;
                int w = 0, h = 0;
                lock (sync) {
                    while (true) {
                        if (exit)
                            return;
                        bool ready = hasSurface && !paused && width > 0 && height > 0;
                        if (!ready && context != null && (paused && !PreserveEGLContextOnPause || !hasSurface)) {
                            factory.DestroyContext (egl, display, context);
                            context = null;
                        }
                        if (ready) {
                            create = context == null;
                            change = sizeChanged || create;
                            sizeChanged = false;
                            w = width;
                            h = height;
                            break;
                        }
                        Monitor.Wait (sync);
                    }
                }
                if (create) {
                    config = chooser.ChooseConfig (egl, display);
                    if (config == null)
                        throw new Java.Lang.IllegalArgumentException ("No config chosen");
                    // Only a context is made in this stub; unlike Android, no window surface is
                    // created or made current, and no buffers are swapped after OnDrawFrame.
                    context = factory.CreateContext (egl, display, config);
                    renderer.OnSurfaceCreated (gl, config);
                }
                if (change)
                    renderer.OnSurfaceChanged (gl, w, h);
                renderer.OnDrawFrame (gl);
                // Frames are paced by a fixed sleep of about 30 a second. Android's continuous
                // mode is paced by buffer swaps instead, and Android also offers a render mode
                // that draws only on RequestRender, which this stub lacks.
                Thread.Sleep (33);
            }
        }

        [Register ("android/opengl/GLSurfaceView$Renderer", DoNotGenerateAcw = true)]
        public interface IRenderer : IJavaObject
        {
            void OnSurfaceCreated (IGL10 gl, EGLConfig config);
            void OnSurfaceChanged (IGL10 gl, int width, int height);
            void OnDrawFrame (IGL10 gl);
        }

        [Register ("android/opengl/GLSurfaceView$EGLConfigChooser", DoNotGenerateAcw = true)]
        public interface IEGLConfigChooser : IJavaObject
        {
            EGLConfig ChooseConfig (IEGL10 egl, EGLDisplay display);
        }

        [Register ("android/opengl/GLSurfaceView$EGLContextFactory", DoNotGenerateAcw = true)]
        public interface IEGLContextFactory : IJavaObject
        {
            EGLContext CreateContext (IEGL10 egl, EGLDisplay display, EGLConfig eglConfig);
            void DestroyContext (IEGL10 egl, EGLDisplay display, EGLContext context);
        }

        sealed class SimpleChooser : Java.Lang.Object, IEGLConfigChooser
        {
            readonly int[] spec;

            public SimpleChooser (int r, int g, int b, int a, int depth, int stencil)
            {
                spec = new [] { EGL10.EglRedSize, r, EGL10.EglGreenSize, g, EGL10.EglBlueSize, b, EGL10.EglAlphaSize, a,
                    EGL10.EglDepthSize, depth, EGL10.EglStencilSize, stencil, EGL10.EglNone };
            }

            public EGLConfig ChooseConfig (IEGL10 egl, EGLDisplay display)
            {
                var n = new int [1];
                var configs = new EGLConfig [1];
                // Takes the first config EGL returns; Android's default chooser looks through the
                // matches for exact red, green, blue and alpha sizes.
                egl.EglChooseConfig (display, spec, configs, 1, n);
                return n [0] > 0 ? configs [0] : null;
            }
        }

        sealed class DefaultFactory : Java.Lang.Object, IEGLContextFactory
        {
            readonly int version;

            public DefaultFactory (int version)
            {
                this.version = version;
            }

            public EGLContext CreateContext (IEGL10 egl, EGLDisplay display, EGLConfig eglConfig)
            {
                return egl.EglCreateContext (display, eglConfig, EGL10.EglNoContext, new [] { 0x3098, version, EGL10.EglNone });
            }

            public void DestroyContext (IEGL10 egl, EGLDisplay display, EGLContext context)
            {
                egl.EglDestroyContext (display, context);
            }
        }
    }
}
