using System;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using Tests.Support;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P017_SuperMapDesktop
{
    /// <summary>The items of the default unique and range themes of a map in the real main window, made from the Wells' records.</summary>
    [Collection("Windows Forms")]
    public class ThemeItemsTests
    {
        // A new map of the Wells and the Lakes; Themes > Theme Unique Default on the Wells takes their first field, Depth: an item a value,
        // coloured along the scheme, that the theme panel's grid lists; the panel's expression box set to Name remakes them; Nope, which
        // names no field, typed there and Return leaves them and adds no field to the Wells. Nothing is written to the output window.
        [Fact]
        public void UniqueDefaultsHaveAnItemForEachValue()
        {
            Assert.Equal("Depth: 12.5 ff0000ff 30 ff00ff00 41 ffff0000; panel lists 12.5 30 41 Default style; focused True by Name Mill Farm Church Default style; Nope typed Mill Farm Church Default style, Wells' fields Depth Name; output: ",
                DesktopDomain.Run(() => MainWindow.Run(Unique)));
        }

        private static string Unique(_FormMain form)
        {
            Func<string, string, Theme> run = ThemeDefaultsTests.CityMap(form);
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            ThemeUnique unique = (ThemeUnique)run("Wells", "Theme Unique Default");
            string result = unique.UniqueExpression + ": " + string.Join(" ", Enumerable.Range(0, unique.Count).Select(i => unique[i].Unique + " " + unique[i].Style.FillForeColor.Name));
            Control panel = Enumerable.Range(0, form.DockBarManager.Count).Select(i => form.DockBarManager[i]).Single(bar => bar.ControlName == "SuperMap.Desktop._ControlThemePropertyDockBar").Control;
            Func<string> listed = () => string.Join(" ", panel.Controls.Find("m_dataGridViewThemeItems", true).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells[2].Value)));
            result += "; panel lists " + listed();
            ComboBox expression = panel.Controls.Find("m_comboBoxExpression", true).OfType<ComboBox>().Single();
            expression.Focus();
            expression.SelectedItem = expression.Items.Cast<object>().First(item => item.ToString() == "Name");
            System.Windows.Forms.Application.DoEvents();
            result += "; focused " + expression.Focused + " by Name " + listed();
            expression.Text = "Nope";
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(expression, new object[] { new KeyEventArgs(Keys.Return) });
            SuperMap.Data.DatasetVector wells = (SuperMap.Data.DatasetVector)DesktopApplication.ActiveApplication.Workspace.Datasources["Data"].Datasets["Wells"];
            result += "; Nope typed " + listed() + ", Wells' fields " + string.Join(" ", wells.FieldInfos.Where(field => !field.IsSystemField).Select(field => field.Name));
            return result + "; output: " + MainWindow.Output(from, line => line.Trim().Length > 0);
        }

        // The same map; Themes > Theme Range Default on the Wells takes Depth, split into 6 equal ranges from 12.5, the last holding 41
        // (it reaches to the float limit); Theme Label Range Default splits their SmID likewise. Nothing is written to the output window.
        [Fact]
        public void RangeDefaultsCoverTheValues()
        {
            Assert.Equal("Depth: 12.5-17.25 17.25-22 22-26.75 26.75-31.5 31.5-36.25 36.25-3.40282346638529E+38; Wells.SmID: 1-1.33 1.33-1.67 1.67-2 2-2.33 2.33-2.67 2.67-3.40282346638529E+38; output: ",
                DesktopDomain.Run(() => MainWindow.Run(Range)));
        }

        private static string Range(_FormMain form)
        {
            Func<string, string, Theme> run = ThemeDefaultsTests.CityMap(form);
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            ThemeRange range = (ThemeRange)run("Wells", "Theme Range Default");
            string result = range.RangeExpression + ": " + string.Join(" ", Enumerable.Range(0, range.Count).Select(i => range[i].Start + "-" + range[i].End));
            ThemeLabel label = (ThemeLabel)run("Wells", "Theme Label Range Default");
            result += "; " + label.RangeExpression + ": " + string.Join(" ", Enumerable.Range(0, label.Count).Select(i => Math.Round(label[i].Start, 2) + "-" + Math.Round(label[i].End, 2)));
            return result + "; output: " + MainWindow.Output(from, line => line.Trim().Length > 0);
        }

        // The same map and unique theme; in the theme panel's list the first item, 12.5, pressed and dropped on the empty space below
        // the rows: the theme keeps its three items in their order.
        [Fact]
        public void UniqueItemDroppedBelowTheRowsStays()
        {
            Assert.Equal("12.5 30 41", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                ThemeDefaultsTests.CityMap(form)("Wells", "Theme Unique Default");
                Control panel = Enumerable.Range(0, form.DockBarManager.Count).Select(i => form.DockBarManager[i]).Single(bar => bar.ControlName == "SuperMap.Desktop._ControlThemePropertyDockBar").Control;
                ThemeUniqueItemManager manager = panel.Controls.Find("m_themeUniqueManager", true).OfType<ThemeUniqueItemManager>().Single();
                DataGridView grid = manager.Controls.Find("m_dataGridViewThemeItems", true).OfType<DataGridView>().Single();
                System.Drawing.Rectangle first = grid.GetRowDisplayRectangle(0, false), last = grid.GetRowDisplayRectangle(grid.Rows.Count - 1, false);
                System.Drawing.Point below = grid.PointToScreen(new System.Drawing.Point(first.X + 10, last.Bottom + 10));
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                typeof(Control).GetMethod("OnMouseDown", flags).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, first.X + 10, first.Y + first.Height / 2, 0) });
                typeof(Control).GetMethod("OnDragDrop", flags).Invoke(grid, new object[] { new DragEventArgs(new DataObject(""), 0, below.X, below.Y, DragDropEffects.Copy, DragDropEffects.Copy) });
                return (grid.HitTest(last.X + 10, last.Bottom + 10).RowIndex == -1 ? "" : "not below: ") + string.Join(" ", Enumerable.Range(0, manager.ThemeUnique.Count).Select(i => manager.ThemeUnique[i].Unique));
            })));
        }

        // The same map with a grid that Data Editing > Grid makes (its cells 0, its no value -9999); Themes > Theme Grid Unique Default on
        // it makes an item for each value its cells hold, Theme Grid Range Default a range holding them. Nothing is written to the output window.
        [Fact]
        public void GridDefaultsHaveTheGridsValues()
        {
            Assert.Equal("GridUnique: 0 0 alpha 255; GridRange: 0-3.40282346638529E+38; output: ", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                Func<string, string, Theme> run = ThemeDefaultsTests.CityMap(form, true);
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                ThemeGridUnique unique = (ThemeGridUnique)run("New_Grid", "Theme Grid Unique Default");
                ThemeGridRange range = (ThemeGridRange)run("New_Grid", "Theme Grid Range Default");
                return unique.Type + ": " + string.Join(" ", Enumerable.Range(0, unique.Count).Select(i => unique[i].Unique + " " + unique[i].Caption + " alpha " + unique[i].Color.A)) + "; " + range.Type + ": "
                    + string.Join(" ", Enumerable.Range(0, range.Count).Select(i => range[i].Start + "-" + range[i].End)) + "; output: " + MainWindow.Output(from, line => line.Trim().Length > 0);
            })));
        }
    }
}
