/*
 * Splits editable line and CAD features at the point the user clicks. Run hooks the map control's
 * Tracked event, and each tracked point goes to the point overload of BreakLine. That overload
 * gathers the lines under the point through UpdateDesLine and then splits each one with the other
 * overload. m_desLines and m_desDatasets are filled side by side, so index i pairs a line with its
 * dataset. m_desDataset is set to that dataset just before each split reads it.
 */
using System;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using System.Drawing;
using System.Collections.Generic;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLineBreak : _CtrlActionLineEditorBase
    {
        /// <summary>
        /// This tag is given to every split piece drawn on the tracking layer, and it is also set
        /// as TrackingTag.
        /// </summary>
        private const string g_strBreakLayer = "Break";
        private GeoLine[] m_desLines = null;
        private DatasetVector m_desDataset = null;
        /// <summary>
        /// Entry i is the dataset that line i of m_desLines was read from; the list is cleared at
        /// the start of each UpdateDesLine.
        /// </summary>
        private List<DatasetVector> m_desDatasets = new List<DatasetVector>();
        public _CtrlActionLineBreak(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Uses a point-creating map action, so each click ends a track whose geometry is a
            // single point.
            CurrentEditState = EditStateAction.Break;
            EditMapAction = Action.CreatePoint;
            TrackingTag = g_strBreakLayer;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LineBreak);
                base.Run();

                FormMap formMap = Application.ActiveForm as FormMap;
                // The Tracked handler is hooked only when base.Run has left the form in break
                // state; otherwise no tip is shown and clicks do nothing here.
                if (formMap.EditState.EditAction == this.CurrentEditState)
                {
                    this.UserTip.Text = MapEditorResources.String_LineEditor_SelectBreakLine;
                    this.UserTip.StartToShow();

                    formMap.MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// The tracked geometry is disposed once the break has used it, and any error is swallowed.
        /// </summary>
        private void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                BreakLine(formMap, e.Geometry as GeoPoint);
                e.Geometry.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Splits desLine at point within tolerance. When that gives at least two pieces, the
        /// source record in m_desDataset is replaced by one new record per piece inside one
        /// EditHistory batch. For example, a click mid-line gives two pieces, which records one
        /// delete and two add-new entries.
        /// </summary>
        private void BreakLine(IFormMap formMap, GeoLine desLine, GeoPoint point, double tolerance)
        {
            Recordset recordset = null;
            try
            {
                GeoLine[] lines = Geometrist.SplitLine(desLine, point, tolerance);

                // Fewer than two pieces means the point did not cut the line, so nothing is
                // written or counted.
                if (lines.Length >= 2)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LineBreak);

                    formMap.MapControl.EditHistory.BatchBegin();
                    // Reads from m_desDataset, the dataset that the line being split came from.
                    recordset = this.m_desDataset.GetRecordset(false, CursorType.Dynamic);
                    recordset.SeekID(desLine.ID);

                    Dictionary<string, object> attributes = new Dictionary<string, object>();

                    FieldInfos fieldInfos = recordset.GetFieldInfos();
                    object[] values = recordset.GetValues();
                    // Only non-system fields are copied, so each piece receives the source's user
                    // attributes while system fields stay out of AddNew.
                    for (int i = 0; i < values.Length; i++)
                    {
                        if (!fieldInfos[i].IsSystemField)
                        {
                            attributes.Add(fieldInfos[i].Name, values[i]);
                        }
                    }

                    // The delete is recorded while the recordset still points at the record, which
                    // happens before Delete removes it.
                    formMap.MapControl.EditHistory.Add(EditType.Delete, recordset, true);

                    recordset.Delete();

                    GeoStyle style1 = new GeoStyle();
                    style1.LineWidth = 0.6;
                    style1.LineColor = Color.Red;

                    GeoStyle style2 = new GeoStyle();
                    style2.LineWidth = 0.6;
                    style2.LineColor = Color.Blue;

                    try
                    {
                        recordset.Batch.Begin();
                        for (int i = 0; i < lines.Length; i++)
                        {
                            try
                            {
                                recordset.AddNew(lines[i], attributes);

                                // Pieces alternate red and blue by index, so three pieces show
                                // red, blue, red. These styles are set after AddNew and serve the
                                // tracking-layer highlight.
                                if (i % 2 == 0)
                                {
                                    lines[i].Style = style1;
                                }
                                else
                                {
                                    lines[i].Style = style2;
                                }

                                formMap.MapControl.Map.TrackingLayer.Add(lines[i], g_strBreakLayer);
                                // Each piece gets its own add-new entry right after AddNew. A
                                // piece that throws is logged, and the loop moves on to the next
                                // piece.
                                formMap.MapControl.EditHistory.Add(EditType.AddNew,recordset,true);
                            }
                            catch(Exception breakException)
                            {
                                Application.ActiveApplication.Output.Output(breakException.StackTrace, InfoType.Exception);
                            }
                        }
                    }
                    catch (Exception transException)
                    {
                        Application.ActiveApplication.Output.Output(transException.StackTrace, InfoType.Exception);
                    }
                    finally
                    {
                        // Once the write loop has started, the batch update, tracking refresh and
                        // BatchEnd run even after an error.
                        recordset.Batch.Update();
                        formMap.MapControl.Map.RefreshTrackingLayer();
                        formMap.MapControl.EditHistory.BatchEnd();
                        formMap.MapControl.Map.Refresh();
                    }

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LineBreak);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LineBreak);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        /// <summary>
        /// Handles one clicked point. It collects the lines under the point and clears the tracking
        /// layer once. It then breaks each found line using its own dataset's node-snap tolerance.
        /// If no line is found, it returns without doing anything.
        /// </summary>
        private void BreakLine(IFormMap formMap, GeoPoint point)
        {
            try
            {
                m_desLines = UpdateDesLine(formMap, point);

                if (m_desLines == null || m_desLines.Length == 0)
                {
                    return;
                }
                this.ClearTrackingLayer();

                for (int i = 0; i < m_desLines.Length; i++)
                {
                    m_desDataset = m_desDatasets[i];

                    // A zero node-snap tolerance is replaced by the dataset default before it is
                    // used as the split tolerance.
                    if (m_desDataset.Tolerance.NodeSnap == 0)
                    {
                        m_desDataset.Tolerance.SetDefault();
                    }

                    BreakLine(formMap, m_desLines[i], point, m_desDataset.Tolerance.NodeSnap);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns the GeoLines that a query with the point's bounds finds in editable Line and CAD
        /// layers. Each line's dataset is stored at the same index in m_desDatasets. CAD records
        /// that are not GeoLine are skipped. If an exception occurs, the search ends and the lines
        /// gathered so far are returned.
        /// </summary>
        private GeoLine[] UpdateDesLine(IFormMap formMap, GeoPoint point)
        {
            List<GeoLine> lineList = new List<GeoLine>();
            m_desDatasets.Clear();

            Recordset recordset = null;

            try
            {
                List<Layer> editableLayers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer layer in editableLayers)
                {
                    if (layer.IsEditable && layer.Dataset != null)
                    {
                        if (layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.CAD)
                        {
                            DatasetVector dataset = layer.Dataset as DatasetVector;
                            recordset = dataset.Query(point.Bounds, CursorType.Static);
                            if (recordset != null)
                            {
                                // The dataset of each found line is kept beside it, so BreakLine
                                // writes every line into its own dataset.
                                this.m_desDataset = recordset.Dataset;
                                recordset.MoveFirst();
                                while (!recordset.IsEOF)
                                {
                                    GeoLine geoLine = recordset.GetGeometry() as GeoLine;

                                    if (geoLine != null)
                                    {
                                        lineList.Add(geoLine);                                        
                                        m_desDatasets.Add(recordset.Dataset);
                                    }

                                    recordset.MoveNext();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            CommonToolkit.ReleaseRecordset(ref recordset);
            return lineList.ToArray();
        }

        /// <summary>
        /// Unhooks the handler added in Run and releases the lines kept from the last click; any
        /// error is ignored.
        /// </summary>
        protected override void OnReleaseData()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;

                formMap.MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);

                if (m_desLines != null && m_desLines.Length > 0)
                {
                    for (int i = 0; i < m_desLines.Length; i++)
                    {
                        CommonToolkit.ReleaseGeometry(ref m_desLines[i]);
                    }
                }
            }
            catch
            {

            }

        }

    }
}
