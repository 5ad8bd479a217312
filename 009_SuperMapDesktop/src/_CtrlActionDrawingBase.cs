/*
 * Holds the shared toggle logic for the 3D scene drawing buttons. Run switches between installing
 * a new GeometryDrawing from the subclass factory on the active scene's GeometryDrawingManager and
 * removing it. Check reports Checked only while that same object is still current in Free track
 * mode, and forgets it otherwise. Enable allows the button only when the active editable layer's
 * dataset type is in the subclass's list. Subclasses override GetGeometryDrawing,
 * GetTargetDatasetType and StasticRunCount.
 */
using System;
using SuperMap.Data;
using SuperMap.Realspace;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维绘制图形类
    /// </summary>
    internal class _CtrlActionDrawingBase : CtrlAction
    {
        /// <summary>
        /// TargetDatasetType fills this on its first read.
        /// </summary>
        private DatasetType[] m_targetDatasetType = null;
        /// <summary>
        /// Holds the drawing this action installed; to Run, non-null means the tool is on. Check
        /// and Enable compare it by reference with the manager's current drawing.
        /// </summary>
        private GeometryDrawing m_geometryDrawing = null;
        /// <summary>
        /// DropDownActionType returns this field; it stays null unless a subclass assigns it.
        /// </summary>
        protected Type m_dropDownActionType = null;

        public _CtrlActionDrawingBase()
        {
        }

        public _CtrlActionDrawingBase(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// A second press clears both the manager's current drawing and the action's own reference.
        /// A first press builds a fresh drawing and sets Free track mode before installing it.
        /// StasticRunCount runs in both directions, and any exception is written to output as its
        /// stack trace.
        /// </summary>
        public override void Run()
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (this.GeometryDrawing != null)
                {
                    formScene.GeometryDrawingManager.CurrentGeometryDrawing = null;
                    this.m_geometryDrawing = null;
                }
                else
                {
                    //实例化绘制类
                    m_geometryDrawing = GetGeometryDrawing();
                    formScene.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.Free;
                    formScene.GeometryDrawingManager.CurrentGeometryDrawing = this.GeometryDrawing;
                }
                this.StasticRunCount();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected virtual void StasticRunCount()
        {
        }

        #region 属性
        internal DatasetType[] TargetDatasetType
        {
            get
            {
                // If a subclass returns null, the field stays null, so the factory runs again on
                // every read and Enable stays false.
                if (m_targetDatasetType == null)
                {
                    m_targetDatasetType = this.GetTargetDatasetType();
                }
                return m_targetDatasetType;
            }
        }

        internal GeometryDrawing GeometryDrawing
        {
            get
            {
                return this.m_geometryDrawing;
            }
        }

        internal virtual Type DropDownActionType
        {
            get
            {
                return this.m_dropDownActionType;
            }
        }
        #endregion
        #region 可重写方法
        protected virtual GeometryDrawing GetGeometryDrawing()
        {
            return null;
        }

        protected virtual DatasetType[] GetTargetDatasetType()
        {
            return null;
        }

        /// <summary>
        /// Besides reporting state, this drops the own reference when another drawing has taken
        /// over or the track mode is no longer Free. The next Run then starts a new drawing instead
        /// of clearing one.
        /// </summary>
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            if (this.m_geometryDrawing != null)
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null && (formScene.GeometryDrawingManager.CurrentGeometryDrawing == this.m_geometryDrawing)
                    && formScene.GeometryDrawingManager.DrawingTrackMode == DrawingTrackMode.Free)
                {
                    checkState = CheckState.Checked;
                }
                else
                {
                    this.m_geometryDrawing = null;
                }
            }
            return checkState;
        }

        public override bool Enable()
        {
            bool bEnable = false;
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null)
                {
                    Layer3DDataset dataset3D = formScene.SceneControl.ActiveEditableLayer as Layer3DDataset;
                    if (dataset3D != null && this.TargetDatasetType != null)
                    {
                        foreach (DatasetType datasetType in this.TargetDatasetType)
                        {
                            if (dataset3D.Dataset.Type == datasetType)
                            {
                                bEnable = true;
                                break;
                            }
                        }
                    }
                    // If the layer no longer fits and this action's drawing is still current, it
                    // is removed from the manager. m_geometryDrawing is kept until Check drops it.
                    if (!bEnable && formScene.GeometryDrawingManager.CurrentGeometryDrawing != null
                        && formScene.GeometryDrawingManager.CurrentGeometryDrawing == this.m_geometryDrawing)
                    {
                        //如果当前3D画图工具不是对应的绘制图形，还原状态
                        formScene.GeometryDrawingManager.CurrentGeometryDrawing = null;
                    }
                }
            }
            catch
            {
            }
            return bEnable;
        }
        #endregion
    }
}
