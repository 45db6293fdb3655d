/*
 * Static helpers for an OpenGL ES 2.0 renderer: 4x4 pose matrices stored as 16-float column-major
 * arrays, shader compile and program link with console logging, and solving for an in-plane
 * translation. The matrix helpers edit the caller's array in place. RotatePoseMatrix and
 * ApplyInverseTransformationMatrix build a temporary matrix and pass it through MultiplyMatrix,
 * whose scratch buffer lets the output be the same array as an input. CreateProgramFromBuffer
 * calls InitShader twice and then links, returning 0 on failure. CalculateTranslation chains
 * TransformVector and ComputeCoefficents to express a vector in the axes of a model-view matrix.
 */
using System;
using System.Linq;
using System.Text;
using OpenTK.Graphics.ES20;

namespace GLutils
{
    /// <summary>
    /// All members are static and keep no state; every matrix argument is a 16-element array.
    /// </summary>
    public static class ShaderUtils
    {
        /// <summary>
        /// glGetError returns one recorded flag per call and 0 once none remain. The loop prints
        /// each pending code tagged with the operation name, which leaves the queue empty for the
        /// next check.
        /// </summary>
        public static void CheckGlError(string operation)
        {
            for (int error = (int)GL.GetError(); error != 0; error = (int)GL.GetError())
            {
                Console.WriteLine("after " + operation + " glError: " + error);
            }
        }

        /// <summary>
        /// Post-multiplies by a translation, M = M * T(x,y,z). Only column 3 (elements 12 to 15)
        /// changes: it becomes itself plus x, y and z times columns 0, 1 and 2. From the identity,
        /// (1,2,3) gives elements 12..14 = 1, 2, 3, and element 15 stays 1.
        /// </summary>
        public static void TranslatePoseMatrix(float x, float y, float z, float[] matrix)
        {
            matrix[12] += x * matrix[0] + y * matrix[4] + z * matrix[8];
            matrix[13] += x * matrix[1] + y * matrix[5] + z * matrix[9];
            matrix[14] += x * matrix[2] + y * matrix[6] + z * matrix[10];
            matrix[15] += x * matrix[3] + y * matrix[7] + z * matrix[11];
        }

        /// <summary>
        /// Post-multiplies by a rotation of angle degrees about axis (x,y,z), M = M * R, so the
        /// rotation acts in the model's local frame before the existing transform.
        /// </summary>
        public static void RotatePoseMatrix(float angle, float x, float y, float z, float[] matrix)
        {
            float[] RotationMatrix = new float[16];
            SetRotationMatrix(angle, x, y, z, RotationMatrix);
            MultiplyMatrix(matrix, RotationMatrix, matrix);
        }

        /// <summary>
        /// Post-multiplies by a scale, M = M * S. Columns 0, 1 and 2 are multiplied by x, y and z,
        /// and the translation column 12..15 is left as it is.
        /// </summary>
        public static void ScalePoseMatrix(float x, float y, float z, float[] matrix)
        {
            matrix[0] *= x;
            matrix[1] *= x;
            matrix[2] *= x;
            matrix[3] *= x;
            matrix[4] *= y;
            matrix[5] *= y;
            matrix[6] *= y;
            matrix[7] *= y;
            matrix[8] *= z;
            matrix[9] *= z;
            matrix[10] *= z;
            matrix[11] *= z;
        }

        /// <summary>
        /// Matrix multiplication with column major matrices
        /// </summary>
        public static void MultiplyMatrix(float[] matrixA, float[] matrixB, float[] matrixC)
        {
            int i;

            // Computes C = A * B, with element (row i, column j) at index j*4+i. Sums go into tmp
            // and are copied out only at the end, so matrixC may be the same array as matrixA or
            // matrixB, as RotatePoseMatrix and ApplyRotationAroundZAxis require.
            float[] tmp = new float[16];
            for (i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    tmp[j * 4 + i] = 0.0f;

                    for (int k = 0; k < 4; k++)
                        tmp[j * 4 + i] += matrixA[k * 4 + i] * matrixB[j * 4 + k];
                }
            }

            for (i = 0; i < 16; i++)
                matrixC[i] = tmp[i];
        }

