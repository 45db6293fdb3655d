/*
 * Configures an OpenGL surface view for either OpenGL ES 2.0 or 1.x. init reads the version from a
 * flags bit into the static mUseOpenGLES2, makes the surface translucent if asked, and installs a
 * context factory and a config chooser. Both of these read that static flag, so init has to run
 * before rendering begins. The chooser asks EGL for configs meeting minimum color sizes and then
 * keeps the first one with exact red, green, blue and alpha sizes and at least the requested depth
 * and stencil.
 */
using System;
using Javax.Microedition.Khronos.Egl;
using Android.Content;
using Android.Util;

namespace Eldeto.Views
{
	public class GLSView : Android.Opengl.GLSurfaceView
	{
		/// <summary>
		/// Static and shared by every instance and both nested classes; the last init call decides
		/// the version for all.
		/// </summary>
		public static bool mUseOpenGLES2 = true;
		private static ContextFactory CF;
		private ARActivity activity = null;
		private bool isBlockTouch = true;

		public GLSView (Context context) : base (context)
		{

		}

		public GLSView (Context context, Android.Util.IAttributeSet atr) : base (context, atr)
		{

		}

		public void init (ARActivity activity, int flags, bool translucent, int depth, int stencil)
		{
			isBlockTouch = true;
			this.activity = activity;
			/*
			 * Setup the context factory for 2.0 rendering.
			 * See ContextFactory class definition below
			 */
			mUseOpenGLES2 = (flags & MonoQCAR.QCAR.Gl20) != 0;
			Log.Info ("Info", "Using OpenGL ES " + (mUseOpenGLES2 ? "2.0" : "1.x"));
			Log.Info ("Info", "Using " + (translucent ? "translucent" : "opaque")
			          + " GLView, depth buffer size: " + depth + ", stencil size: " + stencil);
			if (translucent) {
				this.Holder.SetFormat (Android.Graphics.Format.Translucent);
			}
			CF = new ContextFactory ();
			SetEGLContextFactory (CF);
			// Translucent surfaces need an exact 8/8/8/8 RGBA config, and opaque ones an exact
			// 5/6/5 config with no alpha.
			SetEGLConfigChooser (translucent ? new ConfigChooser (8, 8, 8, 8, depth, stencil)
		                     	: new ConfigChooser (5, 6, 5, 0, depth, stencil));
		}

		public override void SurfaceDestroyed (Android.Views.ISurfaceHolder holder)
		{
			base.SurfaceDestroyed (holder);
		}

		private static void CheckEglError (string prompt, IEGL10 egl)
		{
			int error;
			// eglGetError returns and clears the pending error, so the loop logs errors until
			// EglSuccess comes back.
			while ((error = egl.EglGetError ()) != EGL10.EglSuccess) {
				Log.Info ("Info", String.Format ("{0}: EGL error: {1}", prompt, error));
			}
		}

		private class ContextFactory : Java.Lang.Object, Android.Opengl.GLSurfaceView.IEGLContextFactory
		{
			private int EGL_CONTEXT_CLIENT_VERSION=0x3098;
			#region IEGLContextFactory implementation

			public EGLContext CreateContext (IEGL10 egl, EGLDisplay display, EGLConfig eglConfig)
			{
				EGLContext context=null;
				if (mUseOpenGLES2) {	
					Log.Info ("Info", "Creating OpenGL ES 2.0 context");
					CheckEglError ("Before eglCreateContext", egl);
					// Attribute list of key/value pairs ended by EglNone: the client-version key
					// followed by 2 requests an ES 2.0 context. EglNoContext means no shared
					// context.
					int[] attrib_list = new int[]{ EGL_CONTEXT_CLIENT_VERSION, 2, EGL10.EglNone };
					context = egl.EglCreateContext (display, eglConfig, EGL10.EglNoContext, attrib_list);
				} else {
					Log.Info ("Info", "Creating OpenGL ES 1.x context");
					CheckEglError ("Before eglCreateContext", egl);
					int[] attrib = new int[]{ EGL_CONTEXT_CLIENT_VERSION, 1, EGL10.EglNone };
					context = egl.EglCreateContext (display, eglConfig, EGL10.EglNoContext, attrib);
				}
				CheckEglError ("After eglCreateContext", egl);
				return context;
			}

			public  void DestroyContext (IEGL10 egl, EGLDisplay display, EGLContext context)
			{
				egl.EglDestroyContext (display, context);
			}

			#endregion


		}

