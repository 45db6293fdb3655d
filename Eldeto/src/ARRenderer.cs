using System;
using System.Collections.Generic;
using System.Drawing;
using Android.Graphics;
using Android.Opengl;
using Android.Runtime;
using Android.Views;
using Javax.Microedition.Khronos.Opengles;
using Com.Qualcomm.Vuforia;
using GLutils;
using JalleZo;
using MonoQCAR;
using OpenTK.Graphics.ES20;

using Bitmap = Android.Graphics.Bitmap;
using EGLConfig = Javax.Microedition.Khronos.Egl.EGLConfig;
using PointF = System.Drawing.PointF;
using Renderer = Com.Qualcomm.Vuforia.Renderer;

namespace Eldeto
{
	/// <summary>
	/// Draws the camera picture and the current model on the GL thread. Each frame it asks the
	/// tracker whether the target is seen and where: while it is, the model stands on the target
	/// (MatrixRender); otherwise it is shown in front of the camera with the standard matrices
	/// (DefaultRender). It also builds the user's own target and takes screenshots of the view.
	/// </summary>
	public class ARRenderer : Java.Lang.Object, GLSurfaceView.IRenderer
	{
		public enum RenderState
		{
			DefaultRender,
			MatrixRender
		}

		/// <summary>
		/// Size of the printed target, in millimetres as the models' sizes are; a user target is
		/// built with the same width. A model of scale 1 is shown in its real size.
		/// </summary>
		private static readonly SizeF MarkerSize = new SizeF (247f, 173f);

		private const string UserTargetName = "UserTarget";

		/// <summary>
		/// Vertical field of view of the camera, in degrees, for the projection over the target.
		/// </summary>
		private const float CameraFieldOfView = 48f;

		private const string VertexShader =
			"attribute vec4 vertexPosition;\n" +
			"attribute vec2 vertexTexCoord;\n" +
			"varying vec2 texCoord;\n" +
			"uniform mat4 modelViewProjectionMatrix;\n" +
			"void main() {\n" +
			"   gl_Position = modelViewProjectionMatrix * vertexPosition;\n" +
			"   texCoord = vertexTexCoord;\n" +
			"}\n";

		private const string FragmentShader =
			"precision mediump float;\n" +
			"varying vec2 texCoord;\n" +
			"uniform sampler2D texSampler2D;\n" +
			"void main() {\n" +
			"   gl_FragColor = texture2D(texSampler2D, texCoord);\n" +
			"}\n";

		/// <summary>
		/// Corners of the pseudo-3D box, four per face in the order of its textures: top, bottom,
		/// left, right, rear, front. Each is a sign for half the width, height and depth.
		/// </summary>
		private static readonly float[] BoxCorners = {
			-1, 1, 1,   1, 1, 1,   1, 1,-1,  -1, 1,-1,
			-1,-1,-1,   1,-1,-1,   1,-1, 1,  -1,-1, 1,
			-1,-1,-1,  -1,-1, 1,  -1, 1, 1,  -1, 1,-1,
			 1,-1, 1,   1,-1,-1,   1, 1,-1,   1, 1, 1,
			 1,-1,-1,  -1,-1,-1,  -1, 1,-1,   1, 1,-1,
			-1,-1, 1,   1,-1, 1,   1, 1, 1,  -1, 1, 1
		};

		public ARActivity mActivity;

		public RenderState state = RenderState.DefaultRender;

		public event EventHandler<OnScreenshotArgs> Screenshot;

		private object sync = new object ();

		private DrawableModel curModel;

		private bool isActive = true;

		private bool isScreenshotRequested;

		private StandardMatricesSupplier matricesSupplier = new StandardMatricesSupplier ();

		private float[] markerPose;

		private float[] cameraProjection;

		private int viewWidth, viewHeight;

		private int shaderProgram, vertexHandle, texCoordHandle, mvpMatrixHandle, texSamplerHandle;

		/// <summary>
		/// Textures sent to the current GL context; a new surface starts with none.
		/// </summary>
		private HashSet<Texture> uploadedTextures = new HashSet<Texture> ();

		private ImageTargetBuilder targetBuilder;

		private DataSet userDataSet, integDataSet;

		public ARRenderer (ARActivity activity)
		{
			mActivity = activity;
		}

		#region GLSurfaceView.IRenderer

