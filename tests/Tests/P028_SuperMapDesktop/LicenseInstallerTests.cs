using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Tests.Support;
using Xunit;

namespace Tests.P028_SuperMapDesktop
{
    public class LicenseInstallerTests
    {
        private const string Exe = "SuperMap.Desktop.LicenseInstaller.exe";

        // The program reads its settings beside itself, in the tests' build folder.
        private static readonly string Setting = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SuperMap.Tools.LicenseToolSetting.xml");

        private static string RunWithTool(string tool)
        {
            File.WriteAllText(Setting, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<setting><assembly>" + tool + "</assembly></setting>");
            try
            {
                var run = Task.Run(() => Programs.Run(Exe, ""));
                Assert.True(run.Wait(30000), "the program did not exit");
                return run.Result;
            }
            finally
            {
                File.Delete(Setting);
            }
        }

        private static string MakeTool(string folder, bool executable)
        {
            string tool = Path.Combine(folder, "tool.sh");
            File.WriteAllText(tool, "#!/bin/sh\necho \"$@\" > \"" + Path.Combine(folder, "arguments.txt") + "\"\n");
            if (executable)
            {
                Process.Start("chmod", "+x \"" + tool + "\"").WaitForExit();
            }
            return tool;
        }

        [Fact]
        public void RunsTheToolThatTheSettingsNameWithInstallArgument()
        {
            string folder = Programs.NewFolder("tool");

            RunWithTool(MakeTool(folder, true));

            Assert.Equal("-i", File.ReadAllText(Path.Combine(folder, "arguments.txt")).Trim());
        }

        [Fact]
        public void ExitsWhenTheToolCannotStart()
        {
            string folder = Programs.NewFolder("tool");

            RunWithTool(MakeTool(folder, false));

            Assert.False(File.Exists(Path.Combine(folder, "arguments.txt")));
        }

        [Fact]
        public void ExitsQuietlyWithoutSettings()
        {
            Assert.False(File.Exists(Setting));

            Assert.Equal("", Programs.Run(Exe, "", timeoutMs: 30000));
        }
    }
}
