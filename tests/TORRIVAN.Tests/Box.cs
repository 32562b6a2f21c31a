using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace TORRIVAN.Tests
{
    /// <summary>
    /// Runs the connectBOX stand-in (stubs/connectbox) on a pseudo-terminal linked at Path, and
    /// collects what it prints.
    /// </summary>
    public sealed class Box : IDisposable
    {
        private readonly Process process;
        private readonly List<string> output = new List<string>();

        public Box(string path = "/dev/ttyUSB7", string signature = "1E-95-0F", string version = "3.2")
        {
            Path = path;
            FlashFile = System.IO.Path.GetTempFileName();
            // -u makes python write unbuffered, so each printed line reaches OutputDataReceived at
            // once instead of when a buffer fills.
            process = Process.Start(new ProcessStartInfo("python3",
                "-u \"" + System.IO.Path.Combine(UpdateServer.RepoRoot, "stubs", "connectbox", "connectbox.py") + "\" " + path +
                " --signature " + signature + " --version " + version + " --flash " + FlashFile)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The handler runs on a thread-pool thread while tests read from theirs, hence the
            // lock; a null Data marks the end of the stream and is dropped.
            process.OutputDataReceived += (sender, e) => { lock (output) { if (e.Data != null) output.Add(e.Data); } };
            process.BeginOutputReadLine();
            WaitFor(() => Printed("connectBOX on"));
        }

        public string Path { get; }

        public string FlashFile { get; }

        public bool Printed(string text)
        {
            return Count(text) > 0;
        }

        public int Count(string text)
        {
            lock (output)
            {
                // Matches substrings, so a check for "received: a" also counts any longer line
                // that contains that text.
                return output.Count(line => line.Contains(text));
            }
        }

        /// <summary>Stops the stand-in, so the port stays but nothing answers.</summary>
        public void Pause()
        {
            Signal("STOP");
        }

        private void Signal(string name)
        {
            // WaitForExit waits for the kill command to finish, so the signal has been sent before
            // Pause or Dispose goes on.
            Process.Start("kill", "-" + name + " " + process.Id).WaitForExit();
        }

        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            // The condition is checked before the deadline, every 20 ms; a condition that is
            // already true returns at once, and one still false after the given seconds throws.
            for (var end = DateTime.Now.AddSeconds(seconds); !condition(); Thread.Sleep(20))
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("condition not met in " + seconds + " s");
                }
            }
        }

        public void Dispose()
        {
            // SIGTERM lets the stand-in remove its link.
            Signal("TERM");
            // A stopped process acts on SIGTERM only once it is continued, so without CONT a
            // Dispose after Pause would hang in WaitForExit.
            Signal("CONT");
            process.WaitForExit();
            File.Delete(FlashFile);
        }
    }
}
