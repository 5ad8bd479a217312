using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AddinHost;
using Microsoft.Win32;
using SuperMap.Tools;
using Tests.Support;
using Xunit;

namespace Tests.P030_SuperMapTools
{
    [Collection("Windows Forms")]
    public class VSAddinTests : IDisposable
    {
        private const string DesktopKey = @"Software\GIS Desktop";
        private readonly string m_bin;
        private readonly string m_history = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App.xml");
        private readonly string m_historyBefore;

        public VSAddinTests()
        {
            // A desktop whose folder part 025 recorded: the dialog lists the SuperMap assemblies of its Bin.
            string desktop = Programs.NewFolder("Desktop");
            m_bin = Path.Combine(desktop, "Bin");
            Directory.CreateDirectory(m_bin);
            foreach (string name in new[] { "SuperMap.Desktop.Core", "SuperMap.Data", "SuperMap.Mapping" })
            {
                File.Copy(typeof(ReferenceInfo).Assembly.Location, Path.Combine(m_bin, name + ".dll"));
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DesktopKey))
            {
                key.SetValue("CurrentVersionPath", desktop);
            }
            m_historyBefore = File.ReadAllText(m_history);
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(DesktopKey, false);
            File.WriteAllText(m_history, m_historyBefore);
        }

        internal static HostDte SelectedProject(string name, params string[] references)
        {
            var project = new HostProject(name);
            foreach (string reference in references)
            {
                ((HostVSProject)project.Object).References.Add(reference);
            }
            var dte = new HostDte();
            dte.SelectedProjects.Add(project);
            return dte;
        }

        private static HostReference[] ReferencesOf(HostDte dte)
        {
            return ((HostVSProject)dte.SelectedProjects[0].Object).References.Cast<HostReference>().ToArray();
        }

