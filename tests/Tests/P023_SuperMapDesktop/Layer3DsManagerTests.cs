using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Realspace;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using Tests.P009_SuperMapDesktop;

namespace Tests.P023_SuperMapDesktop
{
    /// <summary>The 3D layers manager: its command, its dialog's layer order, and the selectable and editable commands of the 3D layer menu.</summary>
    [Collection("Windows Forms")]
    public class Layer3DsManagerTests
    {
        [Fact]
        public void ManagerIsEnabledInSceneWindowsAndOpensFromTheLayersPanelButton()
        {
            Assert.Equal("scene True, none False; dialog Layer 3 ds manager layer 3 ds manager", Support.DesktopDomain.Run(OpenManager));
        }

        private static string OpenManager()
        {
            RealspaceEditorTests.SceneWindow scene = RealspaceViewTests.Scene(false);
            ICtrlAction command = RealspaceViewTests.Command("_CtrlActionLayer3DsManager", new RealspaceViewTests.Item(), scene);
            string result = "scene " + command.Enable();
            scene.Actived = false;
            result += ", none " + command.Enable();
            RealspaceViewTests.SceneWindow("Scene1").Actived = true;
            string shown = "no dialog";
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (form != null)
                {
                    timer.Stop();
                    shown = form.Text;
                    form.Close();
                }
            };
            timer.Start();
            // The layers panel's manager button raises the toolkit's event, which the command answers.
            SuperMap.Desktop.UI.CommonToolkit.SendShowLayersManagerEvent();
            timer.Dispose();
            return result + "; dialog " + shown;
        }

        [Fact]
        public void ManagerMovesTheSelectedLayerFirstAndOkAppliesTheOrderToTheScene()
        {
            Assert.Equal("listed A B C, changed True, scene A B C; after OK C A B", Support.DesktopDomain.Run(MoveFirst));
        }

        private static string MoveFirst()
        {
            FormScene window = RealspaceViewTests.SceneWindow("Scene1");
            Layer3Ds layers = window.SceneControl.Scene.Layers;
            foreach (string name in new[] { "A", "B", "C" })
            {
                layers.Add(name, Layer3DType.Image, false, name);
            }
            _FormLayer3DsManager manager = Manager(window, 2);
            string result = "listed " + string.Join(" ", ((ListView)Field(manager, "m_listViewLayers")).Items.Cast<ListViewItem>().Select(item => ((Layer3D)item.Tag).Name));
            ((ToolStripButton)Field(manager, "m_toolStripButtonMoveFirst")).PerformClick();
            result += ", changed " + ((Button)Field(manager, "m_buttonApply")).Enabled + ", scene " + Names(layers);
            ((Button)Field(manager, "m_buttonOK")).PerformClick();
            manager.Close();
            return result + "; after OK " + Names(layers);
        }

        [Fact]
        public void ManagerRemovesTheSelectedLayerFromTheSceneOnOkNotOnCancel()
        {
            Assert.Equal("after Cancel A B C; after OK A C", Support.DesktopDomain.Run(Remove));
        }

        private static string Remove()
        {
            FormScene window = RealspaceViewTests.SceneWindow("Scene1");
            Layer3Ds layers = window.SceneControl.Scene.Layers;
            foreach (string name in new[] { "A", "B", "C" })
            {
                layers.Add(name, Layer3DType.Image, false, name);
            }
            string result = "after Cancel ";
            foreach (string button in new[] { "m_buttonCancle", "m_buttonOK" })
            {
                _FormLayer3DsManager manager = Manager(window, 1);
                ((ToolStripButton)Field(manager, "m_toolStripButtonRemove")).PerformClick();
                ((Button)Field(manager, button)).PerformClick();
                manager.Close();
                result += Names(layers) + (button == "m_buttonOK" ? "" : "; after OK ");
            }
            return result;
        }

