/*
 * Holds a triangle mesh read from an OBJ file as two arrays, with triangle corners stored as
 * indices into Vertices. The FileInfo constructor loads synchronously through an ObjLoader and
 * throws on failure. LoadAsync starts a background load and relays the loader's progress and
 * completion events as its own, with itself as sender. Both paths fill the properties through the
 * loader, which assigns them only after the whole file has parsed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using OpenTK;

namespace GLutils
{
	class ObjMesh
	{
		#region Structures
		/// <summary>
		/// Three indices into Vertices that form one triangle.
		/// </summary>
		[Serializable()]
        public struct ObjTriangle
        {
            public int Index0;
            public int Index1;
            public int Index2;
        }

		/// <summary>
		/// One distinct combination of position, normal and texture coordinate; the loader shares
		/// one entry among all corners with equal values.
		/// </summary>
		[Serializable()]
        public struct ObjVertex
        {
            public Vector3 Vertex;
            public Vector3 Normal;
            public Vector2 TexCoord;
        }
		#endregion

		#region Interfaces
		EventHandler<OnCompleteMeshLoadingEventArgs> onCompleteMeshLoading;
		
		EventHandler<OnChangeMeshLoadingProgressEventArgs> onChangeMeshLoadingProgress;
		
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
		/// Leaves Vertices and Triangles null until a load assigns them.
		/// </summary>
		public ObjMesh ()
		{
		
		}
		
		/// <summary>
		/// Load the specified fileInfo.
		/// </summary>
		/// <param name='fileInfo'>
		/// File info.
		/// </param>
		public ObjMesh(FileInfo fileInfo)
		{
			// The loader has already caught and printed the original exception; its false result
			// is turned into an IOException naming the file.
			ObjLoader loader=new ObjLoader();
			if (!loader.Load(this, fileInfo))
				throw new IOException("Could not load mesh from " + fileInfo.FullName);
		}
		
		#region Properties
		public ObjVertex[] Vertices { get; set; }
		public ObjTriangle[] Triangles { get; set; }
		#endregion
		
		/// <summary>
		/// Loads the mesh from the file on a background thread.
		/// </summary>
		/// <param name='fileInfo'>
		/// File info.
		/// </param>
		public void LoadAsync(FileInfo fileInfo)
		{
			// A new loader is created per call. Its events fire on the loader's background thread,
			// so handlers of this mesh's events run there too and must switch threads themselves
			// if they need another.
			ObjLoader loader=new ObjLoader();
			loader.OnChangeMeshLoadingProgress+=HandleOnChangeMeshLoadingProgress;
            loader.OnCompleteMeshLoading+=HandleOnCompleteMeshLoading;
			// Returns at once. Vertices and Triangles are set on the background thread just before
			// the completion event with success true.
			loader.LoadAsync(this, fileInfo);
		}
		
		#region Firing events
		/// <summary>
		/// Does nothing when there are no subscribers.
		/// </summary>
		protected void FireOnCompleteMeshLoading(object sender, OnCompleteMeshLoadingEventArgs e) {
			if (this.onCompleteMeshLoading != null) this.onCompleteMeshLoading(sender, e);
		}
		
		protected void FireOnChangeMeshLoadingProgress(object sender, OnChangeMeshLoadingProgressEventArgs e) {
			if (this.onChangeMeshLoadingProgress != null) this.onChangeMeshLoadingProgress(sender, e);
		}
		
		#region Event handlers
		/// <summary>
		/// Re-raises the event with this mesh as sender, so subscribers never see the loader.
		/// </summary>
		protected void HandleOnCompleteMeshLoading(object sender, OnCompleteMeshLoadingEventArgs e) {
			this.FireOnCompleteMeshLoading(this, e);
		}
		
		protected void HandleOnChangeMeshLoadingProgress(object sender, OnChangeMeshLoadingProgressEventArgs e) {
			this.FireOnChangeMeshLoadingProgress(this, e);
		}
		#endregion
		#endregion
	}
}
