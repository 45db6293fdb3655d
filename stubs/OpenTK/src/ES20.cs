// Stand-in for Xamarin's OpenTK-1.0 OpenGL ES 2.0 binding (OpenTK.Graphics.ES20), part of the
// Android host. There is no GPU here: GL keeps the objects it hands out (textures, shaders,
// programs and their attribute and uniform locations), shaders with a source compile, programs
// with shaders link, drawing draws nothing, ReadPixels gives blank pixels and GetError reports no
// error. Enum values are OpenGL's own.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace OpenTK.Graphics.ES20
{
    public enum All
    {
        Triangles = 0x0004,
        DepthBufferBit = 0x0100,
        DepthTest = 0x0B71,
        Texture2D = 0x0DE1,
        UnsignedByte = 0x1401,
        UnsignedShort = 0x1403,
        Float = 0x1406,
        Rgb = 0x1907,
        Rgba = 0x1908,
        Linear = 0x2601,
        TextureMagFilter = 0x2800,
        TextureMinFilter = 0x2801,
        ColorBufferBit = 0x4000,
        Texture0 = 0x84C0,
        FragmentShader = 0x8B30,
        VertexShader = 0x8B31,
        CompileStatus = 0x8B81,
        LinkStatus = 0x8B82,
        InfoLogLength = 0x8B84,
    }

    public enum ErrorCode
    {
        NoError = 0,
    }

    /// <summary>
    /// The GL entry points that the app calls.
    /// </summary>
    public static class GL
    {
        class Shader
        {
            public All Type;
            public string Source = String.Empty;
        }

        class Program
        {
            public List<int> Shaders = new List<int>();
            public bool Linked;
            public Dictionary<string, int> Locations = new Dictionary<string, int>();
        }

        static readonly object sync = new object();
        static int lastId;
        static readonly Dictionary<int, Shader> shaders = new Dictionary<int, Shader>();
        static readonly Dictionary<int, Program> programs = new Dictionary<int, Program>();

        static int NextId()
        {
            return ++lastId;
        }

        public static ErrorCode GetError()
        {
            // Always NoError, whatever call came before; real GL reports errors such as an unknown
            // name or a bad enum.
            return ErrorCode.NoError;
        }

        #region Shaders and programs
        public static int CreateShader(All type)
        {
            lock (sync)
            {
                int id = NextId();
                shaders[id] = new Shader { Type = type };
                return id;
            }
        }

        public static void ShaderSource(int shader, int count, string[] source, int[] length)
        {
            lock (sync)
            {
                shaders[shader].Source = String.Concat(source, 0, Math.Min(count, source.Length));
            }
        }

        public static void CompileShader(int shader)
        {
        }

        /// <summary>
        /// CompileStatus is 1 for a shader that was given source; the info log is empty.
        /// </summary>
        public static void GetShader(int shader, All pname, ref int @params)
        {
            lock (sync)
            {
                Shader s;
                shaders.TryGetValue(shader, out s);
                // Real GL gives 0 here for source that fails to compile and fills the info log;
                // this stub never parses GLSL, so any non-blank source counts as compiled.
                if (pname == All.CompileStatus)
                    @params = s != null && s.Source.Trim().Length > 0 ? 1 : 0;
                else if (pname == All.InfoLogLength)
                    @params = 0;
            }
        }

        public static void GetShaderInfoLog(int shader, int bufSize, ref int length, StringBuilder infoLog)
        {
            length = 0;
        }

        public static int CreateProgram()
        {
            lock (sync)
            {
                int id = NextId();
                programs[id] = new Program();
                return id;
            }
        }

        public static void AttachShader(int program, int shader)
        {
            lock (sync)
            {
                programs[program].Shaders.Add(shader);
            }
        }

        /// <summary>
        /// A program links when it has a vertex and a fragment shader that compiled.
        /// </summary>
        public static void LinkProgram(int program)
        {
            lock (sync)
            {
                Program p = programs[program];
                bool vertex = false, fragment = false;
                foreach (int id in p.Shaders)
                {
                    Shader s;
                    if (shaders.TryGetValue(id, out s) && s.Source.Trim().Length > 0)
                    {
                        vertex |= s.Type == All.VertexShader;
                        fragment |= s.Type == All.FragmentShader;
                    }
                }
                // Unlike real GL, nothing checks that the vertex outputs match the fragment inputs
                // or that each shader has a main; each link drops the locations handed out before.
                p.Linked = vertex && fragment;
                p.Locations.Clear();
            }
        }

        public static void GetProgram(int program, All pname, ref int @params)
        {
            lock (sync)
            {
                Program p;
                programs.TryGetValue(program, out p);
                if (pname == All.LinkStatus)
                    @params = p != null && p.Linked ? 1 : 0;
                else if (pname == All.InfoLogLength)
                    @params = 0;
            }
        }

        public static void GetProgramInfoLog(int program, int bufSize, int[] length, StringBuilder infoLog)
        {
            if (length != null && length.Length > 0)
                length[0] = 0;
        }

        public static void DeleteProgram(int program)
        {
            lock (sync)
            {
                programs.Remove(program);
            }
        }

        public static void UseProgram(int program)
        {
        }

        /// <summary>
        /// A name that the linked program's shaders mention gets the next free location of that
        /// program; any other name gets -1, as in GL.
        /// </summary>
        public static int GetAttribLocation(int program, string name)
        {
            return Locate(program, name);
        }

        public static int GetUniformLocation(int program, string name)
        {
            return Locate(program, name);
        }

        static int Locate(int program, string name)
        {
            lock (sync)
            {
                Program p;
                if (!programs.TryGetValue(program, out p) || !p.Linked)
                    return -1;
                int location;
                if (p.Locations.TryGetValue(name, out location))
                    return location;
                foreach (int id in p.Shaders)
                {
                    Shader s;
                    // This is a plain substring test, so a name inside a longer one or inside a
                    // comment also gets a location. Attributes and uniforms share one numbering
                    // here: the first name asked gets 0 and the second gets 1, whichever kind each
                    // is. Real GL numbers them apart and gives -1 for inactive names.
                    if (shaders.TryGetValue(id, out s) && s.Source.Contains(name))
                    {
                        location = p.Locations.Count;
                        p.Locations[name] = location;
                        return location;
                    }
                }
                return -1;
            }
        }
        #endregion

        #region Textures
        public static void GenTextures(int n, int[] textureIds)
        {
            lock (sync)
            {
                // Texture names come from the same counter as shaders and programs, so they never
                // repeat one of theirs; real GL numbers textures on their own.
                for (int i = 0; i < n; i++)
                    textureIds[i] = NextId();
            }
        }

        public static void ActiveTexture(All texture)
        {
        }

        public static void BindTexture(All target, int texture)
        {
        }

        public static void TexParameter(All target, All pname, int param)
        {
        }

        public static void TexImage2D<T>(All target, int level, int internalformat, int width, int height, int border, All format, All type, T[] pixels) where T : struct
        {
        }
        #endregion

        #region Drawing state and drawing
        public static void Viewport(int x, int y, int width, int height)
        {
        }

        public static void ClearColor(float red, float green, float blue, float alpha)
        {
        }

        public static void Clear(int mask)
        {
        }

        public static void Enable(All cap)
        {
        }

        public static void Disable(All cap)
        {
        }

        public static void EnableVertexAttribArray(int index)
        {
        }

        public static void DisableVertexAttribArray(int index)
        {
        }

        public static void VertexAttribPointer<T>(int index, int size, All type, bool normalized, int stride, T[] ptr) where T : struct
        {
        }

        public static void Uniform1(int location, int x)
        {
        }

        public static void UniformMatrix4(int location, int count, bool transpose, float[] value)
        {
        }

        public static void DrawElements<T>(All mode, int count, All type, T[] indices) where T : struct
        {
        }
        #endregion

        #region Reading pixels
        /// <summary>
        /// Fills the requested rectangle with blank (all zero) pixels: nothing is ever drawn.
        /// </summary>
        public static void ReadPixels<T>(int x, int y, int width, int height, All format, All type, T[] pixels) where T : struct
        {
            Span<byte> bytes = MemoryMarshal.AsBytes(pixels.AsSpan());
            bytes.Slice(0, Math.Min(bytes.Length, width * height * BytesPerPixel(format, type))).Clear();
        }

        static int BytesPerPixel(All format, All type)
        {
            if (type != All.UnsignedByte)
                return 2;
            return format == All.Rgb ? 3 : 4;
        }
        #endregion
    }
}
