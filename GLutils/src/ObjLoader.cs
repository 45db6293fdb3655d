/*
 * Parses Wavefront OBJ text into an ObjMesh, either on the calling thread or on a new background
 * thread that reports progress and completion through two events. Both entry points read every
 * line of the file into memory and hand the lines to the private Load. Load fills working lists of
 * positions, texture coordinates and normals from v, vt and vn lines. Each f line becomes a
 * triangle whose corners are merged into a deduplicated vertex table, which ends up in the mesh's
 * Vertices and Triangles. The working lists are fields that are reset per load and cleared
 * afterward, so one loader should run one load at a time.
 */
using System;
using System.IO;
using System.Globalization;
using System.Collections.Generic;

using OpenTK;

namespace GLutils
{
	class ObjLoader
	{
		#region Interfaces
		EventHandler<OnCompleteMeshLoadingEventArgs> onCompleteMeshLoading;
		EventHandler<OnChangeMeshLoadingProgressEventArgs> onChangeMeshLoadingProgress;
		
		/// <summary>
		/// Adds the handler without a lock. The combined delegate is swapped in with
		/// CompareExchange, and the loop retries if another thread replaced the field between the
		/// read and the swap.
		/// </summary>
		public event EventHandler<OnCompleteMeshLoadingEventArgs> OnCompleteMeshLoading{
            add {
                EventHandler<OnCompleteMeshLoadingEventArgs> handler = this.onCompleteMeshLoading;
                EventHandler<OnCompleteMeshLoadingEventArgs> compareHandler;
                do
                {
                    compareHandler = handler;
                    EventHandler<OnCompleteMeshLoadingEventArgs> newHandler = (EventHandler<OnCompleteMeshLoadingEventArgs>)EventHandler.Combine(compareHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.onCompleteMeshLoading, newHandler, compareHandler);
                } while (handler != compareHandler);
            }
            remove {
                EventHandler<OnCompleteMeshLoadingEventArgs> handler = this.onCompleteMeshLoading;
                EventHandler<OnCompleteMeshLoadingEventArgs> compareHandler;
                do
                {
                    compareHandler = handler;
                    EventHandler<OnCompleteMeshLoadingEventArgs> newHandler = (EventHandler<OnCompleteMeshLoadingEventArgs>)EventHandler.Remove(compareHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.onCompleteMeshLoading, newHandler, compareHandler);
                } while (handler != compareHandler);
            }
        }
		
		/// <summary>
		/// Uses the same lock-free add and remove pattern as OnCompleteMeshLoading.
		/// </summary>
		public event EventHandler<OnChangeMeshLoadingProgressEventArgs> OnChangeMeshLoadingProgress{
            add {
                EventHandler<OnChangeMeshLoadingProgressEventArgs> handler = this.onChangeMeshLoadingProgress;
                EventHandler<OnChangeMeshLoadingProgressEventArgs> compareHandler;
                do
                {
                    compareHandler = handler;
                    EventHandler<OnChangeMeshLoadingProgressEventArgs> newHandler = (EventHandler<OnChangeMeshLoadingProgressEventArgs>)EventHandler.Combine(compareHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.onChangeMeshLoadingProgress, newHandler, compareHandler);
                } while (handler != compareHandler);
            }
            remove {
                EventHandler<OnChangeMeshLoadingProgressEventArgs> handler = this.onChangeMeshLoadingProgress;
                EventHandler<OnChangeMeshLoadingProgressEventArgs> compareHandler;
                do
                {
                    compareHandler = handler;
                    EventHandler<OnChangeMeshLoadingProgressEventArgs> newHandler = (EventHandler<OnChangeMeshLoadingProgressEventArgs>)EventHandler.Remove(compareHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.onChangeMeshLoadingProgress, newHandler, compareHandler);
                } while (handler != compareHandler);
            }
        }
		#endregion
		
		/// <summary>
		/// Separators that split a line into tokens and a face corner into its v/vt/vn index parts.
		/// </summary>
		char[] splitCharacters={' '};
		char[] faceParamaterSplitter={'/'};
		
		List<Vector3> vertices;
		List<Vector3> normals;
		List<Vector2> texCoords;
		/// <summary>
		/// Maps each distinct combination of position, texture coordinate and normal to its slot in
		/// objVertices, so repeated corners reuse one index.
		/// </summary>
		Dictionary<ObjMesh.ObjVertex, int> objVerticesIndexDictionary;
		List<ObjMesh.ObjVertex> objVertices;
		List<ObjMesh.ObjTriangle> objTriangles;
		
