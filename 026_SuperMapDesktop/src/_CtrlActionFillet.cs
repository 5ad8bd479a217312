/*
 * Fillet (rounded corner) command for two lines that meet. When its settings form is requested, it
 * measures the angle between the two intersecting lines and the largest radius they allow, then
 * seeds the form with a fifth of that radius. When results are computed, it trims both lines back
 * by the same distance and builds the arc between them. The base supplies m_firstLineIntersect and
 * m_secondLineIntersect and receives m_firstLine, m_secondLine and m_resultGeometry.
 * m_includedAngle and m_maxRadius are only set in the FormSetting getter, so that getter has to
 * run before ComputeResultGeometries.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 圆角命令状态类
    /// </summary>
    internal class _CtrlActionFillet : _CtrlActionBaseSetting
    {
        //两个夹角，最大圆弧半径
        private double m_includedAngle;
        /// <summary>
        /// Upper bound for the fillet radius. It is recomputed on every read of FormSetting and
        /// copied to the form by SetRange.
        /// </summary>
        private double m_maxRadius;
        #region 重写基类的方法
        public _CtrlActionFillet()
            : base()
        {
        }

        /// <summary>
        /// 新实例
        /// </summary>
        public _CtrlActionFillet(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        protected override IFormSetting FormSetting
        {
            get
            {
                // Recomputed on every read so the bound follows the current pair of lines. For
                // example, a 90° corner whose shorter line is 10 long gives a bound of 10 and an
                // initial radius of 2.
                m_maxRadius = this.ComputeMaxRadius();
                return new _FormGeometryEditSettingFillet(m_maxRadius / 5);
            }
        }
        /// <summary>
        /// 设置窗体的具体参数
        /// </summary>
        protected override void SetRange(IFormSetting form)
        {
            (form as _FormGeometryEditSettingFillet).MaxRadius = m_maxRadius;
        }

        /// <summary>
        /// 设置得到编辑后的结果几何对象
        /// </summary>
        protected override void ComputeResultGeometries(IBaseSetting setting)
        {
            try
            {
                // A radius above the bound skips the whole computation and leaves the result
                // fields as they were.
                if ((setting as FilletSetting).Radius <= m_maxRadius)
                {
                    // Distance from the corner to the tangent points. The two formulas invert each
                    // other, so at the largest radius this equals the shorter line's length.
                    double length = this.ComputeSideLength((setting as FilletSetting).Radius);
                    // Both points lie the same distance along their own lines. The new lines then
                    // run from these points to the second vertex of each original line.
                    Point2D startPoint = m_firstLineIntersect.FindPointOnLineByDistance(length);
                    Point2D endPoint = m_secondLineIntersect.FindPointOnLineByDistance(length);
                    //生成新线
                    m_firstLine = new GeoLine(new Point2Ds(new Point2D[] { startPoint, m_firstLineIntersect[0][1] }));
                    m_secondLine = new GeoLine(new Point2Ds(new Point2D[] { endPoint, m_secondLineIntersect[0][1] }));
                    // The arc uses the first two vertices of the first part of each line, the same
                    // points the angle was measured from.
                    GeoArc tempResult = Geometrist.ComputeFillet(m_firstLineIntersect[0][0], m_firstLineIntersect[0][1],
                        m_secondLineIntersect[0][0], m_secondLineIntersect[0][1], (setting as FilletSetting).Radius);
                    // CAD targets get a clone of the arc, and Line and LineM targets get it
                    // through ConvertToLine. Any other dataset type leaves m_resultGeometry
                    // unchanged.
                    if (this.FormMap.MapControl.ActiveEditableLayer.Dataset.Type == DatasetType.CAD)
                    {
                        m_resultGeometry = tempResult.Clone();
                    }
                    else if (this.FormMap.MapControl.ActiveEditableLayer.Dataset.Type == DatasetType.Line ||
                        this.FormMap.MapControl.ActiveEditableLayer.Dataset.Type == DatasetType.LineM)
                    {
                        m_resultGeometry = tempResult.ConvertToLine(120);
                    }
                    // The temporary arc is released after both branches, which is why the CAD
                    // branch keeps a clone rather than the arc itself.
                    CommonToolkit.ReleaseGeometry(ref tempResult);
                }
            }
            catch (Exception ex)
            {
                // Errors only reach the output window, so a failure can leave the result fields
                // partly updated.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取两线相交的夹角
        /// </summary>
        private double ComputeIncluedAngle()
        {
            // Stays 0 when either line is missing, which later makes ComputeSideLength return 0.
            double includedAngle = 0;
            if (m_firstLineIntersect != null && m_secondLineIntersect != null)
            {
                // Angles are in degrees. The absolute difference of the two directions is folded
                // into 0 to 180; for example, directions 350 and 10 differ by 340, which becomes
                // 20.
                includedAngle = Math.Abs(DrawingToolkit.GetAngle(m_firstLineIntersect[0][0], m_firstLineIntersect[0][1])
                    - DrawingToolkit.GetAngle(m_secondLineIntersect[0][0], m_secondLineIntersect[0][1]));
                if (includedAngle > 180)
                {
                    includedAngle = 360 - includedAngle;
                }
            }
            return includedAngle;
        }

        /// <summary>
        /// 计算最大圆弧半径
        /// </summary>
        private double ComputeMaxRadius()
        {
            double maxRadius = 0;
            m_includedAngle = this.ComputeIncluedAngle();
            if (m_firstLineIntersect != null && m_secondLineIntersect != null)
            {
                double sideLength = m_firstLineIntersect.Length;
                if (m_firstLineIntersect.Length > m_secondLineIntersect.Length)
                {
                    sideLength = m_secondLineIntersect.Length;
                }
                // Tangent of half the included angle times the shorter line's length. For example,
                // 60° and a length of 10 gives about 5.77.
                maxRadius = Math.Abs(Math.Tan(m_includedAngle / 2 * Math.PI / 180) * sideLength);
            }
            // Rounded to 10 decimals before being shown on the form and compared with the entered
            // radius.
            return Math.Round(maxRadius, 10);
        }

        /// <summary>
        /// 计算修改线的长度
        /// </summary>
        private double ComputeSideLength(double radius)
        {
            double length = 0;
            // The angle check avoids dividing by tan 0, and a zero or negative radius also yields
            // 0. For example, radius 2 at 90° gives 2 / tan 45° = 2.
            if (m_includedAngle > 0 && radius > 0)
            {
                length = Math.Abs(radius / Math.Tan(m_includedAngle / 2 * Math.PI / 180));
            }
            return length;
        }

        protected override void StasticRunCount()
        {
            // Counts the run under the fillet function ID.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Fillet);
        }

        #endregion
    }
}
