/*
 * Gives a test its own configuration folder, a free loopback port written into the updateServer
 * setting, and, unless start is false, a python3 http.server process serving stubs/update-server
 * on that port. The constructor returns only after a TCP connection to that port succeeds, and
 * Dispose kills the process if it is still running. Because it changes an environment variable and
 * the shared settings, the classes that use it belong to the serial collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TORRIVAN.Tests
{
    /// <summary>
    /// Runs the update-server stand-in from stubs/update-server on a free loopback port, points the
    /// program's setting at it and gives each test an empty application-data folder.
    /// </summary>
    public sealed class UpdateServer : IDisposable
    {
        /// <summary>
        /// Static initializers run in textual order, so RepoRoot is set before Folder uses it.
        /// </summary>
        public static readonly string RepoRoot = FindRepoRoot();
        public static readonly string Folder = Path.Combine(RepoRoot, "stubs", "update-server");
        private readonly Process process;

        public UpdateServer(bool start = true)
        {
            string home = Path.Combine(Path.GetTempPath(), "torrivan-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            AppData = Path.Combine(home, UpdaterForm.appName);
            int port = FreePort();
            Properties.Settings.Default["updateServer"] = "http://127.0.0.1:" + port + "/";
            if (!start)
            {
                return;
            }
            process = Process.Start(new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory \"" + Folder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // Up to 100 attempts 50 ms apart give the server about five seconds to accept a
            // connection.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (var client = new TcpClient("127.0.0.1", port)) { return; }
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
            throw new InvalidOperationException("update server did not start");
        }

        public string AppData { get; }

        public void Dispose()
        {
            if (process != null && !process.HasExited)
            {
                process.Kill();
            }
        }

        private static int FreePort()
        {
            // Binding port 0 lets the system pick an unused port; the listener is stopped again so
            // that the server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                // Trimming the trailing separator makes each step go up one level:
                // /repo/tests/bin/Debug/ becomes /repo/tests/bin/Debug, whose parent is
                // /repo/tests/bin.
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }
}
