/*
 * Builds and caches the projection and model-view matrices used to draw a model of a given radius,
 * as 16-float OpenGL arrays whose index 14 holds the z translation. Projection matrices are cached
 * per radius and dropped whenever view, scale or viewport size change. Model-view matrices are
 * cached per model type and orientation, and every call rewrites their z translation for the
 * current radius in the cached array it returns.
 */
using System;
using System.Collections.Generic;
using OpenTK;
using JalleZo;
using System.Drawing;

namespace GLutils
{
    public class StandardMatricesSupplier
    {
        Dictionary<StandardModelIdentifier, float[]> modelViewMatricesCache = new Dictionary<StandardModelIdentifier, float[]>();
        /// <summary>
        /// Keys are exact float radii, so a radius differing in any bit builds and caches another
        /// matrix.
        /// </summary>
        Dictionary<float, float[]> projectionMatricesCache = new Dictionary<float, float[]>();
        /// <summary>
        /// Sizes and scale the projection cache was built for, compared on every projection
        /// request.
        /// </summary>
        SizeF cachedEaglViewSize;
        float cachedScreenScaleFactor;
        SizeF cachedViewPortSize;

        /// <summary>
        /// Field of view in degrees; only its half, 14.5, enters the sine and tangent below.
        /// </summary>
        static float fov = 29;

        public StandardMatricesSupplier()
        {
        }

        public float[] GetProjectionMatrix(float radius, SizeF eaglViewSize, float screenScaleFactor, SizeF viewPortSize)
        {
            float[] projectionMatrix = null;
            // The cache is keyed by radius and is emptied whenever the view, scale or viewport
            // size differs from the one its matrices were built for.
            if (eaglViewSize != cachedEaglViewSize || screenScaleFactor != cachedScreenScaleFactor || viewPortSize != cachedViewPortSize)
            {
                projectionMatricesCache.Clear();
                cachedEaglViewSize = eaglViewSize;
                cachedScreenScaleFactor = screenScaleFactor;
                cachedViewPortSize = viewPortSize;
            }
            projectionMatricesCache.TryGetValue(radius, out projectionMatrix);
            if (projectionMatrix == null)
            {
                double tangenceHalfFov = Math.Tan(ConvertToRadians(fov / 2));

                // Near plane: r/sin(fov/2) is the distance at which a sphere of radius r just fits
                // the view cone, where GetModelViewMatrix puts its centre, and subtracting 2r
                // leaves the near plane r in front of the sphere; for r = 1, 1/sin(14.5°) ≈ 3.99,
                // so near ≈ 1.99.
                float zDist = radius / (float)Math.Sin(ConvertToRadians(fov / 2)) - 2 * radius;

                float coefforviewport = 0;
                if (eaglViewSize.Width > eaglViewSize.Height)
                {
                    // Near-plane units per pixel, fitting the field of view to the view's shorter
                    // side in pixels; for r = 1 and a 320×480 view at scale 2, 0.2586 × 1.99 / 640
                    // ≈ 0.0008, so a 640-pixel-wide viewport gets xMax ≈ 0.52.
                    coefforviewport = (float)tangenceHalfFov * zDist / (eaglViewSize.Height * screenScaleFactor);
                }
                else
                {
                    coefforviewport = (float)tangenceHalfFov * zDist / (eaglViewSize.Width * screenScaleFactor);
                }

                // Negating yMax puts top below bottom, which flips the frustum's vertical axis.
                float yMax = -coefforviewport * viewPortSize.Height;
                float yMin = -yMax;
                float xMax = coefforviewport * viewPortSize.Width;
                float xMin = -xMax;

                // Far plane sits r behind the sphere's back: 1.99 + 4 = 5.99 for r = 1.
                float far2 = zDist + 4 * radius;

                projectionMatrix = CreateFrustum(xMin, xMax, yMin, yMax, zDist, far2);
                projectionMatricesCache[radius] = projectionMatrix;
            }

            return projectionMatrix;
        }