		public void OnSurfaceCreated (IGL10 gl, EGLConfig config)
		{
			QCAR.OnSurfaceCreated ();

			shaderProgram = ShaderUtils.CreateProgramFromBuffer (VertexShader, FragmentShader);
			vertexHandle = GL.GetAttribLocation (shaderProgram, "vertexPosition");
			texCoordHandle = GL.GetAttribLocation (shaderProgram, "vertexTexCoord");
			mvpMatrixHandle = GL.GetUniformLocation (shaderProgram, "modelViewProjectionMatrix");
			texSamplerHandle = GL.GetUniformLocation (shaderProgram, "texSampler2D");

			GL.ClearColor (0f, 0f, 0f, QCAR.RequiresAlpha () ? 0f : 1f);
			uploadedTextures.Clear ();
		}

		public void OnSurfaceChanged (IGL10 gl, int width, int height)
		{
			viewWidth = width;
			viewHeight = height;
			QCAR.OnSurfaceChanged (width, height);
			GL.Viewport (0, 0, width, height);
			cameraProjection = PerspectiveProjection (CameraFieldOfView, (float)width / height, 2f, 2500f);
		}

		public void OnDrawFrame (IGL10 gl)
		{
			GL.Clear ((int)All.ColorBufferBit | (int)All.DepthBufferBit);

			Renderer renderer = Renderer.Instance;
			State frameState = renderer.Begin ();
			renderer.DrawVideoBackground ();

			if (isActive) {
				TrackTarget (frameState);
				DrawModel ();
			}

			renderer.End ();

			if (isScreenshotRequested) {
				isScreenshotRequested = false;
				TakeScreenshot ();
			}
		}

		#endregion

		#region Tracking

		/// <summary>
		/// Tells the activity whether the target is seen this frame, switches to the tracked mode
		/// when it is, and reports the frame quality while a user target is searched for.
		/// </summary>
		private void TrackTarget (State frameState)
		{
			bool isFound = frameState.NumTrackableResults > 0;
			if (isFound) {
				markerPose = Tool.ConvertPose2GLMatrix (frameState.GetTrackableResult (0).Pose).GetData ();
			}

			mActivity.ChangedTargetStatus (isFound);
			if (isFound) {
				SetUseDefaultRender (false);
			}

			ImageTargetBuilder builder = targetBuilder;
			if (builder != null) {
				// FRAME_QUALITY runs from NONE (-1) to HIGH (2); the activity's frames from 0 to 3.
				mActivity.ChangeQualityTargetView (builder.FrameQuality + 1);
			}
		}

		/// <summary>
		/// Switches between the default and the tracked mode; a switch resets the model for its new
		/// mode and is reported to the activity.
		/// </summary>
		public void SetUseDefaultRender (bool isDefault)
		{
			RenderState newState = isDefault ? RenderState.DefaultRender : RenderState.MatrixRender;
			if (state != newState) {
				ResetModelParams (isDefault);
			}
		}

		/// <summary>
		/// Sets the mode and puts the current model back to its starting transformations: real
		/// size in the default mode, fitted to the target in the tracked one.
		/// </summary>
		public void ResetModelParams (bool isDefault)
		{
			RenderState newState = isDefault ? RenderState.DefaultRender : RenderState.MatrixRender;
			bool isChanged = state != newState;
			state = newState;

			DrawableModel model = curModel;
			if (model != null) {
				model.Transformations.ResetAll ();
				ScaleModelToFittMarker ();
			}
			if (isChanged) {
				mActivity.OnRenderStateChanged (isDefault);
			}
		}

		/// <summary>
		/// In the tracked mode, scales the current model so that it fits the target; the default
		/// mode keeps its scale.
		/// </summary>
		public void ScaleModelToFittMarker ()
		{
			DrawableModel model = curModel;
			if (model == null || !model.IsPopulated) {
				return;
			}
			if (state == RenderState.MatrixRender) {
				if (model.Mesh != null) {
					model.Transformations.ScaleToFit (MarkerSize);
				} else {
					model.Transformations.Scale = Math.Min (MarkerSize.Width, MarkerSize.Height) / (2 * ModelRadius (model));
				}
			}
			if (mActivity.CurModel != null) {
				mActivity.OnModelScaleChanged ();
			}
		}

