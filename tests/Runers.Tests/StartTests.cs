using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Runers.Tests
{
    /// <summary>The start: Program's command line, run as the game's own process.</summary>
    public class StartTests
    {
        [Fact]
        public void UnknownArgumentShowsUsageAndExitsZero()
        {
            string game = typeof(FarseerPhysics.SamplesFramework.FarseerPhysicsGame).Assembly.Location;
            string host = Environment.ProcessPath != null && Path.GetFileNameWithoutExtension(Environment.ProcessPath) == "dotnet"
                ? Environment.ProcessPath : "dotnet";
            string dir = Directory.CreateTempSubdirectory("runers-start").FullName;

            ProcessStartInfo start = new ProcessStartInfo(host)
            {
                WorkingDirectory = dir,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // The game runs on this test run's runtime and dependency lists, which hold its own.
            foreach (string arg in new[] { "exec",
                "--runtimeconfig", Path.Combine(AppContext.BaseDirectory, "Runers.Tests.runtimeconfig.json"),
                "--depsfile", Path.Combine(AppContext.BaseDirectory, "Runers.Tests.deps.json"),
                game, "800x450", "--bogus" })
                start.ArgumentList.Add(arg);

            using (Process process = Process.Start(start))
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
    }
}