        /// <summary>Runs the add-in in the host, doing the user's part once its dialog shows.</summary>
        internal static void Run(HostDte dte, Action<Form> user, TextWriter log = null)
        {
            Exception failure = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form form = Application.OpenForms.OfType<FormReferencesAdded>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    Application.Idle -= idle;
                    try
                    {
                        user(form);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        form.Close();
                    }
                }
            };
            // The host's own UI thread: timers other tests left on a pool thread do not tick in its dialog.
            var host = new Thread(() =>
            {
                Application.Idle += idle;
                try
                {
                    AddinHost.Program.RunAddIn(dte, log ?? TextWriter.Null);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                Application.Idle -= idle;
            });
            host.SetApartmentState(ApartmentState.STA);
            host.Start();
            host.Join();
            if (failure != null)
            {
                throw failure;
            }
        }

        private static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static ListViewItem Listed(Form form, string name)
        {
            return Control<ListView>(form, "listViewReferece").Items.Cast<ListViewItem>().Single(item => item.Text == name);
        }

        [Fact]
        public void AddsTheCheckedDesktopAssembliesToTheSelectedProjectWithoutCopyingThem()
        {
            HostDte dte = SelectedProject("MapApp", "System.Xml");
            var log = new StringWriter();

            Run(dte, form =>
            {
                Listed(form, "SuperMap.Data").Checked = true;
                Control<Button>(form, "m_buttonOK").PerformClick();
            }, log);

            Assert.Contains("SuperMap.Tools.iDesktopConnect.AddSuperMapiDesktopReferences: enabled", log.ToString());
            Assert.Contains("SuperMap.Tools.iDesktopConnect.AddSuperMapiDesktopReferences ran", log.ToString());
            HostReference[] references = ReferencesOf(dte);
            Assert.Equal(new[] { "System.Xml", "SuperMap.Data" }, references.Select(r => r.Name));
            Assert.Equal(Path.Combine(m_bin, "SuperMap.Data.dll"), references[1].Path);
            Assert.False(references[1].CopyLocal);
        }

        [Fact]
        public void StartsWithTheProjectsOwnSuperMapReferencesCheckedAndCancelChangesNothing()
        {
            string elsewhere = Path.Combine(Programs.NewFolder("lib"), "SuperMap.Extra.dll");
            File.Copy(typeof(ReferenceInfo).Assembly.Location, elsewhere);
            HostDte dte = SelectedProject("MapApp", Path.Combine(m_bin, "SuperMap.Desktop.Core.dll"), elsewhere, "System.Xml");
            string[] checkedNames = null;

            Run(dte, form =>
            {
                checkedNames = Control<ListView>(form, "listViewReferece").CheckedItems.Cast<ListViewItem>().Select(item => item.Text).OrderBy(n => n).ToArray();
                Control<Button>(form, "m_buttonCancel").PerformClick();
            });

            Assert.Equal(new[] { "SuperMap.Desktop.Core", "SuperMap.Extra" }, checkedNames);
            Assert.Equal(3, ReferencesOf(dte).Length);
            Assert.All(ReferencesOf(dte), reference => Assert.True(reference.CopyLocal));
        }

        [Fact]
        public void AReferenceThatCannotBeAddedDoesNotStopTheOthers()
        {
            HostDte dte = SelectedProject("MapApp");
            string kept = null;

            Run(dte, form =>
            {
                // The first chosen file goes missing before OK: its add fails, the next one still goes in.
                ListViewItem[] chosen = new[] { Listed(form, "SuperMap.Data"), Listed(form, "SuperMap.Mapping") }.OrderBy(item => item.Index).ToArray();
                chosen[0].Checked = chosen[1].Checked = true;
                File.Delete(chosen[0].SubItems[2].Text);
                kept = chosen[1].Text;
                Control<Button>(form, "m_buttonOK").PerformClick();
            });

            Assert.Equal(new[] { kept }, ReferencesOf(dte).Select(r => r.Name));
        }

        [Fact]
        public void ARecentChoiceCanBeAddedToAnotherProject()
        {
            HostDte first = SelectedProject("MapApp");
            Run(first, form =>
            {
                Listed(form, "SuperMap.Data").Checked = true;
                Control<Button>(form, "m_buttonOK").PerformClick();
            });

            HostDte second = SelectedProject("SceneApp");
            string data = Path.Combine(m_bin, "SuperMap.Data.dll");
            string recentName = null;

            Run(second, form =>
            {
                Control<TabControl>(form, "tabControl1").SelectedIndex = 2;
                TreeNode recent = Control<TreeView>(form, "treeViewHistory").Nodes.Cast<TreeNode>()
                    .Single(group => group.Nodes.Cast<TreeNode>().Any(node => ((ReferenceInfo)node.Tag).Location == data));
                recentName = recent.Text;
                recent.Checked = true;
                Control<Button>(form, "m_buttonOK").PerformClick();
            });

            Assert.StartsWith("MapApp_at_", recentName);
            Assert.Equal(data, ReferencesOf(second).Single().Path);
        }

        [Fact]
        public void AddsTheCheckedAssembliesToAProjectWhoseNameHasASpace()
        {
            HostDte dte = SelectedProject("Map App");

            Run(dte, form =>
            {
                Listed(form, "SuperMap.Data").Checked = true;
                Control<Button>(form, "m_buttonOK").PerformClick();
            });

            Assert.Equal(new[] { "SuperMap.Data" }, ReferencesOf(dte).Select(r => r.Name));
        }

        [Fact]
        public void AnswersOnlyItsOwnCommandRunByDefault()
        {
            var addIn = new iDesktopConnect();
            EnvDTE.vsCommandStatus status = EnvDTE.vsCommandStatus.vsCommandStatusUnsupported;
            object text = null, varIn = null, varOut = null;
            bool handled = true;

            addIn.QueryStatus("Other.Command", EnvDTE.vsCommandStatusTextWanted.vsCommandStatusTextWantedNone, ref status, ref text);
            addIn.Exec("Other.Command", EnvDTE.vsCommandExecOption.vsCommandExecOptionDoDefault, ref varIn, ref varOut, ref handled);
            Assert.Equal(EnvDTE.vsCommandStatus.vsCommandStatusUnsupported, status);
            Assert.False(handled);

            handled = true;
            addIn.Exec("SuperMap.Tools.iDesktopConnect.AddSuperMapiDesktopReferences", EnvDTE.vsCommandExecOption.vsCommandExecOptionShowHelp, ref varIn, ref varOut, ref handled);
            Assert.False(handled);
        }
    }
}
