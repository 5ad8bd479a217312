/*
 * Lets the user choose an image file and anchor point for point markers of the current 3D style.
 * Run opens a dialog seeded with a copy of the current style and its marker file. On OK it clears
 * the marker symbol and the 3D marker flag, then stores the chosen file and anchor. It then calls
 * the base class's Run, updates the related icon-file ribbon controls and redraws the selected
 * tree node. Enable limits the command to non-theme layers whose style type is point.
 */
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Desktop.Properties;
using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Desktop.Enum;
namespace SuperMap.Desktop
{
    internal class _CtrlActionMarker3DIconFileSetting : _CtrlActionGeoStyle3D
    {
        public _CtrlActionMarker3DIconFileSetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
        }

        internal override void UpdateControl()
        {
            try
            {
                // Both related icon-file controls are looked up by their action type and
                // refreshed; a control not present in the ribbon is skipped.
                IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DIconFile)];
                if (item != null)
                {
                    (item.CtrlAction as _CtrlActionMarker3DIconFile).UpdateControl();
                }

                item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DIconFileDropdown)];
                if (item != null)
                {
                    (item.CtrlAction as _CtrlActionMarker3DIconFileDropdown).UpdateControl();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SetMarker3DIconFile);

                _FormMarker3DIconFileSetting dialog = new _FormMarker3DIconFileSetting(CurrentGeoStyle3D.Clone(),CurrentGeoStyle3D.MarkerFile);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Clears the symbol ID and the 3D marker flag before the file is applied; the
                    // check only avoids assigning 0 when the ID is already 0.
                    if (CurrentGeoStyle3D.MarkerSymbolID != 0)
                    {
                        CurrentGeoStyle3D.MarkerSymbolID = 0;
                    }
                    CurrentGeoStyle3D.IsMarker3D = false;

                    // The marker file changes only for a non-empty path to an existing file that
                    // differs from the current one. Otherwise the previous file is kept, while the
                    // anchor below is still applied.
                    if (dialog.FileName != null && dialog.FileName.Length > 0 && File.Exists(dialog.FileName))
                    {
                        if (CurrentGeoStyle3D.MarkerFile != dialog.FileName)
                        {
                            CurrentGeoStyle3D.MarkerFile = dialog.FileName;
                        }
                    }

                    CurrentGeoStyle3D.MarkerAnchorPoint = new Data.Point2D(dialog.AnchorX,dialog.AnchorY);

                    // Runs after the style fields are set, so the base class works on the updated
                    // style.
                    base.Run();

                    this.UpdateControl();
                    Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                    if (layer3DsTree != null)
                    {
                        layer3DsTree.RefreshNode(layer3DsTree.SelectedNode as Layer3DsTreeNodeBase);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SetMarker3DIconFile);
            }

        }

        protected override SuperMap.Data.GeoStyle3D ChangeCADGeoStyle(SuperMap.Data.GeoStyle3D style, object changeData)
        {
            // The incoming style is ignored and replaced by changeData, which must be a GeoStyle3D
            // or the cast throws.
            style = (SuperMap.Data.GeoStyle3D)changeData;
            return style;
        }

        public override bool Enable()
        {
            bool enable = false;
            // Both this check and base.Enable must pass for the command to be enabled.
            if (!IsThemeLayer && (CurrentLayerStyleType == LayerStyleType.PointStyle))
            {
                enable = true;
            }

            return enable && base.Enable();
        }
    }
}
