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
    /// <summary>The map window's colour, symbol, select and bookmark buttons in the real main window, each the ribbon item its command reads.</summary>
    [Collection("Windows Forms")]
    public class MapStyleButtonsTests
    {
        [Fact]
        public void MarkerColorRestylesTheSelectedPointAndTheDropDownsOpen()
        {
            Assert.Equal("point Color [Red]; symbol picker Checked; Pan to Select; bookmarks 1, listed 1; exceptions: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(StyleButtons)));
        }

        // A map window on a CAD dataset made by Data Editing, opened by New Map, a point drawn on it and selected by a click with
        // Map Select; Styles > Marker Color set to red in its colour dialog, Marker Symbol's and View Bookmark's drop-downs opened by
        // their arrows, Add bookmark clicked there and the drop-down opened again; Select Totle clicked after Map Pan.
        private static string StyleButtons(_FormMain form)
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
            Support.MainWindow.ShowTab(form, "Map Editing");
            Support.MainWindow.Click(form, "Layer editable");
            Support.MainWindow.Click(form, "Drawing point");
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 10, 30, 0);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window.MapControl, new object[] { click });
            P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map", "Map Select");
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window.MapControl, new object[] { click });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window.MapControl, new object[] { click });
            Support.MainWindow.ShowTab(form, "Styles");
            // As a user sees it once the ribbon has checked its commands (once a second); red taken in the colour dialog (the
            // colour dialog of the window Mono shows), then OK.
            Func<string, ToolStripItem> item = text => form.Ribbon.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().SelectMany(box => box.Controls.OfType<ToolStrip>())
                .SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(shown => shown.Text == text);
            for (DateTime end = DateTime.Now.AddSeconds(1.5); DateTime.Now < end; System.Threading.Thread.Sleep(20))
            {
                System.Windows.Forms.Application.DoEvents();
            }
            Func<Control, IEnumerable<Control>> all = null;
            all = control => control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
            P023_SuperMapDesktop.RoundFiveTests.Answer(() => { if (item("Marker Color").Enabled) item("Marker Color").PerformClick(); }, dialog =>
            {
                ((ColorDialog)dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).First(field => field.FieldType == typeof(CommonDialog)).GetValue(dialog)).Color = System.Drawing.Color.Red;
                all(dialog).OfType<Button>().First(button => button.Text == "OK").PerformClick();
                return null;
            });
            Recordset records = ((DatasetVector)layer.Dataset).GetRecordset(false, CursorType.Static);
            string result = "point " + records.GetGeometry().Style.LineColor;
            ((ToolStripDropDownItem)item("Marker Symbol")).ShowDropDown();
            // Checked is what the ribbon shows while the command's picker is open.
            IBaseItem symbol = window.Tabs.Cast<Janus.Windows.Ribbon.RibbonTab>().SelectMany(tab => tab.Groups.Cast<Janus.Windows.Ribbon.RibbonGroup>()).SelectMany(group => group.Commands.Cast<object>()).OfType<IBaseItem>().First(command => command.CtrlAction != null && command.CtrlAction.GetType().FullName == "SuperMap.Desktop._CtrlActionMarkerSymbol");
            result += "; symbol picker " + symbol.CtrlAction.Check();
            P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map", "Map Pan");
            result += "; " + window.MapControl.Action;
            ((ToolStripSplitButton)item("Select Totle")).PerformButtonClick();
            result += " to " + window.MapControl.Action;
            ((ToolStripDropDownItem)item("View Bookmark")).ShowDropDown();
            // The first row of the bookmark drop-down is Add bookmark.
            Cursor.Position = window.ViewBookmark.PointToScreen(new System.Drawing.Point(20, 10));
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window.ViewBookmark, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0) });
            ((ToolStripDropDownItem)item("View Bookmark")).ShowDropDown();
            result += "; bookmarks " + window.ViewBookmarkManager.Count + ", listed " + typeof(SuperMap.Desktop.UI._ViewBookmark).GetField("m_nVisibleCount", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window.ViewBookmark);
            return result + "; exceptions: " + Support.MainWindow.Output(from, line => line.Contains(" at ") && !line.Contains("Performance") && !line.Contains("Charting"));
        }

        [Fact]
        public void SymbolCommandsOpenOnTheWorkspacesLibraries()
        {
            Assert.Equal("Marker More: the workspace's True, system point True; Line Symbol Checked, Fill Symbol Checked; properties page: symbols 1; written: none", Support.DesktopDomain.Run(() => Support.MainWindow.Run(SymbolLibraries)));
        }

        // A new map of the city's three layers, the Wells selected in the layer manager and all three active; Styles > Marker More, the Line
        // and Fill Symbol drop-downs opened by their arrows, Layers > Layer Properties Page: its point style form lists the marker library.
        private static string SymbolLibraries(_FormMain form)
        {
            Support.CityData.Create();
            SuperMap.UI.WorkspaceTree workspace = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
            P002_SuperMapDesktop.WorkspaceManagerTests.RightClick(workspace, workspace.MapsNode);
            P023_SuperMapDesktop.RoundFiveTests.Answer(workspace.NodeContextMenuStrips[SuperMap.UI.WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick, dialog =>
            {
                dialog.Controls.Find("m_listView", true).OfType<ListView>().SelectMany(list => list.Items.Cast<ListViewItem>()).ToList().ForEach(item => item.Selected = true);
                return P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_btnOk");
            });
            FormMap window = (FormMap)form.ActiveMdiChild;
            SuperMap.UI.LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(node => node.Text.StartsWith("Wells"));
            window.ActiveLayers = window.MapControl.Map.Layers.Cast<SuperMap.Mapping.Layer>().ToArray();
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            Support.MainWindow.ShowTab(form, "Styles");
            // As a user sees it once the ribbon has checked its commands (once a second).
            for (DateTime end = DateTime.Now.AddSeconds(1.5); DateTime.Now < end; System.Threading.Thread.Sleep(20))
            {
                System.Windows.Forms.Application.DoEvents();
            }
            Support.MainWindow.Click(form, "Marker More");
            // The symbol dialog stand-in shows nothing: what it was given is read back.
            SuperMap.UI.SymbolDialog symbols = (SuperMap.UI.SymbolDialog)typeof(DesktopApplication).Assembly.GetType("SuperMap.Desktop.CommonToolkit+FormWrap").GetField("m_symbolDialog", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            string result = "Marker More: the workspace's " + (symbols.Resources == DesktopApplication.ActiveApplication.Workspace.Resources) + ", system point " + (symbols.Resources.MarkerLibrary.FindSymbol(0) != null);
            Func<string, ToolStripItem> item = text => form.Ribbon.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().SelectMany(box => box.Controls.OfType<ToolStrip>())
                .SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(shown => shown.Text == text);
            foreach (string name in new[] { "Line Symbol", "Fill Symbol" })
            {
                ((ToolStripDropDownItem)item(name)).ShowDropDown();
                // Checked is what the ribbon shows while the command's picker is open.
                IBaseItem command = window.Tabs.Cast<Janus.Windows.Ribbon.RibbonTab>().SelectMany(tab => tab.Groups.Cast<Janus.Windows.Ribbon.RibbonGroup>()).SelectMany(group => group.Commands.Cast<object>()).OfType<IBaseItem>().First(shown => shown.CtrlAction != null && shown.CtrlAction.GetType().Name == "_CtrlAction" + name.Replace(" ", ""));
                result += (name == "Line Symbol" ? "; " : ", ") + name + " " + command.CtrlAction.Check();
            }
            P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Layers", "Layer Properties Page");
            Func<Control, IEnumerable<Control>> all = null;
            all = control => control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
            Control bar = (Control)Enumerable.Range(0, form.DockBarManager.Count).Select(i => form.DockBarManager[i]).Single(shown => shown.ControlName == "SuperMap.Desktop.LegendPropertyManagerControl").Control;
            Control page = all(bar).First(control => control.GetType().Name == "VectorLayerPropertyTabPageControl");
            object style = page.GetType().GetField("m_symbolForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
            result += "; properties page: symbols " + ((ListView)typeof(SuperMap.Desktop.UI.FormSymbolBase).GetField("m_listViewSymbol", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(style)).Items.Count;
            string written = Support.MainWindow.Output(from, line => line.Trim().Length > 0);
            return result + "; written: " + (written.Length > 0 ? written : "none");
        }

        // A new map of a point dataset, its layer chosen in the layer manager; Layers > Layer Properties Page, its vector tab,
        // 5 typed as the minimum visible geometry size.
        [Fact]
        public void MinimumVisibleGeometrySizeTypedOnTheLayerPageTurnsApplyOn()
        {
            Assert.Equal("apply False, typed True", Support.DesktopDomain.Run(() => Support.MainWindow.Run(form =>
            {
                FormMap window = MapStatusBarTests.NewMap(form);
                SuperMap.UI.LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                tree.SelectedNode = tree.Nodes[0];
                window.ActiveLayers = new[] { window.MapControl.Map.Layers[0] };
                P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Layers", "Layer Properties Page");
                Control bar = (Control)Enumerable.Range(0, form.DockBarManager.Count).Select(i => form.DockBarManager[i]).Single(shown => shown.ControlName == "SuperMap.Desktop.LegendPropertyManagerControl").Control;
                Control page = bar.Controls.Find("MinVisibleGeometrySizeTextBox", true).Single().Parent;
                ((TabControl)bar).SelectedTab = (TabPage)page.Parent;
                string result = "apply " + page.Controls["ApplyButton"].Enabled;
                page.Controls["MinVisibleGeometrySizeTextBox"].Text = "5";
                return result + ", typed " + page.Controls["ApplyButton"].Enabled;
            })));
        }

        [Fact]
        public void AddBookmarkClickedAfterTheListIsScrolledAddsABookmark()
        {
            Assert.Equal("bookmarks 7, list scrolled to 2; Add bookmark: bookmarks 8", Support.DesktopDomain.Run(() => Support.MainWindow.Run(AddAfterScrolling)));
        }

        // A map window on a point dataset opened by New Map; eight times the map's centre X typed in the status bar (0, 10 to 70)
        // and Add bookmark clicked in View Bookmark's drop-down, the last time after the drop-down's list was scrolled down a row.
        private static string AddAfterScrolling(_FormMain form)
        {
            FormMap window = MapStatusBarTests.NewMap(form);
            Control x = window.Controls.OfType<StatusStrip>().Single().Items.OfType<ToolStripControlHost>().Select(host => host.Control).ElementAt(2);
            Support.MainWindow.ShowTab(form, "Map");
            // As a user sees it once the ribbon has checked its commands (once a second).
            for (DateTime end = DateTime.Now.AddSeconds(1.5); DateTime.Now < end; System.Threading.Thread.Sleep(20))
            {
                System.Windows.Forms.Application.DoEvents();
            }
            ToolStripDropDownItem bookmarks = (ToolStripDropDownItem)form.Ribbon.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().SelectMany(box => box.Controls.OfType<ToolStrip>())
                .SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(shown => shown.Text == "View Bookmark");
            string result = null;
            for (int i = 0; i < 8; i++)
            {
                x.Focus();
                x.Text = (i * 10).ToString();
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(x, new object[] { new KeyEventArgs(Keys.Enter) });
                System.Windows.Forms.Application.DoEvents();
                bookmarks.ShowDropDown();
                if (i == 7)
                {
                    VScrollBar list = window.ViewBookmark.Controls.OfType<VScrollBar>().Single();
                    list.Value = 2;
                    result = "bookmarks " + window.ViewBookmarkManager.Count + ", list scrolled to " + list.Value;
                }
                // The first row of the bookmark drop-down is Add bookmark.
                Cursor.Position = window.ViewBookmark.PointToScreen(new System.Drawing.Point(20, 10));
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window.ViewBookmark, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0) });
            }
            return result + "; Add bookmark: bookmarks " + window.ViewBookmarkManager.Count;
        }

        [Fact]
        public void BookmarksRemovedInTwoSavesOfTheManagerLeaveTheOthers()
        {
            Assert.Equal("C, D", Support.DesktopDomain.Run(RemoveBookmarksTwice));
        }

        // The map's bookmark manager as its View Bookmark command opens it, on bookmarks A to D: the first row removed and Apply
        // pressed, then the first row left removed and OK pressed; the bookmarks the map keeps.
        private static string RemoveBookmarksTwice()
        {
            SuperMap.Desktop.UI.ViewBookmarkManager bookmarks = new SuperMap.Desktop.UI.ViewBookmarkManager();
            foreach (string name in new[] { "A", "B", "C", "D" })
            {
                bookmarks.AddViewBookmark(new SuperMap.Desktop.UI.ViewBookmark { Name = name });
            }
            using (SuperMap.Desktop.UI._FormViewBookmarkManager manager = new SuperMap.Desktop.UI._FormViewBookmarkManager())
            {
                manager.ViewBookmark = bookmarks;
                manager.ViewBookmarkType = SuperMap.Desktop.UI._FormViewBookmarkManager.BookmarkType.Add;
                manager.Show();
                DataGridView grid = manager.Controls.Find("m_dataGridViewBookmark", true).OfType<DataGridView>().Single();
                ToolStripItem remove = ((ToolStrip)manager.Controls.Find("m_toolStrip", true).Single()).Items["m_toolStripButtonRemove"];
                foreach (string button in new[] { "m_buttonApply", "m_buttonOK" })
                {
                    grid.ClearSelection();
                    grid.Rows[0].Selected = true;
                    remove.PerformClick();
                    ((Button)manager.Controls.Find(button, true).Single()).PerformClick();
                }
            }
            return string.Join(", ", Enumerable.Range(0, bookmarks.Count).Select(i => bookmarks[i].Name));
        }
    }
}
