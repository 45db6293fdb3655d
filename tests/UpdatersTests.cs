/*
 * Runs BraneTro's updaters and DraneNiaNetwork's searches and media loader against the content
 * server, then inspects the CoolStorage rows they wrote. Each test instance copies the seed
 * database embedded in JalleZo's assembly to its own temporary file and points CSConfig at it, so
 * every test starts from identical data. SyncStore chains the updaters for one store, each step
 * reading rows the previous step stored. Updaters and downloads that report through events are
 * turned into awaitable tasks with a 20-second limit. ServerParams.QRUrl and HOME are
 * process-wide, so the tests that change them do so inside a single test.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BraneTro;
using DraneNiaNetwork;
using JalleZo;
using Vici.CoolStorage;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BraneTro's updaters and DraneNiaNetwork's searches and downloads against the content
    /// server, each test on a fresh copy of the seed database.
    /// </summary>
    public class UpdatersTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance keeps each test's database file separate from every other
        /// test's file.
        /// </summary>
        readonly string database = Path.Combine(Path.GetTempPath(), "updaters-" + Guid.NewGuid().ToString("N") + ".sqlite");

        public UpdatersTests()
        {
            ContentServerFixture.EnsureStarted();
            using (var seed = typeof(Channel).Assembly.GetManifestResourceStream("JalleZo.Resources.database.sqlite"))
            using (var file = File.Create(database))
                seed.CopyTo(file);
            // From here on, every updater and ReadSafe call in the test works on this copy.
            CSConfig.SetDB(database);
        }

        public void Dispose()
        {
            // Storage is pointed at an in-memory database before the file is deleted, so the file
            // is no longer the active database.
            CSConfig.SetDB(":memory:");
            File.Delete(database);
        }

        /// <summary>
        /// The top category can only be read after the menu update, and the store only after the
        /// data sources update. The store's categories and products are then fetched, and every
        /// step must report COMPLETE.
        /// </summary>
        static DataSource SyncStore(int topCategoryID, int sourceID)
        {
            Assert.Equal(UpdatersResult.COMPLETE, new CategoriesMenuUpdater().Update());
            Assert.Equal(UpdatersResult.COMPLETE, new DataSourcesUpdater(TopCategory.ReadSafe(topCategoryID)).Update());
            DataSource source = DataSource.ReadSafe(sourceID);
            Assert.Equal(UpdatersResult.COMPLETE, new DSCategoriesUpdater(source).Update());
            Assert.Equal(UpdatersResult.COMPLETE, new ProductsUpdater(source).Update());
            return source;
        }

        [Fact]
        public void MenuAndStoresSyncOnceADay()
        {
            // On the seed database the menu needs an update, and after one successful run it no
            // longer does.
            Assert.True(CategoriesMenuUpdater.IsUpdateRequired());
            Assert.Equal(UpdatersResult.COMPLETE, new CategoriesMenuUpdater().Update());
            Assert.False(CategoriesMenuUpdater.IsUpdateRequired());
            Assert.Equal(new[] { "Home", "Office" }, Channel.List().Select(c => c.Name));
            Assert.Equal(new[] { "Furniture", "Lighting" }, Channel.ReadSafe(1).TopCategories.Select(t => t.Name));

            TopCategory lighting = TopCategory.ReadSafe(12);
            Assert.Equal(UpdatersResult.COMPLETE, new DataSourcesUpdater(lighting).Update());
            Assert.False(DataSourcesUpdater.IsUpdateRequired(lighting));
            // Updating top category 12 leaves category 11 still due, so the need for an update is
            // tracked per top category.
            Assert.True(DataSourcesUpdater.IsUpdateRequired(TopCategory.ReadSafe(11)));
            Assert.Equal(new[] { "Bright Lamps", "Wood & Co" },
                OrderedDataSource.List("TopCategory = @tc", "@tc", lighting).Select(o => o.DataSource.Name));
            DataSource wood = DataSource.ReadSafe(1);
            Assert.Equal(1, wood.OrderNum);
            Assert.Equal("/stores/1 wood-and-co.example", wood.GetAttributeValue("url").Value);
            // An attribute the store does not have reads as null rather than as an empty value.
            Assert.Null(DataSource.ReadSafe(2).GetAttributeValue("phone"));
        }

        [Fact]
        public void StoreProductsLandUnderTheirCategories()
        {
            DataSource wood = SyncStore(11, 1);
            Assert.False(DSCategoriesUpdater.IsUpdateRequired(wood));
            Assert.False(ProductsUpdater.IsUpdateRequired(wood));
            // Names are sorted before comparing, so the check does not depend on the order in
            // which categories are stored.
            Assert.Equal(new[] { "Chairs", "Lamps", "Tables" }, wood.GetFirstLevelCategories().Select(c => c.Name).OrderBy(n => n));
            DSCategory chairs = DSCategory.ReadFirst("ServerID = @id", "@id", 101);
            Assert.Equal(new[] { "Armchairs" }, chairs.ImmediateChildCategories.Select(c => c.Name));
            // The Chairs result includes the armchair from its Armchairs subcategory as well as
            // its own two chairs.
            Assert.Equal(new[] { "Beech chair", "Leather armchair", "Oak chair" },
                chairs.GetProductsFromChildCategories().Select(p => p.Name).OrderBy(n => n));
            Assert.Equal("Armchairs", Product.ReadSafe(1003).Category.Name);
            Assert.Equal(80, Product.ReadSafe(1002).Price);
            Assert.False(Product.ReadSafe(1004).Active);
            Assert.Equal(5, wood.GetAllProducts().Count);
        }

        [Fact]
        public async Task ModelsOfEachKindAreStored()
        {
            SyncStore(11, 1);
            var updater = new ModelsUpdater(Product.ReadSafe(1003));
            // The TaskCompletionSource bridges the UpdateComplete event to an await, and
            // TrySetResult ignores any later raise.
            var done = new TaskCompletionSource<UpdatersResult>();
            updater.UpdateComplete += (sender, e) => done.TrySetResult(e.Code);
            updater.UpdateAsync();
            // The 20-second limit makes a hung update fail the test instead of blocking it.
            Assert.Equal(UpdatersResult.COMPLETE, await done.Task.WaitAsync(TimeSpan.FromSeconds(20)));
            ModelPseudo3D pseudo3D = Product.ReadSafe(1003).ModelsPseudo3D.Single();
            Assert.Equal(85, pseudo3D.Depth);
            Assert.Equal("/media/face_back.png", pseudo3D.RearTextureURL);
            Assert.False(ModelsUpdater.IsUpdateRequired(Product.ReadSafe(1003)));

            // Products 1001 and 1002 exercise the 3D and 2D model kinds through the synchronous
            // Update.
            Assert.Equal(UpdatersResult.COMPLETE, new ModelsUpdater(Product.ReadSafe(1001)).Update());
            Assert.Equal(new[] { "/media/cube.png", "/media/oak.png" }, Product.ReadSafe(1001).Models3D.Select(m => m.TextureURL).OrderBy(t => t));
            Assert.Equal(UpdatersResult.COMPLETE, new ModelsUpdater(Product.ReadSafe(1002)).Update());
            Assert.Equal(44, Product.ReadSafe(1002).Models2D.Single().Width);
        }

        [Fact]
        public void QRUpdatersStoreWhatTheCodeNames()
        {
            // A QR update by product ID stores the product together with its category, store, top
            // category and channel, without any earlier sync.
            Assert.Equal(UpdatersResult.COMPLETE, new QRProductUpdater(1001).Update());
            Product chair = Product.ReadSafe(1001);
            Assert.Equal("Chairs", chair.Category.Name);
            Assert.Equal("Wood & Co", chair.Category.DataSource.Name);
            Assert.Equal("Home", TopCategory.ReadSafe(11).Channel.Name);
            Assert.Equal("Chairs", Product.ReadSafe(1002).Category.Name);
            // Sibling product 1002 is stored alongside 1001, but product 1005 is not.
            Assert.Null(Product.ReadSafe(1005));

            Assert.Equal(UpdatersResult.COMPLETE, new QRSourceUpdater(3).Update());
            Assert.Equal("+1 555 0103", DataSource.ReadSafe(3).GetAttributeValue("phone").Value);
            Assert.Equal("Office", TopCategory.ReadSafe(21).Channel.Name);
        }

        [Fact]
        public void FailuresReportTheirKindAndWriteNothing()
        {
            string qrUrl = ServerParams.QRUrl;
            // Nothing listens on a freshly found free port, so the request cannot connect and the
            // updater reports INTERNET_ERROR.
            ServerParams.QRUrl = "http://127.0.0.1:" + ContentServerFixture.FreePort() + "/mobile_s/1/qr_scan.php";
            try
            {
                Assert.Equal(UpdatersResult.INTERNET_ERROR, new QRSourceUpdater(3).Update());
            }
            finally
            {
                // The URL is restored in finally because it is a static setting that later tests
                // read.
                ServerParams.QRUrl = qrUrl;
            }
            var updater = new CategoriesMenuUpdater();
            UpdatersResult code = UpdatersResult.COMPLETE;
            updater.UpdateComplete += (sender, e) => code = e.Code;
            // Feeding the response and the error in directly drives the result handling without
            // any network traffic.
            updater.ReceivedData("<html>no JSON</html>");
            Assert.Equal(UpdatersResult.PARSING_ERROR, code);
            updater.Error(ServerErrors.TIME_OUT);
            Assert.Equal(UpdatersResult.TIME_OUT_ERROR, code);
            // After both failures no channel was written and the menu is still due for an update.
            Assert.Equal(0, Channel.Count());
            Assert.True(CategoriesMenuUpdater.IsUpdateRequired());
        }

        [Fact]
        public void SearchesFindWhatTheCatalogueHolds()
        {
            // The uppercase "LAMP" still finds store 2, so the match does not depend on letter
            // case.
            var stores = new SearchDataSource("LAMP", 1);
            Assert.Equal(new[] { 2 }, stores.Search().Select(s => s.DataSourceID));
            Assert.Equal(SearchState.Found, stores.State);
            var products = new SearchProduct("chair", 1);
            Assert.Equal(new[] { "Oak chair", "Beech chair", "Leather armchair" }, products.Search().Select(p => p.Name));
            // Changing the second parameter from 1 to 2 gives no results and sets the state to
            // NotFound.
            products.SetParams("chair", 2);
            Assert.Empty(products.Search());
            Assert.Equal(SearchState.NotFound, products.State);
            var hints = new SearchHint("desk");
            // Hints mix stores and products, and each is labelled by its Type.
            Assert.Equal(new[] { "source Desk Works", "product Desk lamp", "product Standing desk" },
                hints.Search().Select(h => h.Type + " " + h.Name));
            var none = new SearchHint("zebra");
            Assert.Empty(none.Search());
            Assert.Equal(SearchState.NotFound, none.State);
        }

        [Fact]
        public async Task MediaIsDownloadedOnceThenServedFromCache()
        {
            // The cache lies beside HOME, fixed on first use: a temporary one unless a test set it before.
            Environment.SetEnvironmentVariable("HOME", Path.Combine(Directory.CreateTempSubdirectory().FullName, "home"));
            string url = MediaLoader.UrlFromRelativePath("/media/cube.obj");
            // Any cached copy left by an earlier run is removed so that the first request really
            // downloads the file.
            if (File.Exists(MediaLoader.GetCachedFilePath(url)))
                File.Delete(MediaLoader.GetCachedFilePath(url));
            var loader = new MediaLoader();
            FileInfo first = await Download(loader, url);
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "catalogue", "media", "cube.obj")), File.ReadAllBytes(first.FullName));
            // Overwriting the cached file shows that the second request returns the cached copy
            // rather than fetching the file again.
            File.WriteAllText(first.FullName, "kept");
            Assert.Equal("kept", File.ReadAllText((await Download(loader, url)).FullName));
        }

        static async Task<FileInfo> Download(MediaLoader loader, string url)
        {
            var done = new TaskCompletionSource<OnCompleteDownloadEventArgs>();
            // The handler is kept in a variable so that it can be unsubscribed after this download
            // completes.
            EventHandler<OnCompleteDownloadEventArgs> handler = (sender, e) => done.TrySetResult(e);
            loader.OnCompleteDownload += handler;
            loader.GetFileAsync(url, true, DownloadPriority.Normal);
            OnCompleteDownloadEventArgs result = await done.Task.WaitAsync(TimeSpan.FromSeconds(20));
            // Unsubscribing stops this completed task from receiving later events from the shared
            // loader.
            loader.OnCompleteDownload -= handler;
            Assert.True(result.Success);
            return result.DownloadedFile;
        }
    }
}