		public ObjLoader ()
		{
			
		}
		
		/// <summary>
		/// Load the specified mesh and fileInfo.
		/// </summary>
		/// <param name='mesh'>
		/// Mesh.
		/// </param>
		/// <param name='fileInfo'>
		/// File info.
		/// </param>
		public bool Load(ObjMesh mesh, FileInfo fileInfo)
		{
			// Synchronous path: no progress or completion events are fired. Any read or parse
			// error is written to the console and reported as false. Because mesh is assigned only
			// after parsing finishes, a failed load leaves it unchanged.
			try
			{
				List<string> lines=new List<string>();
				using (StreamReader reader = new StreamReader (fileInfo.FullName)) {
					string inputLine = String.Empty;
					while ((inputLine = reader.ReadLine()) != null) {
						lines.Add(inputLine);
					}
				}
				this.Load(mesh, lines, false);
				return true;
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
				return false;
			}
		}
		
		/// <summary>
		/// Loads the specified mesh from the file on a background thread.
		/// </summary>
		/// <param name='fileInfo'>
		/// File info.
		/// </param>
		public void LoadAsync(ObjMesh mesh, FileInfo fileInfo)
		{
			// Runs the whole read and parse on a new thread, so both events are raised on that
			// thread rather than the caller's. Completion carries true after parsing, or false
			// after any exception.
			new System.Threading.Thread(
				delegate ()
				{
					try
					{
						List<string> lines=new List<string>();
						using (StreamReader reader = new StreamReader (fileInfo.FullName)) {
							string inputLine = String.Empty;
							while ((inputLine = reader.ReadLine()) != null) {
								lines.Add(inputLine);
							}
						}
						this.Load(mesh, lines, true);
			            this.FireOnCompleteMeshLoading(this, new OnCompleteMeshLoadingEventArgs(true));
					}
					catch(Exception e)
					{
						Console.WriteLine(e.Message);
			            this.FireOnCompleteMeshLoading(this, new OnCompleteMeshLoadingEventArgs(false));
					}
				}
			).Start();
		}
		
		#region Firing events

		protected void FireOnCompleteMeshLoading(object sender, OnCompleteMeshLoadingEventArgs e) {
			if (this.onCompleteMeshLoading != null) this.onCompleteMeshLoading(sender, e);
		}

		protected void FireOnChangeMeshLoadingProgress(object sender, OnChangeMeshLoadingProgressEventArgs e) {
			if (this.onChangeMeshLoadingProgress != null) this.onChangeMeshLoadingProgress(sender, e);
		}
		
		#endregion
		
		void Load(ObjMesh mesh, List<string> lines, bool isAsync)
		{
			// The working collections are recreated here, so each load starts empty and one loader
			// can be reused for sequential loads.
			vertices = new List<Vector3>();
            normals = new List<Vector3>();
            texCoords = new List<Vector2>();
            objVerticesIndexDictionary = new Dictionary<ObjMesh.ObjVertex, int>();
            objVertices = new List<ObjMesh.ObjVertex>();
            objTriangles = new List<ObjMesh.ObjTriangle>();

			string line = string.Empty;
			int currentProgressPercentage = 0;
			
			for(int lineIndex = 0; lineIndex < lines.Count; lineIndex++)
			{
				//Async
				if(isAsync)
				{
					int percent = (int)Math.Floor(lineIndex * 100.0 / lines.Count);
					if (percent > currentProgressPercentage)
					{
						currentProgressPercentage = percent;
						this.FireOnChangeMeshLoadingProgress(this, new OnChangeMeshLoadingProgressEventArgs(currentProgressPercentage / 100.0));
					}
				}
				
				line = lines[lineIndex];
                // Trims surrounding spaces and turns each pair of spaces into one, so that a
                // double space does not yield an empty token.
                line = line.Trim(splitCharacters);
                line = line.Replace("  ", " "); //two spaces instead one
                string[] lineParameters = line.Split(splitCharacters);
				
				//Separate for parameters
                switch(lineParameters[0])
				{
					//Parameter line
					case "p":
						// Point elements are read but ignored. Other keywords, comment lines and
						// blank lines match no case and are skipped as well.
						break;
					//Point coordinates
					case "v":
						float x = ParseFloat(lineParameters[1]);
						float y = ParseFloat(lineParameters[2]);
						float z = ParseFloat(lineParameters[3]);
						vertices.Add(new Vector3(x,y,z));
						break;
	
					//Texture coordinates
					case "vt":
						float tx = ParseFloat(lineParameters[1]);
						float ty = ParseFloat(lineParameters[2]);
						texCoords.Add(new Vector2(tx,ty));
						break;
	
					//Normals
					case "vn":
						float nx = ParseFloat(lineParameters[1]);
						float ny = ParseFloat(lineParameters[2]);
						float nz = ParseFloat(lineParameters[3]);
						normals.Add(new Vector3(nx,ny,nz));
						break;
	
					//Face (polygon)
					case "f":
						ObjMesh.ObjTriangle tri = new ObjMesh.ObjTriangle();
						// Only the first three corner tokens are read, giving one triangle per f
						// line; each token becomes an index into objVertices.
						tri.Index0 = ParseFaceParameter(lineParameters[1]);
						tri.Index1 = ParseFaceParameter(lineParameters[2]);
						tri.Index2 = ParseFaceParameter(lineParameters[3]);
						objTriangles.Add(tri);
						break;
				}
			}
			
			// Reached only if every line parsed, so a failed load never touches mesh.
			mesh.Vertices = objVertices.ToArray();
			mesh.Triangles = objTriangles.ToArray();

			// Releases the working data; only the arrays handed to mesh stay alive.
			objVerticesIndexDictionary = null;
            vertices = null;
            normals = null;
            texCoords = null;
            objVertices = null;
            objTriangles = null;
		}
		
