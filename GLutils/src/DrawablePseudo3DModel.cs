/*
 * Downloads the six face textures of a pseudo-3D model one after another, turns each into a
 * Texture and reports combined progress. PopulateAsync builds the ordered URL list and starts the
 * first request. The completion handler loads each image and then requests the next URL on the
 * same loader until all six are done. The shared currentIndex keeps both handlers pointed at the
 * file being downloaded.
 */
using System;
using System.Collections.Generic;

using JalleZo;
using DraneNiaNetwork;

namespace GLutils
{
	/// <summary>
	/// Drawable pseudo-3D model
	/// </summary>
	class DrawablePseudo3DModel:DrawableModel
	{
		ModelPseudo3D dbModel=null;
		List<string> textureURLs=null;
		/// <summary>
		/// Position of the file being downloaded. IndexOf starts searching here, so if two faces
		/// share a URL, the current one is found rather than an earlier duplicate.
		/// </summary>
		int currentIndex=0;
		
		public DrawablePseudo3DModel (ModelPseudo3D model)
		{
			dbModel=model;
			this.Width=dbModel.Width;
			this.Height=dbModel.Height;
			this.Depth=dbModel.Depth;
		}
		
		#region Properties
		
		public int Depth{ get; protected set; }
		
		/// <summary>
		/// Type of model
		/// </summary>
		/// <value><see cref="ModelType"/></value>
		public override ModelType Type{
			get{ return ModelType.ModelPseudo3D;}
		}

		internal override ModelMesh Mesh{
			get{ return null;}
		}
		#endregion
		
		public override void PopulateAsync ()
		{
			// All six face URLs must be non-empty; otherwise population fails at once with
			// ServerErrors.Unknown.
			if(dbModel.TopTextureURL!=String.Empty
			   && dbModel.BottomTextureURL!=String.Empty
			   && dbModel.LeftTextureURL!=String.Empty
			   && dbModel.RightTextureURL!=String.Empty
			   && dbModel.RearTextureURL!=String.Empty
			   && dbModel.FrontTextureURL!=String.Empty){
				
				// The order is top, bottom, left, right, rear, front, and Textures receives the
				// images in that same order.
				textureURLs=new List<string>();
				currentIndex=0;
				textureURLs.Add(MediaLoader.UrlFromRelativePath(dbModel.TopTextureURL));
				textureURLs.Add(MediaLoader.UrlFromRelativePath(dbModel.BottomTextureURL));
				textureURLs.Add(MediaLoader.UrlFromRelativePath(dbModel.LeftTextureURL));
				textureURLs.Add(MediaLoader.UrlFromRelativePath(dbModel.RightTextureURL));
				textureURLs.Add(MediaLoader.UrlFromRelativePath(dbModel.RearTextureURL));
				textureURLs.Add(MediaLoader.UrlFromRelativePath(dbModel.FrontTextureURL));
				
				MediaLoader loader=new MediaLoader();
				loader.OnChangeDownloadProgress+=HandleOnChangeDownloadProgress;
				loader.OnCompleteDownload+=HandleOnCompleteDownload;
				// Only the first file is requested here; each later one is chained from
				// HandleOnCompleteDownload.
				loader.GetFileAsync(textureURLs[0],true,DownloadPriority.Normal);
				
				return;
			}
			FireOnCompletePopulation(this,new OnCompletePopulationEventArgs(false,ServerErrors.Unknown));
		}
		
		void HandleOnCompleteDownload (object sender, OnCompleteDownloadEventArgs e)
		{
			if(e.Success){
				int index=textureURLs.IndexOf(e.FileURL,currentIndex);
				Texture tempTexture=new Texture();
				tempTexture.LoadImage(e.DownloadedFile);
				Textures.Add(tempTexture);
				// Progress after a finished file is (index+1)/6, for example 0.5 after the third.
				this.FireOnChangePopulationProgress(this,new OnChangePopulationProgressEventArgs((index+1)/6.0));
				
				if(index<5){
					MediaLoader loader=(MediaLoader)sender;
					currentIndex=index+1;
					loader.GetFileAsync(textureURLs[index+1],true,DownloadPriority.Normal);
				}else{
					IsPopulated=true;
					FireOnCompletePopulation(this,new OnCompletePopulationEventArgs(true,ServerErrors.NO_ERRORS));
				}
			}else{
				// Any failed file stops the chain and passes the loader's error code on.
				FireOnCompletePopulation(this,new OnCompletePopulationEventArgs(false,e.ErrorCode));
			}
		}
		
		void HandleOnChangeDownloadProgress (object sender, OnChangeDownloadProgressEventArgs e)
		{
			int index=textureURLs.IndexOf(e.FileURL,currentIndex);
			// Finished files count as whole sixths, plus the current file's byte fraction: index 2
			// at half done gives 2/6 + 0.5/6 ≈ 0.417.
			double fullProgress=(index/6.0)+(((double)e.BytesReceived/(double)e.TotalBytes)/6.0);
			FireOnChangePopulationProgress(this,new OnChangePopulationProgressEventArgs(fullProgress));
		}
		
		protected override void FireOnCompletePopulation (object sender, OnCompletePopulationEventArgs e)
		{
			// Drops the URL list on both success and failure, before the base handling runs.
			textureURLs=null;
			base.FireOnCompletePopulation (sender, e);
		}

		public override DrawableModel MakeCopy (IModel model)
		{
			DrawablePseudo3DModel retValue=null;
			// Returns null unless model is pseudo-3D. The copy keeps this instance's sizes,
			// replacing those the constructor read from model.
			if(model.Type==ModelType.ModelPseudo3D){
				retValue=new DrawablePseudo3DModel((ModelPseudo3D)model);
				retValue.Width=this.Width;
				retValue.Height=this.Height;
				retValue.Depth=this.Depth;
			}
			
			return retValue;
		}
	}
}
