using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Runers.Tests
{
    /// <summary>The start: Program's command line, run as the game's own process.</summary>
    public class StartTests
    {
        /// <summary>
        /// Starts the game as its own process in the given working folder, on this test run's
        /// runtime and dependency lists, which hold the game's own.
        /// </summary>
        internal static Process StartGame(string dir, Action<ProcessStartInfo> setup, params string[] args)
        {
            string game = typeof(FarseerPhysics.SamplesFramework.FarseerPhysicsGame).Assembly.Location;
            string host = Environment.ProcessPath != null && Path.GetFileNameWithoutExtension(Environment.ProcessPath) == "dotnet"
                ? Environment.ProcessPath : "dotnet";
            ProcessStartInfo start = new ProcessStartInfo(host)
            {
                WorkingDirectory = dir,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            foreach (string arg in new[] { "exec",
                "--runtimeconfig", Path.Combine(AppContext.BaseDirectory, "Runers.Tests.runtimeconfig.json"),
                "--depsfile", Path.Combine(AppContext.BaseDirectory, "Runers.Tests.deps.json"),
                game })
                start.ArgumentList.Add(arg);
            foreach (string arg in args)
                start.ArgumentList.Add(arg);
            setup?.Invoke(start);
            return Process.Start(start);
        }

        [Fact]
        public void UnknownArgumentShowsUsageAndExitsZero()
        {
            using (Process process = StartGame(Directory.CreateTempSubdirectory("runers-start").FullName, null, "800x450", "--bogus"))
            {
                process.StandardInput.Close();
                Task<string> output = process.StandardOutput.ReadToEndAsync();
                Task<string> errors = process.StandardError.ReadToEndAsync();
                bool exited = process.WaitForExit(60000);
                if (!exited)
                    process.Kill(true);
                Assert.True(exited, "the game did not exit");
                Assert.True(process.ExitCode == 0, "exit code " + process.ExitCode + ": " + errors.Result);
                Assert.Contains("Runers [-f | -w] [<resolution>]", output.Result);
            }
        }

        /// <summary>
        /// A size argument sizes the window, and of -f and -w the later one wins (the window's
        /// size is read back with xwininfo on the test's display).
        /// </summary>
        [Fact]
        public void SizeArgumentSizesTheWindowAndTheLaterModeWins()
        {
            string dir = Directory.CreateTempSubdirectory("runers-start").FullName;
            Directory.CreateDirectory(Path.Combine(dir, "Content"));
            using (Process process = StartGame(dir, null, "-f", "1152x648", "-w"))
            {
                string geometry = "";
                try
                {
                    // The window opens at a default size and takes the asked one as the game starts.
                    for (int i = 0; i < 60 && !geometry.Contains("Width: 1152"); i++)
                    {
                        Thread.Sleep(500);
                        Assert.False(process.HasExited, "the game exited");
                        Process xwininfo = Process.Start(new ProcessStartInfo("xwininfo", "-name Runers") { RedirectStandardOutput = true, RedirectStandardError = true });
                        geometry = xwininfo.StandardOutput.ReadToEnd();
                        xwininfo.WaitForExit();
                    }
                }
                finally
                {
                    process.Kill(true);
                }
                Assert.Contains("Width: 1152", geometry);
                Assert.Contains("Height: 648", geometry);
            }
        }
    }
}