        public float[] GetModelViewMatrix(DrawableModel model, GLutilsDeviceOrientation orientation, float radius)
        {
            float[] modelViewMatrix = null;
            StandardModelIdentifier currentModel = new StandardModelIdentifier(model.Type, orientation);
            modelViewMatricesCache.TryGetValue(currentModel, out modelViewMatrix);
            if (modelViewMatrix == null)
            {
                modelViewMatrix = new float[]
                {
                    1,  0,  0, 0,
                    0, -1,  0, 0,
                    0,  0, -1, 0,
                    0,   0,  0,  1};

                // Earth and Mars get a fixed tilt before the orientation turn; LandscapeRight gets
                // no turn.
                if (model.Type == ModelType.Earth || model.Type == ModelType.Mars)
                {
                    ShaderUtils.RotatePoseMatrix(-70, 1, 0, 0, modelViewMatrix);
                    ShaderUtils.RotatePoseMatrix(30, 0, 0, 1, modelViewMatrix);
                }

                switch (orientation)
                {
                    case GLutilsDeviceOrientation.LandscapeLeft:
                        ShaderUtils.ApplyRotationAroundZAxis(Math.PI, modelViewMatrix);
                        break;
                    case GLutilsDeviceOrientation.Portrait:
                        ShaderUtils.ApplyRotationAroundZAxis(-Math.PI / 2, modelViewMatrix);
                        break;
                    case GLutilsDeviceOrientation.PortraitUpsideDown:
                        ShaderUtils.ApplyRotationAroundZAxis(Math.PI / 2, modelViewMatrix);
                        break;
                    default:
                        break;
                }

                modelViewMatricesCache[currentModel] = modelViewMatrix;
            }

            // Written on every call, cache hits included, and after the rotations so it stays
            // unrotated: zDist + 2r = r/sin(fov/2), about 3.99 for r = 1, which is midway between
            // the near and far planes.
            modelViewMatrix[14] = (radius / (float)Math.Sin(ConvertToRadians(fov / 2)) - 2 * radius) + (2 * radius);
            return modelViewMatrix;
        }

        /// <summary>
        /// Dictionary's default comparer uses this IEquatable implementation, so Equals decides key
        /// identity; the XOR hash lets some distinct pairs collide, which only costs a comparison.
        /// </summary>
        private class StandardModelIdentifier : IEquatable<StandardModelIdentifier>
        {
            private ModelType type;
            private GLutilsDeviceOrientation orientation;
            public StandardModelIdentifier (ModelType type, GLutilsDeviceOrientation orientation)
            {
                this.type = type;
                this.orientation = orientation;
            }

            public bool Equals(StandardModelIdentifier other)
            {
                return other.type == this.type && other.orientation == this.orientation;
            }

            public override int GetHashCode()
            {
                return (int)this.type ^ (int)this.orientation;
            }
        }

        private float ConvertToRadians(float degrees)
        {
            return (float)((degrees * Math.PI) / 180.0f);
        }

        /// <summary>
        /// Unlike glFrustum, w takes +z (matrix[11] = 1) and C is positive, so depth runs from -1
        /// at z = near to +1 at z = far; with the symmetric bounds passed here, A and B are 0.
        /// </summary>
        private float[] CreateFrustum(float left, float right, float bottom, float top, float near, float far)
        {
            float A = -(right + left) / (right - left);
            float B = -(top + bottom) / (top - bottom);
            float C = (far + near) / (far - near);
            float D = -(2 * far * near) / (far - near);
            float[] matrix = new float[16];
            matrix[0] = (2 * near) / (right - left);
            matrix[5] = (2 * near) / (top - bottom);
            matrix[8] = A;
            matrix[9] = B;
            matrix[10] = C;
            matrix[11] = 1;
            matrix[14] = D;
            return matrix;
        }
    }
}
