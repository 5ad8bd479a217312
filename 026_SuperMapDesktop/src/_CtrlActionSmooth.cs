/*
 * Smooths the selected line and region geometries in the active map window, using a smoothness
 * value chosen in a dialog. Run shows the parameter dialog and, on OK, calls RunSmooth. RunSmooth
 * visits each editable layer's selection, asks GetGeometry for a smoothed copy of each eligible
 * geometry, and writes it back inside one edit-history batch. GetGeometry smooths each part on its
 * own and returns null when nothing could be smoothed. RunSmooth treats a null result as a failure
 * and leaves that record unchanged.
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
    /// <summary>
    /// 平滑：平滑弯曲几何对象，以平滑度值形式指定的大小作为平滑参考强度。
    /// </summary>
    class _CtrlActionSmooth : CtrlAction //继承CtrlAction
    {
        /// <summary>
        /// Built on the first run and reused by later runs.
        /// </summary>
        private _FormGeometryEditSettingSmooth m_formParm;
        
        public _CtrlActionSmooth()
        {
        }

        public _CtrlActionSmooth(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {          
        }


        /// <summary>
        /// 平滑地图窗口中被选对象(几何对象)
        /// </summary>
        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.smooth);

            if (m_formParm == null)
            {
                m_formParm = new _FormGeometryEditSettingSmooth();
            }

            if (m_formParm.ShowDialog() == DialogResult.OK)
            {
                RunSmooth(m_formParm.Parameter);
            }
        }


        /// <summary>
        /// The smoothness value is passed unchanged to every Geometrist.Smooth call, with no range
        /// check here.
        /// </summary>
        public void RunSmooth(int smoothness)
        {
            Recordset recordset = null;
            IFormMap formMap = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.smooth);

                formMap = Application.ActiveForm as IFormMap;
                // Opens one edit-history batch for all geometries changed in this run.
                formMap.MapControl.EditHistory.BatchBegin();
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                // Only editable layers with a selected object are used, and point and text
                // datasets are skipped.
                foreach (Layer layer in layers)
                {
                    //执行过检查
                    if (layer.IsEditable && layer.Selection.Count > 0 
                        && layer.Dataset.Type != DatasetType.Point 
                        && layer.Dataset.Type != DatasetType.Text)
                    {
                        //检查目标对象的类型
                        CommonToolkit.ReleaseRecordset(ref recordset);
                        // The previous layer's recordset is released just before this call, so at
                        // most one recordset is open at a time. The last one is released after the
                        // try block.
                        recordset = layer.Selection.ToRecordset();

                        //处理每个选择对象
                        Geometry beforeGeo;
                        Geometry afterGeo;
                        while (!recordset.IsEOF)
                        {
                            beforeGeo = recordset.GetGeometry();
                            // Points, text and two types given only by raw codes are left
                            // unchanged.
                            if ((int)beforeGeo.Type != 1205 
                                && beforeGeo.Type != GeometryType.GeoPoint
                                && beforeGeo.Type != GeometryType.GeoText
                                && (int)beforeGeo.Type != 1000)
                            {
                                // 执行平滑操作
                                afterGeo = GetGeometry(beforeGeo, smoothness);
                                // 如果平滑成功
                                if (afterGeo != null)
                                {
                                    // 将原始几何对象加入编辑历史
                                    formMap.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                                    // 更新几何对象
                                    afterGeo.Style = beforeGeo.Style;
                                    // Edit, SetGeometry and Update write the smoothed copy into
                                    // the current record, and the copy is disposed once it is
                                    // stored.
                                    recordset.Edit();
                                    recordset.SetGeometry(afterGeo);
                                    recordset.Update();
                                    afterGeo.Dispose();

                                    // Success or failure is reported for each geometry, so one run
                                    // over several records can report both.
                                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.smooth);
                                }
                                else
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.smooth);
                                }
                            }

                            //释放资源
                            beforeGeo.Dispose();                               
                            // Moves on whatever the outcome, so each selected record is visited
                            // once.
                            recordset.MoveNext();
                        }                       
                    }
                }
                // If an exception happens earlier, BatchEnd is skipped here. The catch block then
                // logs the error and closes the batch.
                formMap.MapControl.EditHistory.BatchEnd();
                // Raises the geometry-selected event with argument 1 and redraws the map.
                formMap.MapControl.OnGeometrySelected(new GeometrySelectedEventArgs(1));
                formMap.MapControl.Map.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.smooth);
                // formMap is null when the exception came before it was assigned or when the
                // active form is not a map. In both cases no batch was opened.
                if (formMap != null)
                {
                    formMap.MapControl.EditHistory.BatchEnd();
                }
            }

            //释放资源
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        
        /// <summary>
        /// 返回已平滑的几何对象
        /// </summary>
        /// <param name="befroeGeometry">要平滑的有效的几何对象,不可以是点(GeoPoint)或文本(GeoText)</param>
        /// <param name="smoothness">建议的取值为[0,15]之间</param>
        /// <returns>目标几何对象</returns>
        private Geometry GetGeometry(Geometry befroeGeometry, int smoothness)
        {
            // Stays null for any geometry other than GeoLine or GeoRegion, and when every part
            // fails to smooth.
            Geometry resultGeo = null;
            try
            {
                if (befroeGeometry is GeoLine)
                {
                    GeoLine newGeoline = new GeoLine();

                    GeoLine srcGeoline = befroeGeometry as GeoLine;
                    // Each part is smoothed on its own and added to a new line, and a part whose
                    // smoothing throws is silently dropped. For example, a three-part line whose
                    // second part fails gives a two-part line.
                    for (int i = 0; i < srcGeoline.PartCount; i++)
                    {
                        try
                        {
                            Point2Ds points = srcGeoline[i];
                            //获取处理完的点串绘制出来
                            Point2Ds drawPoints = Geometrist.Smooth(points, smoothness);

                            newGeoline.AddPart(drawPoints);
                        }
                        catch
                        { }
                    }

                    // No surviving part means null is returned instead of an empty line.
                    if (newGeoline.PartCount > 0)
                    {
                        resultGeo = newGeoline;
                    }
                }
                else if (befroeGeometry is GeoRegion)
                {
                    GeoRegion newGeoRegion = new GeoRegion();

                    GeoRegion srcGeoRegion = befroeGeometry as GeoRegion;
                    // Region parts are handled the same way, each smoothed on its own, and a
                    // failing part is dropped.
                    for (int i = 0; i < srcGeoRegion.PartCount; i++)
                    {
                        try
                        {
                            Point2Ds points = srcGeoRegion[i];
                            //获取处理完的点串绘制出来
                            newGeoRegion.AddPart(Geometrist.Smooth(points, smoothness));
                        }
                        catch
                        { }
                    }

                    // An empty region is turned into a null result as well.
                    if (newGeoRegion.PartCount > 0)
                    {
                        resultGeo = newGeoRegion;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return resultGeo;
        }

        /// <summary>
        /// 平滑操作是否可用，平滑操作可用的前提是处于编辑状态且选中至少一个对象
        /// </summary>
        public override bool Enable()
        {
            // Enabled only for an active FormMap whose edit state allows smoothing. Exceptions
            // leave it disabled.
            bool enable = false;
            try
            {
                if (Application.ActiveForm is FormMap)
                {
                    enable = (Application.ActiveForm as FormMap).EditState.IsSmoothEnable;
                }
            }
            catch
            { }
            return enable;
        }

    }
}
