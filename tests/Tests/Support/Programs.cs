using System;
using System.Diagnostics;
using System.IO;

namespace Tests.Support
{
    /// <summary>Runs a program of the build under Mono, as the README's start command does.</summary>
    public static class Programs
    {
        public static string Run(string exeName, string arguments, string input = null, int timeoutMs = 60000)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName) + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(start))
            {
                if (input != null)
                {
                    process.StandardInput.Write(input);
                }
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEndAsync();
                if (!process.WaitForExit(timeoutMs))
                {
                    process.Kill();
                    throw new TimeoutException(exeName + " did not exit");
                }
                // The X library's own warning on a virtual display without locale support is not the program's output.
                return (output.Result + error.Result).Replace("Could not set X locale modifiers\n", "");
            }
        }

        /// <summary>A new empty folder under the system's temporary folder.</summary>
        public static string NewFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
