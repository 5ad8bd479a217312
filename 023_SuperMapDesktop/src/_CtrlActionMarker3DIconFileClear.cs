/*
 * Clears the marker icon file of the current point layer style. Run empties
 * CurrentGeoStyle3D.MarkerFile before calling the base Run. It then asks the icon-file and
 * icon-file dropdown ribbon items to update their controls. Finally it refreshes the selected node
 * in the 3D layer tree so that the tree reflects the change. Exceptions are logged under this
 * action's function ID.
 */
using System;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 对当前点类型图层设置图层风格icon设置为空
    /// </summary>
    internal class _CtrlActionMarker3DIconFileClear : _CtrlActionGeoStyle3D
    {
        public _CtrlActionMarker3DIconFileClear(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Intentionally does nothing for this action.
        /// </summary>
        internal override void UpdateControl()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Marker3DIconFileClear);
                CurrentGeoStyle3D.MarkerFile = string.Empty;
                base.Run();
                IBaseItem baseItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DIconFile)];
                // A ribbon item that cannot be found is skipped, so a missing button does not stop
                // the refresh.
                if (baseItem != null)
                {
                    ((baseItem.CtrlAction as _CtrlActionMarker3DIconFile)).UpdateControl();
                }
                baseItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DIconFileDropdown)];
                if (baseItem != null)
                {
                    ((baseItem.CtrlAction as _CtrlActionMarker3DIconFileDropdown)).UpdateControl();
                }

                Layer3DsTree layer3dstree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                // Without a layer tree, the node refresh is skipped. The style change itself has
                // already been applied by then.
                if (layer3dstree != null)
                {
                    layer3dstree.RefreshNode(layer3dstree.SelectedNode as Layer3DsTreeNodeBase);
                }

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.Marker3DIconFileClear);
            }
        }

        /// <summary>
        /// Ignores the incoming style and returns changeData, which must be a GeoStyle3D or the
        /// cast throws.
        /// </summary>
        protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
        {
            style = (GeoStyle3D)changeData;
            return style;
        }

        /// <summary>
        /// Enabled only for a non-theme layer with point style whose marker file is not already
        /// empty. Because of the &amp;&amp; short circuit, base.Enable is consulted only when those
        /// checks pass.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            if (!this.IsThemeLayer && this.CurrentLayerStyleType == LayerStyleType.PointStyle)
            {
                if (!this.CurrentGeoStyle3D.MarkerFile.Equals(string.Empty))
                {
                    enable = true;
                }
            }
            return enable && base.Enable();
        }
    }
}
