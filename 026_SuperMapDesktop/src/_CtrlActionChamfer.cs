/*
 * Chamfer variant of the setting action: it supplies the chamfer dialog, bounds its two distances
 * by the assistant line lengths, and joins two points measured from the intersection with a
 * straight segment.
 */
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 要素圆滑处理工具
    /// </summary>
    //锁角、倒角的总次数的日志统计
    class _CtrlActionChamfer : _CtrlActionBaseSetting
    {
        public _CtrlActionChamfer()
        { }

        public _CtrlActionChamfer(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        protected override IFormSetting FormSetting
        {
            // Each read builds a new form, so Run keeps the instance it reads into a local for the
            // dialog, handler and range.
            get { return new _FormGeometryEditSettingChamfer(); }
        }

        protected override void SetRange(IFormSetting form)
        {
            (form as _FormGeometryEditSettingChamfer).MaxChamferDistanceTwo = m_secondLineIntersect.Length;
            (form as _FormGeometryEditSettingChamfer).MaxChamferDistanceOne = m_firstLineIntersect.Length;
        }

        protected override void ComputeResultGeometries(IBaseSetting setting)
        {
            var chamferSetting = setting as ChamferSetting;
            double distanceTwo = chamferSetting.ChamferDistanceTwo;
            double distanceOne = chamferSetting.ChamferDistanceOne;

            // A distance beyond its line's length prints an error and returns, leaving the
            // previous result and trimmed lines in place.
            if (distanceTwo > m_secondLineIntersect.Length || distanceOne > m_firstLineIntersect.Length)
            {
                Application.ActiveApplication.Output.Output(MapEditorResources.String_GeometryEdit_ChamferDistanceErrorOutput);
                return;
            }
            Point2D point1 = m_firstLineIntersect.FindPointOnLineByDistance(distanceOne);
            Point2D point2 = m_secondLineIntersect.FindPointOnLineByDistance(distanceTwo);
            m_resultGeometry = new GeoLine(new Point2Ds(new Point2D[] { point1, point2 }));

            m_firstLine = new GeoLine(new Point2Ds(new Point2D[] { point1, m_firstLineIntersect[0][1] }));
            m_secondLine = new GeoLine(new Point2Ds(new Point2D[] { point2, m_secondLineIntersect[0][1] }));
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Chamfer);
        }

    }
}
