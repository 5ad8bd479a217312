using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using Xunit;

namespace Tests.P041_SuperMapDesktop
{
    /// <summary>The mouse tip beside the pointer while drawing on a map in the real main window, driven by the display's own pointer.</summary>
    [Collection("Windows Forms")]
    public class MouseTipTests
    {
        [Fact]
        public void FourPointsClickedWhereTheTipStoodAreFourRecordsWithOneTipAtMost()
        {
            Assert.Equal("records at 10,-20 30,-40 50,-60 70,-80; tips shown at once: one at most; after Map Select: 0",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(DrawPoints)));
        }

        // Runs xdotool on the display and lets the window take what it did; its output is returned.
        internal static string Pointer(string arguments)
        {
            Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = xdotool.StandardOutput.ReadToEnd();
            xdotool.WaitForExit();
            for (DateTime end = DateTime.Now.AddMilliseconds(300); DateTime.Now < end; System.Threading.Thread.Sleep(20))
            {
                System.Windows.Forms.Application.DoEvents();
            }
            return output;
        }

        // The texts of the tips on the screen: shown windows named by a tip's text, which starts with the X coordinate.
        private static string[] Tips()
        {
            return Pointer("search --onlyvisible --name \"^X: \"").Split('\n').Where(id => id.Trim().Length > 0).Select(id => Pointer("getwindowname " + id)).ToArray();
        }

        // The numbers a text holds, without the trailing zeros that the status bar's mouse position writes and the tip does not.
        private static string Numbers(string text)
        {
            return string.Join(" ", System.Text.RegularExpressions.Regex.Matches(text, @"-?[0-9.]+(E[+-][0-9]+)?").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Value.Contains(".") && !m.Value.Contains("E") ? m.Value.TrimEnd('0').TrimEnd('.') : m.Value));
        }

        // A point dataset made by Data Editing, opened by New Map, its layer clicked in the Layer Manager and made editable; with
        // Drawing point the pointer moves to four places and clicks each, each 20 pixels right of and below the last: where the tip
        // beside the pointer (16 pixels off) stood; then Map Select.
        private static string DrawPoints(_FormMain form)
        {
            P023_SuperMapDesktop.MainWindowSceneTests.NewDataset(form, DatasetType.Point);
            SuperMap.UI.WorkspaceTree workspace = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
            P002_SuperMapDesktop.WorkspaceManagerTests.RightClick(workspace, workspace.MapsNode);
            P023_SuperMapDesktop.RoundFiveTests.Answer(workspace.NodeContextMenuStrips[SuperMap.UI.WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick, dialog =>
            {
                dialog.Controls.Find("m_listView", true).OfType<ListView>().SelectMany(list => list.Items.Cast<ListViewItem>()).ToList().ForEach(item => item.Selected = true);
                return P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_btnOk");
            });
            FormMap window = (FormMap)form.ActiveMdiChild;
            SuperMap.UI.LayersTree layers = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
            layers.SelectedNode = layers.Nodes[0];
            Support.MainWindow.ShowTab(form, "Map Editing");
            Support.MainWindow.Click(form, "Layer editable");
            Support.MainWindow.Click(form, "Drawing point");
            ToolStripItem position = window.Controls.OfType<StatusStrip>().Single().Items[0];
            int most = 0;
            string other = "";
            Action look = () =>
            {
                string[] tips = Tips();
                most = Math.Max(most, tips.Length);
                other += string.Concat(tips.Where(tip => Numbers(tip) != Numbers(position.Text)).Select(tip => "; a tip reads " + tip.Trim() + " at " + position.Text));
            };
            look();
            foreach (System.Drawing.Point place in new[] { new System.Drawing.Point(10, 20), new System.Drawing.Point(30, 40), new System.Drawing.Point(50, 60), new System.Drawing.Point(70, 80) })
            {
                System.Drawing.Point screen = window.MapControl.PointToScreen(place);
                Pointer("mousemove " + screen.X + " " + screen.Y);
                look();
                Pointer("click 1");
                look();
            }
            P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map", "Map Select");
            Recordset records = ((DatasetVector)window.MapControl.Map.Layers[0].Dataset).GetRecordset(false, CursorType.Static);
            string points = "";
            for (bool more = records.MoveFirst(); more; more = records.MoveNext())
            {
                GeoPoint point = (GeoPoint)records.GetGeometry();
                points += " " + point.X + "," + point.Y;
            }
            return "records at" + points + "; tips shown at once: " + (most <= 1 ? "one at most" : most.ToString()) + other + "; after Map Select: " + Tips().Length;
        }
    }
}
