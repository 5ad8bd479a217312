/*
 * Tracks the first active layer in the scene when it is either a dataset layer with a vector
 * additional setting or a vector file layer. It caches that layer, its vector setting, its type
 * and its 3D style so that derived actions can read and edit them. When the active layers change,
 * the handler refreshes this cache, asks the derived class through IsSamePropertyResults whether
 * the selected layers share the property, and passes that answer to the abstract UpdateControl.
 * Run pushes edits by calling UpdateData on the cached layer, refreshing the scene and resyncing
 * the altitude-mode control. Enable decides from the altitude mode and theme of every selected
 * tree node.
 */
namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Data;
    using SuperMap.Realspace;
    using SuperMap.UI;

    /// <summary>
    /// 当前层的3D设置，获取当前层的设置
    /// </summary>
    internal abstract class _CtrlActionCurrentLayer3DSetting : CtrlAction
    {
        /// <summary>
        /// Set only when the first active layer matches one of the two handled kinds. A later
        /// selection that matches neither kind does not reset it, so it keeps the previous type.
        /// </summary>
        private SuperMap.Realspace.Layer3DType m_currentLayerType;
        /// <summary>
        /// Style read from the first active layer through the toolkit. Like the layer type, it
        /// keeps its old value when a new selection matches neither branch. Derived actions change
        /// this object and then call Run to apply it.
        /// </summary>
        private SuperMap.Data.GeoStyle3D m_geoStyle3D=null;
        /// <summary>
        /// 现实文件图层的文件信息
        /// </summary>
        private  Layer3DVectorFile m_layer3dVectorFile=null;
        /// <summary>
        /// 现实文件图层的设置
        /// </summary>
        private  Layer3DSettingVector m_layer3DSettingVector=null;
        /// <summary>
        /// 数据集图层
        /// </summary>
        private  Layer3DDataset m_layer3DDataset = null;

        /// <summary>
        /// 更新控件状态
        /// </summary>
        internal abstract void UpdateControl(bool isSame);

        public _CtrlActionCurrentLayer3DSetting(IBaseItem caller,IForm formClass):base(caller,formClass)
        {
        }

        /// <summary>
        /// 当前图层的类型
        /// </summary>
        public Layer3DType CurrentLayerType
        {
            get { return this.m_currentLayerType; }
        }
        /// <summary>
        /// 当前图层的三维风格
        /// </summary>
        public SuperMap.Data.GeoStyle3D CurrentGeoStyle3D
        {
            get { return this.m_geoStyle3D; }
        }           
       
        /// <summary>
        /// 当前的选择层信息发生改变的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void FormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            // Any exception here is written to the output window as a stack trace, and whatever
            // part of the cache was already updated stays as it is.
            try
            {
                // The three layer references are cleared first. A selection that matches neither
                // branch then leaves them null, and the current-layer properties return null.
                this.m_layer3DDataset = null;
                this.m_layer3dVectorFile = null;
                this.m_layer3DSettingVector = null;
                
                // Only element 0 of ActiveLayer3Ds is inspected, so with several layers selected
                // the cache describes the first one.
                SuperMap.Desktop.IFormScene scene = Desktop.Application.ActiveForm as IFormScene;
                // A dataset layer counts only when its AdditionalSetting exists and has the VECTOR
                // type, so the cast below yields the vector setting.
                if (scene.ActiveLayer3Ds.Length > 0 && scene.ActiveLayer3Ds[0].Type == Layer3DType.Dataset
                    && (scene.ActiveLayer3Ds[0] as SuperMap.Realspace.Layer3DDataset).AdditionalSetting != null
                    && (scene.ActiveLayer3Ds[0] as SuperMap.Realspace.Layer3DDataset).AdditionalSetting.Type == Layer3DSettingType.VECTOR)
                {
                    m_currentLayerType = scene.ActiveLayer3Ds[0].Type;
                    this.m_layer3DDataset = scene.ActiveLayer3Ds[0] as Realspace.Layer3DDataset;
                    this.m_layer3DSettingVector = this.m_layer3DDataset.AdditionalSetting as Realspace.Layer3DSettingVector;
                    m_geoStyle3D = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(scene.ActiveLayer3Ds[0]);
                }
                else if (scene.ActiveLayer3Ds.Length > 0 && scene.ActiveLayer3Ds[0].Type ==Layer3DType.VectorFile )
                {
                    m_currentLayerType = scene.ActiveLayer3Ds[0].Type;
                    this.m_layer3dVectorFile = scene.ActiveLayer3Ds[0] as Realspace.Layer3DVectorFile;
                    // For a vector file the setting is cast with as, so the cached setting is null
                    // if AdditionalSetting is some other kind.
                    m_layer3DSettingVector = this.m_layer3dVectorFile.AdditionalSetting as SuperMap.Realspace.Layer3DSettingVector;
                    m_geoStyle3D = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(scene.ActiveLayer3Ds[0]);
                }
               
                // The comparison runs after the cache is refreshed, so overrides that read the
                // tree or the cached values see the new selection.
                bool isSame = this.IsSamePropertyResults();
                this.UpdateControl(isSame);
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 当前图层的属性结果是相同的.
        /// 例如，图层树当前选中的是两个图层，这两个图层的线样式都是绿色的，那么，他们的线样式是相同的。
        /// </summary>
        protected virtual bool IsSamePropertyResults()
        {
            //具体的规则由各个Action类来实现。
            return true;
        }

        /// <summary>
        /// 执行控件操作
        /// </summary>
        public override void Run()
        {
            try
            {
                SuperMap.Desktop.IFormScene scene = Application.ActiveForm as Desktop.IFormScene;
                // Only the two layer kinds cached by the change handler get UpdateData. For any
                // other type the scene is still refreshed below.
                if (this.CurrentLayerType == Realspace.Layer3DType.Dataset)
                {                   
                    (this.CurrentLayer3DDataset as Realspace.Layer3D).UpdateData();
                }
                else if (this.CurrentLayerType == Realspace.Layer3DType.VectorFile)
                {
                    (this.CurrentLayer3DVectorFile as Realspace.Layer3D).UpdateData();
                }

                scene.SceneControl.Scene.Refresh();

                // After every run, the altitude-mode ribbon item is resynced so it follows the
                // style just applied. This happens only when that item's own Enable check passes.
                SuperMap.Desktop.IFormMain mainForm = Application.ActiveApplication.MainForm;
                SuperMap.Desktop.IBaseItem altitudeMode = mainForm.RibbonManager[typeof(_CtrlActionAltitudeMode)];
                if (altitudeMode.CtrlAction.Enable())
                {
                    (altitudeMode.CtrlAction as _CtrlActionAltitudeMode).UpdateControlUI();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

        }

        public override bool Enable()
        {
            // Starts true, so if the layer tree cannot be obtained the command stays enabled.
            bool enable = true;
            try
            {
                SuperMap.UI.Layer3DsTree layer3dsTree = Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3dsTree != null)
                {
                    System.Windows.Forms.TreeNode[] nodes = layer3dsTree.SelectedNodes;
                    if (nodes.Length > 0)
                    {
                        foreach (System.Windows.Forms.TreeNode objectNode in nodes)
                        {
                            // Nodes whose data is not a Layer3D are skipped and leave the result
                            // unchanged.
                            SuperMap.UI.Layer3DsTreeNodeBase node = (SuperMap.UI.Layer3DsTreeNodeBase)objectNode;
                            Realspace.Layer3D object3d = ((SuperMap.UI.TreeNodeBase)node).GetData() as Realspace.Layer3D;

                            if (object3d != null)
                            {
                                // Dataset layers qualify only with a VECTOR additional setting.
                                // Any other dataset layer falls to the final else and disables the
                                // command.
                                if (object3d.Type == Realspace.Layer3DType.Dataset && (object3d as Realspace.Layer3DDataset).AdditionalSetting != null
                                    && (object3d as Realspace.Layer3DDataset).AdditionalSetting.Type == Layer3DSettingType.VECTOR)
                                {
                                    SuperMap.Realspace.Layer3DDataset layer3dDataset = object3d as SuperMap.Realspace.Layer3DDataset;
                                    SuperMap.Realspace.Layer3DSettingVector att = layer3dDataset.AdditionalSetting as SuperMap.Realspace.Layer3DSettingVector;
                                    SuperMap.Data.GeoStyle3D geoStyle3D = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(object3d);
                                    // For CAD datasets the altitude mode comes from the style the
                                    // toolkit reads, and it is checked only when the layer is
                                    // editable. A non-editable CAD layer leaves enable as the
                                    // previous node set it.
                                    if (layer3dDataset.Dataset.Type == Data.DatasetType.CAD)
                                    {
                                        if (layer3dDataset.IsEditable)
                                        {
                                            enable = geoStyle3D.AltitudeMode != AltitudeMode.None && geoStyle3D.AltitudeMode != AltitudeMode.ClampToGround;
                                        }
                                    }
                                    else
                                    {
                                        // Other datasets use the vector setting's own style. The
                                        // modes None and ClampToGround disable the command.
                                        enable = att.Style.AltitudeMode != AltitudeMode.None && att.Style.AltitudeMode != AltitudeMode.ClampToGround;
                                    }
                                    // A label, range, unique or uniform-grid theme overrides the
                                    // check above whenever the mode is not None. For example, a
                                    // non-CAD layer in ClampToGround mode with a Range theme ends
                                    // up enabled.
                                    if (layer3dDataset.Theme != null && att.Style.AltitudeMode != AltitudeMode.None)
                                    {
                                        if (layer3dDataset.Theme.Type == Theme3DType.LABEL || layer3dDataset.Theme.Type == Theme3DType.Range || layer3dDataset.Theme.Type == Theme3DType.Unique || layer3dDataset.Theme.Type == Theme3DType.UniformGrid)
                                        {
                                            enable = true;
                                        }
                                    }
                                    // The first node that disables the command stops the scan, so
                                    // later nodes cannot re-enable it.
                                    if (enable == false)
                                    {
                                        break;
                                    }
                                }
                                else if (object3d.Type == Realspace.Layer3DType.VectorFile)
                                {
                                    SuperMap.Realspace.Layer3DVectorFile vectorFile = (SuperMap.Realspace.Layer3DVectorFile)object3d;
                                    // A vector file enables the command unless its style mode is
                                    // None or ClampToGround; those modes disable it and end the
                                    // scan.
                                    if (vectorFile.Style.AltitudeMode != AltitudeMode.None && vectorFile.Style.AltitudeMode != AltitudeMode.ClampToGround)
                                    {
                                        enable = true;
                                        continue;
                                    }
                                    else
                                    {
                                        enable = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    // Any other layer kind disables the command immediately.
                                    enable = false;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        enable = false;
                    }
                }
            }
            catch
            {
            }
            // Exceptions are swallowed, so the method returns whatever value enable held when the
            // exception was thrown.
            return enable;
        }

        #region 当前选择图层的属性

        /// <summary>
        /// 矢量文件图层的文件信息
        /// </summary>
        internal Realspace.Layer3DVectorFile CurrentLayer3DVectorFile
        {
            get 
            {
                // Once the cached layer reports IsDisposed, the stale reference is dropped and
                // null is returned.
                if (this.m_layer3dVectorFile != null && this.m_layer3dVectorFile.IsDisposed)
                {
                    this.m_layer3dVectorFile = null;
                }
                return this.m_layer3dVectorFile; 
            }
        }

        /// <summary>
        /// 当前选中的图层的矢量设置
        /// </summary>
        internal Realspace.Layer3DSettingVector CurrentLayer3DSettingVector
        {
            get 
            {
                // Same disposal check as the other properties: a disposed setting is forgotten and
                // null is returned.
                if (this.m_layer3DSettingVector != null && this.m_layer3DSettingVector.IsDisposed)
                {
                    this.m_layer3DSettingVector = null;
                }
                return this.m_layer3DSettingVector; 
            }
        }

        /// <summary>
        /// 当前选中的Layer3DDataset
        /// </summary>
        public SuperMap.Realspace.Layer3DDataset CurrentLayer3DDataset
        {
            get 
            {
                // A disposed dataset layer is dropped here, which also makes the single-layer
                // branches in derived UpdateControl methods skip it.
                if (this.m_layer3DDataset != null && this.m_layer3DDataset.IsDisposed)
                {
                    this.m_layer3DDataset = null;
                }
                return this.m_layer3DDataset; 
            }
        }
        #endregion
    }
}
