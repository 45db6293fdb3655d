/*
 * Drives the phone's AR screen with text commands and checks the text dump of the screen that the
 * phone returns. The helpers open a product by link and then poll the dump every 100 ms, for up to
 * 30 s, until a condition holds. They also pull quoted widget text and toast file paths out of the
 * dump with regular expressions. One test points DRANENIA_SERVER at a catalogue server that is
 * missing a picture, and puts the variable back once the app has reached the AR screen. Within a
 * test, later steps depend on the lesson and target state left by earlier ones.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using ContentServer;
using Phone;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What a user does on the AR screen on the phone (stubs/Phone), against the content
    /// server: the model of a product, screenshots, the user's own target, the printable target and
    /// the lessons. Each test has a phone of its own with a fresh data folder.
    /// </summary>
    public class ARTests : PhoneTest
    {
        /// <summary>
        /// Opens the product's AR screen by its link and waits until its model is shown; the first
        /// lesson starts by itself, as on a first visit.
        /// </summary>
        private string OpenProduct(int product)
        {
            // A link starts the app straight on the product, without the start screen and
            // catalogue. The session goes into the shared phone field, which the other helpers
            // then read.
            phone = Session.Start(data, "eldeto://open?product=" + product);
            // The lesson title must show first. Before the AR screen exists, the dump has no
            // loading view, so WaitForModel would return at once.
            phone.WaitFor("#interactive_title");
            return WaitForModel();
        }

        /// <summary>
        /// Waits until neither the loading view nor the loading dialog shows.
        /// </summary>
        private string WaitForModel()
        {
            // "\ndialog" only matches a dialog line at the start of a line in the dump, not the
            // word inside some quoted label.
            return WaitUntil(screen => !screen.Contains("#loadView") && !screen.Contains("\ndialog"));
        }

        /// <summary>
        /// Waits until the screen fits; returns it, or fails with the last screen.
        /// </summary>
        private string WaitUntil(Func<string, bool> fits)
        {
            // The deadline is fixed once. The first screen is tested before any sleep, so a
            // condition that is already true returns without waiting.
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            string screen = phone.Screen();
            while (!fits(screen))
            {
                // The screen that did not fit becomes the assert message, so a timeout shows what
                // the phone had on it.
                Assert.True(DateTime.UtcNow < end, screen);
                Thread.Sleep(100);
                screen = phone.Screen();
            }
            return screen;
        }

        private static string Shown(string screen, string id)
        {
            // Dump lines look like #actionBarTitleBig TextView "Home", which gives "Home". When
            // the id is not shown, the failed match yields an empty string.
            return Regex.Match(screen, "#" + id + " [A-Za-z]+ \"([^\"]*)\"").Groups[1].Value;
        }

        private static double Scale(string screen)
        {
            // For example, "1,5x" becomes 1.5 in a culture with a comma separator. A missing label
            // gives an empty string, which makes double.Parse throw.
            return double.Parse(Shown(screen, "scale_label").TrimEnd('x'), NumberStyles.Number, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The file named in the last toast, e.g. "toast: Снимок сохранён: /…/Oak chair_….jpg".
        /// </summary>
        private static string ToastFile(string screen)
        {
            // Skips the toast text up to the first slash and captures from there to the end of the
            // line. The last match is taken because earlier toasts can still be in the dump. With
            // no toast, the index is -1 and throws.
            MatchCollection files = Regex.Matches(screen, "toast: [^/\n]*(/[^\n]*)");
            return files[files.Count - 1].Groups[1].Value;
        }

        [Fact]
        public void ProductTapShowsModelThatGesturesTransformAndResetRestores()
        {
            phone = Session.Start(data);
            phone.WaitFor("PreStartActivity");
            phone.Do("tap catalog_button");
            phone.WaitFor("#dataSourcesPreview1");
            phone.Do("item data_sources_list 0");
            phone.WaitFor("Oak chair");
            phone.Do("item productGridView 0");
            phone.WaitFor("ARActivity");
            phone.WaitFor("#interactive_title");
            WaitForModel();
            // Closes the first lesson so the panel can open; its grid lists two models.
            phone.Do("tap interactive_close");
            phone.Do("tap ivOpenClosePanel");
            phone.WaitFor("#grid_models GridView items: 2");

            phone.Do("target on");
            // fitted is the scale the app chose for the model, which must differ from 1.
            double fitted = Scale(phone.WaitFor("#scale_label"));
            Assert.NotEqual(1, fitted);

            phone.Do("pinch myCameraValueLayout 2");
            // A pinch of 2 must double the scale, compared to one decimal place: a fitted 1.37
            // should read about 2.74. The reset button only appears after a change.
            Assert.Equal(2 * fitted, Scale(phone.WaitFor("#resetBtn")), 1);
            phone.Do("twist myCameraValueLayout 30");
            phone.Do("drag myCameraValueLayout 80 40");
            phone.Do("tap resetBtn");
            // After twist, drag and reset, the reset button goes away and the scale is back to
            // fitted.
            Assert.Equal(fitted, Scale(WaitUntil(screen => !screen.Contains("#resetBtn"))), 1);

            phone.Do("target off");
            WaitUntil(screen => !screen.Contains("#scale_label"));
        }

        [Fact]
        public void ModelWhoseDownloadFailsReportsError()
        {
            string catalogue = Path.Combine(data, "catalogue");
            // Keeps each file's path relative to the catalogue folder, because the server is
            // started on the copy.
            foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "catalogue"), "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(catalogue, Path.GetRelativePath(Path.Combine(AppContext.BaseDirectory, "catalogue"), file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // With cube.png gone from the copy, the server cannot serve it, and the test expects
            // the model load to fail.
            File.Delete(Path.Combine(catalogue, "media", "cube.png"));

            string address = Environment.GetEnvironmentVariable("DRANENIA_SERVER");
            using (CatalogueServer server = CatalogueServer.Start(ContentServerFixture.FreePort(), catalogue))
            {
                // The variable is only swapped around the start. finally puts it back even if the
                // start fails, so later tests reach the shared server.
                Environment.SetEnvironmentVariable("DRANENIA_SERVER", server.Address);
                try
                {
                    phone = Session.Start(data, "eldeto://open?product=1001");
                    phone.WaitFor("ARActivity");
                }
                finally
                {
                    Environment.SetEnvironmentVariable("DRANENIA_SERVER", address);
                }
                // The server stays up inside the using block until the error toast has shown.
                phone.WaitFor("toast: Не удалось загрузить модель");
            }
        }

        [Fact]
        public void ScreenshotIsSavedToPicturesAndShown()
        {
            OpenProduct(1001);
            phone.Do("menu menu_snapshot");
            // The dialog is titled with the product name, and its screen also holds the toast with
            // the saved file's path.
            string screen = phone.WaitFor("dialog \"Oak chair\"");
            Assert.Contains("#ivARScreenShot", screen);
            string file = ToastFile(screen);
            Assert.StartsWith("Oak chair_", Path.GetFileName(file));
            Assert.True(new FileInfo(file).Length > 0);

            phone.Do("tap btARScreenClose");
            // Read once without waiting, so the close must already have acted by the time Do
            // returns.
            Assert.DoesNotContain("dialog", phone.Screen());
        }

        [Fact]
        public void OwnTargetIsBuiltOnlyFromGoodPictureAndEndsOnAcceptOrCancel()
        {
            // The build-target lesson follows the frame quality that the build reports.
            OpenProduct(1001);
            for (int i = 0; i < 4; i++)
            {
                phone.Do("tap interactive_next");
            }
            phone.Do("menu menu_own_marker");
            string screen = phone.WaitFor("#btARMakeMarker");
            // chosen is the lesson text shown while no target is in view.
            string chosen = Shown(screen, "interactive_description");

            phone.Do("tap btn_i_resume");
            phone.Do("tap btARMakeMarker");
            // A build with no target gives a toast, keeps the build button and leaves the lesson
            // text as it was.
            screen = phone.WaitFor("toast:");
            Assert.Contains("#btARMakeMarker", screen);
            Assert.Equal(chosen, Shown(screen, "interactive_description"));

            phone.Do("target on");
            // With the target in view, the lesson text changes; good keeps that text.
            string good = Shown(WaitUntil(s => Shown(s, "interactive_description") != chosen), "interactive_description");
            phone.Do("tap btARMakeMarker");
            // A successful build leaves build mode: the scale label shows, the button is gone and
            // the lesson has moved on from good.
            screen = phone.WaitFor("#scale_label");
            Assert.DoesNotContain("#btARMakeMarker", screen);
            Assert.NotEqual(good, Shown(screen, "interactive_description"));

            phone.Do("menu menu_own_marker");
            phone.WaitFor("#btARMakeMarker");
            // Back cancels a reopened build. The button must be gone on the very next read.
            phone.Do("back");
            Assert.DoesNotContain("#btARMakeMarker", phone.Screen());
        }

        [Fact]
        public void PrintableTargetIsSavedToPictures()
        {
            OpenProduct(1001);
            phone.Do("menu menu_download");
            string file = ToastFile(phone.WaitFor("toast:"));
            // The saved file must equal, byte for byte, Assets/Target.jpg beside the test
            // binaries.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Assets", "Target.jpg")), File.ReadAllBytes(file));
        }

        [Fact]
        public void FirstLessonAdvancesOnDragAndNextLessonFollows()
        {
            // OpenProduct returns the screen once the model is in; the first lesson is already
            // showing.
            string first = Shown(OpenProduct(1001), "interactive_description");
            phone.Do("drag myCameraValueLayout 100 0");
            string screen = WaitUntil(s => Shown(s, "interactive_description") != first);
            // After the drag, the description has changed but the title still counts lesson 1 of
            // 9.
            Assert.StartsWith("Урок 1 из 9", Shown(screen, "interactive_title"));

            phone.Do("tap interactive_next");
            // Next moves to lesson 2, checked on a single read.
            Assert.StartsWith("Урок 2 из 9", Shown(phone.Screen(), "interactive_title"));
        }
    }
}
