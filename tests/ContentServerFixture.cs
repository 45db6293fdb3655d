using System;
using System.Net;
using System.Net.Sockets;
using ContentServer;

namespace Tests
{
    /// <summary>
    /// The content server of the whole test process. ServerParams reads DRANENIA_SERVER once per
    /// process, so every test class that reaches the server (the app's network code, updaters,
    /// downloads, screens) calls EnsureStarted before anything touches ServerParams.
    /// </summary>
    public static class ContentServerFixture
    {
        private static readonly object locker = new object();
        private static CatalogueServer server;

        /// <summary>
        /// The server's base address, http://127.0.0.1:PORT.
        /// </summary>
        public static string Address
        {
            get
            {
                EnsureStarted();
                return server.Address;
            }
        }

        /// <summary>
        /// Starts the server from the catalogue shipped beside it, once, on a free loopback port.
        /// </summary>
        public static void EnsureStarted()
        {
            lock (locker)
            {
                if (server != null)
                    return;
                server = CatalogueServer.Start(FreePort());
                Environment.SetEnvironmentVariable("DRANENIA_SERVER", server.Address);
                if (DraneNiaNetwork.ServerParams.ServerAddress != server.Address)
                    throw new InvalidOperationException("ServerParams was read before the content server started.");
            }
        }

        /// <summary>
        /// A loopback port that nothing listens on (also for a server that is down).
        /// </summary>
        public static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }
    }
}
