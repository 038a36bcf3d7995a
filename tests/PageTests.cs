/*
 * Runs the site once for all tests in PageTests and checks page text over HTTP. Site picks a free
 * loopback port, finds the folder holding the start script by walking up from the test binaries,
 * starts that script with bash, and polls "/" until it answers. Tests call Get for each page, and
 * Dispose stops the script's process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace TelerikTestUnityDependencies.Tests
{
    /// <summary>
    /// The site started by the README's start script on a free loopback port, stopped after the tests.
    /// </summary>
    public class Site : IDisposable
    {
        public Site()
        {
            // Port 0 makes the OS choose a free port; the listener is stopped so the started site
            // can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            address = "http://127.0.0.1:" + port;

            var root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one parent directory at a time until a file named start exists; TrimEnd
            // keeps a trailing slash from making GetDirectoryName return the same folder.
            while (!File.Exists(Path.Combine(root, "start")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            server = Process.Start(new ProcessStartInfo("bash", "start " + port) { WorkingDirectory = root, UseShellExecute = false });

            // Tries 0 to 119 swallow the failure and wait a second, so the exception from the
            // 121st failed request escapes and fails the fixture.
            for (var tries = 0; ; tries++)
            {
                try
                {
                    Get("/");
                    return;
                }
                catch (AggregateException) when (tries < 120)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        public string Get(string path)
        {
            // Blocking on Result wraps any request failure, including a non-success status, in the
            // AggregateException the constructor waits on.
            return client.GetStringAsync(address + path).Result;
        }

        public void Dispose()
        {
            // Sends TERM through kill, then also waits for the started bash process itself to
            // exit.
            Process.Start("kill", "-TERM " + server.Id).WaitForExit();
            server.WaitForExit();
        }

        private readonly string address;
        private readonly Process server;
        private readonly HttpClient client = new HttpClient();
    }

    /// <summary>
    /// The class fixture makes xUnit share one Site across every test here, so the site starts only
    /// once.
    /// </summary>
    public class PageTests : IClassFixture<Site>
    {
        private const string Tab1 = "This should appear in tab 1";
        private const string Tab2 = "This should appear in tab 2";

        public PageTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void HomePage()
        {
            Assert.Contains("<h1>Home</h1>", site.Get("/"));
        }

        [Theory]
        [InlineData("/Test")]
        [InlineData("/TestAuthorize")]
        public void TabPageShowsBothPartsAndEachPartAlone(string page)
        {
            var tabs = site.Get(page);
            Assert.Contains(Tab1, tabs);
            Assert.Contains(Tab2, tabs);
            Assert.Contains(Tab1, site.Get(page + "/Part1"));
            Assert.Contains(Tab2, site.Get(page + "/Part2"));
        }

        private readonly Site site;
    }
}
