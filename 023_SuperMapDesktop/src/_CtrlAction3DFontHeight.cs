/*
 * Keeps an integer up-down control in step with the font height of text geometry on a 3D scene
 * layer, in both directions. GetEnableLayer finds the first active dataset layer that has an
 * additional setting and a dataset of the requested type, and Enable, Run and the selection
 * handler all rely on it. When scene objects are selected, the handler copies the first selected
 * text's font height into the control. Run writes the control's value into every selected text
 * record. The m_isSelectedChange flag is raised while the handler sets the control, so that Run
 * does nothing if it is invoked during that assignment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	// 设置标签字符高度 
    class _CtrlAction3DFontHeight : CtrlAction
    {
        public _CtrlAction3DFontHeight(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 获取的可用图层
        /// </summary>
        /// <param name="datasetType"></param>
        /// <returns></returns>
        private Layer3D GetEnableLayer(DatasetType datasetType)
        {
            // result stays null when no layer matches or when an exception is caught, so callers
            // get null rather than an exception.
            Layer3D result = null;
            try
            {
                Layer3DDataset layer = null;
                // If the active form is not a scene form, the cast gives null and the Length
                // access throws; the catch below then leaves result null.
                IFormScene formScene = Application.ActiveForm as IFormScene;
                for (int index = 0; index < formScene.ActiveLayer3Ds.Length; index++)
                {
                    layer = formScene.ActiveLayer3Ds[index] as Layer3DDataset;
                    // A layer must pass all three tests; with active layers [image file, text
                    // dataset layer], index 0 fails the cast to Layer3DDataset, and index 1 is
                    // taken if its dataset type equals the requested one.
                    if (layer != null && layer.AdditionalSetting != null && layer.Dataset.Type == datasetType)
                    {
                        result = layer;
                        // Only the first match is used; later matching layers are ignored.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output, and the exception goes no
                // further.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        public override void SceneControl_ObjectSelected(object sender, ObjectSelectedEventArgs e)
        {
            try
            {
                // Enable confirms that an editable text layer exists before it is fetched and used
                // below.
                if (Enable())
                {
                    Layer3D layer3D = GetEnableLayer(DatasetType.Text);

                    IIntegerUpDown integerUpDown = this.Caller as IIntegerUpDown;

                    // The selection is turned into a recordset that is disposed after the loop,
                    // whether or not a text was found.
                    Recordset selection = layer3D.Selection.ToRecordset();
                    if (selection.RecordCount > 0)
                    {
                        selection.MoveFirst();
                        while (!selection.IsEOF)
                        {
                            Geometry geometry = selection.GetGeometry();
                            if (geometry is GeoText)
                            {
                                // The flag brackets the assignment, so a Run call caused by this
                                // value change skips writing the height back to the data.
                                m_isSelectedChange = true;
                                // FontHeight is a double, and Convert.ToInt32 rounds half to even,
                                // so 12.5 shows as 12 and 13.5 as 14.
                                integerUpDown.Value = Convert.ToInt32((geometry as GeoText).TextStyle.FontHeight);
                                m_isSelectedChange = false;
                                geometry.Dispose();
                                // The loop stops at the first text geometry, so with several texts
                                // selected, the control shows the first one's height.
                                break;
                            }
                            selection.MoveNext();
                        }
                    }
                    selection.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 方法重写
        public override void Run()
        {
            Recordset recordset = null;
            try
            {
                // Skipped while the selection handler is pushing a value into the control.
                if (!m_isSelectedChange)
                {
                    IFormScene scene = Application.ActiveForm as IFormScene;

                    Layer3D layer3D = GetEnableLayer(DatasetType.Text);

                    IIntegerUpDown integerUpDown = this.Caller as IIntegerUpDown;

                    // The selected IDs are collected and the selection recordset is released. The
                    // IDs are then queried again on the layer's vector dataset with a dynamic
                    // cursor, for the edits below.
                    Recordset selection = layer3D.Selection.ToRecordset();
                    // ids stays null when nothing is selected, which skips the query and leaves
                    // recordset null, so no record is edited.
                    List<int> ids = null;
                    if (selection.RecordCount > 0)
                    {
                        ids = new List<int>();
                        selection.MoveFirst();
                        while (!selection.IsEOF)
                        {
                            int id = selection.GetID();
                            ids.Add(id);
                            selection.MoveNext();
                        }
                    }

                    selection.Dispose();
                    // 获得记录集并设置其属性
                    if (layer3D != null && ids != null)
                    {
                        recordset = ((layer3D as Layer3DDataset).Dataset as DatasetVector).Query(
                            ids.ToArray(), CursorType.Dynamic);
                    }
                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            Geometry geometry = recordset.GetGeometry();
                            if (geometry is GeoText)
                            {
                                TextStyle textStyle = (geometry as GeoText).TextStyle;
                                // Every edited text ends up with IsSizeFixed false, whatever its
                                // previous value.
                                if (textStyle.IsSizeFixed)
                                {
                                    textStyle.IsSizeFixed = false;
                                }

                                // The control's integer value becomes the new height, so 20 is
                                // stored as 20.0.
                                textStyle.FontHeight = Convert.ToDouble(integerUpDown.Value);
                                // The record is put into edit mode before SetGeometry, and Update
                                // commits the changed geometry.
                                recordset.Edit();
                                recordset.SetGeometry(geometry);
                                recordset.Update();
                            }
                            // Each fetched geometry is disposed, text or not.
                            geometry.Dispose();
                            recordset.MoveNext();
                        }
                        // The layer and the scene are refreshed once after all records are
                        // written, not once per record.
                        layer3D.UpdateData();
                        scene.SceneControl.Scene.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // This call sits outside the try, so the queried recordset is released after success
            // or after a caught exception; recordset is still null when no query ran.
            CommonToolkit.ReleaseRecordset(ref recordset);              
        }
        /// <summary>
        /// 启用\禁用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                Layer3D layer3D = GetEnableLayer(DatasetType.Text);
                // The action is enabled only if a text layer is found and it is editable; an
                // exception leaves it disabled.
                result = layer3D != null && layer3D.IsEditable;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        #endregion
        // 是否是Select事件
        private bool m_isSelectedChange;
      }
}