        /// <summary>
        /// Post-multiplies by a translation of -newCenter, M = M * T(-c), the same effect as
        /// TranslatePoseMatrix with the three components negated. Only newCenter[0..2] are read.
        /// </summary>
        public static void ApplyInverseTransformationMatrix(float[] matrix, float[] newCenter)
        {
            float[] translationMatrix = { 1, 0, 0, 0,
                                  0, 1, 0, 0,
                                  0, 0, 1, 0,
                                  0, 0, 0, 1 };
            translationMatrix[12] = -newCenter[0];
            translationMatrix[13] = -newCenter[1];
            translationMatrix[14] = -newCenter[2];

            MultiplyMatrix(matrix, translationMatrix, matrix);
        }

        /// <summary>
        /// Creates and compiles one shader object and returns its handle, or 0 if GL could not
        /// create one. A compile failure only prints the info log and the nonzero handle is still
        /// returned, so in CreateProgramFromBuffer such a failure surfaces at link time.
        /// </summary>
        private static int InitShader(All shaderType, string pszSource)
        {
            int shader = GL.CreateShader(shaderType);

            if (shader != 0)
            {
                // A single source string is passed, and the null length array makes GL take the
                // string in full.
                GL.ShaderSource(shader, 1, new string[]{pszSource}, (int[])null);

                GL.CompileShader(shader);
                int[] compiled = new int[1];
                GL.GetShader(shader, All.CompileStatus, ref compiled[0]);
                if (compiled[0] == 0)
                {
                    int[] infoLen = new int[1];
                    GL.GetShader(shader, All.InfoLogLength, ref infoLen[0]);
                    // The log is read only when GL reports a nonzero length, and the StringBuilder
                    // is given that capacity before the call fills it.
                    if (infoLen[0] != 0)
                    {
                        StringBuilder infoLog = new StringBuilder(infoLen[0]);
                        int pLen = 0;
                        GL.GetShaderInfoLog(shader, infoLen[0], ref pLen, infoLog);
                        Console.WriteLine("Could not compile shader " + shader + ": " + infoLog.ToString());
                    }
                }
            }

            return shader;
        }

        /// <summary>
        /// Compiles both sources and links them into a program. Returns its handle, or 0 when
        /// either shader handle is 0, program creation fails, or the link status is not 1 (GL
        /// true). A program that fails to link is deleted before 0 is returned.
        /// </summary>
        public static int CreateProgramFromBuffer(string pszVertexSource, string pszFragmentSource)
        {
            int program = 0;
            int vertexShader = InitShader(All.VertexShader, pszVertexSource);
            int fragmentShader = InitShader(All.FragmentShader, pszFragmentSource);

            // Create the program and assign the fragment and vertex shaders
            if (vertexShader != 0 && fragmentShader != 0)
            {
                program = GL.CreateProgram();

                if (program != 0)
                {
                    GL.AttachShader(program, vertexShader);
                    // An error drain follows each attach so that a failure is logged against the
                    // call that caused it.
                    CheckGlError("glAttachShader");
                    GL.AttachShader(program, fragmentShader);
                    CheckGlError("glAttachShader");
                    GL.LinkProgram(program);

                    int[] linkStatus = new int[1];
                    GL.GetProgram(program, All.LinkStatus, ref linkStatus[0]);
                    if (linkStatus[0] != 1)
                    {
                        int bufLength = 0;
                        GL.GetProgram(program, All.InfoLogLength, ref bufLength);
                        if (bufLength != 0)
                        {
                            var buf = new StringBuilder(bufLength);
                            GL.GetProgramInfoLog(program, bufLength, (int[])null, buf);
                            Console.WriteLine("Could not link program " + program + ": " + buf);
                        }
                        GL.DeleteProgram(program);
                        program = 0;
                    }
                }
            }
            return program;
        }

