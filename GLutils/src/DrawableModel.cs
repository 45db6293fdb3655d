/*
 * Turns database model records into renderable models that load their mesh and textures in the
 * background and carry their own transformation state. A caller builds one with FromDataBaseModel,
 * subscribes to the progress and completion events and then calls PopulateAsync; Mesh and Textures
 * stay unset until population finishes. The 2D model downloads one texture and stretches a unit
 * square mesh to its size. The 3D model steps through a state machine: it gets the mesh from a
 * cached decoded file or by downloading and parsing the model file, then downloads the texture.
 * Each step reports overall progress as a fraction from 0 to 1.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using DraneNiaNetwork;
using JalleZo;

namespace GLutils
{
    /// <summary>
    /// инфомации трансформации модели
    /// </summary>
    public abstract class DrawableModel
    {
        #region Ctor & Fields
        public DrawableModel()
        {
            // Transformations is created with a back reference to this model so ScaleToFit can
            // read the mesh radius; Textures starts empty and is filled only by population.
            this.Transformations = new DrawableModelTransformations(this);
            this.Textures = new List<Texture>();
        }

        internal List<Texture> Textures { get; private set; }
        #endregion

        #region Transformations
        public DrawableModelTransformations Transformations { get; protected set; }

        /// <summary>
        /// transformations information
        /// </summary>
        public class DrawableModelTransformations
        {
            #region Ctor and Fields
            /// <summary>
            /// Shared template for resets; instances never write to it and only copy it into their
            /// own rotationMatrix.
            /// </summary>
            static readonly float[] identityMatrix = new float[]{ 1, 0, 0, 0,
                                                                 0, 1, 0, 0,
                                                                 0, 0, 1, 0,
                                                                 0 ,0, 0, 1 };
            DrawableModel owner;
            float scale = 1;
            float rotationAngleZ = 0;
            /// <summary>
            /// Rotations about X and Y exist only in this matrix, not as stored angles, while the Z
            /// angle is kept separately in rotationAngleZ.
            /// </summary>
            internal float[] rotationMatrix;
            PointF fingerPosition = PointF.Empty;

            public DrawableModelTransformations(DrawableModel owner)
            {
                this.owner = owner;
                this.Translation = PointF.Empty;

                this.rotationMatrix = new float[16];
                // A private copy is needed because the X and Y rotation setters pass this array to
                // ShaderUtils.RotatePoseMatrix and ResetAll copies the identity back into it.
                Array.Copy(identityMatrix, this.rotationMatrix, 16);
            }
            #endregion

            public bool IsTransformed
            {
                get
                {
                    // Compares every piece of state with its default: scale 1, empty translation,
                    // zero Z angle, and the rotation matrix element by element against identity,
                    // so any X or Y rotation that changed the matrix counts as a transformation.
                    if (this.scale != 1)
                        return true;
                    if (this.Translation != PointF.Empty)
                        return true;
                    if (this.rotationAngleZ != 0)
                        return true;
                    for (int i = 0; i < DrawableModel.DrawableModelTransformations.identityMatrix.Length; i++)
                        if (this.rotationMatrix[i] != DrawableModel.DrawableModelTransformations.identityMatrix[i])
                            return true;

                    return false;
                }
            }

            /// <summary>
            /// Масштаб. По умолчанию - 1.
            /// </summary>
            public float Scale
            {
                get { return scale; }
                set { scale = value; }
            }

            /// <summary>
            /// Угол поворота по оси X в градусах. По умолчанию - 0.
            /// </summary>
            public float RotationAngleX
            {
                // Write-only, because the angle is handed straight to RotatePoseMatrix with axis
                // (1, 0, 0) together with rotationMatrix and is not stored.
                set { ShaderUtils.RotatePoseMatrix(value, 1, 0, 0, this.rotationMatrix); }
            }

            /// <summary>
            /// Угол поворота по оси Y в градусах. По умолчанию - 0.
            /// </summary>
            public float RotationAngleY
            {
                // Same as RotationAngleX, with axis (0, 1, 0).
                set { ShaderUtils.RotatePoseMatrix(value, 0, 1, 0, this.rotationMatrix); }
            }

            /// <summary>
            /// Угол поворота по оси Z в градусах. По умолчанию - 0.
            /// </summary>
            public float RotationAngleZ
            {
                get { return rotationAngleZ; }
                set { rotationAngleZ = value; }
            }

            /// <summary>
            /// последнее положение пальца.
            /// </summary>
            public PointF FingerPosition
            {
                get { return fingerPosition; }
                set { fingerPosition = value; }
            }

            /// <summary>
            /// Координаты модели на экране. Это смещение относительно центра маркера
            /// </summary>
            internal PointF Translation { get; set; }

            /// <summary>
            /// Масштабирует модель чтобы она вписалась в переданные габариты
            /// </summary>
            /// <param name="markerSize">вписать модель в габариты</param>
            public void ScaleToFit(SizeF markerSize)
            {
                // Makes the mesh diameter equal to the smaller side of the box; for example a 100
                // by 80 box and a radius of 20 give 80 / 40 = 2. The owner's Mesh must already be
                // set, so this is only meaningful after population.
                this.scale = Math.Min(markerSize.Width, markerSize.Height) / (2 * owner.Mesh.Parameters.Radius);
            }

            public void ResetTranslation()
            {
                // Clears both the offset and the last finger position together.
                this.Translation = PointF.Empty;
                fingerPosition = PointF.Empty;
            }

            public void ResetAll()
            {
                this.scale = 1;
                this.rotationAngleZ = 0;
                // Restores every default that IsTransformed checks, so afterwards IsTransformed
                // returns false.
                Array.Copy(DrawableModel.DrawableModelTransformations.identityMatrix, this.rotationMatrix, 16);
                this.ResetTranslation();
            }
        }
        #endregion

        #region Factory
        public static DrawableModel FromDataBaseModel(IModel model)
        {
            DrawableModel tableModel = null;
            // Chooses the subclass by model.Type and casts the record to the matching concrete
            // type; any other type throws.
            switch (model.Type)
            {
                case ModelType.Model2D:
                    tableModel = new Drawable2DModel((Model2D)model);
                    break;
                case ModelType.ModelPseudo3D:
                    tableModel = new DrawablePseudo3DModel((ModelPseudo3D)model);
                    break;
                case ModelType.Model3D:
                    tableModel = new Drawable3DModel((Model3D)model);
                    break;
                default:
                    throw new Exception("Unknown model type");
            }

            return tableModel;

        }
        #endregion 

        #region Async Population

        public event EventHandler<OnChangePopulationProgressEventArgs> OnChangePopulationProgress;
        public event EventHandler<OnCompletePopulationEventArgs> OnCompletePopulation;

        /// <summary>
        /// Returns at once; results arrive through OnChangePopulationProgress, with values from 0
        /// to 1, and OnCompletePopulation, with a success flag and an error code.
        /// </summary>
        public abstract void PopulateAsync();

        protected virtual void FireOnCompletePopulation(object sender, OnCompletePopulationEventArgs e)
        {
            // Raising an event with no subscribers is skipped.
            if (OnCompletePopulation != null)
            {
                OnCompletePopulation(sender, e);
            }
        }

        protected virtual void FireOnChangePopulationProgress(object sender, OnChangePopulationProgressEventArgs e)
        {
            if (OnChangePopulationProgress != null)
            {
                OnChangePopulationProgress(sender, e);
            }
        }
        #endregion

        #region General Model Parameters
        /// <summary>
        /// Virtual so the 3D model can derive it from its state instead of the stored value.
        /// </summary>
        public virtual bool IsPopulated { get; protected set; }
        public int Width { get; protected set; }
        public int Height { get; protected set; }

        public bool IsVisible { get; set; }

        public abstract ModelType Type { get; }
        #endregion

        internal abstract ModelMesh Mesh { get; }

        public abstract DrawableModel MakeCopy(IModel model);
    }

    class Drawable2DModel : DrawableModel
    {
        Model2D dbModel;
        ModelMesh mesh;

        public Drawable2DModel(Model2D model)
        {
            this.dbModel = model;
            this.Width = dbModel.Width;
            this.Height = dbModel.Height;
        }

        public override ModelType Type
        {
            get { return ModelType.Model2D; }
        }

        internal override ModelMesh Mesh
        {
            get
            {
                return mesh;
            }
        }

        public override void PopulateAsync()
        {
            // An empty texture URL ends population straight away with a failed completion and
            // BadInputParameter, without any download.
            if (this.dbModel.TextureURL != string.Empty)
            {
                MediaLoader l = new MediaLoader();
                l.OnChangeDownloadProgress += 
                    new EventHandler<OnChangeDownloadProgressEventArgs>(HandleOnChangeDownloadProgress);
                l.OnCompleteDownload += new EventHandler<OnCompleteDownloadEventArgs>(HandleOnCompleteDownload);
                // Loading continues in HandleOnCompleteDownload once the loader raises its
                // completion event.
                l.GetFileAsync(MediaLoader.UrlFromRelativePath(this.dbModel.TextureURL), true, DownloadPriority.Normal);
            }
            else
            {
                FireOnCompletePopulation(this, new OnCompletePopulationEventArgs(false, ServerErrors.BadInputParameter));
            }
        }

        private void HandleOnCompleteDownload(object sender, OnCompleteDownloadEventArgs e)
        {
            if (e.Success)
            {
                var tex = new Texture();
                tex.LoadImage(e.DownloadedFile);
                this.Textures.Add(tex);

                // The shared Square mesh is cloned so that scaling does not change it for other
                // models.
                this.mesh = (ModelMesh)ModelMesh.Square.Clone();
                // Vertices hold x, y, z triples, so only x is multiplied by Width and y by Height
                // while z is left as it is; a vertex x of 0.5 with Width 200 becomes 100.
                for (int i = 0; i < this.mesh.Vertices.Length / 3; i++)
                {
                    this.mesh.Vertices[i * 3] *= this.dbModel.Width;
                    this.mesh.Vertices[i * 3 + 1] *= this.dbModel.Height;
                }

                // IsPopulated and full progress are set before completion is fired, so completion
                // handlers see a ready model.
                IsPopulated = true;

                FireOnChangePopulationProgress(this,
                                    new OnChangePopulationProgressEventArgs(1));
                FireOnCompletePopulation(this, new OnCompletePopulationEventArgs(true, ServerErrors.NO_ERRORS));
            }
            else
            {
                FireOnCompletePopulation(this, new OnCompletePopulationEventArgs(false, e.ErrorCode));
            }
        }

        private void HandleOnChangeDownloadProgress(object sender, OnChangeDownloadProgressEventArgs e)
        {
            // Progress is the plain fraction of bytes received, because the texture is the 2D
            // model's only download.
            FireOnChangePopulationProgress(this,
                                new OnChangePopulationProgressEventArgs((double)(e.BytesReceived) / e.TotalBytes));
        }

        public override DrawableModel MakeCopy(IModel model)
        {
            // Returns null when the record is not a 2D model. The copy gets the size and the mesh
            // field but neither the textures nor IsPopulated.
            var dr = default(Drawable2DModel);
            if (model.Type == ModelType.Model2D)
            {
                dr = new Drawable2DModel((Model2D)model);
                dr.Width = this.Width;
                dr.Height = this.Height;
                dr.mesh = this.mesh;
            }
            return dr;
        }
    }

    class Drawable3DModel : DrawableModel
    {
        Model3D dbModel;
        ModelMesh mesh;

        /// <summary>
        /// Drives population; the order of the enum members matters because several handlers move
        /// on with state + 1.
        /// </summary>
        Drawable3DModelState state;

        /// <summary>
        /// The three step weights add up to 1: mesh download covers progress 0 to 0.4, parsing 0.4
        /// to 0.8 and texture download 0.8 to 1.
        /// </summary>
        static double meshDownloadingInterval = 0.4;
        static double meshParsingInterval = 0.4;
        static double textureDownloadingInterval = 0.2;

        enum Drawable3DModelState
        {
            NotPopulated,
            MeshDownloaded,
            MeshParsed,
            TextureDownloaded,
            Populated,
            Error
        }

        /// <summary>
        /// currentInterval is the weight of the step now running and progress is the overall value
        /// when that step started; the progress handlers add currentInterval times the step's own
        /// fraction to it.
        /// </summary>
        double currentInterval;
        double progress;

        public Drawable3DModel(Model3D model)
        {
            this.dbModel = model;
            this.state = Drawable3DModelState.NotPopulated;
        }

        public override bool IsPopulated
        {
            get
            {
                // Only the Populated state counts; the value written through the setter is stored
                // in the base but never read here.
                return this.state == Drawable3DModelState.Populated;
            }
            protected set
            {
                base.IsPopulated = value;
            }
        }

        public int Depth { get; protected set; }

        public override ModelType Type
        {
            get { return ModelType.Model3D; }
        }

        internal override ModelMesh Mesh
        {
            get
            {
                return mesh;
            }
        }

        public override void PopulateAsync()
        {
            // Only the first step runs on the new thread; later steps run on whatever thread
            // raises the loader and parser events.
            new Thread(new ThreadStart(() =>
            {
                ContinuePopulation();
            })).Start();
        }

        private void ContinuePopulation()
        {
            Console.WriteLine(state);
            // Each call runs the step for the current state. Every step ends by changing state and
            // calling this method again, either directly or from an event handler, until the
            // Populated or Error case fires completion.
            switch (state)
            {
                case Drawable3DModelState.NotPopulated:
                    progress = 0;
                    currentInterval = meshDownloadingInterval;
                    DownloadMesh();
                    break;
                case Drawable3DModelState.MeshDownloaded:
                    progress = meshDownloadingInterval;
                    currentInterval = meshParsingInterval;
                    FireOnChangePopulationProgress(this,
                                    new OnChangePopulationProgressEventArgs(progress));
                    ParseMesh();
                    break;
                case Drawable3DModelState.MeshParsed:
                    progress = meshDownloadingInterval + meshParsingInterval;
                    currentInterval = textureDownloadingInterval;
                    FireOnChangePopulationProgress(this,
                                    new OnChangePopulationProgressEventArgs(progress));
                    DownloadTexture();
                    break;
                case Drawable3DModelState.TextureDownloaded:
                    progress = 1;
                    FireOnChangePopulationProgress(this,
                                    new OnChangePopulationProgressEventArgs(progress));
                    PopulateTextureList();
                    break;
                case Drawable3DModelState.Populated:
                    FireOnCompletePopulation(this, new OnCompletePopulationEventArgs(true, ServerErrors.NO_ERRORS));
                    break;
                case Drawable3DModelState.Error:
                    // Every failure is reported as BadInputParameter, whatever error the download
                    // or parse gave.
                    FireOnCompletePopulation(this, 
                        new OnCompletePopulationEventArgs(false, ServerErrors.BadInputParameter));
                    break;
            }
        }

        private void DownloadMesh()
        {
            if (this.dbModel.ModelFileURL != string.Empty)
            {
                // Size and depth come from the record here, so they are set only when a model file
                // URL exists.
                Width = this.dbModel.Width;
                Height = this.dbModel.Height;
                Depth = this.dbModel.Depth;

                var url = MediaLoader.UrlFromRelativePath(this.dbModel.ModelFileURL);
                var cacheFilePath = MediaLoader.GetCachedFilePath(url);
                // The cache path is where HandleOnCompleteMeshLoading writes the serialized mesh,
                // so an existing file is decoded directly, and the download and parsing steps are
                // skipped by jumping to MeshParsed.
                if (File.Exists(cacheFilePath))
                {
                    // пытаемся десериализовать
                    using (var fileStream = File.OpenRead(cacheFilePath))
                    {
                        using (var progressStream = new ReadProgressFileStream(fileStream))
                        {
                            // Buffer size is about one percent of the file, at least 1 and at most
                            // 4096 bytes: 250,000 bytes gives 2500, 1,000,000 gives 4096, and an
                            // empty file gives 1.
                            var bufferSize = Math.Max(1, (int)(Math.Ceiling(fileStream.Length / 100.0)));
                            progressStream.OnChangeReadingProgress +=
                                new EventHandler<OnChangeReadingProgressEventArgs>(
                                    HandleOnChangeReadingProgress);
                            using (var bufferedStream = new BufferedStream(progressStream, bufferSize > 4096 ? 4096 : bufferSize))
                            {
                                progressStream.OnChangeReadingProgress +=
                                    new EventHandler<OnChangeReadingProgressEventArgs>(HandleOnChangeReadingProgress);
                                try
                                {
                                    this.mesh = ModelMesh.Decode(bufferedStream);

                                    this.state = Drawable3DModelState.MeshParsed;
                                }
                                catch
                                {
                                    this.state = Drawable3DModelState.Error;
                                }
                            }
                        }
                    }

                    // в случае неудачи - удаляем файл
                    if (this.state == Drawable3DModelState.Error)
                        File.Delete(cacheFilePath);

                    this.ContinuePopulation();
                }
                else // скачиваем
                {
                    // The download completes in HandleOnCompleteDownload, which moves NotPopulated
                    // to MeshDownloaded.
                    var loader = new MediaLoader();
                    loader.OnCompleteDownload += new EventHandler<OnCompleteDownloadEventArgs>(HandleOnCompleteDownload);
                    loader.OnChangeDownloadProgress += 
                        new EventHandler<OnChangeDownloadProgressEventArgs>(HandleOnChangeDownloadProgress);
                    loader.GetFileAsync(url, false, DownloadPriority.Normal);

                }
            }
            else
            {
                state = Drawable3DModelState.Error;
                this.ContinuePopulation();
            }
        }

        private void HandleOnChangeReadingProgress(object sender, OnChangeReadingProgressEventArgs e)
        {
            // While a cached mesh is read, progress runs across both the download and parse
            // weights; progress is 0 in this step, so half the file read reports 0.8 × 0.5 = 0.4.
            var args = new OnChangePopulationProgressEventArgs(this.progress + (Drawable3DModel.meshDownloadingInterval + Drawable3DModel.meshParsingInterval) * e.Progress);
            this.FireOnChangePopulationProgress(this, args);
        }

        public void HandleOnCompleteDownload(object sender, OnCompleteDownloadEventArgs e)
        {
            if (e.Success)
            {
                // Shared by the mesh and texture downloads: NotPopulated becomes MeshDownloaded
                // and MeshParsed becomes TextureDownloaded.
                this.state = this.state + 1;
            }
            else
            {
                this.state = Drawable3DModelState.Error;
            }

            this.ContinuePopulation();
        }

        public void HandleOnChangeDownloadProgress(object sender, OnChangeDownloadProgressEventArgs e)
        {
            // For example, halfway through the texture download this gives 0.8 + 0.2 × 0.5 = 0.9.
            double currentProgress = this.progress + this.currentInterval * e.BytesReceived / e.TotalBytes;
            this.FireOnChangePopulationProgress(this, 
                new OnChangePopulationProgressEventArgs(currentProgress));
        }

        private void ParseMesh()
        {
            var objMesh = new ObjMesh();
            objMesh.OnChangeMeshLoadingProgress += new EventHandler<OnChangeMeshLoadingProgressEventArgs>(HandleOnChangeMeshLoadingProgress);
            objMesh.OnCompleteMeshLoading += new EventHandler<OnCompleteMeshLoadingEventArgs>(HandleOnCompleteMeshLoading);

            var url = MediaLoader.UrlFromRelativePath(this.dbModel.ModelFileURL);
            // Reads the model file the mesh download just put in the cache; parsing finishes in
            // HandleOnCompleteMeshLoading.
            var objFile = MediaLoader.GetCachedFile(url);
            objMesh.LoadAsync(objFile);

        }

        protected void HandleOnCompleteMeshLoading(object sender, OnCompleteMeshLoadingEventArgs e)
        {
            // save mesh
            var objMesh = (ObjMesh)sender;
            // The mesh is built from the parser before success is checked, so it is assigned on
            // failure too.
            this.mesh = new ModelMesh(objMesh);
            var outputPath = MediaLoader.GetCachedFilePath(MediaLoader.UrlFromRelativePath(this.dbModel.ModelFileURL));

            if (e.Success)
            {
                // File.Create overwrites the downloaded model file with the serialized mesh at the
                // same cache path, and DownloadMesh reads that file back with ModelMesh.Decode
                // next time.
                using (Stream output = File.Create(outputPath))
                {
                    var serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    serializer.Serialize(output, this.mesh);
                }

                // Moves MeshDownloaded to MeshParsed.
                this.state = this.state + 1;
            }
            else
            {
                // On a failed parse the downloaded file is deleted so it is not found in the cache
                // later.
                File.Delete(outputPath);
                this.state = Drawable3DModelState.Error;
            }

            ContinuePopulation();
        }

        protected void HandleOnChangeMeshLoadingProgress(object sender, OnChangeMeshLoadingProgressEventArgs e)
        {
            // Same formula as the download handler; with progress 0.4 and weight 0.4, a parse 25
            // percent done reports 0.5.
            var progress = this.progress + this.currentInterval * e.Progress;
            this.FireOnChangePopulationProgress(this, new OnChangePopulationProgressEventArgs(progress));
        }

        private void DownloadTexture()
        {

            if (this.dbModel.TextureURL != string.Empty)
            {
                MediaLoader l = new MediaLoader();
                l.OnCompleteDownload += new EventHandler<OnCompleteDownloadEventArgs>(HandleOnCompleteDownload);
                l.OnChangeDownloadProgress += new EventHandler<OnChangeDownloadProgressEventArgs>(HandleOnChangeDownloadProgress);
                // Completion goes through HandleOnCompleteDownload, which moves MeshParsed to
                // TextureDownloaded.
                l.GetFileAsync(MediaLoader.UrlFromRelativePath(this.dbModel.TextureURL), true, DownloadPriority.Normal);
            }
            else
            {
                this.state = Drawable3DModelState.Error;
                this.ContinuePopulation();
            }
        }

        private void PopulateTextureList()
        {
            var tex = new Texture();
            // The texture is loaded from the cache file that the texture download wrote.
            tex.LoadImage(MediaLoader.GetCachedFile(MediaLoader.UrlFromRelativePath(this.dbModel.TextureURL)));
            this.Textures.Add(tex);

            // Moves TextureDownloaded to Populated, so the next ContinuePopulation call fires a
            // successful completion.
            this.state = this.state + 1;
            this.ContinuePopulation();
        }


        public override DrawableModel MakeCopy(IModel model)
        {
            // Returns null when the record is not a 3D model. The copy takes the size, depth and
            // mesh field and starts at MeshParsed, so its PopulateAsync only downloads and loads
            // the texture, starting from progress 0.8.
            Drawable3DModel dTableModel = null;
            if (model.Type == ModelType.Model3D)
            {
                dTableModel = new Drawable3DModel((Model3D)model);
                dTableModel.Height = this.Height;
                dTableModel.Width = this.Width;
                dTableModel.Depth = this.Depth;
                dTableModel.mesh = this.mesh;

                dTableModel.state = Drawable3DModelState.MeshParsed;
            }
            return dTableModel;
        }

    }
}