		/// <summary>
		/// The integral (printed) target becomes the tracked one again.
		/// </summary>
		public void SetUseIntegTarget ()
		{
			lock (sync) {
				ImageTracker tracker = GetImageTracker ();
				if (tracker != null && userDataSet != null && integDataSet != null) {
					tracker.DeactivateDataSet (userDataSet);
					tracker.ActivateDataSet (integDataSet);
				}
			}
		}

		/// <summary>
		/// Starts scanning the camera picture for a user target; false when there is no tracker to
		/// build it.
		/// </summary>
		public bool StartSearchTarget ()
		{
			lock (sync) {
				ImageTracker tracker = GetImageTracker ();
				if (tracker == null) {
					return false;
				}
				targetBuilder = tracker.ImageTargetBuilder;
				targetBuilder.StartScan ();
				return true;
			}
		}

		/// <summary>
		/// Stops the scan; false when none was running.
		/// </summary>
		public bool StopSearchTarget ()
		{
			lock (sync) {
				if (targetBuilder == null) {
					return false;
				}
				targetBuilder.StopScan ();
				targetBuilder = null;
				return true;
			}
		}

		/// <summary>
		/// Builds a target from the current camera picture, which must be of medium quality at
		/// least, and tracks it instead of the previous one. The scan goes on when this fails.
		/// </summary>
		public bool CreateUserTarget ()
		{
			lock (sync) {
				ImageTracker tracker = GetImageTracker ();
				if (targetBuilder == null || tracker == null
				    || targetBuilder.FrameQuality < ImageTargetBuilder.FRAME_QUALITY.FrameQualityMedium
				    || !targetBuilder.Build (UserTargetName, MarkerSize.Width)) {
					return false;
				}
				TrackableSource source = targetBuilder.TrackableSource;
				if (source == null) {
					return false;
				}

				if (userDataSet == null) {
					userDataSet = tracker.CreateDataSet ();
				}
				DataSet active = tracker.ActiveDataSet;
				if (active != null) {
					if (active.Handle != userDataSet.Handle) {
						integDataSet = active;
					}
					tracker.DeactivateDataSet (active);
				}
				// Only the last built target is kept.
				if (userDataSet.NumTrackables > 0) {
					userDataSet.Destroy (userDataSet.GetTrackable (0));
				}
				bool isCreated = userDataSet.CreateTrackable (source) != null;
				tracker.ActivateDataSet (isCreated ? userDataSet : active);

				targetBuilder.StopScan ();
				targetBuilder = null;
				return isCreated;
			}
		}

		/// <summary>
		/// The native engine opens only its default camera, so there is no other one to switch to.
		/// </summary>
		public bool ChangeCamera ()
		{
			return false;
		}

		private ImageTracker GetImageTracker ()
		{
			Tracker tracker = TrackerManager.Instance.GetTracker (ImageTracker.ClassType);
			return tracker == null ? null : tracker.JavaCast<ImageTracker> ();
		}

		#endregion

		#region Model

		/// <summary>
		/// Shows the given model (null shows none) in the starting transformations of the current
		/// mode.
		/// </summary>
		public void ChangeModel (DrawableModel model)
		{
			lock (sync) {
				if (curModel != null && curModel != model) {
					curModel.IsVisible = false;
				}
				curModel = model;
				if (model != null) {
					model.IsVisible = true;
					model.Transformations.ResetAll ();
					isActive = true;
				}
			}
			if (model != null) {
				ScaleModelToFittMarker ();
			}
		}

		public void ResetModel ()
		{
			ChangeModel (null);
		}

		/// <summary>
		/// Stops tracking and drawing models until a model is shown or the render is reloaded.
		/// </summary>
		public void DisableRendering ()
		{
			isActive = false;
		}

		/// <summary>
		/// Called when the view resumes: its GL context is new, so the textures are sent again.
		/// </summary>
		public void ReloadRender ()
		{
			lock (sync) {
				uploadedTextures.Clear ();
				isActive = true;
			}
		}

		public void DeleteDelegates ()
		{
			Screenshot = null;
		}

