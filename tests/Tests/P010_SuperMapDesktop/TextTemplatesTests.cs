using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Layout;
using Xunit;

namespace Tests.P010_SuperMapDesktop
{
    /// <summary>The layout window's text templates and text styles in the real main window: the gallery of the Templates group, the Text Style group.</summary>
    [Collection("Windows Forms")]
    public class TextTemplatesTests
    {
        // A new layout's text picked (elements are drawn and picked with the mouse natively: put in as the layout window holds
        // them), Template Capital of the Templates group's gallery clicked: its item shows its preview, the text has the style of its file.
        [Fact]
        public void TextTemplateGivesThePickedTextTheStyleOfItsFile()
        {
            Assert.Equal("preview 52x32; Arial 8 bold True Black; written: none", Support.DesktopDomain.Run(() => Support.MainWindow.Run(
                form => LayoutViewTests.Press(form, "Layouts", "New Layout"),
                form =>
                {
                    MapLayout layout = _PluginLayoutView.CurrentFormLayout.MapLayoutControl.MapLayout;
                    layout.Elements.AddNew(new GeoText(new TextPart("Beijing", new Point2D(10, 10)), new TextStyle()));
                    int text = layout.Elements.GetID();
                    layout.Selection.Add(text);
                    Support.MainWindow.ShowTab(form, "Layout Window");
                    int from = SuperMap.Desktop.Application.ActiveApplication.Output.LineCount;
                    ToolStripItem capital = form.Ribbon.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().SelectMany(box => box.Controls.OfType<ToolStrip>())
                        .SelectMany(strip => strip.Items.OfType<ToolStripDropDownItem>()).SelectMany(gallery => gallery.DropDownItems.Cast<ToolStripItem>()).Single(item => item.Text == "Template Capital");
                    capital.PerformClick();
                    layout.Elements.SeekID(text);
                    TextStyle style = ((GeoText)layout.Elements.GetGeometry()).TextStyle;
                    string written = Support.MainWindow.Output(from, line => line.Length > 0);
                    return "preview " + capital.Image.Width + "x" + capital.Image.Height + "; " + style.FontName + " " + style.FontHeight + " bold " + style.Bold + " " + style.ForeColor.Name + "; written: " + (written.Length > 0 ? written : "none");
                })));
        }

        // Two texts of their own sizes on a new layout (put in as the layout window holds them), both picked with a Layout Select box
        // over the window, Text Style Middle Center clicked: each takes that alignment and keeps its size.
        [Fact]
        public void TextStyleButtonChangesItsPropertyOfEachPickedTextAndKeepsTheOthers()
        {
            Assert.Equal("Beijing 8 MiddleCenter, Shanghai 20 MiddleCenter", Support.DesktopDomain.Run(() => Support.MainWindow.Run(
                form => LayoutViewTests.Press(form, "Layouts", "New Layout"),
                form =>
                {
                    SuperMap.UI.MapLayoutControl control = _PluginLayoutView.CurrentFormLayout.MapLayoutControl;
                    MapLayout layout = control.MapLayout;
                    int[] texts = new[] { ("Beijing", 8, -50), ("Shanghai", 20, -100) }.Select(text =>
                    {
                        GeoText geoText = new GeoText(new TextPart(text.Item1, new Point2D(20, text.Item3)), new TextStyle { FontHeight = text.Item2 });
                        geoText.Bounds = new Rectangle2D(20, text.Item3, 20 + text.Item2 * 3, text.Item3 + text.Item2);
                        layout.Elements.AddNew(geoText);
                        return layout.Elements.GetID();
                    }).ToArray();
                    LayoutViewTests.Press(form, "Layout Window", "Layout Select");
                    LayoutPanelsTests.Drag(control, 1, 1, control.Width - 2, control.Height - 2);
                    LayoutViewTests.Press(form, "Layout Window", "Text Style Middle Center");
                    return string.Join(", ", texts.Select(id =>
                    {
                        layout.Elements.SeekID(id);
                        GeoText text = (GeoText)layout.Elements.GetGeometry();
                        return text.Text + " " + text.TextStyle.FontHeight + " " + text.TextStyle.Alignment;
                    }));
                })));
        }
    }
}