		/**
	     * This class will choose an RGB 8888 surface with
	     * 8 bpc and at least a <depth> depth buffer.
	     */
		private class ConfigChooser : Java.Lang.Object, Android.Opengl.GLSurfaceView.IEGLConfigChooser
		{
			protected int mRedSize;
			protected int mGreenSize;
			protected int mBlueSize;
			protected int mAlphaSize;
			protected int mDepthSize;
			protected int mStencilSize;
			/// <summary>
			/// One-element buffer reused by every FindConfigAttrib call on this chooser.
			/// </summary>
			private int[] mValue = new int[1];

			public ConfigChooser (int r, int g, int b, int a, int depth, int stencil)
			{
				this.mRedSize = r;
				this.mGreenSize = g;
				this.mBlueSize = b;
				this.mAlphaSize = a;
				this.mDepthSize = depth;
				this.mStencilSize = stencil;
			}

			/* This EGL config specification is used to specify 2.0 rendering.
		     * We use a minimum size of 4 bits for red/green/blue, but will
		     * perform actual matching in chooseConfig() below.
		     */
			private const int EGL_OPENGL_ES2_BIT = 4;
		
			/**
		     * Find a matching config
		     * 
		     * @param egl
		     * @param display
		     * @param configAttribs
		     * @return
		     */
			private EGLConfig GetMatchingConfig (IEGL10 egl, EGLDisplay display, int[] configAttribs)
			{
				// Get the number of minimally matching EGL configurations
				int[] num_config = new int[1];
				// The first call passes no array, only to learn how many configs match; the second
				// fills an array of that size.
				egl.EglChooseConfig (display, configAttribs, null, 0, num_config);
				int numConfigs = num_config [0];

				if (numConfigs <= 0) {
					throw new System.Exception ("No matching EGL configs");
				}

				// Allocate then read the array of minimally matching EGL configs
				EGLConfig[] configs = new EGLConfig[numConfigs];
				egl.EglChooseConfig (display, configAttribs, configs, numConfigs, num_config);

				return ChooseConfig (egl, display, configs);
			}

			#region IEGLConfigChooser implementation

			public EGLConfig ChooseConfig (IEGL10 egl, EGLDisplay display)
			{
				int[] configAttribs;
				if (mUseOpenGLES2) {
					// EGL treats these sizes as minimums; the exact color match happens in the
					// three-argument ChooseConfig. For 2.0 the renderable type must include the
					// ES2 bit.
					configAttribs = new int[]{					
						EGL10.EglRedSize, 4,
						EGL10.EglGreenSize, 4,
						EGL10.EglBlueSize, 4,
						EGL10.EglRenderableType, EGL_OPENGL_ES2_BIT,							
						EGL10.EglNone
					};					
				} else {
					configAttribs = new int[]{
						EGL10.EglRedSize, 5,
						EGL10.EglGreenSize, 6,
						EGL10.EglBlueSize, 5,
						EGL10.EglRenderableType, 1,
						EGL10.EglNone
					};
				}
				
				return GetMatchingConfig (egl, display, configAttribs);
			}

			public EGLConfig ChooseConfig (IEGL10 egl, EGLDisplay display, EGLConfig[] configs)
			{
				// Returns the first config in EGL's order that passes. E.g. for a translucent init
				// with depth 16 and stencil 0, an 8/8/8/8 config with depth 24 is taken, while an
				// 8/8/8/0 one is skipped. Returns null when none fits.
				for (int i = 0; i < configs.Length; i++) {
					EGLConfig config = configs [i];

					// All code below, compare defined settings and EGL settings
					int d = FindConfigAttrib (egl, display, config, EGL10.EglDepthSize, 0);
					int s = FindConfigAttrib (egl, display, config, EGL10.EglStencilSize, 0);
					// We need at least mDepthSize and mStencilSize bits
					if (d >= mDepthSize && s >= mStencilSize) {
						// We want an *exact* match for red/green/blue/alpha
						int r = FindConfigAttrib (egl, display, config, EGL10.EglRedSize, 0);
						int g = FindConfigAttrib (egl, display, config, EGL10.EglGreenSize, 0);
						int b = FindConfigAttrib (egl, display, config, EGL10.EglBlueSize, 0);
						int a = FindConfigAttrib (egl, display, config, EGL10.EglAlphaSize, 0);
						if (r == mRedSize && g == mGreenSize && b == mBlueSize && a == mAlphaSize) {
							return config;
						}
					}
				}
				return null;
			}

			#endregion


			private int FindConfigAttrib (IEGL10 egl, EGLDisplay display, EGLConfig config, int attribute, int defaultValue)
			{
				// A failed query yields defaultValue, which is 0 at every call here, so an unknown
				// stencil size still satisfies a stencil request of 0.
				if (egl.EglGetConfigAttrib (display, config, attribute, mValue)) {
					return mValue [0];
				}
				return defaultValue;
			}
		}
	}
}
