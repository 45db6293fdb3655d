using System;
using System.IO;
using Phone;

namespace Tests
{
    /// <summary>
    /// Base of the tests that drive the app on the phone against the content server: each test
    /// has a phone of its own with a fresh data folder (HOME), removed afterwards.
    /// </summary>
    public abstract class PhoneTest : IDisposable
    {
        protected readonly string data = Path.Combine(Path.GetTempPath(), "eldeto-" + Guid.NewGuid().ToString("N"));
        protected Session phone;

        protected PhoneTest()
        {
            ContentServerFixture.EnsureStarted();
        }

        public void Dispose()
        {
            phone?.Dispose();
            try
            {
                Directory.Delete(data, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
