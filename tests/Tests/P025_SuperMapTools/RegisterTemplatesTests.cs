using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.Win32;
using SuperMap.Tools;
using SuperMap.Tools.Properties;
using Tests.P030_SuperMapTools;
using Tests.Support;
using Xunit;
using ToolAction = SuperMap.Tools.Action;

namespace Tests.P025_SuperMapTools
{
    /// <summary>
    /// Each test makes what the machine would hold: a Visual Studio 2010 folder whose devenv.exe is named under
    /// the registry's add-in open command, an SDK folder with gacutil.exe, and the toolbox installer with its
    /// settings beside the program. The made programs write their arguments to logs.
    /// </summary>
    [Collection("Windows Forms")]
    public class RegisterTemplatesTests : IDisposable
    {
        private const string VisualStudioKey = "VisualStudio.AddIn.10.0";
        private const string SdkKey = @"SOFTWARE\Microsoft\Microsoft SDKs\Windows";
        private static readonly string ProgramFolder = Path.GetDirectoryName(typeof(FormPrompt).Assembly.Location);
        private static readonly string SharedFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Microsoft");
        private readonly string m_root = Programs.NewFolder("machine");
        private readonly string m_ide;
        private readonly bool m_sharedFolderExisted = Directory.Exists(SharedFolder);

