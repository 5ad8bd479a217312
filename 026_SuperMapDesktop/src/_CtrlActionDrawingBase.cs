/*
 * Provides the shared toggle behaviour for map buttons that start a geometry drawing on the active
 * map form. Derived buttons supply the dataset types they accept and a factory for the drawing.
 * Enable compares the active editable layer's dataset type against those types, and GetDimension
 * uses the same match to choose between 2D and 3D. Run consults Check, which reloads
 * m_geometryDrawing from the form's GeometryDrawingManager, then either clears the manager's
 * drawing or installs a newly created one in Drawing track mode. The button reads as checked only
 * while the manager's current drawing has the same runtime type as the one this button last
 * installed.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制类型按钮的基类
    /// </summary>
    class _CtrlActionDrawingBase : CtrlAction
    {
        /// <summary>
        /// Runtime type of the drawing this button last installed. Check compares the manager's
        /// current drawing against it, and Run sets it to null when switching off so that Check
        /// then reports Unchecked.
        /// </summary>
        private Type m_drawingType;
        /// <summary>
        /// Cache for GetTargetDatasetType, filled on the first read of TargetDatasetType.
        /// </summary>
        private DatasetType[] m_targetDatasetType;
        //当前正在绘制的GeometryDrawing
        protected GeometryDrawing m_geometryDrawing;

        public _CtrlActionDrawingBase()
        {
        }

        public _CtrlActionDrawingBase(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 此方法中不能出现异常
        /// </summary>
        public override void Run()
        {
            try
            {
                // Every step runs inside the try, so an active form that is not an IFormMap (null
                // here) ends the call in the catch.
                IFormMap formMap = Application.ActiveForm as IFormMap;

                // Check also overwrites m_geometryDrawing with the manager's current drawing, so
                // the branch below works on current state.
                CheckState currentState = this.Check();
                if (currentState == CheckState.Checked)
                {
                    // Switching off clears the manager's drawing and resets m_drawingType, which
                    // makes the later Check return Unchecked.
                    formMap.GeometryDrawingManager.CurrentGeometryDrawing = null;
                    m_geometryDrawing = null;
                    m_drawingType = null;
                }
                else
                {
                    // Switching on sets Drawing track mode first, because Check only reports
                    // Checked in that mode.
                    formMap.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.Drawing;
                    m_geometryDrawing = this.GetGeometryDrawing();
                    if (m_geometryDrawing != null)
                    {
                        // If the factory returns null, m_drawingType keeps its previous value and
                        // the manager receives null, so the button stays unchecked.
                        m_drawingType = m_geometryDrawing.GetType();
                    }
                    formMap.GeometryDrawingManager.CurrentGeometryDrawing = this.GeometryDrawing;
                }

                // This second Check runs after the toggle, so usage is counted only when a
                // non-null drawing was just installed; switching off never counts.
                if (this.Check() == CheckState.Checked)
                {
                    StasticRunCount();
                }

            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the application output.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 状态统计，保证Run方法的可读性
        /// </summary>
        protected virtual void StasticRunCount()
        {
        }

        /// <summary>
        /// 福对象内获取目标图层的类型
        /// </summary>
        internal DatasetType[] TargetDatasetType
        {
            get
            {
                // A null result is not cached, so a derived class returning null is asked again on
                // every read.
                if (m_targetDatasetType == null)
                {
                    m_targetDatasetType = GetTargetDatasetType();
                }
                return m_targetDatasetType;
            }
        }

        /// <summary>
        /// 获取一个GeometryDrawing对象
        /// </summary>
        internal GeometryDrawing GeometryDrawing
        {
            get
            {
                return m_geometryDrawing;
            }
        }

        /// <summary>
        /// 根据目标图成比哦呢类型获取不同的Drawing，派生类均应该重写这个方法
        /// </summary>
        /// <returns></returns>
        protected virtual GeometryDrawing GetGeometryDrawing()
        {
            // The default null makes Run install no drawing, so the button cannot become checked.
            return null;
        }

        /// <summary>
        /// 获取对用的目标图层类型，派生类均应该重写这个方法
        /// </summary>
        /// <returns></returns>
        protected virtual DatasetType[] GetTargetDatasetType()
        {
            // The default null makes Enable return false and GetDimension return 2D.
            return null;
        }

        /// <summary>
        /// 判断当先是是二维绘制还是三维绘制
        /// </summary>
        /// <returns></returns>
        public DrawingParameterDimension GetDimension()
        {
            // 2D is the fallback when there is no active editable layer, no matching target type,
            // or an exception.
            DrawingParameterDimension dimension = DrawingParameterDimension.Dimension2D;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer layer = formMap.MapControl.ActiveEditableLayer;
                if (layer != null && this.TargetDatasetType != null)
                {
                    foreach (DatasetType type in this.TargetDatasetType)
                    {
                        if (layer.Dataset.Type == type)
                        {
                            // Example: an active Region3D layer with Region3D in the target list
                            // yields Dimension3D, while a Region layer leaves Dimension2D.
                            if (type == DatasetType.Point3D || type == DatasetType.Line3D || type == DatasetType.Network3D || type == DatasetType.Region3D)
                            {
                                dimension = DrawingParameterDimension.Dimension3D;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dimension;
        }


        /// <summary>
        /// 获取或设置当前按钮是否为选中状态
        /// </summary>
        /// <returns></returns>
        public override System.Windows.Forms.CheckState Check()
        {
            // Returns Unchecked when the active form is not an IFormMap.
            CheckState check = CheckState.Unchecked;
            IFormMap formMap = Application.ActiveForm as IFormMap;
            if (formMap == null)
            {
                return check;
            }
            m_geometryDrawing = formMap.GeometryDrawingManager.CurrentGeometryDrawing;
            // Type equality rather than instance identity is used, so any drawing of the same
            // class also checks this button; the manager must also be in Drawing track mode.
            if (m_geometryDrawing != null && m_geometryDrawing.GetType().Equals(m_drawingType) && formMap.GeometryDrawingManager.DrawingTrackMode == DrawingTrackMode.Drawing)
            {
                check = CheckState.Checked;
            }
            return check;
        }

        /// <summary>
        /// 当前按钮是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer layer = formMap.MapControl.ActiveEditableLayer;
                // The button is enabled only when the active editable layer's dataset type appears
                // in TargetDatasetType.
                if (layer != null && this.TargetDatasetType != null)
                {
                    foreach (DatasetType type in this.TargetDatasetType)
                    {
                        if (layer.Dataset.Type == type)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
                // When the button is disabled while its own drawing is still current, that drawing
                // is removed from the manager so it does not stay active on an unsupported layer.
                if (!enable && formMap.GeometryDrawingManager.CurrentGeometryDrawing != null && formMap.GeometryDrawingManager.CurrentGeometryDrawing == m_geometryDrawing)
                {
                    formMap.GeometryDrawingManager.CurrentGeometryDrawing = null;
                }
            }
            catch
            {
            }
            // Any exception is swallowed, and the value enable held at that point is returned.
            return enable;
        }
    }
}
