/*
 * Tests GLutils: ObjLoader on OBJ text written to a temporary folder, DrawableModel population for
 * 3D, 2D and six-picture models, and the pose and projection matrix helpers. The model entities
 * come from a fresh copy of the seed database set up by WithDatabase. WithDatabase starts the
 * shared content server before anything reads ServerParams, points CoolStorage at the copy, and
 * switches to an in-memory database afterwards. Population is asynchronous, so Populate blocks on
 * an event until OnCompletePopulation fires, for at most 30 s. xUnit builds a new instance for
 * each test, so each test gets its own folder, which Dispose deletes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using DraneNiaNetwork;
using GLutils;
using JalleZo;
using Vici.CoolStorage;
using Xunit;

namespace Tests
{
    /// <summary>
    /// GLutils' OBJ loading, model population from the content server and matrix maths.
    /// </summary>
    public class GLutilsTests : IDisposable
    {
        /// <summary>
        /// The Guid keeps the folders of concurrent or earlier runs apart.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "glutils-" + Guid.NewGuid().ToString("N"));

        public GLutilsTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The delete is recursive, so the OBJ files and the database copy go with the folder.
            Directory.Delete(folder, true);
        }

        FileInfo WriteFile(string text)
        {
            // A random name lets one test write several files into the same folder.
            string path = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".obj");
            File.WriteAllText(path, text);
            return new FileInfo(path);
        }

        [Fact]
        public void ObjLoaderSharesCornersAndCountsNegativeIndicesBack()
        {
            var mesh = new ObjMesh();
            // The second face counts back from the end: -4 is corner 1 (index 0), -2 is corner 3
            // (index 2), -1 is corner 4 (index 3), and normal -1 is the only normal. Its triangle
            // is therefore 0, 2, 3.
            var file = WriteFile("v 0 0 0\nv 1 0 0\nv 1 1 0\nv 0 1 0\nvt 0 0\nvt 1 0\nvt 1 1\nvt 0 1\nvn 0 0 1\n" +
                                 "f 1/1/1 2/2/1 3/3/1\nf -4/-4/-1 -2/-2/-1 -1/-1/-1\n");
            Assert.True(new ObjLoader().Load(mesh, file));

            // Both faces reuse the same corners with the same texture coordinates, so there are
            // four vertices, not six.
            Assert.Equal(4, mesh.Vertices.Length);
            Assert.Equal(2, mesh.Triangles.Length);
            Assert.Equal(new[] { 0, 2, 3 }, new[] { mesh.Triangles[1].Index0, mesh.Triangles[1].Index1, mesh.Triangles[1].Index2 });
            var corner = mesh.Vertices[3];
            Assert.Equal(new OpenTK.Vector3(0, 1, 0), corner.Vertex);
            Assert.Equal(new OpenTK.Vector2(0, 1), corner.TexCoord);
            Assert.Equal(new OpenTK.Vector3(0, 0, 1), corner.Normal);

            // A coordinate that does not parse makes Load return false.
            Assert.False(new ObjLoader().Load(new ObjMesh(), WriteFile("v 0 zero 0\n")));
        }

        static OnCompletePopulationEventArgs Populate(DrawableModel model)
        {
            OnCompletePopulationEventArgs result = null;
            var done = new ManualResetEventSlim();
            // The handler is added before PopulateAsync, so a completion that comes at once is not
            // missed.
            model.OnCompletePopulation += (sender, e) => { result = e; done.Set(); };
            model.PopulateAsync();
            // A population that never completes fails here instead of hanging the run.
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            return result;
        }

        /// <summary>
        /// Runs the test on a fresh copy of the seed database, which the models' entities need.
        /// </summary>
        void WithDatabase(Action test)
        {
            // EnsureStarted throws if ServerParams was already read, so it must run before the
            // entities resolve any media address.
            ContentServerFixture.EnsureStarted();
            string database = Path.Combine(folder, "models.sqlite");
            using (var seed = typeof(Model3D).Assembly.GetManifestResourceStream("JalleZo.Resources.database.sqlite"))
            using (var copy = File.Create(database))
                seed.CopyTo(copy);
            CSConfig.SetDB(database);
            try
            {
                test();
            }
            finally
            {
                // Later code then uses an in-memory database rather than the copy in the folder
                // that Dispose deletes.
                CSConfig.SetDB(":memory:");
            }
        }

        [Fact]
        public void ThreeDModelDownloadsParsesCachesAndDecodes()
        {
            WithDatabase(() =>
            {
                Model3D model = Model3D.New();
                model.Width = 45;
                model.Height = 90;
                model.Depth = 50;
                model.ModelFileURL = "/media/cube.obj";
                model.TextureURL = "/media/cube.png";
                // Removes any cached copy, so this population downloads and parses the OBJ.
                File.Delete(MediaLoader.GetCachedFilePath(MediaLoader.UrlFromRelativePath(model.ModelFileURL)));

                DrawableModel downloaded = DrawableModel.FromDataBaseModel(model);
                var result = Populate(downloaded);
                Assert.True(result.Success);
                Assert.Equal(ServerErrors.NO_ERRORS, result.ErrorCode);
                Assert.True(downloaded.IsPopulated);
                // The cube's 6 faces have 4 corners each and 2 triangles.
                Assert.Equal(24 * 3, downloaded.Mesh.Vertices.Length);
                // Twelve triangles of three indices each.
                Assert.Equal(36, downloaded.Mesh.Indices.Length);
                Assert.True(downloaded.Textures[0].Width > 0);
                // PngData holds one element per pixel of the texture.
                Assert.Equal(downloaded.Textures[0].Width * downloaded.Textures[0].Height, downloaded.Textures[0].PngData.Length);

                // The unit cube's sphere has radius sqrt(3)/2; fitting it into 100x50 scales by 50/sqrt(3).
                downloaded.Transformations.ScaleToFit(new SizeF(100, 50));
                // 50/√3 ≈ 28.868, compared to 3 decimals.
                Assert.Equal(50 / Math.Sqrt(3), downloaded.Transformations.Scale, 3);

                // The second time the parsed mesh comes from the cache.
                DrawableModel cached = DrawableModel.FromDataBaseModel(model);
                Assert.True(Populate(cached).Success);
                Assert.Equal(downloaded.Mesh.Vertices, cached.Mesh.Vertices);
                Assert.Equal(downloaded.Mesh.Indices, cached.Mesh.Indices);

                // An empty cache file fails the population and is deleted.
                string cacheFile = MediaLoader.GetCachedFilePath(MediaLoader.UrlFromRelativePath(model.ModelFileURL));
                File.WriteAllBytes(cacheFile, new byte[0]);
                // The zero-byte cached file fails the population, and the file is removed
                // afterwards.
                Assert.False(Populate(DrawableModel.FromDataBaseModel(model)).Success);
                Assert.False(File.Exists(cacheFile));
            });
        }

        [Fact]
        public void TwoDModelIsTheSquareScaledToItsSize()
        {
            WithDatabase(() =>
            {
                Model2D model = Model2D.New();
                model.Width = 44;
                model.Height = 88;
                model.TextureURL = "/media/oak.png";
                DrawableModel drawable = DrawableModel.FromDataBaseModel(model);
                var result = Populate(drawable);
                Assert.True(result.Success);
                Assert.True(drawable.IsPopulated);
                // A 44 by 88 square centred on the origin: the corners sit at ±22 and ±44 with z
                // 0, going round from the bottom left.
                Assert.Equal(new float[] { -22, -44, 0, 22, -44, 0, 22, 44, 0, -22, 44, 0 }, drawable.Mesh.Vertices);
                Assert.True(drawable.Textures[0].Height > 0);

                model.TextureURL = string.Empty;
                result = Populate(DrawableModel.FromDataBaseModel(model));
                Assert.False(result.Success);
                // An empty texture address fails with BadInputParameter.
                Assert.Equal(ServerErrors.BadInputParameter, result.ErrorCode);
            });
        }

        [Fact]
        public void PseudoThreeDModelLoadsSixFacesThatShareOnePicture()
        {
            WithDatabase(() =>
            {
                ModelPseudo3D model = ModelPseudo3D.New();
                model.TopTextureURL = model.BottomTextureURL = "/media/face_top.png";
                model.LeftTextureURL = model.RightTextureURL = model.RearTextureURL = model.FrontTextureURL = "/media/oak.png";
                DrawableModel drawable = DrawableModel.FromDataBaseModel(model);
                Assert.True(Populate(drawable).Success);
                // Only two distinct pictures are given, yet each of the six faces gets a texture.
                Assert.Equal(6, drawable.Textures.Count);
            });
        }

        [Fact]
        public void PoseAndProjectionMatricesOnAKnownCase()
        {
            // A quarter turn about Z takes X to Y, so a shift along (1, 2, 3) moves by (-2, 1, 3).
            float[] pose = { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
            ShaderUtils.RotatePoseMatrix(90, 0, 0, 1, pose);
            ShaderUtils.TranslatePoseMatrix(1, 2, 3, pose);
            // The matrices are column-major: the first column (0, 1, 0) is where X goes, and
            // elements 12 to 14 hold the shift.
            float[] expected = { 0, 1, 0, 0, -1, 0, 0, 0, 0, 0, 1, 0, -2, 1, 3, 1 };
            for (int i = 0; i < 16; i++)
                Assert.Equal(expected[i], pose[i], 5);

            // Radius 1 on a 480x800 view: near = 1/sin(14.5°) - 2, far = near + 4, and the
            // narrower side spans the 29° field of view.
            var supplier = new StandardMatricesSupplier();
            float[] projection = supplier.GetProjectionMatrix(1, new SizeF(480, 800), 1, new SizeF(480, 800));
            // With sin 14.5° ≈ 0.2504, near ≈ 1.994 and far ≈ 5.994; focal ≈ 3.867.
            double near = 1 / Math.Sin(14.5 * Math.PI / 180) - 2, far = near + 4;
            double focal = 1 / Math.Tan(14.5 * Math.PI / 180);
            Assert.Equal(focal, projection[0], 4);
            // The Y term is negative and scaled by the aspect ratio 480/800 = 0.6, so the narrower
            // width spans the field.
            Assert.Equal(-focal * 480 / 800, projection[5], 4);
            Assert.Equal((far + near) / (far - near), projection[10], 4);
            // Element 11 copies z into w for the perspective divide.
            Assert.Equal(1, projection[11]);
            Assert.Equal(-2 * far * near / (far - near), projection[14], 4);

            // Turned to landscape, the same radius gets a matrix for the new view.
            projection = supplier.GetProjectionMatrix(1, new SizeF(800, 480), 1, new SizeF(800, 480));
            // In landscape the roles swap: X gets the 0.6 factor and Y the full focal length.
            Assert.Equal(focal * 480 / 800, projection[0], 4);
            Assert.Equal(-focal, projection[5], 4);
        }
    }
}