        public RegisterTemplatesTests()
        {
            m_ide = Path.Combine(m_root, "IDE");
            Script(Path.Combine(m_ide, "devenv.exe"), "setup.log");
            Script(Path.Combine(m_root, "sdk", "bin", "gacutil.exe"), "gac.log");
            Script(Path.Combine(ProgramFolder, "VSToolBoxInstaller.exe"), "toolbox.log");
            File.WriteAllText(Path.Combine(ProgramFolder, "SuperMap.Tools.ToolBoxSetting.xml"), "<assemblies><assembly>Controls.dll</assembly></assemblies>");
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(VisualStudioKey + @"\shell\Open\Command"))
            {
                key.SetValue(string.Empty, "\"" + Path.Combine(m_ide, "devenv.exe") + "\" \"%1\"");
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SdkKey))
            {
                key.SetValue("CurrentInstallFolder", Path.Combine(m_root, "sdk") + "/");
            }
        }

        public void Dispose()
        {
            Registry.ClassesRoot.DeleteSubKeyTree(VisualStudioKey, false);
            Registry.LocalMachine.DeleteSubKeyTree(SdkKey, false);
            Registry.CurrentUser.DeleteSubKeyTree(RegisterTemplateResources.String_Registry_SubKey, false);
            File.Delete(Path.Combine(ProgramFolder, "VSToolBoxInstaller.exe"));
            File.Delete(Path.Combine(ProgramFolder, "SuperMap.Tools.ToolBoxSetting.xml"));
            if (!m_sharedFolderExisted && Directory.Exists(SharedFolder))
            {
                Directory.Delete(SharedFolder, true);
            }
        }

        private void Script(string path, string log)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "#!/bin/sh\necho \"$@\" >> '" + Path.Combine(m_root, log) + "'\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
        }

        private string Log(string name)
        {
            string path = Path.Combine(m_root, name);
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        private static string AddinFile
        {
            get { return Path.Combine(SharedFolder, "MSEnvShared", "Addins", "SuperMap.Tools.VSAddin.AddIn"); }
        }

        private static string CurrentVersionPath()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegisterTemplateResources.String_Registry_SubKey))
            {
                return key == null ? null : key.GetValue(RegisterTemplateResources.String_Registry_CurrentVersionPathKey) as string;
            }
        }

        /// <summary>
        /// Runs the prompt form as the program does, on a thread of its own (a pooled thread may still hold
        /// another test's timers), and returns its rows as they stand when it closes.
        /// </summary>
        private static List<ListViewItem> RunForm(ToolAction action)
        {
            var rows = new List<ListViewItem>();
            var thread = new Thread(() =>
            {
                using (var form = new FormPrompt { Action = action })
                {
                    var list = (ListView)typeof(FormPrompt).GetField("m_listView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    form.FormClosing += (sender, e) => rows.AddRange(list.Items.Cast<ListViewItem>());
                    Application.Run(form);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000));
            return rows;
        }

        [Fact]
        public void RegisterWritesTemplatesAddinAndToolboxThenRefreshesVisualStudio()
        {
            List<ListViewItem> rows = RunForm(ToolAction.Register);

            Assert.Equal(6, rows.Count);
            Assert.All(rows, row => Assert.Equal("Image_Success.png", row.ImageKey));
            Assert.Equal(RegisterTemplateResources.String_Prompt_Setup_VS2010_Success, rows[5].SubItems[1].Text);
            Assert.True(File.Exists(Path.Combine(m_ide, "ProjectTemplates", "CSharp", "SuperMap", "SuperMapDesktopPlugin.zip")));
            Assert.True(File.Exists(Path.Combine(m_ide, "ProjectTemplates", "CSharp", "SuperMap", "SuperMapDesktopStartUp.zip")));
            Assert.True(File.Exists(Path.Combine(m_ide, "ItemTemplates", "CSharp", "SuperMap", "CtrlAction.zip")));
            Assert.Contains("/i " + ProgramFolder + "\\SuperMap.Tools.PluginWizard.dll", Log("gac.log"));
            Assert.Contains("<Assembly>" + Path.Combine(ProgramFolder, "SuperMap.Tools.VSAddin.dll") + "</Assembly>", File.ReadAllText(AddinFile));
            Assert.Contains("/r 10 " + Path.Combine(ProgramFolder, "Controls.dll"), Log("toolbox.log"));
            Assert.Equal("/setup\n", Log("setup.log"));
            Assert.Equal(RegisterBase.GetDesktopPath(), CurrentVersionPath());
        }

        [Fact]
        public void RegisterFromItsBuildFolderPointsTheAddinAtTheDesktopsBin()
        {
            // The build lays out the program and the add-in in Tools/ beside Bin/ at the checkout's root.
            string program = Path.GetFullPath(Path.Combine(ProgramFolder, "../../../../Tools/SuperMap.Tools.exe"));
            string output = Programs.Run(program, "/i");

            string desktop = CurrentVersionPath();
            Assert.True(Directory.Exists(Path.Combine(desktop, "Bin")), desktop + output);
            string addin = Regex.Match(File.ReadAllText(AddinFile), "<Assembly>(.*)</Assembly>").Groups[1].Value;
            Assert.Equal(Path.Combine(Path.GetDirectoryName(program), "SuperMap.Tools.VSAddin.dll"), addin);
            Assert.True(File.Exists(addin));
            string[] listed = null;
            VSAddinTests.Run(VSAddinTests.SelectedProject("MapApp"), form =>
            {
                listed = form.Controls.Find("listViewReferece", true).OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(item => item.SubItems[2].Text).ToArray();
                form.Controls.Find("m_buttonCancel", true).OfType<Button>().Single().PerformClick();
            });
            Assert.Contains(Path.Combine(desktop, "Bin", "SuperMap.Desktop.Core.dll"), listed);
        }

        [Fact]
        public void EachTemplateArchiveHoldsItsVstemplateAndTheFilesItNames()
        {
            foreach (byte[] archive in new[] { RegisterTemplateResources.SuperMapDesktopPlugin, RegisterTemplateResources.SuperMapDesktopStartUp, RegisterTemplateResources.CtrlAction })
            {
                using (ZipFile zip = ZipFile.Read(new MemoryStream(archive)))
                {
                    string template = zip.EntryFileNames.Single(name => name.EndsWith(".vstemplate"));
                    XElement content = XElement.Load(zip[template].OpenReader()).Elements().Single(e => e.Name.LocalName == "TemplateContent");
                    string[] named = content.Descendants().Where(e => e.Name.LocalName == "ProjectItem").Select(e => e.Value)
                        .Concat(content.Descendants().Where(e => e.Name.LocalName == "Project").Select(e => (string)e.Attribute("File"))).ToArray();
                    Assert.NotEmpty(named);
                    Assert.All(named, name => Assert.Contains(name, zip.EntryFileNames));
                }
            }
        }

        [Fact]
        public void UnregisterRemovesWhatRegisterWrote()
        {
            new RegisterTemplates(VSVersion.VS2010).Run();

            List<ListViewItem> rows = RunForm(ToolAction.Unregister);

            Assert.Equal(6, rows.Count);
            Assert.All(rows, row => Assert.Equal("Image_Success.png", row.ImageKey));
            Assert.False(Directory.Exists(Path.Combine(m_ide, "ProjectTemplates", "CSharp", "SuperMap")));
            Assert.False(Directory.Exists(Path.Combine(m_ide, "ItemTemplates", "CSharp", "SuperMap")));
            Assert.False(File.Exists(AddinFile));
            Assert.EndsWith("/u 10 10\n", Log("toolbox.log"));
            Assert.Equal("/setup\n/setup\n", Log("setup.log"));
            Assert.Null(CurrentVersionPath());
        }

        [Fact]
        public void AFailedStepIsInterruptedAndTheLaterStepsStayIdle()
        {
            var unregister = new UnregisterTemplates(VSVersion.VS2010);
            var prompts = new List<string>();
            unregister.StepInfoManager.StepPromptChanged += (sender, e) => prompts.Add(e.Message);

            // Nothing was registered: the plugin template folder cannot be deleted.
            unregister.Run();

            StepStatus[] statuses = Enumerable.Range(0, 6).Select(i => unregister.StepInfoManager[i].Status).ToArray();
            Assert.Equal(new[] { StepStatus.Done, StepStatus.Interrupted, StepStatus.Idle, StepStatus.Idle, StepStatus.Idle, StepStatus.Idle }, statuses);
            Assert.Equal(new[] { RegisterTemplateResources.String_Prompt_NotRunning_VS2010, RegisterTemplateResources.String_Error_Uninstall_VS2010_Plugin_Templates_Failed }, prompts);
            Assert.Equal(string.Empty, Log("setup.log"));
        }
    }
}
