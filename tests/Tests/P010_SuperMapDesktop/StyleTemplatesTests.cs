using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Layout;
using Tests.P023_SuperMapDesktop;
using Xunit;

namespace Tests.P010_SuperMapDesktop
{
    /// <summary>The layout window's style templates in the real main window: saved, picked, output and input.</summary>
    [Collection("Windows Forms")]
    public class StyleTemplatesTests
    {
        // A red rectangle saved by Save As Style Template as Reds; a new rectangle picks it from Style Template Fill's list; its style
        // output by Output Style Template and input by Input Style Template on a third one (elements put in as the layout holds them).
        [Fact]
        public void FillStyleSavedAsTemplateIsPickedAndComesBackThroughOutputAndInput()
        {
            Assert.Equal("listed Reds.xml; picked Red; output then input Red; written: none", Support.DesktopDomain.Run(() => Support.MainWindow.Run(
                form => LayoutViewTests.Press(form, "Layouts", "New Layout"),
                form =>
                {
                    string file = Path.Combine(Path.GetTempPath(), "RedsOut.xml");
                    // A template left by a failed run goes first (saving would ask to overwrite it).
                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../Templates/Style/Fill/Reds.xml"));
                    MapLayout layout = _PluginLayoutView.CurrentFormLayout.MapLayoutControl.MapLayout;
                    Support.MainWindow.ShowTab(form, "Layout Window");
                    int from = SuperMap.Desktop.Application.ActiveApplication.Output.LineCount;
                    Func<GeoStyle, int> rectangle = style =>
                    {
                        layout.Elements.AddNew(new GeoRectangle(new Rectangle2D(0, 0, 40, 20), 0) { Style = style });
                        layout.Selection.Clear();
                        layout.Selection.Add(layout.Elements.GetID());
                        return layout.Elements.GetID();
                    };
                    Func<int, string> fill = id => layout.Elements.SeekID(id) ? layout.Elements.GetGeometry().Style.FillForeColor.Name : "none";
                    rectangle(new GeoStyle { FillForeColor = System.Drawing.Color.Red });
                    RoundFiveTests.Answer(() => Support.MainWindow.Click(form, "Save As Style Template"), dialog =>
                    {
                        dialog.Controls.Find("m_textBoxName", true)[0].Text = "Reds";
                        ((Button)dialog.Controls.Find("m_buttonAdd", true)[0]).PerformClick();
                        return null;
                    });
                    int picked = rectangle(new GeoStyle());
                    // Its drop-down opened once the ribbon shows it enabled for the new rectangle.
                    ToolStripDropDownItem fillTemplates = form.Ribbon.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().SelectMany(box => box.Controls.OfType<ToolStrip>())
                        .SelectMany(strip => strip.Items.OfType<ToolStripDropDownItem>()).Single(item => item.Text == "Style Template Fill");
                    for (DateTime end = DateTime.Now.AddSeconds(3); !fillTemplates.Enabled && DateTime.Now < end; System.Threading.Thread.Sleep(20)) { System.Windows.Forms.Application.DoEvents(); }
                    fillTemplates.ShowDropDown();
                    // The picker the command shows below its button (a drop-down: not among the open forms).
                    ToolStripDropDown picker = ((System.Collections.Generic.List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))
                        .Select(r => r.Target).OfType<ToolStripDropDown>().Single(d => d.Visible && d.Items.OfType<ToolStripControlHost>().Any());
                    ListViewItem reds = picker.Items.OfType<ToolStripControlHost>().Single().Control.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Single(item => ((string)item.Tag).EndsWith("Reds.xml"));
                    reds.Selected = true;
                    picker.Close();
                    File.Delete((string)reds.Tag);
                    string result = "listed " + Path.GetFileName((string)reds.Tag) + "; picked " + fill(picked);
                    RoundFiveTests.Answer(() => Support.MainWindow.Click(form, "Output Style Template"), dialog => RoundFiveTests.ChooseFile(dialog, file));
                    int input = rectangle(new GeoStyle());
                    RoundFiveTests.Answer(() => Support.MainWindow.Click(form, "Input Style Template"), dialog => RoundFiveTests.ChooseFile(dialog, file));
                    File.Delete(file);
                    string written = Support.MainWindow.Output(from, line => line.Length > 0);
                    return result + "; output then input " + fill(input) + "; written: " + (written.Length > 0 ? written : "none");
                })));
        }
    }
}