        // The manager shown on the scene window with the layer at the index selected.
        private static _FormLayer3DsManager Manager(FormScene window, int selected)
        {
            _FormLayer3DsManager manager = new _FormLayer3DsManager(window);
            manager.Show();
            ListView list = (ListView)Field(manager, "m_listViewLayers");
            list.Items[0].Selected = false;
            list.Items[selected].Selected = true;
            return manager;
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static string Names(Layer3Ds layers)
        {
            return string.Join(" ", Enumerable.Range(0, layers.Count).Select(i => layers[i].Name));
        }

        [Fact]
        public void SelectableFollowsTheFocusedLayerAndIsOfferedForVisibleVectorLayersOnly()
        {
            Assert.Equal("Indeterminate True; run False False Unchecked; grid False; hidden False", Support.DesktopDomain.Run(ToggleSelectable));
        }

        private static string ToggleSelectable()
        {
            RealspaceViewTests.Scene(true);
            ICtrlAction selectable = MenuCommands("_CtrlActionLayer3DManagerSelectable");
            Layer3DDataset first = Layer(DatasetType.Region), second = Layer(DatasetType.Line), grid = Layer(DatasetType.Grid);
            second.IsSelectable = false;
            Select(first, second);
            string result = selectable.Check() + " " + selectable.Enable();
            selectable.Run();
            result += "; run " + first.IsSelectable + " " + second.IsSelectable + " " + selectable.Check();
            Select(first, grid);
            result += "; grid " + selectable.Enable();
            second.IsVisible = false;
            Select(first, second);
            return result + "; hidden " + selectable.Enable();
        }

        [Fact]
        public void EditableIsOfferedForOneVisibleRegionLayerAndMakesItTheEditableLayer()
        {
            Assert.Equal("True; on True True; off False True; point False; two False", Support.DesktopDomain.Run(ToggleEditable));
        }

        private static string ToggleEditable()
        {
            RealspaceEditorTests.SceneWindow scene = RealspaceViewTests.Scene(true);
            ICtrlAction editable = MenuCommands("_CtrlActionLayer3DManagerEditable");
            Layer3DDataset region = Layer(DatasetType.Region), point = Layer(DatasetType.Point);
            Select(region);
            scene.ActiveLayer3Ds = new Layer3D[] { region };
            string result = editable.Enable().ToString();
            editable.Run();
            result += "; on " + region.IsEditable + " " + (scene.SceneControl.ActiveEditableLayer == region);
            editable.Run();
            result += "; off " + region.IsEditable + " " + (scene.SceneControl.ActiveEditableLayer == null);
            Select(point);
            scene.ActiveLayer3Ds = new Layer3D[] { point };
            result += "; point " + editable.Enable();
            Select(region, point);
            scene.ActiveLayer3Ds = new Layer3D[] { region, region };
            return result + "; two " + editable.Enable();
        }

        // The 3D layer menu as the desktop builds it: the visibility item beside the command, which reads it.
        private static ICtrlAction MenuCommands(string ctrlActionClass)
        {
            _ContextMenu menu = new _ContextMenu(null);
            _ContextMenuItem command = null;
            foreach (XMLCommand xml in RealspaceViewTests.Commands(RealspaceViewTests.Config()).Where(c => c.CtrlActionClass == "SuperMap.Desktop._CtrlActionLayer3DManagerVisible" || c.CtrlActionClass == "SuperMap.Desktop." + ctrlActionClass))
            {
                _ContextMenuItem item = new _ContextMenuItem(xml);
                ((IContextMenu)menu).Items.Add(item);
                command = xml.CtrlActionClass.EndsWith(ctrlActionClass) ? item : command;
            }
            return command.CtrlAction;
        }

        private static Layer3DDataset Layer(DatasetType type)
        {
            return new Layer3DDataset { Type = Layer3DType.Dataset, Dataset = new DatasetVector { Type = type }, IsVisible = true, IsSelectable = true };
        }

        private static void Select(params Layer3D[] layers)
        {
            Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            tree.Nodes.Clear();
            tree.SelectedNodes = layers.Select(layer => RealspaceViewTests.LayerNode(tree, layer)).ToArray();
            tree.SelectedNode = tree.SelectedNodes[0];
        }
    }
}