		private void DrawModel ()
		{
			DrawableModel model;
			lock (sync) {
				model = curModel;
			}
			if (model == null || !model.IsPopulated || !model.IsVisible || viewWidth == 0) {
				return;
			}
			if (state == RenderState.MatrixRender && markerPose == null) {
				return;
			}

			float[] projection, modelView;
			var transformations = model.Transformations;
			PointF finger = transformations.FingerPosition;
			float radius = ModelRadius (model);

			if (state == RenderState.MatrixRender) {
				projection = cameraProjection;
				modelView = (float[])markerPose.Clone ();
				// The finger's way on the screen becomes a way over the target's plane.
				if (finger != PointF.Empty) {
					float[] shift = null;
					ShaderUtils.CalculateTranslation (modelView, new float[] { finger.X, -finger.Y, 0 }, ref shift);
					transformations.Translation = new PointF (shift [0], shift [1]);
				} else {
					transformations.Translation = PointF.Empty;
				}
				ShaderUtils.TranslatePoseMatrix (transformations.Translation.X, transformations.Translation.Y, 0, modelView);
			} else {
				SizeF viewSize = new SizeF (viewWidth, viewHeight);
				projection = matricesSupplier.GetProjectionMatrix (radius, viewSize, 1f, viewSize);
				modelView = (float[])matricesSupplier.GetModelViewMatrix (model, DeviceOrientation (), radius).Clone ();
				// One pixel spans this much at the depth of the model's centre.
				float unitsPerPixel = 2 * modelView [14] / (projection [0] * viewWidth);
				transformations.Translation = new PointF (finger.X * unitsPerPixel, finger.Y * unitsPerPixel);
				modelView [12] += transformations.Translation.X;
				modelView [13] += transformations.Translation.Y;
			}

			ShaderUtils.RotatePoseMatrix (transformations.RotationAngleZ, 0, 0, 1, modelView);
			ShaderUtils.MultiplyMatrix (modelView, transformations.rotationMatrix, modelView);
			ShaderUtils.ScalePoseMatrix (transformations.Scale, transformations.Scale, transformations.Scale, modelView);
			if (model.Mesh != null) {
				ShaderUtils.ApplyInverseTransformationMatrix (modelView, model.Mesh.Parameters.Center);
			}

			float[] modelViewProjection = new float[16];
			ShaderUtils.MultiplyMatrix (projection, modelView, modelViewProjection);

			GL.Enable (All.DepthTest);
			GL.UseProgram (shaderProgram);
			GL.UniformMatrix4 (mvpMatrixHandle, 1, false, modelViewProjection);
			GL.ActiveTexture (All.Texture0);
			GL.Uniform1 (texSamplerHandle, 0);

			if (model.Mesh != null) {
				BindTexture (model.Textures [0]);
				DrawTriangles (model.Mesh.Vertices, model.Mesh.TexCoords, model.Mesh.Indices);
			} else {
				DrawBox ((DrawablePseudo3DModel)model);
			}

			GL.DisableVertexAttribArray (vertexHandle);
			GL.DisableVertexAttribArray (texCoordHandle);
			GL.Disable (All.DepthTest);
			ShaderUtils.CheckGlError ("ARRenderer.DrawModel");
		}

		/// <summary>
		/// Draws the pseudo-3D model as a box with one texture on each face.
		/// </summary>
		private void DrawBox (DrawablePseudo3DModel model)
		{
			float[] halfSize = { model.Width / 2f, model.Height / 2f, model.Depth / 2f };
			for (int face = 0; face < 6 && face < model.Textures.Count; face++) {
				float[] vertices = new float[12];
				for (int i = 0; i < 12; i++) {
					vertices [i] = BoxCorners [face * 12 + i] * halfSize [i % 3];
				}
				BindTexture (model.Textures [face]);
				DrawTriangles (vertices, ModelMesh.Square.TexCoords, ModelMesh.Square.Indices);
			}
		}

		private void DrawTriangles (float[] vertices, float[] texCoords, ushort[] indices)
		{
			GL.VertexAttribPointer (vertexHandle, 3, All.Float, false, 0, vertices);
			GL.VertexAttribPointer (texCoordHandle, 2, All.Float, false, 0, texCoords);
			GL.EnableVertexAttribArray (vertexHandle);
			GL.EnableVertexAttribArray (texCoordHandle);
			GL.DrawElements (All.Triangles, indices.Length, All.UnsignedShort, indices);
		}

