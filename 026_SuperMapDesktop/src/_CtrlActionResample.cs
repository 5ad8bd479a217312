/*
 * Resamples the selected geometries in the active map window, using a tolerance and resample type
 * chosen in a dialog. Run shows the parameter dialog and, on OK, passes its values to RunResample.
 * RunResample walks each editable layer's selection, replaces each eligible geometry with its
 * resampled form, and records the changes in the map's edit history as one batch. Enable defers to
 * the map form's edit state, and Check always reports unchecked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Mapping;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionResample : CtrlAction//继承CtrlAction
    {
        /// <summary>
        /// Created on the first run and kept, so later runs show the same dialog instance.
        /// </summary>
        private _FormGeometryEditSettingResample m_formParm;
        public _CtrlActionResample()
        {
        }

        public _CtrlActionResample(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }


        /// <summary>
        /// 重采样地图窗口中被选对象(几何对象)
        /// </summary>
        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.resample);
            if (m_formParm == null)
            {
                m_formParm = new _FormGeometryEditSettingResample();
            }

            if (m_formParm.ShowDialog() == DialogResult.OK)
            {
                RunResample(m_formParm.Parameter, m_formParm.ResampleType);
            }
        }


        public void RunResample(double dTolerance, ResampleType resampleType)
        {
            Recordset recordset = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.resample);

                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Opens one edit-history batch that groups every geometry changed in this run. It
                // is closed after the layer loop.
                formMap.MapControl.EditHistory.BatchBegin();

                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                // Only editable layers with a non-empty selection are processed, and point and
                // text datasets are skipped as a whole.
                foreach (Layer layer in layers)
                {
                    //执行过检查
                    if (layer.IsEditable && layer.Selection.Count > 0
                        && layer.Dataset.Type != DatasetType.Point
                        && layer.Dataset.Type != DatasetType.Text)
                    {
                        //检查目标对象的类型
                        recordset = layer.Selection.ToRecordset();

                        //处理每个选择对象
                        Geometry beforeGeo;
                        Geometry afterGeo;

                        while (!recordset.IsEOF)
                        {
                            beforeGeo = recordset.GetGeometry();

                            // Skips points, text and two more geometry types given only by raw
                            // type codes. Those records are left unchanged.
                            if ((int)beforeGeo.Type != 1205
                                && beforeGeo.Type != GeometryType.GeoPoint
                                && beforeGeo.Type != GeometryType.GeoText
                                && (int)beforeGeo.Type != 1000)
                            {
                                // 执行重采样操作
                                afterGeo = Geometrist.Resample(beforeGeo, resampleType, dTolerance);
                                // A null result leaves the record untouched. Otherwise the history
                                // entry is added before Edit, so it captures the record before it
                                // changes, and the new geometry takes over the old style.
                                if (afterGeo != null)
                                {
                                    // 将原始几何对象加入编辑历史
                                    formMap.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                                    // 有效，更新几何对象
                                    afterGeo.Style = beforeGeo.Style;
                                    recordset.Edit();
                                    recordset.SetGeometry(afterGeo);
                                    recordset.Update();
                                    afterGeo.Dispose();
                                }
                            }
                            //释放资源
                            beforeGeo.Dispose();
                            // Advances even when the geometry was skipped or resampling returned
                            // null, so each selected record is visited once.
                            recordset.MoveNext();
                        }
                    }
                }
                formMap.MapControl.EditHistory.BatchEnd();
                // Raises the geometry-selected event with argument 1, then redraws the map to show
                // the changed shapes.
                formMap.MapControl.OnGeometrySelected(new GeometrySelectedEventArgs(1));

                formMap.MapControl.Map.Refresh();

                // Success is reported only when the whole loop finished without an exception.
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.resample);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.resample);

            }
            //释放资源
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        /// <summary>
        /// Enabled only when the active form is a FormMap whose edit state allows resampling. Any
        /// other form disables it.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;

            if (Application.ActiveForm is FormMap)
            {
                enable = (Application.ActiveForm as FormMap).EditState.IsResampleEnable;
            }

            return enable;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }

    }
}
