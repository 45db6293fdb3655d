/*
 * Tests JalleZo's CoolStorage entities, relation lists, query filters and FetchedResultManager on
 * the database that DataBaseManager sets up under a temporary HOME. The home path is static, so
 * all test instances share one database. Each constructor points HOME there, connects, and builds
 * the catalogue only when channel 9101 is missing. So the first test to run builds it and the rest
 * reuse it. Tests that change shared rows put them back, so the catalogue in the summary holds for
 * every test whatever the order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using JalleZo;
using Vici.CoolStorage;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The database layer over the seed copied into a temporary HOME. The catalogue: channel 9101
    /// holds top category 9201, which lists stores 9301 (active) and 9303 (inactive); under the
    /// store's root category R sit A (products Chair, Old chair (inactive)), its child B (Desk
    /// lamp), C (empty), D (inactive, Stool) and E (no products of its own, child B).
    /// </summary>
    public class JalleZoTests
    {
        /// <summary>
        /// Static, so one folder serves the whole run; the Guid keeps it apart from other runs.
        /// </summary>
        static readonly string home = Path.Combine(Path.GetTempPath(), "jallezo-" + Guid.NewGuid().ToString("N"), "home");

        public JalleZoTests()
        {
            // The personal folder is HOME/Documents here, and only when it exists.
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            // HOME must be set before connecting, because the connection finds its folders from
            // it.
            Environment.SetEnvironmentVariable("HOME", home);
            Assert.True(DataBaseManager.ConnectToDataBase());
            // ReadSafe gives null for a missing channel.
            if (Channel.ReadSafe(9101) == null)
                MakeCatalogue();
        }

        static DSCategory NewCategory(string name, bool active, DSCategory parent, DataSource source)
        {
            DSCategory category = DSCategory.New();
            category.Name = name;
            category.Active = active;
            category.DataSource = source;
            category.ParentCategory = parent;
            category.Save();
            return category;
        }

        static Product NewProduct(int id, string name, bool active, DSCategory category)
        {
            Product product = Product.New();
            product.ProductID = id;
            product.Name = name;
            product.Active = active;
            product.Category = category;
            product.Save();
            return product;
        }

        static void MakeCatalogue()
        {
            Channel channel = Channel.New();
            channel.ChannelID = 9101;
            channel.Active = true;
            TopCategory top = TopCategory.New();
            top.CategoryID = 9201;
            top.Active = true;
            // The top category is added to the channel before Save, so both are stored together.
            channel.TopCategories.Add(top);
            channel.Save();
            foreach (int id in new[] { 9301, 9303 })
            {
                DataSource source = DataSource.New();
                source.DataSourceID = id;
                // Only store 9301 is active.
                source.Active = id == 9301;
                source.Save();
                // OrderedDataSource links the top category to each store.
                OrderedDataSource link = OrderedDataSource.New();
                link.TopCategory = top;
                link.DataSource = source;
                link.Save();
            }
            DataSource store = DataSource.ReadSafe(9301);
            DSCategory r = NewCategory("R", true, DSCategory.TopMostCategory, store);
            DSCategory a = NewCategory("A", true, r, store);
            DSCategory b = NewCategory("B", true, a, store);
            DSCategory e = NewCategory("E", true, r, store);
            NewCategory("C", true, r, store);
            DSCategory d = NewCategory("D", false, r, store);
            // B is created under A and also added to E's children, giving B two parents:
            // ParentCategory is A, and ParentCategories is A and E.
            a.ChildCategories.Add(b);
            a.Save();
            e.ChildCategories.Add(b);
            e.Save();
            NewProduct(9401, "Chair", true, a);
            NewProduct(9402, "Old chair", false, a);
            NewProduct(9403, "Desk lamp", true, b);
            NewProduct(9404, "Stool", true, d);
        }

        static DSCategory Read(string name)
        {
            // A category is found by its name within store 9301.
            return DSCategory.ReadFirst("Name = @n and DataSource = @ds", "@n", name, "@ds", DataSource.ReadSafe(9301));
        }

        static string Names(IEnumerable<DSCategory> categories)
        {
            // Sorted before joining, so the row order from the database does not matter.
            return string.Join(",", categories.Select(c => c.Name).OrderBy(n => n));
        }

        static string Names(IEnumerable<Product> products)
        {
            return string.Join(",", products.Select(p => p.Name).OrderBy(n => n));
        }

        [Fact]
        public void SeedIsCopiedOnceAndLocalChangesStay()
        {
            // libraryDirectory is private and static, so it is read through reflection. Deleting
            // the file makes the next connect copy the seed again.
            string library = (string)typeof(DataBaseManager).GetField("libraryDirectory", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            File.Delete(Path.Combine(library, "database.sqlite"));

            Assert.True(DataBaseManager.ConnectToDataBase());
            Assert.True(File.Exists(Path.Combine(library, "database.sqlite")));
            Assert.Equal("TopMost", DSCategory.ReadSafe(1).Name);
            // The fresh copy holds the seed's TopMost category (id 1) and its four attribute keys.
            Assert.Equal(new[] { "description", "email", "phone", "url" }, EntityAttribute.List().Select(a => a.Key).OrderBy(k => k));
            Timestamp.SetValue("test", 42);

            Assert.True(DataBaseManager.ConnectToDataBase());
            // The second connect keeps the existing file, so the value set just before survives.
            Assert.Equal(42, Timestamp.GetValue("test"));
        }

        [Fact]
        public void RelationsSaveAndReadBack()
        {
            Assert.Equal(new[] { 9201 }, Channel.ReadSafe(9101).TopCategories.Select(t => t.CategoryID));
            Assert.Equal(9101, TopCategory.ReadSafe(9201).Channel.ChannelID);
            Assert.Equal(new[] { 9201 }, DataSource.ReadSafe(9301).TopCategories.Select(t => t.CategoryID));
            Product lamp = Product.ReadSafe(9403);
            Assert.Equal("desk lamp", lamp.LowerCaseName);
            Assert.Equal("A", lamp.Category.ParentCategory.Name);
            Assert.Equal("A,E", Names(lamp.Category.ParentCategories));
            Assert.Equal("B", Names(Read("A").ChildCategories));

            DSCategory e = Read("E");
            // With E's children cleared, B's only parent left is A. B is added back so other tests
            // still see the catalogue as built.
            e.ChildCategories.RemoveAll();
            e.Save();
            Assert.Equal("A", Names(Read("B").ParentCategories));
            e.ChildCategories.Add(Read("B"));
            e.Save();
        }

        [Fact]
        public void AppFiltersFindTheRightRows()
        {
            DataSource store = DataSource.ReadSafe(9301);
            // The expected list leaves out Old chair (inactive) and Stool (in the inactive
            // category D).
            Assert.Equal("Chair,Desk lamp", Names(store.GetAllProducts()));
            // A's list includes Desk lamp from its child B.
            Assert.Equal("Chair,Desk lamp", Names(Read("A").GetProductsFromChildCategories()));
            Assert.Equal("Desk lamp", Names(DSCategory.GetProductsFromChildCategories(DSCategory.List("Name = 'B'"))));
            CSList<DSCategory> firstLevel = store.GetFirstLevelCategories();
            // The expected first level is A and E: C is empty and D is inactive.
            Assert.Equal("A,E", Names(firstLevel));
            // "%chair%" matches A through Chair. E drops out, because its child B only holds Desk
            // lamp, and Old chair is inactive.
            Assert.Equal("A", Names(firstLevel.FilteredBy("( has(Products where (LowerCaseName like @filter  and Active = 1)) > 0 or has(ChildCategories where has(Products where (LowerCaseName like @filter  and Active = 1)) >0 ) >0 )", "@filter", "%chair%")));
            // Only the active store whose top category is active and in channel 9101 matches.
            Assert.Equal(new[] { 9301 }, CSObject<DataSource, int>.List("Active = 1 and has(TopCategories where (Active = 1 and Channel = @channel))", "@channel", Channel.ReadSafe(9101)).Select(s => s.DataSourceID));
        }

        class Listener : IFetchedResultManagerListener
        {
            /// <summary>
            /// Each callback is recorded as text, so the whole sequence can be compared at once.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            public void InsertObject(int index) { Calls.Add("insert " + index); }
            public void UpdateObject(int index) { Calls.Add("update " + index); }
            public void RemoveObject(int index) { Calls.Add("remove " + index); }
            public void MoveObject(int fromIndex, int toIndex) { Calls.Add("move " + fromIndex + " " + toIndex); }
        }

        [Fact]
        public void FetchedResultManagerReportsInsertAndDelete()
        {
            var listener = new Listener();
            using (var manager = new FetchedResultManager<Product>(listener))
            {
                // The filter starts empty, so the new product is inserted at index 0 and its
                // delete removes index 0.
                Assert.True(manager.SetupManager(Read("A").Products.FilteredBy("Name = 'Armchair'")));
                Product product = NewProduct(9405, "Armchair", true, Read("A"));
                product.Delete();
                Assert.Equal(new[] { "insert 0", "remove 0" }, listener.Calls);

                // A save that fails leaves the manager readable from other threads.
                Assert.ThrowsAny<Exception>(() => NewProduct(9401, "Armchair", true, Read("A")));
                // The read must finish within 10 s on another thread. IsBackground keeps a stuck
                // reader from holding the process open.
                var reader = new System.Threading.Thread(() => _ = manager.NumberOfObjects) { IsBackground = true };
                reader.Start();
                Assert.True(reader.Join(TimeSpan.FromSeconds(10)));
            }
        }
    }
}
