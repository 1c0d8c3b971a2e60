/*
 * Builds a loopback URL from a port the system handed to a probe listener, which is stopped again
 * before the URL is returned.
 */
using System.Net;
using System.Net.Sockets;

namespace Kingdee.K3.SCM.Core.Tests
{
    /// <summary>
    /// A loopback port on which nothing listens.
    /// </summary>
    internal static class TestPorts
    {
        public static string ClosedUrl()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port;
        }
    }
}
