using System;
using System.Formats.Nrbf;
using System.IO;
using System.Runtime.Serialization;

namespace GLutils
{
    /// <summary>
    /// The mesh of a drawable model as flat arrays ready for GL: xyz per vertex in Vertices and
    /// Normals, uv per vertex in TexCoords, three vertex indices per triangle in Indices.
    /// Drawable3DModel caches it on disk with BinaryFormatter and reads it back with Decode.
    /// </summary>
    [Serializable]
    class ModelMesh : ICloneable
    {
        /// <summary>
        /// A square of side 1 centred on the origin in the XY plane, facing +Z, with the texture
        /// spread over it. 2D models scale a clone of it to their width and height.
        /// </summary>
        public static readonly ModelMesh Square = new ModelMesh
        {
            Vertices = new float[] { -0.5f, -0.5f, 0, 0.5f, -0.5f, 0, 0.5f, 0.5f, 0, -0.5f, 0.5f, 0 },
            Normals = new float[] { 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 1 },
            TexCoords = new float[] { 0, 0, 1, 0, 1, 1, 0, 1 },
            Indices = new ushort[] { 0, 1, 2, 0, 2, 3 }
        };

        public ModelMesh()
        {
        }

        /// <summary>
        /// Takes the vertices and triangles of a loaded OBJ mesh; a mesh whose loading failed has
        /// none and gives empty arrays.
        /// </summary>
        public ModelMesh(ObjMesh objMesh)
        {
            var vertices = objMesh.Vertices ?? new ObjMesh.ObjVertex[0];
            var triangles = objMesh.Triangles ?? new ObjMesh.ObjTriangle[0];

            this.Vertices = new float[vertices.Length * 3];
            this.Normals = new float[vertices.Length * 3];
            this.TexCoords = new float[vertices.Length * 2];
            for (int i = 0; i < vertices.Length; i++)
            {
                this.Vertices[i * 3] = vertices[i].Vertex.X;
                this.Vertices[i * 3 + 1] = vertices[i].Vertex.Y;
                this.Vertices[i * 3 + 2] = vertices[i].Vertex.Z;
                this.Normals[i * 3] = vertices[i].Normal.X;
                this.Normals[i * 3 + 1] = vertices[i].Normal.Y;
                this.Normals[i * 3 + 2] = vertices[i].Normal.Z;
                this.TexCoords[i * 2] = vertices[i].TexCoord.X;
                this.TexCoords[i * 2 + 1] = vertices[i].TexCoord.Y;
            }

            this.Indices = new ushort[triangles.Length * 3];
            for (int i = 0; i < triangles.Length; i++)
            {
                this.Indices[i * 3] = (ushort)triangles[i].Index0;
                this.Indices[i * 3 + 1] = (ushort)triangles[i].Index1;
                this.Indices[i * 3 + 2] = (ushort)triangles[i].Index2;
            }
        }

        public float[] Vertices { get; set; }
        public float[] Normals { get; set; }
        public float[] TexCoords { get; set; }
        public ushort[] Indices { get; set; }

        /// <summary>
        /// The bounding sphere of the current vertices, worked out on each call so that it follows
        /// changes made to Vertices.
        /// </summary>
        public MeshParameters Parameters
        {
            get { return new MeshParameters(this.Vertices); }
        }

        /// <summary>
        /// Reads a mesh that BinaryFormatter wrote, building no object but the mesh and its
        /// arrays; any other content, such as a downloaded OBJ file, throws.
        /// </summary>
        public static ModelMesh Decode(Stream stream)
        {
            ClassRecord record = NrbfDecoder.DecodeClassRecord(stream, leaveOpen: true);
            if (!record.TypeNameMatches(typeof(ModelMesh)))
                throw new SerializationException("Not a mesh: " + record.TypeName.FullName);

            return new ModelMesh
            {
                Vertices = ReadArray<float>(record, "Vertices"),
                Normals = ReadArray<float>(record, "Normals"),
                TexCoords = ReadArray<float>(record, "TexCoords"),
                Indices = ReadArray<ushort>(record, "Indices")
            };
        }

        /// <summary>
        /// The array that BinaryFormatter wrote for an auto-property, under its backing field.
        /// </summary>
        private static T[] ReadArray<T>(ClassRecord record, string property)
        {
            string field = "<" + property + ">k__BackingField";
            return ((SZArrayRecord<T>)record.GetArrayRecord(field)).GetArray();
        }

        public object Clone()
        {
            return new ModelMesh
            {
                Vertices = (float[])this.Vertices.Clone(),
                Normals = (float[])this.Normals.Clone(),
                TexCoords = (float[])this.TexCoords.Clone(),
                Indices = (ushort[])this.Indices.Clone()
            };
        }

        /// <summary>
        /// Centre of the bounding box and the radius around it that holds every vertex.
        /// </summary>
        public class MeshParameters
        {
            public MeshParameters(float[] vertices)
            {
                this.Center = new float[3];
                if (vertices.Length == 0)
                    return;

                for (int axis = 0; axis < 3; axis++)
                {
                    float min = vertices[axis], max = vertices[axis];
                    for (int i = axis; i < vertices.Length; i += 3)
                    {
                        min = Math.Min(min, vertices[i]);
                        max = Math.Max(max, vertices[i]);
                    }
                    this.Center[axis] = (min + max) / 2;
                }

                double radius = 0;
                for (int i = 0; i < vertices.Length; i += 3)
                {
                    double dx = vertices[i] - this.Center[0];
                    double dy = vertices[i + 1] - this.Center[1];
                    double dz = vertices[i + 2] - this.Center[2];
                    radius = Math.Max(radius, Math.Sqrt(dx * dx + dy * dy + dz * dz));
                }
                this.Radius = (float)radius;
            }

            public float[] Center { get; private set; }
            public float Radius { get; private set; }
        }
    }
}
