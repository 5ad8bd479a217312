/*
 * Keeps a color button in sync with the foreground color of selected text objects in a 3D scene
 * and writes a chosen color back to them. When the scene selection changes,
 * SceneControl_ObjectSelected copies the first selected GeoText's ForeColor into the button. Run
 * applies the button color to every selected GeoText in the layer's text dataset. Both methods,
 * and Enable, find their layer through GetEnableLayer. The m_isSelectedChange flag is raised while
 * the button is set from the selection, and any Run call made during that time does nothing.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维文本前景色按钮控件
    /// </summary>
    internal class _CtrlAction3DFontForeColor : CtrlAction
    {
        /// <summary>
        /// True only while SceneControl_ObjectSelected is copying a color into the button; Run
        /// skips all work while it is set.
        /// </summary>
        private bool m_isSelectedChange;

        public _CtrlAction3DFontForeColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_isSelectedChange = false;
        }

        /// <summary>
        /// Scans the active 3D layers in order and returns the first Layer3DDataset whose
        /// AdditionalSetting is present and whose dataset has the requested type. Returns null if
        /// none matches or if an exception is logged.
        /// </summary>
        private Layer3D GetEnableLayer(DatasetType datasetType)
        {
            Layer3D result = null;
            try
            {
                Layer3DDataset layer3DDataset = null;
                IFormScene formScene = Application.ActiveForm as IFormScene;
                //遍历确定可操作的矢量数据集图层
                for (int i = 0; i < formScene.ActiveLayer3Ds.Length; i++)
                {
                    layer3DDataset = formScene.ActiveLayer3Ds[i] as Layer3DDataset;
                    // Layers of other kinds make the as cast yield null and are passed over;
                    // AdditionalSetting is checked before the dataset type is read.
                    if (layer3DDataset != null && layer3DDataset.AdditionalSetting != null && layer3DDataset.Dataset.Type == datasetType)
                    {
                        result = layer3DDataset;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        public override void SceneControl_ObjectSelected(Object sender, ObjectSelectedEventArgs e)
        {
            try
            {
                // Enable already requires an editable text layer, so the layer fetched next was
                // found once before in this call.
                if (this.Enable())
                {
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    Layer3D layer = this.GetEnableLayer(DatasetType.Text);
                    IColorButton colorBtn = this.Caller as IColorButton;
                    Recordset recordset = layer.Selection.ToRecordset();
                    // Records whose geometry is not a GeoText are stepped over, and the loop stops
                    // at the first GeoText, so only that one sets the button.
                    if (recordset.RecordCount > 0)
                    {
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            Geometry geometry = recordset.GetGeometry();

                            if (geometry is GeoText)
                            {
                                // The flag is raised around the assignment so a Run reached during
                                // it leaves the geometries untouched.
                                m_isSelectedChange = true;
                                colorBtn.Color = (geometry as GeoText).TextStyle.ForeColor;
                                m_isSelectedChange = false;
                                geometry.Dispose();
                                break;
                            }
                            recordset.MoveNext();
                        }
                    }
                    recordset.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Applies the button color to the selected text objects in two passes. The selection
        /// recordset supplies the IDs, and a query on the layer's DatasetVector by those IDs
        /// supplies the recordset that is edited. Each GeoText gets its ForeColor set and is
        /// written back, other geometries are disposed unchanged, and then the layer data and the
        /// scene are refreshed.
        /// </summary>
        public override void Run()
        {
            Recordset recordset = null;
            Recordset objRecordset = null;
            try
            {
                if (!m_isSelectedChange)
                {
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    Layer3D layer = this.GetEnableLayer(DatasetType.Text);
                    IColorButton colorBtn = this.Caller as IColorButton;

                    objRecordset = layer.Selection.ToRecordset();
                    System.Collections.Generic.List<int> ids = null;
                    // ids stays null for an empty selection, so no query runs and nothing is
                    // edited or refreshed.
                    if (objRecordset.RecordCount > 0)
                    {
                        ids = new System.Collections.Generic.List<int>();
                        objRecordset.MoveFirst();
                        while (!objRecordset.IsEOF)
                        {
                            int id = objRecordset.GetID();
                            ids.Add(id);
                            objRecordset.MoveNext();
                        }
                    }
                    if (layer != null && ids != null)
                    {
                        // The query is opened with a dynamic cursor so that its records can be
                        // edited below.
                        recordset = (((layer as Layer3DDataset).Dataset) as DatasetVector).Query(ids.ToArray(), CursorType.Dynamic);
                    }
                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            Geometry geometry = recordset.GetGeometry();
                            if (geometry is GeoText)
                            {
                                // The new ForeColor is set through the geometry's TextStyle. Edit
                                // then puts the record in edit mode, SetGeometry stores the
                                // geometry, and Update commits the record.
                                TextStyle textStyle = (geometry as GeoText).TextStyle;
                                textStyle.ForeColor = colorBtn.Color;
                                recordset.Edit();
                                recordset.SetGeometry(geometry);
                                recordset.Update();
                            }
                            geometry.Dispose(); 
                            recordset.MoveNext();
                        }
                        // The refresh happens only when the query returned at least one record.
                        layer.UpdateData();
                        formScene.SceneControl.Scene.Refresh();
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Both recordsets are released after the try block, so they are freed whether or not
            // an exception was logged.
            CommonToolkit.ReleaseRecordset(ref recordset);
            CommonToolkit.ReleaseRecordset(ref objRecordset);
        }

        /// <summary>
        /// Enabled only when a text-type 3D dataset layer with an AdditionalSetting is active and
        /// editable; any exception is logged and yields false.
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                Layer3D layer = this.GetEnableLayer(DatasetType.Text);
                result = layer == null ? false : layer.IsEditable;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
