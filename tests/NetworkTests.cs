/*
 * Tests run the network client against a local HttpListener. One checks that DoRequest sends to
 * the given path with the device header and a JSON body, and returns the server's reply. Another
 * checks the text layout of a statistic request. A third checks that a refused connection gives a
 * connection error and an empty JSON string.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DraneNiaNetwork;
using Xunit;

namespace Tests
{
    public class NetworkTests
    {
        static int FreePort()
        {
            // Port 0 lets the OS choose a free port. The listener is stopped at once, so nothing
            // listens there until a test binds it.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        [Fact]
        public async Task RequestPostsJsonWithDeviceHeaderAndCarriesAnswer()
        {
            int port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string path = null, body = null, device = null;
            // The task serves exactly one request and records its path, header and body for the
            // asserts.
            var serve = Task.Run(async () =>
            {
                var context = await listener.GetContextAsync();
                path = context.Request.Url.AbsolutePath;
                device = context.Request.Headers["X-Device"];
                using (var reader = new StreamReader(context.Request.InputStream))
                    body = reader.ReadToEnd();
                var answer = System.Text.Encoding.UTF8.GetBytes("{\"answer\":1}");
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            });

            var server = new ServerAPI();
            server.SetUniqueDeviceID("device-1");
            var result = server.DoRequest("http://127.0.0.1:" + port + "/mobile_s/1/channel_list.php", RequestParamsStringBuilder.CategoriesMenuRequest(5));
            // Awaiting here makes sure the recorded values are set before the asserts read them.
            await serve;
            listener.Stop();

            Assert.Equal(ServerErrors.NO_ERRORS, result.resultCode);
            Assert.Equal("{\"answer\":1}", result.resultJsonString);
            Assert.Equal("/mobile_s/1/channel_list.php", path);
            Assert.Equal("device-1", device);
            // CategoriesMenuRequest(5) is expected to put 5 under info_ts.
            Assert.Equal(5, Newtonsoft.Json.Linq.JObject.Parse(body).Value<int>("info_ts"));
        }

        [Fact]
        public void StatisticRequestQuotesEachUrlAndSeparatesEntries()
        {
            string body = RequestParamsStringBuilder.StatisticRequest(
                new[] { "http://a.example/1", "http://a.example/2" }, new uint[] { 1, 2 });
            Assert.Contains("{\"ts\": 1, \"url\": \"http://a.example/1\"}, "
                + "{\"ts\": 2, \"url\": \"http://a.example/2\"}", body);
        }

        [Fact]
        public void RefusedConnectionIsConnectionError()
        {
            // No listener holds the port from FreePort, so the connection is refused.
            var result = new ServerAPI().DoRequest("http://127.0.0.1:" + FreePort() + "/mobile_s/1/channel_list.php", "{}");
            Assert.Equal(ServerErrors.CONNECTION_ERROR, result.resultCode);
            Assert.Equal(string.Empty, result.resultJsonString);
        }
    }
}
