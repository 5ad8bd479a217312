/*
 * Rotates the selected objects of all editable layers around a base point by an angle entered in a
 * dialog. Run proposes a base point and shows the dialog. With exactly one object selected the
 * proposed point is that object's inner point; otherwise it is the centre of the combined bounds
 * of the selections. On OK, Run passes the dialog's base point and angle to RunRotate. RunRotate
 * rewrites each selected geometry inside one edit-history batch, so a single undo reverts the
 * rotation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地物旋转
    /// </summary>
    internal class _CtrlActionRotate : CtrlAction
    {
        /// <summary>
        /// Created on the first Run and then kept, so the same dialog is reused across runs.
        /// </summary>
        private _FormGeometryEditSettingRotate m_formParm = null;
        public _CtrlActionRotate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            Recordset recordset = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Rotate);

                if (m_formParm == null)
                {
                    m_formParm = new _FormGeometryEditSettingRotate();
                }
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Only selections in editable layers are counted, because only those are rotated.
                int selectNum = 0;
                List<Layer> layersColl = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer layer in layersColl)
                {
                    if (layer.IsEditable)
                    {
                        selectNum += layer.Selection.Count;
                    }
                }

                if (selectNum == 1)
                {
                    foreach (Layer layer in layersColl)
                    {
                        if (layer.IsEditable && layer.Selection.Count > 0)
                        {
                            recordset = layer.Selection.ToRecordset();
                            Geometry geo = recordset.GetGeometry();
                            m_formParm.BasePoint = geo.InnerPoint;
                            geo.Dispose();
                        }
                    }
                }
                else
                {
                    // Bounds of each editable layer's selection are merged, and a zero width marks
                    // the rectangle as not yet set, so the first bounds replace it; with no
                    // selection the rectangle stays empty and its centre is proposed.
                    Rectangle2D rect = new Rectangle2D(0, 0, 0, 0);
                    foreach (Layer layer in layersColl)
                    {
                        if (layer.IsEditable && layer.Selection.Count > 0)
                        {
                            recordset = layer.Selection.ToRecordset();
                            if (rect.Width == 0.0)
                            {
                                rect = recordset.Bounds;
                            }
                            else
                            {
                                rect.Union(recordset.Bounds);
                            }
                        }
                    }
                    m_formParm.BasePoint = rect.Center;
                }
                // The dialog's base point may have been changed by the user; whatever it holds on
                // OK is used.
                if (this.m_formParm.ShowDialog() == DialogResult.OK)
                {
                    this.RunRotate(this.m_formParm.BasePoint, this.m_formParm.Parameter);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        /// <summary>
        /// 地物旋转
        /// </summary>
        /// <param name="basePoint">旋转时的基点</param>
        /// <param name="angel">旋转角度</param>
        public void RunRotate(Point2D basePoint, double angel)
        {
            Recordset recordset = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Rotate);

                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.MapControl.EditHistory.BatchBegin();
                List<Layer> layersColl = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);

                foreach (Layer layer in layersColl)
                {
                    if (layer.IsEditable && layer.Selection.Count > 0)
                    {
                        recordset = layer.Selection.ToRecordset();
                        // The records are registered as Modify in the history before they are
                        // changed, so undo can restore them.
                        formMap.MapControl.EditHistory.Add(EditType.Modify, recordset, false);
                        while (!recordset.IsEOF)
                        {
                            Geometry geo = recordset.GetGeometry();
                            // Each geometry is rotated in place and written back through Edit,
                            // SetGeometry and Update.
                            geo.Rotate(basePoint, angel);
                            recordset.Edit();
                            recordset.SetGeometry(geo);
                            recordset.Update();
                            recordset.MoveNext();
                        }
                    }
                }

                formMap.MapControl.EditHistory.BatchEnd();
                formMap.MapControl.Map.Refresh();
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Rotate);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Rotate);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        public override bool Enable()
        {
            bool enabled = false;

            FormMap formMap = Application.ActiveForm as FormMap;
            if (formMap != null)
            {
                // Availability is taken from the form's edit state.
                enabled = formMap.EditState.IsRotateEnable;
            }

            return enabled;
        }
    }
}
