using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using SuperMap.Desktop;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.Support
{
    /// <summary>
    /// The desktop's main window as a user gets it, behind the licence check: the frame's _FormMain made as the frame plugin
    /// makes it and put in the application, the work environment's configs read and merged by the core, the reload sent, and
    /// the window run by the application's message loop on the display. Call it inside DesktopDomain.Run.
    /// </summary>
    internal static class MainWindow
    {
        // Runs the main window and takes the steps in its message loop, half a second apart, then closes it; what they give (but null), joined.
        internal static string Run(params Func<_FormMain, string>[] steps)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new RecordingOutput();
            // The workspace as Application.Initialize makes it once the licence is checked.
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, new SuperMap.Data.Workspace());
            // The frame (002) and map view (017) plugins stop at their licence checks, which stay: each is made without its
            // constructor and given what the constructor makes past the check (but the licence refusal box: behind the check the
            // licence holds), and hooks the main form handler it hooks.
            _PluginFrame frame = (_PluginFrame)FormatterServices.GetUninitializedObject(typeof(_PluginFrame));
            typeof(_PluginFrame).GetField("m_disconnectedDatasource", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frame, new List<string>());
            _FormMain form = new _FormMain();
            DesktopApplication.ActiveApplication.MainForm = form;
            form.DockBarTimer = new DockBarTimer();
            form.HandleDestroyed += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), frame, "MainForm_HandleDestroyed");
            form.BeforeLoaded += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), frame, "MainForm_BeforeLoaded");
            _PluginMapView.PluginMapView = (_PluginMapView)FormatterServices.GetUninitializedObject(typeof(_PluginMapView));
            typeof(_PluginMapView).GetField("m_eventManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_PluginMapView.PluginMapView, new _EventManager(DesktopApplication.ActiveApplication.Workspace));
            form.Loaded += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), _PluginMapView.PluginMapView, "MainForm_Loaded");
            // As the work environment's load does once its plugins are loaded.
            WorkEnvironment environment = DesktopApplication.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment;
            environment.InitializePluginInfos();
            environment.PluginInfos.MergeUIElements();
            DesktopApplication.ActiveApplication.WorkEnvironmentManager.SendReloadUIEvent();
            List<string> results = new List<string>();
            int next = 0;
            Timer timer = new Timer { Interval = 500 };
            // The timer waits while a step runs: a step's modal dialog runs a message loop of its own, which would tick it again.
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                try
                {
                    if (next < steps.Length)
                    {
                        // A step that shows a modal window holds the next ones back until it returns.
                        timer.Stop();
                        results.Add(steps[next++](form));
                        timer.Start();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    results.Add(ex.ToString());
                }
                form.Close();
            };
            timer.Start();
            DesktopApplication.ActiveApplication.Run();
            return string.Join("; ", results.Where(result => result != null));
        }

        // The captions of the groups that the ribbon shows.
        internal static IEnumerable<string> ShownGroups(_FormMain form)
        {
            return form.Ribbon.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().Select(box => box.Controls.OfType<Label>().Single().Text);
        }

        // The tab buttons of the ribbon's strip.
        internal static List<ToolStripButton> TabButtons(_FormMain form)
        {
            return form.Ribbon.Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripButton>().Where(b => b.Alignment == ToolStripItemAlignment.Left).ToList();
        }

        // The lines of the desktop's output window that the test looks at, joined: those written since it held the given count
        // of lines (its last line is the empty one that the next message fills).
        internal static string Output(int from, Func<string, bool> which)
        {
            IOutput output = DesktopApplication.ActiveApplication.Output;
            return string.Join("|", Enumerable.Range(Math.Max(0, from - 1), output.LineCount - Math.Max(0, from - 1)).Select(i => output[i]).Where(which));
        }

        // Selects the workspace tree's node of that datasource or dataset, shown, as a user clicks it; the node is returned.
        internal static TreeNode Select(object data)
        {
            SuperMap.UI.WorkspaceTree tree = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
            Func<TreeNodeCollection, IEnumerable<TreeNode>> all = null;
            all = nodes => nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(all(node.Nodes)));
            TreeNode found = all(tree.Nodes).First(node => ((SuperMap.UI.WorkspaceTreeNodeBase)node).GetData() == data);
            found.EnsureVisible();
            tree.SelectedNode = found;
            System.Windows.Forms.Application.DoEvents();
            return found;
        }

        // Clicks the tab of that text, as a user does, and lets the ribbon show its groups.
        internal static void ShowTab(_FormMain form, string text)
        {
            System.Windows.Forms.Application.DoEvents();
            TabButtons(form).First(button => button.Text == text).PerformClick();
            System.Windows.Forms.Application.DoEvents();
        }

        // Clicks the shown command of that text, as a user does, who waits (three seconds at most) for the ribbon to show it enabled.
        internal static void Click(_FormMain form, string text)
        {
            Func<ToolStripItem> command = () => form.Ribbon.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().SelectMany(box => box.Controls.OfType<ToolStrip>())
                .SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(item => item.Text == text);
            for (DateTime end = DateTime.Now.AddSeconds(3); !command().Enabled && DateTime.Now < end; System.Threading.Thread.Sleep(20))
            {
                System.Windows.Forms.Application.DoEvents();
            }
            command().PerformClick();
            System.Windows.Forms.Application.DoEvents();
        }

        // Clicks the shown command of that text; the modal dialog it opens is read and closed ("no dialog" if none opens).
        internal static string ClickModal(_FormMain form, string text, Func<Form, string> read)
        {
            string shown = "no dialog";
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    shown = read(dialog);
                    dialog.Close();
                }
            };
            timer.Start();
            Click(form, text);
            timer.Dispose();
            return shown;
        }
    }
}