        /// <summary>
        /// Builds the axis-angle rotation in column-major form: c*I + t*n*n^T plus cross-product
        /// terms scaled by s. The angle is in degrees and the axis is normalised; a zero axis gives
        /// length 0 and NaN entries. Every element is overwritten, so any 16-float array can be
        /// passed in.
        /// </summary>
        private static void SetRotationMatrix(float angle, float x, float y, float z, float[] matrix)
        {
            double rangle = angle * Math.PI / 180.0;
            double c = Math.Cos(rangle);
            double s = Math.Sin(rangle);
            double t = 1.0 - Math.Cos(rangle);
            double length = Math.Sqrt(x * x + y * y + z * z);
            double[] n = new double[3];
            n[0] = x / length;
            n[1] = y / length;
            n[2] = z / length;

            for (int i = 0; i < 16; i++)
                matrix[i] = 0.0f;
            matrix[15] = 1f;

            // Places the sine terms off the diagonal. Element i*4+r is column i, row r, so i=0
            // writes row 1 = n.z*s and row 2 = -n.y*s. For 90 degrees about (0,0,1), column 0
            // becomes (0,1,0), which turns x into y.
            for (int i = 0; i < 3; i++)
            {
                matrix[i * 4 + ((i + 1) % 3)] = (float)(n[((i + 2) % 3)] * s);
                matrix[i * 4 + ((i + 2) % 3)] = (float)(-n[((i + 1) % 3)] * s);
            }

            // Adds t*n[i]*n[j] across the 3x3 block and c on its diagonal. The term is symmetric
            // in i and j, so here the index order does not change the result.
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                    matrix[i * 4 + j] += (float)(t * n[i] * n[j] + ((i == j) ? c : 0.0f));
            }
        }

        /// <summary>
        /// Transforms a vector by a given matrix
        /// </summary>
        private static void TransformVector(float[] vector, float[] matrix)
        {
            // Writes back only x, y and z and leaves vector[3] unchanged. With w = 0 the
            // translation column has no effect, which is how CalculateTranslation keeps only
            // rotation and scale.
            float[] tmp = new float[3] { vector[0] * matrix[0] + 
                                         vector[1] * matrix[4] + 
                                         vector[2] * matrix[8] + 
                                         vector[3] * matrix[12],

                                         vector[0] * matrix[1] + 
                                         vector[1] * matrix[5] + 
                                         vector[2] * matrix[9] + 
                                         vector[3] * matrix[13],
                                         
                                         vector[0] * matrix[2] + 
                                         vector[1] * matrix[6] + 
                                         vector[2] * matrix[10] + 
                                         vector[3] * matrix[14] };
            Array.Copy(tmp, vector, 3);
        }

        /// <summary>
        /// Solves X * a = Y by Gaussian elimination with back substitution, overwriting X and
        /// leaving the solution in Y. N comes from Y.Length, and X must be N by N and nonsingular.
        /// Pivot rows are divided from column k onward, so the diagonal counts as 1 without being
        /// written. Example: X = [[0,2],[1,0]], Y = [4,3] swaps rows to give Y = [3,4], then Y[1] =
        /// 4/2 = 2, and back substitution leaves Y = [3,2].
        /// </summary>
        private static void ComputeCoefficents(float[,] X, float[] Y)
        {
            int i2, i;
            int N = Y.Length;

            // Perform elimination on each row
            for (i = 0; i < N; i++)
            {
                int k = i + 1;
                
                // Find the first non-zero coefficient
                int tmpI = i;
                for (i2 = i; i2 < N; i2++)
                {
                    if (X[i2, i] != 0)
                    {
                        // Normalize this row by dividing every coefficient by the value found at [i]
                        for (int j = k; j < N; j++)
                            X[i2, j] /= X[i2, i];
                        // X[i2, i] still holds the divisor here because the loop above starts at k
                        // and never touches column i.
                        Y[i2] /= X[i2, i];

                        // Mark our row as found
                        tmpI = i2;
                        break;
                    }
                }

                // Perform a swap on the Y value if needed
                if (tmpI != i)
                {
                    // The whole row is swapped. That includes the leftover entries left of column
                    // i, which later steps never read.
                    for (i2 = 0; i2 < N; i2++)
                    {
                        // Swap the two values
                        float dI = X[i, i2];
                        X[i, i2] = X[tmpI, i2];
                        X[tmpI, i2] = dI;
                    }

                    // Perform our operation on the Y
                    float d = Y[i];
                    Y[i] = Y[tmpI];
                    Y[tmpI] = d;
                }

                // Perform Gaussian Elimination (all values below the main diagonal should be 0)
                for (i2 = k; i2 < N; i2++)
                    if (X[i2, i] != 0)
                    {
                        // Row i is already scaled so that its pivot counts as 1, which makes X[i2,
                        // i] itself the elimination factor. It stays unchanged during the inner
                        // loop because j starts at k.
                        for (int j = k; j < N; j++)
                            X[i2, j] -= X[i, j] * X[i2, i];
                        Y[i2] -= Y[i] * X[i2, i];
                    }
            }

            // Now, do the same process in reverse, we know that the last value in N is
            // already correct, so we go from there
            for (i2 = N - 2; i2 >= 0; i2--)
                for (int j = N - 1; j >= i2 + 1; j--)
                    Y[i2] -= X[i2, j] * Y[j];
        }

        /// <summary>
        /// Expresses vector in the basis of the model-view matrix's transformed x, y and z axes. It
        /// keeps only the first two coefficients, rescales them so their 2D length equals the
        /// length of vector, and sets the third to 0; result is replaced by a new array. Example:
        /// with the identity matrix and vector (3,4,12), s = 13, the solution is (3,4,12), d = 5,
        /// and result becomes (7.8, 10.4, 0). If both in-plane coefficients are 0, d is 0 and the
        /// division gives non-finite values.
        /// </summary>
        public static void CalculateTranslation(float[] modelViewMatrix,
                                              float[] vector, ref float[] result)
        {
            float[] xAxis = { 1.0f, 0.0f, 0.0f, 0.0f };
            float[] yAxis = { 0.0f, 1.0f, 0.0f, 0.0f };
            float[] zAxis = { 0.0f, 0.0f, 1.0f, 0.0f };

            // Transform the axes by the modelViewMatrix
            TransformVector(xAxis, modelViewMatrix);
            TransformVector(yAxis, modelViewMatrix);
            TransformVector(zAxis, modelViewMatrix);

            // Get the length of the vector
            double s = Math.Sqrt(vector[0] * vector[0] +
                                  vector[1] * vector[1] +
                                  vector[2] * vector[2]);

            // Now set up the matrix
            float[,] X = new float[3, 3];
            // Each transformed axis becomes one column of X, so solving X * a = vector gives a =
            // the inverse of the 3x3 part times vector.
            X[0, 0] = xAxis[0];
            X[0, 1] = yAxis[0];
            X[0, 2] = zAxis[0];
            X[1, 0] = xAxis[1];
            X[1, 1] = yAxis[1];
            X[1, 2] = zAxis[1];
            X[2, 0] = xAxis[2];
            X[2, 1] = yAxis[2];
            X[2, 2] = zAxis[2];
            // The solve works in place, so result starts as a copy of vector's x, y and z, and
            // vector itself is not modified.
            result = new float[] { vector[0], vector[1], vector[2] };
            ComputeCoefficents(X, result);

            // Normalize and multipy by s
            double d = Math.Sqrt(result[0] * result[0] + result[1] * result[1]);
            result[0] = (float)(result[0] / d * s);
            result[1] = (float)(result[1] / d * s);
            result[2] = 0;
        }

        /// <summary>
        /// Pre-multiplies by a rotation about z, M = Rz * M, whereas the pose helpers
        /// post-multiply. The angle is in radians, and cos and sin are rounded to whole numbers, so
        /// every entry is -1, 0 or 1. For example, π/2 gives v1 = 0 and v2 = 1, which maps x onto
        /// y.
        /// </summary>
        public static void ApplyRotationAroundZAxis(double angle, float[] matrix)
        {
            float v1 = (float)Math.Round(Math.Cos(angle));
            float v2 = (float)Math.Round(Math.Sin(angle));
            float[] rotMatrix = new float[] { v1, v2,  0, 0,
                                             -v2, v1,  0, 0,
                                              0 , 0 ,  1, 0,
                                              0 , 0 ,  0, 1};
            MultiplyMatrix(rotMatrix, matrix, matrix);
        }
    }
}