		/// <summary>
		/// Binds the texture, sending its pixels to the GL context first if they are not there yet.
		/// </summary>
		private void BindTexture (Texture texture)
		{
			if (!uploadedTextures.Contains (texture)) {
				int[] ids = new int[1];
				GL.GenTextures (1, ids);
				texture.TextureID = ids [0];
				GL.BindTexture (All.Texture2D, texture.TextureID);
				GL.TexParameter (All.Texture2D, All.TextureMinFilter, (int)All.Linear);
				GL.TexParameter (All.Texture2D, All.TextureMagFilter, (int)All.Linear);
				int[] pixels = texture.PngData;
				if (texture.Type == TextureType.Bgra) {
					// GL ES 2.0 takes RGBA bytes only, so blue and red change places.
					pixels = new int[texture.PngData.Length];
					for (int i = 0; i < pixels.Length; i++) {
						pixels [i] = SwapRedBlue (texture.PngData [i]);
					}
				}
				GL.TexImage2D (All.Texture2D, 0, (int)All.Rgba, texture.Width, texture.Height, 0, All.Rgba, All.UnsignedByte, pixels);
				uploadedTextures.Add (texture);
			}
			GL.BindTexture (All.Texture2D, texture.TextureID);
		}

		/// <summary>
		/// Radius of the sphere around the model: its mesh's, or half the diagonal of the box for a
		/// pseudo-3D model.
		/// </summary>
		private static float ModelRadius (DrawableModel model)
		{
			if (model.Mesh != null) {
				return model.Mesh.Parameters.Radius;
			}
			var box = (DrawablePseudo3DModel)model;
			return (float)Math.Sqrt (box.Width * box.Width + box.Height * box.Height + box.Depth * box.Depth) / 2;
		}

		private GLutilsDeviceOrientation DeviceOrientation ()
		{
			switch (mActivity.WindowManager.DefaultDisplay.Rotation) {
			case SurfaceOrientation.Rotation90:
				return GLutilsDeviceOrientation.LandscapeRight;
			case SurfaceOrientation.Rotation180:
				return GLutilsDeviceOrientation.PortraitUpsideDown;
			case SurfaceOrientation.Rotation270:
				return GLutilsDeviceOrientation.LandscapeLeft;
			default:
				return GLutilsDeviceOrientation.Portrait;
			}
		}

		/// <summary>
		/// Column-major perspective projection looking along +Z, as the tracker's poses do.
		/// </summary>
		private static float[] PerspectiveProjection (float fieldOfView, float aspect, float near, float far)
		{
			float focal = 1f / (float)Math.Tan (fieldOfView * Math.PI / 360.0);
			float[] matrix = new float[16];
			matrix [0] = focal / aspect;
			matrix [5] = focal;
			matrix [10] = (far + near) / (far - near);
			matrix [11] = 1;
			matrix [14] = -2 * far * near / (far - near);
			return matrix;
		}

		#endregion

		#region Screenshot

		/// <summary>
		/// Asks for the next frame's picture, which comes back through Screenshot on the GL thread.
		/// </summary>
		public void GetScreenshotAsync ()
		{
			isScreenshotRequested = true;
		}

		private void TakeScreenshot ()
		{
			int[] pixels = new int[viewWidth * viewHeight];
			GL.ReadPixels (0, 0, viewWidth, viewHeight, All.Rgba, All.UnsignedByte, pixels);

			// GL gives RGBA bytes from the bottom row up; a Bitmap wants ARGB ints from the top.
			int[] colors = new int[pixels.Length];
			for (int y = 0; y < viewHeight; y++) {
				for (int x = 0; x < viewWidth; x++) {
					colors [(viewHeight - 1 - y) * viewWidth + x] = SwapRedBlue (pixels [y * viewWidth + x]);
				}
			}
			Bitmap screenshot = Bitmap.CreateBitmap (colors, viewWidth, viewHeight, Bitmap.Config.Argb8888);

			var handler = Screenshot;
			if (handler != null) {
				handler (this, new OnScreenshotArgs (screenshot));
			}
		}

		/// <summary>
		/// Exchanges the first and third bytes of a pixel, which turns RGBA bytes into an ARGB int
		/// and back.
		/// </summary>
		private static int SwapRedBlue (int pixel)
		{
			return (pixel & unchecked((int)0xFF00FF00)) | ((pixel & 0xFF) << 16) | ((pixel >> 16) & 0xFF);
		}

		#endregion
	}
}
