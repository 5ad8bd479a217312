/*
 * Creates a parallel copy of one selected line or region at a distance chosen with the mouse or
 * typed into a floating text box. The constructor configures the base editor with the Offset
 * state, the Select2 map action and the tracking tag. Run attaches mouse handlers when the Offset
 * state is active. The first left release calls DoOffset, which picks the source object through
 * UpdateDesGeometry and opens the distance box. Mouse moves then call ShowPreview, which measures
 * and signs the cursor's distance, writes it into the box and draws the parallel on the tracking
 * layer. A second left release, or Enter, stores the result as a new record carrying the source's
 * attribute values and returns to picking. OnReleaseData drops the source geometry, handlers and
 * box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Core;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using Action = SuperMap.UI.Action;
using ContextMenuStrip = SuperMap.Desktop.UI.Controls.ContextMenuStrip;
using Point = System.Drawing.Point;
using Recordset = SuperMap.Data.Recordset;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 偏移
    /// </summary>
    internal class _CtrlActionOffset : _CtrlActionLineEditorBase
    {
        /// <summary>
        /// Tag under which the preview geometry is stored on the tracking layer; DoOffset reads the
        /// preview back by this same tag when committing with the mouse.
        /// </summary>
        private const string g_strOffsetLayer = "Offset";

        /*
         * 参照线、参照面
         */
        private Geometry m_desGeometry;

        /// <summary>
        /// m_desDataset
        /// </summary>
        private DatasetVector m_desDataset;

        /// <summary>
        /// Created lazily by ShowTextBox and disposed in OnReleaseData, so after release the next
        /// pick builds a new box.
        /// </summary>
        private GeometryParamTextBox m_textBoxDistance;

        /// <summary>
        /// Set when MoveToCursor closed the box because it left the map area, so the box is shown
        /// again once it fits back inside.
        /// </summary>
        private bool m_mouseLeaveClose;

        /// <summary>
        /// Set by a text edit so that the next mouse move skips the cursor-based preview and does
        /// not overwrite typed text. MapControl_MouseMove always clears it again.
        /// </summary>
        private bool m_isLockTextBox;

        public bool CanOffset
        {
            get
            {
                bool canOffset = false;
                var activeForm = Application.ActiveForm;
                return canOffset;
            }
        }

        /// <summary>
        /// Only the function ID is set here; the edit state, map action and tracking tag are set by
        /// the other constructor.
        /// </summary>
        public _CtrlActionOffset()
        {
            this.m_funID = FunctionID.MapEditorOverallOffset;
        }

        public _CtrlActionOffset(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_desGeometry = null;
            this.m_desDataset = null;

            this.CurrentEditState = EditStateAction.Offset;
            this.EditMapAction = SuperMap.UI.Action.Select2;
            this.TrackingTag = g_strOffsetLayer;

            this.m_funID = FunctionID.MapEditorOverallOffset;
        }

        /// <summary>
        /// 执行
        /// </summary>
        public override void Run()
        {
            try
            {
                // The base Run decides the edit state. Handlers are attached and the tip shown
                // only if the state is now Offset.
                base.Run();

                var formMap = Application.ActiveForm as FormMap;

                this.m_isLockTextBox = false;

                if (formMap.EditState.EditAction == this.CurrentEditState)
                {
                    MapControl mapControl = formMap.MapControl;
                    Layer layerEdit = mapControl.ActiveEditableLayer;
                    // Clearing the selection of the active editable layer makes the user pick the
                    // source object afresh for this session.
                    layerEdit.Selection.Clear();

                    mapControl.MouseUp += MapControl_MouseUp;
                    mapControl.MouseMove += MapControl_MouseMove;

                    this.UserTip.Text = MapEditorResources.String_Tip_SelectOffsetObject;
                    this.UserTip.StartToShow();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Flattens every part of a line or region into one point list, in part order. For example,
        /// two parts of 3 and 4 points give 7 points. Any other geometry type, or an exception,
        /// yields an empty list.
        /// </summary>
        private Point2Ds GetPoint2Ds(Geometry desGeometry)
        {
            var points = new Point2Ds();
            try
            {
                if (desGeometry is GeoLine)
                {
                    var line = desGeometry as GeoLine;
                    for (int i = 0; i < line.PartCount; i++)
                    {
                        points.AddRange(line[i].ToArray());
                    }
                }
                else if (desGeometry is GeoRegion)
                {
                    var region = desGeometry as GeoRegion;
                    for (int i = 0; i < region.PartCount; i++)
                    {
                        points.AddRange(region[i].ToArray());
                    }
                }
            }
            catch
            {
            }

            return points;
        }

        /// <summary>
        /// Positions the box 16 by 18 pixels right and below the cursor in screen coordinates. When
        /// the box's bounds fall outside the map control's screen rectangle it is closed and the
        /// close is remembered. Once it is inside again, it is shown at the cursor.
        /// </summary>
        public void MoveToCursor()
        {
            try
            {
                Control map = (Application.ActiveForm as FormMap).MapControl;
                Point curPos = Cursor.Position;
                curPos.Offset(new Point(16, 18));
                Point location = map.PointToScreen(new Point(0, 0));
                var mapScreenBounds = new Rectangle(location, map.Size);
                if (!mapScreenBounds.Contains(this.m_textBoxDistance.Bounds))
                {
                    this.m_mouseLeaveClose = true;
                    this.m_textBoxDistance.Close();
                }
                else if (this.m_mouseLeaveClose)
                {
                    this.m_mouseLeaveClose = false;
                    this.m_textBoxDistance.Show(curPos);
                }
                this.m_textBoxDistance.Location = curPos;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the box on first use and afterwards only shows it again. Two CommandKeyPressed
        /// handlers are attached: one handles Enter and Escape, the other ends editing on Escape
        /// when the box is not locked. The text starts at "0".
        /// </summary>
        private void ShowTextBox()
        {
            try
            {
                if (this.m_textBoxDistance == null)
                {
                    var activeForm = Application.ActiveForm as IFormMap;
                    this.m_textBoxDistance = new GeometryParamTextBox(activeForm.MapControl, ParamType.DoubleDeltaY);
                    this.m_textBoxDistance.CommandKeyPressed += this.textBox_CommandKeyPressed;
                    this.m_textBoxDistance.OffsetX = 16;
                    this.m_textBoxDistance.OffsetY = 24;
                    this.m_textBoxDistance.Width = 170;
                    this.m_textBoxDistance.Param = MapEditorResources.String_Tip_Edit_OffsetDistance;
                    this.m_textBoxDistance.TextBox.TextChanged += this.TextBox_TextChanged;

                    this.m_textBoxDistance.CommandKeyPressed += this.m_textBoxDistance_CommandKeyPressed;
                    this.m_textBoxDistance.Text = "0";
                    this.m_textBoxDistance.StartToShow();
                }
                else
                {
                    this.m_textBoxDistance.StartToShow();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Escape ends the whole edit through EndEdit, but only while the box is not locked.
        /// </summary>
        private void m_textBoxDistance_CommandKeyPressed(object sender, KeyEventArgs e)
        {
            try
            {
                if (!this.m_textBoxDistance.Locked && e.KeyData == Keys.Escape)
                {
                    this.EndEdit();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Previews at the current cursor position with updateInputBox false. ShowPreview therefore
        /// does not write the text back, which would raise TextChanged again.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_isLockTextBox = true;
                if (this.m_desGeometry != null)
                {
                    var formMap = Application.ActiveForm as IFormMap;
                    var mapControl = formMap.MapControl;
                    Point2D point = mapControl.PixelToMap(mapControl.PointToClient(Cursor.Position));
                    this.ShowPreview(point, false);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enter commits the typed distance. Escape is turned into a right mouse-down at the cursor
        /// on the map control, so it behaves like a right click there.
        /// </summary>
        private void textBox_CommandKeyPressed(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                this.DoOffset(true);
                this.m_textBoxDistance.Close();
                return;
            }

            if (e.KeyData == Keys.Escape)
            {
                var formMap = Application.ActiveForm as IFormMap;
                var curPoint = formMap.MapControl.PointToClient(Cursor.Position);
                formMap.MapControl.DoMouseDown(new MouseEventArgs(MouseButtons.Right, 1, curPoint.X, curPoint.Y, 0));
            }
        }

        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // No preview before a source is picked, and none on the first move after a text
                // edit.
                if ((this.m_desGeometry != null) && !this.m_isLockTextBox)
                {
                    var formMap = Application.ActiveForm as IFormMap;
                    var mapControl = formMap.MapControl;
                    Point2D point = mapControl.PixelToMap(new Point(e.X, e.Y));
                    this.ShowPreview(point, true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            this.m_isLockTextBox = false;
        }

        /// <summary>
        /// Only the left button acts: the first release picks the source, the next one commits the
        /// previewed offset.
        /// </summary>
        private void MapControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.DoOffset(false);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void DoOffset(bool isByInput)
        {
            Recordset recordset = null;
            try
            {
                var formMap = Application.ActiveForm as IFormMap;
                var mapControl = formMap.MapControl;
                // Picking phase. The method returns whether or not a suitable object was found;
                // with nothing usable selected it stays in this phase.
                if (this.m_desGeometry == null)
                {
                    this.m_desGeometry = this.UpdateDesGeometry(formMap);
                    if (this.m_desGeometry != null)
                    {
                        this.UserTip.Close();
                        this.ShowTextBox();
                    }

                    return;
                }
                if (this.m_textBoxDistance != null)
                {
                    this.m_textBoxDistance.Close();
                    this.m_textBoxDistance.Locked = false;
                }

                Geometry trackingGeometry = null;
                // With typed input, a value that fails to parse leaves trackingGeometry null,
                // which is reported as a failure. A region source is converted to its boundary
                // line before the parallel is computed.
                if (isByInput)
                {
                    double distance = 0;
                    if (double.TryParse(this.m_textBoxDistance.Text, out distance))
                    {
                        GeoLine geoLine = null;
                        if (this.m_desGeometry is GeoLine)
                        {
                            geoLine = this.m_desGeometry as GeoLine;
                        }
                        else if (this.m_desGeometry is GeoRegion)
                        {
                            geoLine = (this.m_desGeometry as GeoRegion).ConvertToLine();
                        }
                        trackingGeometry = Geometrist.ComputeParallel(geoLine, distance);
                    }
                }
                else
                {
                    // With the mouse, the geometry already previewed under the "Offset" tag is
                    // committed unchanged, so the stored object matches what was shown.
                    trackingGeometry = mapControl.Map.TrackingLayer.Get(g_strOffsetLayer);
                }

                if (trackingGeometry != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(this.m_funID);
                    Geometry trackingToRegion = null;
                    // A region source is turned back into a region using the source's part count.
                    // If that conversion yields null, the line geometry is kept.
                    if (this.m_desGeometry is GeoRegion)
                    {
                        trackingToRegion = trackingGeometry.ToRegion((this.m_desGeometry as GeoRegion).PartCount);
                        if (trackingToRegion != null)
                        {
                            CommonToolkit.ReleaseGeometry(ref trackingGeometry);
                            trackingGeometry = trackingToRegion;
                        }
                    }

                    trackingGeometry.Style = this.m_desGeometry.Style;
                    // SeekID positions the dataset recordset on the source record, so its
                    // non-system field values can be copied to the new record. For example, with
                    // fields SmID, Name and Code, and SmID a system field, only Name and Code are
                    // copied.
                    recordset = this.m_desDataset.GetRecordset(false, CursorType.Dynamic);
                    if (recordset != null)
                    {
                        recordset.SeekID(this.m_desGeometry.ID);
                        var properties = new Dictionary<string, object>();
                        var infos = recordset.GetFieldInfos();
                        // 目标数据集中,属性字段列表
                        var fieldValues = recordset.GetValues();
                        for (int i = 0; i < fieldValues.Length; i++)
                        {
                            if (!infos[i].IsSystemField)
                            {
                                properties.Add(infos[i].Name, fieldValues[i]);
                            }
                        }
                        recordset.AddNew(trackingGeometry, properties);
                        recordset.Update();
                    }

                    // The recordset positioned on the new record is logged as an addition so the
                    // offset can be undone.
                    mapControl.EditHistory.Add(EditType.Add, recordset, true);

                    var selections = mapControl.Map.FindSelection(true);
                    foreach (var selection in selections)
                    {
                        selection.Clear();
                    }

                    // The preview is cleared and the source released, which returns the action to
                    // the picking phase with the selection tip shown again.
                    this.ClearTrackingLayer();

                    CommonToolkit.ReleaseGeometry(ref this.m_desGeometry);
                    this.m_desGeometry = null;
                    this.UserTip.Text = MapEditorResources.String_Tip_SelectOffsetObject;
                    this.UserTip.StartToShow();

                    mapControl.Map.Refresh();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(this.m_funID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
            finally
            {
                // Runs on every path, including the early return after picking and after
                // exceptions, so the recordset is always released.
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        private void ShowPreview(Point2D point, bool updateInputBox)
        {
            try
            {
                var formMap = Application.ActiveForm as IFormMap;
                var mapControl = formMap.MapControl;

                Point2Ds oldPoints = this.GetPoint2Ds(this.m_desGeometry);
                var intersection = Point2D.Empty;
                int startPntIndex = 0;
                // A node-snap tolerance of zero is replaced by the dataset's default before it is
                // passed to GetMinDistance.
                if (this.m_desDataset.Tolerance.NodeSnap == 0)
                {
                    this.m_desDataset.Tolerance.SetDefault();
                }
                double distance = 0.0;
                // A locked box supplies the typed distance as is. Otherwise the distance is
                // measured from the cursor to the nearest point on the source, and startPntIndex
                // is set to the start of the closest segment.
                if (this.m_textBoxDistance.TextBox.Locked)
                {
                    double.TryParse(this.m_textBoxDistance.Text, out distance);
                }
                else
                {
                    distance = _Toolkit.GetMinDistance(point, oldPoints,
                        this.m_desDataset.Tolerance.NodeSnap, ref intersection, ref startPntIndex);
                }

                // 最后一个点, 以前一条线为参考
                if (startPntIndex == oldPoints.Count - 1)
                {
                    // A nearest index on the last point is moved back one, so the segment test
                    // below always has an index + 1. For example, with 5 points index 4 becomes 3,
                    // using the segment from point 3 to point 4.
                    startPntIndex--;
                }
                if (!this.m_textBoxDistance.TextBox.Locked)
                {
                    // 是否位于后一条线左侧, 如果位于右侧,偏移距离为负数
                    bool isLeftFromLine = _Toolkit.IsPntLeft(oldPoints[startPntIndex], oldPoints[startPntIndex + 1], point);
                    // A cursor right of the reference segment gives a negative distance; left
                    // gives a positive one. A locked distance keeps the sign the user typed.
                    if (!isLeftFromLine)
                    {
                        distance = -distance;
                    }
                }

                // Focusing the box and selecting all its text means typing replaces the measured
                // distance straight away.
                if (updateInputBox && this.m_textBoxDistance != null)
                {
                    if (!this.m_textBoxDistance.TextBox.Focused)
                    {
                        this.m_textBoxDistance.TextBox.Focus();
                    }
                    this.m_textBoxDistance.Text = distance.ToString();
                    this.m_textBoxDistance.TextBox.SelectAll();
                    this.MoveToCursor();
                }
                GeoLine geoLine = null;
                if (this.m_desGeometry is GeoLine)
                {
                    geoLine = this.m_desGeometry as GeoLine;
                }
                else if (this.m_desGeometry is GeoRegion)
                {
                    geoLine = (this.m_desGeometry as GeoRegion).ConvertToLine();
                }
                var offsetLine = Geometrist.ComputeParallel(geoLine, distance);

                // Clearing first keeps only one preview on the tracking layer at a time.
                this.ClearTrackingLayer();

                Geometry previewGeometry = null;
                if (this.m_desGeometry is GeoLine)
                {
                    previewGeometry = offsetLine;
                }
                else if (this.m_desGeometry is GeoRegion)
                {
                    previewGeometry =offsetLine.ConvertToRegion();
                }
                previewGeometry.Style = (formMap as FormMap).EditState.TrackingStyle;
                mapControl.Map.TrackingLayer.Add(previewGeometry, g_strOffsetLayer);

                mapControl.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns a source geometry only when exactly one object is selected in the active
        /// editable layer. Line and region datasets accept the geometry as is; CAD datasets accept
        /// it only if it is a line or region; any other dataset type, or an exception, gives null.
        /// As a side effect it stores the dataset in m_desDataset, which DoOffset and ShowPreview
        /// read later.
        /// </summary>
        private Geometry UpdateDesGeometry(IFormMap formMap)
        {
            Recordset recordset = null;
            Geometry geometry = null;
            try
            {
                Selection selection = formMap.MapControl.ActiveEditableLayer.Selection;
                if (selection.Count == 1)
                {
                    recordset = formMap.MapControl.ActiveEditableLayer.Selection.ToRecordset();
                    if (recordset != null)
                    {
                        this.m_desDataset = recordset.Dataset;
                        while (!recordset.IsEOF && geometry == null)
                        {
                            Geometry recGeometry = recordset.GetGeometry();
                            if (this.m_desDataset.Type == DatasetType.Line
                                || this.m_desDataset.Type == DatasetType.Region)
                            {
                                geometry = recGeometry;
                            }
                            else if (this.m_desDataset.Type == DatasetType.CAD)
                            {
                                if (recGeometry is GeoLine || recGeometry is GeoRegion)
                                {
                                    geometry = recGeometry;
                                }
                            }
                            recordset.MoveNext();
                        }
                        recordset.Dispose();
                    }
                }
            }
            catch
            {
            }

            CommonToolkit.ReleaseRecordset(ref recordset);
            return geometry;
        }

        /// <summary>
        /// Releases the source geometry and detaches the mouse handlers attached in Run. It also
        /// disposes the box so the next ShowTextBox builds a new one. Failures are swallowed.
        /// </summary>
        protected override void OnReleaseData()
        {
            try
            {
                CommonToolkit.ReleaseGeometry(ref this.m_desGeometry);
                this.m_desGeometry = null;
                var formMap = Application.ActiveForm as FormMap;
                var mapControl = formMap.MapControl;
                mapControl.MouseUp -= this.MapControl_MouseUp;
                mapControl.MouseMove -= this.MapControl_MouseMove;

                if (this.m_textBoxDistance != null)
                {
                    this.m_textBoxDistance.Dispose();
                    this.m_textBoxDistance = null;
                }
            }
            catch
            {
            }
        }

        public override bool Enable()
        {
            bool bEnable = false;
            if (Application.ActiveForm is FormMap)
            {
                // Enabled only when the active form is a map form whose edit state reports
                // IsOffsetEnable.
                bEnable = (Application.ActiveForm as FormMap).EditState.IsOffsetEnable;
            }
            return bEnable;
        }

        public override CheckState Check()
        {
            var checkState = CheckState.Unchecked;
            try
            {
                // When the active form is not a map form the cast yields null; the resulting
                // exception is caught and the command stays unchecked.
                if ((Application.ActiveForm as FormMap).EditState.EditAction == EditStateAction.Offset)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            {
            }
            return checkState;
        }
    }
}
