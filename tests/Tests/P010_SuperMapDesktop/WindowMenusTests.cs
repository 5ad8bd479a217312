using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Layout;
using Xunit;

namespace Tests.P010_SuperMapDesktop
{
    /// <summary>The menus of the layout, map and scene windows in the real main window, each opened by a right click over its object.</summary>
    [Collection("Windows Forms")]
    public class WindowMenusTests
    {
        // Right-clicks the control (down and up, as a user does) and gives the window menu that opens: its id's last part and its commands' count.
        internal static string RightClick(_FormMain form, Control control)
        {
            ContextMenuStrip[] menus = Enumerable.Range(0, form.ContextMenuManager.Count).Select(i => (ContextMenuStrip)form.ContextMenuManager[i]).ToArray();
            ContextMenuStrip shown = null;
            System.EventHandler opened = (sender, e) => shown = (ContextMenuStrip)sender;
            System.Array.ForEach(menus, menu => menu.Opened += opened);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
            {
                typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 50, 50, 0) });
            }
            System.Array.ForEach(menus, menu => menu.Opened -= opened);
            if (shown == null)
            {
                return "no menu";
            }
            shown.Close();
            return ((IContextMenu)shown).ID.Split('.').Last() + " " + shown.Items.OfType<ToolStripMenuItem>().Count();
        }

        // On a new layout (its action untouched): nothing, then each kind of element selected; the text deleted from its menu.
        private static string Layout(_FormMain form)
        {
            LayoutViewTests.Press(form, "Layouts", "New Layout");
            SuperMap.UI.MapLayoutControl control = _PluginLayoutView.CurrentFormLayout.MapLayoutControl;
            MapLayout layout = control.MapLayout;
            string result = RightClick(form, control);
            foreach (Geometry element in new Geometry[] { new GeoText(new TextPart("Title", new Point2D(10, 10))), new GeoRectangle(new Rectangle2D(0, 0, 40, 20), 0), new GeoMap(), new GeoLegend(),
                new GeoMapScale(), new GeoNorthArrow(), new GeoArtText(new Rectangle2D(0, 0, 40, 20), "Art"), new GeoPicture("north.png", new Rectangle2D(0, 0, 40, 20), 0) })
            {
                layout.Elements.AddNew(element);
                layout.Selection.Clear();
                layout.Selection.Add(layout.Elements.GetID());
                result += ", " + RightClick(form, control);
            }
            // The picture and the map (the third element) selected together.
            layout.Selection.Add(3);
            result += ", " + RightClick(form, control);
            layout.Selection.Clear();
            layout.Selection.Add(1);
            RightClick(form, control);
            ((ContextMenuStrip)form.ContextMenuManager["SuperMap.Desktop._FormLayout.LayoutTextObjContextMenu"]).Items.Cast<ToolStripItem>().Single(item => item.Text == "Delete").PerformClick();
            return result + "; text deleted, rectangle kept " + (layout.Elements.Count == 7 && !layout.Elements.SeekID(1) && layout.Elements.SeekID(2));
        }

        // A map window of the wells in select: its empty area, then the wells selected by Map Select All.
        private static string Map(_FormMain form)
        {
            Datasource data = Support.CityData.Create();
            FormMap window = (FormMap)_PluginMapView.ShowMap("Wells");
            window.MapControl.Map.Layers.Add(data.Datasets["Wells"], true);
            System.Windows.Forms.Application.DoEvents();
            P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map", "Map Select");
            string result = RightClick(form, window.MapControl);
            // The wells' layer picked, as in the layers manager.
            window.ActiveLayers = new[] { window.MapControl.Map.Layers[0] };
            P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map", "Map Select All");
            return result + ", " + RightClick(form, window.MapControl);
        }

        // A new scene: its empty area, then a region of its layer selected.
        private static string Scene(_FormMain form)
        {
            FormScene scene = P023_SuperMapDesktop.MainWindowSceneTests.NewScene(form, DatasetType.Region);
            string result = RightClick(form, scene.SceneControl);
            scene.SceneControl.Scene.Layers[0].Selection.Add(1);
            return result + ", " + RightClick(form, scene.SceneControl);
        }

        // The registration window on the city data, from its start dialog's OK: its control points' grid, then its reference map.
        private static string Registration(_FormMain form)
        {
            P023_SuperMapDesktop.RoundFiveTests.Answer(() => P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Assistance", "Registration"), dialog =>
            {
                ((Button)dialog.Controls.Find("m_buttonOK", true).Single()).PerformClick();
                return null;
            });
            _FormTransformation window = System.Windows.Forms.Application.OpenForms.OfType<_FormTransformation>().Single();
            return RightClick(form, window.Controls.Find("m_dataGridViewInfo", true).Single()) + ", " + RightClick(form, window.ReferenceMapControl);
        }

        [Fact]
        public void WindowMenus()
        {
            Assert.Equal("FormLayoutContextMenu 8, LayoutTextObjContextMenu 6, LayoutGeometryContextMenu 5, LayoutMapObjContextMenu 13, LayoutMapLegendObjContextMenu 5, LayoutMapScaleObjContextMenu 5, "
                + "LayoutMapNorthArrowObjContextMenuMap 5, LayoutGeoArtTextObjContextMenu 5, LayoutGeopictureContextMenu 6, LayoutElementsContextMenu 9; text deleted, rectangle kept True; "
                + "FormMapContextMenu 11, GeometryContextMenu 6; FormSceneContextMenu 6, GeometryContextMenu 3; TransformationItemsContextMenu 4, TransformationMapsContextMenu 6", Support.DesktopDomain.Run(() => Support.MainWindow.Run(Layout, Map, Scene, Registration)));
        }
    }
}
