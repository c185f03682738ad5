/*
 * Starts the Python device script as a child process on the given port name and gathers its
 * standard output lines under a lock, offering snapshot, count and polling-wait helpers over them.
 * The constructor blocks until the script prints its first line. Dispose kills the process if it
 * is still running and deletes the file named after the port in the working directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace UpsTests
{
    /// <summary>
    /// Runs stubs/ups_device.py on a pseudo-terminal linked as the given COM name in the working
    /// directory, and keeps what it prints.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public StandIn(string port, string options = "")
        {
            Port = port;
            string script = FindRepoFile("stubs/ups_device.py");
            process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {port} {options}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Environment.CurrentDirectory,
            });
            // This handler runs on another thread, so lines is locked both here and in Output. A
            // null Data marks the end of the stream and is skipped.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            // Throws TimeoutException if no line arrives within ten seconds.
            Wait(() => Output.Any(), "the stand-in to start");
        }

        public string Port { get; }

        public string[] Output
        {
            get
            {
                lock (lines)
                {
                    // Returns a copy taken under the lock, so callers can enumerate it while
                    // output keeps arriving.
                    return lines.ToArray();
                }
            }
        }

        public int Count(string text) => Output.Count(line => line.Contains(text));

        public static string FindRepoFile(string relative)
        {
            // Walks from the build output directory up through each parent, so the file is found
            // however deep the binaries sit.
            for (DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, relative);
                if (File.Exists(path))
                {
                    return path;
                }
            }
            throw new FileNotFoundException(relative);
        }

        /// <summary>
        /// Waits up to ten seconds for the condition.
        /// </summary>
        public static void Wait(Func<bool> condition, string what, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    throw new TimeoutException("Waited in vain for " + what);
                }
                // Polls every 20 ms. The condition is always checked before the timeout, so a
                // condition that is already true returns at once.
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit(5000);
            }
            // Runs even when the process had already exited. File.Delete does not throw when the
            // entry is already gone.
            File.Delete(Path.Combine(Environment.CurrentDirectory, Port));
        }
    }
}
