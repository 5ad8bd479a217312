using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P017_SuperMapDesktop
{
    /// <summary>A drawn line selected with the pointer in the real main window.</summary>
    [Collection("Windows Forms")]
    public class LineSelectionTests
    {
        // A map window on a CAD dataset made by Data Editing, opened by New Map, a diagonal line drawn on it from 10,30 to 90,110; with
        // Map Select a click on the line, a click beside it within its bounds and a drag box round it; then Styles > Line Color set to red in its colour dialog.
        [Fact]
        public void ALineIsSelectedByAClickOnItAndADragBoxRoundItAndLineColorRestylesIt()
        {
            Assert.Equal("click 1, beside 0, box 1; line Color [Red]; exceptions: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(SelectLine)));
        }

        private static string SelectLine(_FormMain form)
        {
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            P023_SuperMapDesktop.MainWindowSceneTests.NewDataset(form, DatasetType.CAD);
            SuperMap.UI.WorkspaceTree workspace = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
            P002_SuperMapDesktop.WorkspaceManagerTests.RightClick(workspace, workspace.MapsNode);
            P023_SuperMapDesktop.RoundFiveTests.Answer(workspace.NodeContextMenuStrips[SuperMap.UI.WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick, dialog =>
            {
                dialog.Controls.Find("m_listView", true).OfType<ListView>().SelectMany(list => list.Items.Cast<ListViewItem>()).ToList().ForEach(item => item.Selected = true);
                return P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_btnOk");
            });
            FormMap window = (FormMap)form.ActiveMdiChild;
            SuperMap.Mapping.Layer layer = window.MapControl.Map.Layers[0];
            window.ActiveLayers = new[] { layer };
            Action<string, int, int> mouse = (handler, x, y) => typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window.MapControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
            P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map Editing", "Layer editable");
            Support.MainWindow.Click(form, "Drawing line");
            mouse("OnMouseDown", 10, 30);
            mouse("OnMouseDown", 90, 110);
            P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map", "Map Select");
            // A press and a release where the pointer stands, or at the two corners of the box it drags.
            Func<int, int, int, int, int> select = (x1, y1, x2, y2) => { mouse("OnMouseDown", x1, y1); mouse("OnMouseUp", x2, y2); return layer.Selection.Count; };
            string result = "click " + select(50, 71, 50, 71) + ", beside " + select(80, 40, 80, 40) + ", box " + select(5, 20, 95, 120);
            Func<Control, IEnumerable<Control>> all = null;
            all = control => control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
            Support.MainWindow.ShowTab(form, "Styles");
            P023_SuperMapDesktop.RoundFiveTests.Answer(() => Support.MainWindow.Click(form, "Line Color"), dialog =>
            {
                ((ColorDialog)dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).First(field => field.FieldType == typeof(CommonDialog)).GetValue(dialog)).Color = System.Drawing.Color.Red;
                all(dialog).OfType<Button>().First(button => button.Text == "OK").PerformClick();
                return null;
            });
            Recordset records = ((DatasetVector)layer.Dataset).GetRecordset(false, CursorType.Static);
            result += "; " + records.GetGeometry().Type.ToString().Substring(3).ToLower() + " " + records.GetGeometry().Style.LineColor;
            return result + "; exceptions: " + Support.MainWindow.Output(from, line => line.Contains(" at ") && !line.Contains("Performance") && !line.Contains("Charting"));
        }
    }
}
