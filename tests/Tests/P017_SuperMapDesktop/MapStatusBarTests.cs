using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P017_SuperMapDesktop
{
    /// <summary>The map window's status bar in the real main window: mouse position, coordinate system, the map's centre and selected objects' count.</summary>
    [Collection("Windows Forms")]
    public class MapStatusBarTests
    {
        [Fact]
        public void TheMapWindowsStatusBarShowsTheMousePositionTheCoordinateSystemAndTheSelectedCount()
        {
            Assert.Equal("X:40.000000,Y:-30.000000 | Prj coord sys none earthDistance unit meter | 50 | -10 | Selection count: 2; exceptions: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(StatusBar)));
        }

        [Fact]
        public void TheMapWindowsStatusBarShowsTheMapsCentreAndAnXTypedThereMovesIt()
        {
            Assert.Equal("shown 0, 0; 250 typed in X: centre 250, 0, shown 250, 0", Support.DesktopDomain.Run(() => Support.MainWindow.Run(form =>
            {
                FormMap window = NewMap(form);
                Control[] boxes = window.Controls.OfType<StatusStrip>().Single().Items.OfType<ToolStripControlHost>().Select(host => host.Control).ToArray();
                string shown = "shown " + boxes[2].Text + ", " + boxes[3].Text;
                boxes[2].Focus();
                boxes[2].Text = "250";
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(boxes[2], new object[] { new KeyEventArgs(Keys.Enter) });
                System.Windows.Forms.Application.DoEvents();
                Point2D centre = window.MapControl.Map.Center;
                return shown + "; 250 typed in X: centre " + centre.X + ", " + centre.Y + ", shown " + boxes[2].Text + ", " + boxes[3].Text;
            })));
        }

        // A map window on a point dataset made by Data Editing, opened by New Map; the mouse moved over it, two points drawn,
        // both selected by a box dragged round them with Map Select; a box or label drawn greyed is marked so.
        private static string StatusBar(_FormMain form)
        {
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            FormMap window = NewMap(form);
            MethodInfo mouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic), mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            Cursor.Position = window.MapControl.PointToScreen(new System.Drawing.Point(40, 30));
            mouseMove.Invoke(window.MapControl, new object[] { new MouseEventArgs(MouseButtons.None, 0, 40, 30, 0) });
            window.ActiveLayers = new[] { window.MapControl.Map.Layers[0] };
            Support.MainWindow.ShowTab(form, "Map Editing");
            Support.MainWindow.Click(form, "Layer editable");
            Support.MainWindow.Click(form, "Drawing point");
            foreach (System.Drawing.Point point in new[] { new System.Drawing.Point(10, 30), new System.Drawing.Point(50, 10) })
            {
                mouseDown.Invoke(window.MapControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
            }
            P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map", "Map Select");
            mouseDown.Invoke(window.MapControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window.MapControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 55, 35, 0) });
            StatusStrip bar = window.Controls.OfType<StatusStrip>().Single();
            return string.Join(" | ", bar.Items.Cast<ToolStripItem>().Select(item => item.Text + (item.Enabled ? "" : " (greyed)")))
                + "; exceptions: " + Support.MainWindow.Output(from, line => line.Contains(" at ") && !line.Contains("Performance") && !line.Contains("Charting"));
        }

        // A map window on a point dataset made by Data Editing, opened by New Map.
        internal static FormMap NewMap(_FormMain form)
        {
            P023_SuperMapDesktop.MainWindowSceneTests.NewDataset(form, DatasetType.Point);
            SuperMap.UI.WorkspaceTree workspace = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
            P002_SuperMapDesktop.WorkspaceManagerTests.RightClick(workspace, workspace.MapsNode);
            P023_SuperMapDesktop.RoundFiveTests.Answer(workspace.NodeContextMenuStrips[SuperMap.UI.WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick, dialog =>
            {
                dialog.Controls.Find("m_listView", true).OfType<ListView>().SelectMany(list => list.Items.Cast<ListViewItem>()).ToList().ForEach(item => item.Selected = true);
                return P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_btnOk");
            });
            return (FormMap)form.ActiveMdiChild;
        }
    }
}
