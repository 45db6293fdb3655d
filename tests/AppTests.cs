/*
 * Runs the app on the phone through the start screen, catalogue, store pages, search, QR codes,
 * deep links and menus, and checks the screen text dump. Start disposes any earlier session before
 * making a new one, so one test can restart the app. StartWithServerDown points DRANENIA_SERVER at
 * a free loopback port where nothing listens and restores it after the first screen. A
 * CatalogueServer later started on that same port then lets a retry succeed. OpenCatalogue is the
 * common path from the start screen to the first channel's store list.
 */
using System;
using System.IO;
using ContentServer;
using Phone;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What a user does with the app on the phone (stubs/Phone), against the content server.
    /// Each test has a phone of its own with a fresh data folder (HOME).
    /// </summary>
    public class AppTests : PhoneTest
    {
        private Session Start(string link = null)
        {
            // The earlier session is disposed so a restarted app does not run beside the old one.
            // ?. covers the first start of a test, when no session exists.
            phone?.Dispose();
            // A null link opens the start screen, which the tests calling Start() wait for.
            phone = Session.Start(data, link);
            return phone;
        }

        /// <summary>
        /// Starts the app against a server address where nothing listens yet; DRANENIA_SERVER is
        /// put back once the app has read it.
        /// </summary>
        private Session StartWithServerDown(int port, string link, string firstScreenText)
        {
            string address = Environment.GetEnvironmentVariable("DRANENIA_SERVER");
            // FreePort closed its listener, so a connection to this port is refused until a server
            // is started there.
            Environment.SetEnvironmentVariable("DRANENIA_SERVER", "http://127.0.0.1:" + port);
            try
            {
                // If the wait fails, finally still restores the address.
                Start(link).WaitFor(firstScreenText);
            }
            finally
            {
                Environment.SetEnvironmentVariable("DRANENIA_SERVER", address);
            }
            return phone;
        }

        /// <summary>
        /// From the start screen to the stores of the first channel (Home: two stores).
        /// </summary>
        private string OpenCatalogue()
        {
            Start().WaitFor("PreStartActivity");
            phone.Do("tap catalog_button");
            // Waiting for the item count means the list has filled, not only appeared.
            return phone.WaitFor("#data_sources_list ListView items: 2");
        }

        [Fact]
        public void StartWithServerDownAndEmptyCacheOffersRepeatOrClose()
        {
            // One port serves both starts and the later server, so the server comes up at the
            // address the app already holds.
            int port = ContentServerFixture.FreePort();
            StartWithServerDown(port, null, "Нет соединения");
            phone.Do("tap Закрыть");
            // Close ends the app. The second start below again finds no server and an empty cache.
            phone.WaitFor("the app is closed");

            StartWithServerDown(port, null, "Нет соединения");
            using (CatalogueServer.Start(port))
            {
                // With the server now listening on the same port, retry reaches the start screen.
                phone.Do("tap Повторить");
                string screen = phone.WaitFor("PreStartActivity");
                Assert.Contains("#catalog_button", screen);
            }
            // After a successful start, the app's database file exists under home/Library in the
            // data folder.
            Assert.True(File.Exists(Path.Combine(data, "home", "Library", "database.sqlite")));
        }

        [Fact]
        public void BrowsesStoresByChannelAndByCategory()
        {
            string screen = OpenCatalogue();
            Assert.Contains("#actionBarTitleBig TextView \"Home\"", screen);

            phone.Do("tap actionBarMenuButton");
            phone.WaitFor("Desks");
            // The Desks category narrows the channel's two stores to one, whose title is Desk
            // Works.
            phone.Do("tap Desks");
            phone.WaitFor("#data_sources_list ListView items: 1");
            phone.Do("item data_sources_list 0");
            phone.WaitFor("#actionBarTitleBig TextView \"Desk Works\"");
        }

        [Fact]
        public void OpensStoreCatalogueByCategoryAndFilter()
        {
            OpenCatalogue();
            phone.Do("item data_sources_list 0");
            string screen = phone.WaitFor("\"Dining table\"");
            Assert.Contains("\"Wood & Co\"", screen);
            // The first store lists five products in all; the Chairs category narrows them to
            // three.
            Assert.Contains("#productGridView GridView items: 5", screen);

            phone.Do("tap Chairs");
            screen = phone.WaitFor("#productGridView GridView items: 3");
            Assert.Contains("\"Leather armchair\"", screen);
            Assert.DoesNotContain("\"Dining table\"", screen);

            phone.Do("search beech");
            // A search for "beech" leaves one product within the filtered store catalogue.
            screen = phone.WaitFor("#productGridView GridView items: 1");
            Assert.Contains("\"Beech chair\"", screen);
        }

        [Fact]
        public void ShowsStoreDetailsAndContacts()
        {
            OpenCatalogue();
            phone.Do("item data_sources_list 0");
            phone.WaitFor("Oak chair");
            phone.Do("menu menu_inform");
            string screen = phone.WaitFor("DataSourceInfoActivity");
            Assert.Contains("Solid wood furniture and lamps, made to order.", screen);

            phone.Do("tap DSConsolePhone");
            // The phone shows the tel: address that tapping the store's phone number opened.
            phone.WaitFor("tel:+1 555 0101");
        }

        [Fact]
        public void ScansQrCodeOfStoreAndRejectsUnknownCode()
        {
            Start().WaitFor("PreStartActivity");
            phone.Do("scan https://example.com/nothing");
            phone.Do("tap search_button");
            // An unrecognised code gives a toast and the app stays on the start screen.
            string screen = phone.WaitFor("toast: Приложение не поддерживает этот QR-код");
            Assert.Contains("PreStartActivity", screen);

            // A code carrying source=2 opens that store, which lists Arc floor lamp.
            phone.Do("scan http://qr.example/qr_info.php?source=2");
            phone.Do("tap search_button");
            phone.WaitFor("Arc floor lamp");
        }

        [Fact]
        public void SearchesWithHintsAndTabsAndFindsNothingForUnknownWord()
        {
            OpenCatalogue();
            phone.Do("tap abs__search_button");
            phone.Do("type abs__search_src_text Lam");
            phone.WaitFor("\"Arc floor lamp\"");
            phone.Do("tap Arc floor lamp");
            // Picking the hint shows exactly one found product. The other tab then finds nothing
            // for the same word.
            phone.WaitFor("#gridView_foundProduct GridView items: 1");

            phone.Do("tap Магазины");
            phone.WaitFor("Ничего не найдено");
        }

        [Fact]
        public void StartScreenShowsHintsOnTapClosesThemOnPictureAndSearches()
        {
            Start().WaitFor("PreStartActivity");
            phone.Do("type abs__search_src_text lam");
            // Typing alone opens no hints; they show once the field is tapped. Tapping the picture
            // closes them and keeps the start screen.
            phone.Do("tap abs__search_src_text");
            phone.WaitFor("\"Desk lamp\"");
            phone.Do("tap itemPreview");
            string screen = phone.Screen();
            Assert.DoesNotContain("popup:", screen);
            Assert.Contains("PreStartActivity", screen);

            // Submitted with the hints open, the search leaves them behind with the start screen.
            phone.Do("tap abs__search_src_text");
            phone.WaitFor("\"Desk lamp\"");
            phone.Do("search lamp");
            // The search opens MainActivity, with no popup left showing.
            Assert.DoesNotContain("popup:", phone.WaitFor("MainActivity"));
        }

        [Fact]
        public void DeepLinkOpensStore()
        {
            Start("eldeto://open?source=3");
            string screen = phone.WaitFor("Standing desk");
            Assert.Contains("\"Desk Works\"", screen);
        }

        [Fact]
        public void AboutDeveloperAndAppStorePage()
        {
            OpenCatalogue();
            phone.Do("tap actionBarMenuButton");
            phone.Do("tap О разработчике");
            phone.WaitFor("#textViewProvideDevelopment");

            phone.Do("tap actionBarMenuButton");
            phone.Do("tap Приложение в магазине");
            phone.WaitFor("market://details?id=com.eldeto");
        }

        [Fact]
        public void RetriesFailedLoadFromErrorView()
        {
            // A first start against the working server fills the data folder. The later start with
            // the server down then shows the store's error view instead of the no-connection
            // screen of an empty cache.
            Start().WaitFor("PreStartActivity");
            int port = ContentServerFixture.FreePort();
            StartWithServerDown(port, "eldeto://open?source=3", "#errorValues_button");
            using (CatalogueServer.Start(port))
            {
                phone.Do("tap errorValues_button");
                // Retry from the error view loads the store once the server listens on the port.
                phone.WaitFor("Standing desk");
            }
        }
    }
}
