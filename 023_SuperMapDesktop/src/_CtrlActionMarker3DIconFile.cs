/*
 * Lets the user pick an image or model file as the marker of the current 3D point style, then
 * hands off to the base action and refreshes the button, the matching dropdown action and the
 * selected layer-tree node. UpdateControl derives the button picture from that same style, so the
 * icon follows the marker file last stored. The action is offered only for non-theme layers whose
 * style type is point.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
namespace SuperMap.Desktop
{
    class _CtrlActionMarker3DIconFile : _CtrlActionGeoStyle3D
    {
        public _CtrlActionMarker3DIconFile(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        internal override void UpdateControl()
        {
            try
            {
                IButton button = this.Caller as IButton;

                if (Enable())
                {
                    // The picture is chosen in priority order. A .3ds or .sgm file (extension
                    // compared case-insensitively) gets the generic model picture. An existing
                    // file is loaded as the picture itself. Otherwise a dataset or vector-file
                    // layer gets a 16-pixel preview drawn on white. If none of these match, the
                    // button keeps its previous image.
                    string extension = System.IO.Path.GetExtension(this.CurrentGeoStyle3D.MarkerFile);
                    bool is3DS = string.Compare(extension, ".3ds", true) == 0 || string.Compare(extension, ".sgm", true) == 0;
                    if (is3DS)
                    {
                        button.Image = global::SuperMap.Desktop.Properties.RealspaceViewResources.Image_3DModel;
                    }
                    else if (File.Exists(this.CurrentGeoStyle3D.MarkerFile))
                    {
                        button.Image = new Bitmap(this.CurrentGeoStyle3D.MarkerFile);
                    }
                    else if (this.m_layer3D != null && (m_layer3D is Layer3DDataset || m_layer3D is Layer3DVectorFile))
                    {
                        button.Image = new Bitmap(_RealspaceToolkit.BuildImage(this.CurrentLayerStyleType, this.CurrentGeoStyle3D, 16, Color.White));
                    }
                }
                else
                {
                    // When disabled, the placemark picture replaces any icon left from an earlier
                    // style.
                    button.Image = global::SuperMap.Desktop.Properties.RealspaceViewResources.Image_GeoPlacemark;
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.realSpace3DMarker3DIconFile);

                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = Properties.RealspaceViewResources.String_SceneMarkerIconFileFilter;
                dlg.Title = Properties.RealspaceViewResources.String_OpenSceneMarkerIconFileTitle;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    bool hasChanged = false;
                    // A picked file replaces any symbol, so a non-zero symbol ID is reset to 0 and
                    // counted as a change. For example, with symbol 5 and the same file picked
                    // again, the file name is unchanged but hasChanged still forces the style to
                    // be applied.
                    if (this.CurrentGeoStyle3D.MarkerSymbolID != 0)
                    {
                        this.CurrentGeoStyle3D.MarkerSymbolID = 0;

                        hasChanged = true;
                    }

                    this.CurrentGeoStyle3D.IsMarker3D = false;
                    
                    // Nothing is applied or refreshed when the current file is picked again for a
                    // style that already uses no symbol; only IsMarker3D has been cleared.
                    if (!this.CurrentGeoStyle3D.MarkerFile.Equals(dlg.FileName) || hasChanged)
                    {
                        this.CurrentGeoStyle3D.MarkerFile = dlg.FileName;

                        base.Run();

                        this.UpdateControl();

                        // The dropdown counterpart is looked up in the ribbon by its action type
                        // and may be absent, hence the null check.
                        IBaseItem iBaseItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DIconFileDropdown)];
                        if (iBaseItem != null)
                        {
                            ((_CtrlActionMarker3DIconFileDropdown)iBaseItem.CtrlAction).UpdateControl();
                        }

                        SuperMap.UI.Layer3DsTree layer3DsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                        if (layer3DsTree != null)
                        {
                            layer3DsTree.RefreshNode(layer3DsTree.SelectedNode as SuperMap. UI.Layer3DsTreeNodeBase);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.realSpace3DMarker3DIconFile);
            }
        }

        protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
        {
            // The incoming style is discarded and the whole change object is returned. Every
            // property of the target therefore takes the values in changeData, not just the marker
            // file.
            style = (GeoStyle3D)changeData;
            return style;
        }

        public override bool Enable()
        {
            bool enable = false;

            if (!this.IsThemeLayer &&  this.CurrentLayerStyleType == LayerStyleType.PointStyle)
            {
                enable = true;
            }
            return enable && base.Enable();
        }
    }
}