		float ParseFloat(string str)
		{
			// The invariant culture makes a dot the decimal separator regardless of the machine's
			// locale.
			return float.Parse(str, CultureInfo.InvariantCulture.NumberFormat);
		}
		
		/// <summary>
		/// Parse vertices
		/// </summary>
		/// <returns>
		/// The face parameter.
		/// </returns>
		/// <param name='faceParameter'>
		/// Face parameter.
		/// </param>
		int ParseFaceParameter(string faceParameter)
		{
			Vector3 v = new Vector3();
			// The texture coordinate and normal stay zero when the token omits them, as with 5 or
			// 5//2.
			Vector2 t = new Vector2();
			Vector3 n = new Vector3();
			
			// A token looks like v, v/vt, v//vn or v/vt/vn; splitting on slashes gives one to
			// three parts.
			string[] parameters=faceParameter.Split(faceParamaterSplitter);
			
			//Vertex index
			int vertexIndex=int.Parse(parameters[0]);
			// OBJ indices are 1-based, or relative to the end when negative. For example, 1 maps
			// to slot 0, and -1 with 10 positions read so far maps to slot 9.
			if(vertexIndex<0)
				vertexIndex=vertices.Count+vertexIndex;
			else
				vertexIndex-=1;
			v=vertices[vertexIndex];
		
			//Texture coords index
			if(parameters.Length>1 && parameters[1]!=String.Empty)
			{
				int textCoordIndex=int.Parse(parameters[1]);
				if(textCoordIndex<0)
					textCoordIndex=texCoords.Count+textCoordIndex;
				else
					textCoordIndex-=1;
				t = texCoords[textCoordIndex];
			}
			
			//Normal index
			if(parameters.Length>2)
			{
				int normalIndex=int.Parse(parameters[2]);
				if(normalIndex<0)
					normalIndex=normals.Count+normalIndex;
				else
					normalIndex-=1;
				n = normals[normalIndex];
			}
			
			// Combinations already seen return their existing index, keeping the vertex table free
			// of duplicates.
			return FindOrAddObjVertex(ref v, ref t, ref n);
		}
		
		int FindOrAddObjVertex(ref Vector3 vertex, ref Vector2 texCoord, ref Vector3 normal)
		{
			ObjMesh.ObjVertex objVertex=new ObjMesh.ObjVertex();
			objVertex.Vertex=vertex;
			objVertex.TexCoord=texCoord;
			objVertex.Normal=normal;
			
			int index=0;
			// The dictionary uses the struct's default value equality, so corners with the same
			// position, texture coordinate and normal share one entry.
			if(objVerticesIndexDictionary.TryGetValue(objVertex,out index))
				return index;
			
			objVertices.Add(objVertex);
			// The new vertex is appended and its slot recorded, so the returned index is its
			// position in the final Vertices array.
			objVerticesIndexDictionary[objVertex] = objVertices.Count - 1;
			return objVertices.Count-1;
		}
	}
}
