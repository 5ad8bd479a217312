/*
 * Mirrors the selected non-text features of all editable vector layers across a line the user
 * draws, adding the mirrored shapes as new records. StartEdit switches the map control to polyline
 * creation in track mode, hooks Tracking and Tracked, and shows a tip. While the line is drawn,
 * each Tracking event clears the tagged previews and adds mirrored previews across the line's
 * first two points. On Tracked the previews are removed, editing ends, and the control goes back
 * to selection. If the line has a single part, the mirrored copies with their non-system field
 * values are then written inside one edit-history batch.
 */
using System;
using System.Collections.Generic;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 镜像对象
    /// </summary>
    class _CtrlActionMirror : _CtrlActionGeometryEditBase
    {
        /// <summary>
        /// Tag shared by all preview geometries; RemoveTrackLayer deletes every tracking-layer
        /// entry under it.
        /// </summary>
        const string TAGSTRING = "MIRRORTAG";
        SuperMap.Desktop.UI.UserTipsControl m_userTip;

        public _CtrlActionMirror()
        {
            m_funID = FunctionID.copyObject;
        }

        public _CtrlActionMirror(SuperMap.Desktop.IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_funID = FunctionID.copyObject;
        }

        protected override bool EditEnable
        {
            get
            {
                bool enable = false;

                // Enabled only when the active form is a FormMap whose edit state allows
                // mirroring.
                if (Application.ActiveForm is FormMap)
                {
                    enable = ((Application.ActiveForm as FormMap).EditState.IsMirrorEnable);
                }

                return enable;
            }
        }

        protected override EditStateAction EidtAction
        {
            get { return EditStateAction.GeometryMirror; }
        }


        protected override void StartEdit()
        {
            try
            {
                IFormMap iFormMap = Application.ActiveForm as IFormMap;

                // Polyline creation together with Track mode makes the map control raise Tracking
                // while the line is drawn and Tracked when it is finished.
                iFormMap.MapControl.Action = SuperMap.UI.Action.CreatePolyline;

                iFormMap.MapControl.TrackMode = SuperMap.UI.TrackMode.Track;

                iFormMap.MapControl.Tracking += new TrackingEventHandler(MapControl_Tracking);

                iFormMap.MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);

                if (m_userTip == null)
                {
                    //显示用户提示
                    m_userTip = new SuperMap.Desktop.UI.UserTipsControl(iFormMap.MapControl as System.Windows.Forms.Control);
                }
                m_userTip.Text = SuperMap.Desktop.Properties.MapEditorResources.String_MirrorInfo;
                m_userTip.StartToShow();

                base.StartEdit();

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void EndEdit()
        {
            try
            {
                // The -= lines remove the handlers added in StartEdit even though they use new
                // delegate instances, because C# delegates compare equal by target and method.
                base.EndEdit();

                IFormMap iFormMap = Application.ActiveForm as IFormMap;

                iFormMap.MapControl.TrackMode = SuperMap.UI.TrackMode.None;

                iFormMap.MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);

                iFormMap.MapControl.Tracking -= new TrackingEventHandler(MapControl_Tracking);

                RemoveTrackLayer();

                if (m_userTip != null)
                {
                    m_userTip.Close();
                    m_userTip.Dispose();
                    m_userTip = null;
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 回调镜像对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapControl_Tracking(object sender, TrackingEventArgs e)
        {
            Recordset recordset = null;
            try
            {
                // The first tracking event switches the tip to the end-click instruction; the
                // comparison avoids resetting the text on every move.
                if (m_userTip.Text != MapEditorResources.String_LeftClickToEnd)
                {
                    m_userTip.Text = MapEditorResources.String_LeftClickToEnd;
                }

                // Old previews are cleared on every event, so only the mirror for the current line
                // is shown.
                RemoveTrackLayer();

                IFormMap iFormMap = Application.ActiveForm as IFormMap;

                Geometry geoLine = e.Geometry;

                // Only the first two vertices of the first part define the mirror axis; example:
                // the axis (0,0)-(0,10) is the Y axis, so a point at (3,5) previews at (-3,5).
                Point2D p1 = (geoLine as GeoLine)[0][0];

                Point2D p2 = (geoLine as GeoLine)[0][1];

                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(iFormMap.MapControl.Map);

                foreach (Layer layer in layers)
                {
                    if (layer.IsEditable && layer.Dataset is DatasetVector && layer.Selection.Count > 0)
                    {
                        recordset = layer.Selection.ToRecordset();
                        do
                        {
                            Geometry geometry = recordset.GetGeometry();
                            // Text geometries are skipped; every other selected geometry is
                            // mirrored and added to the tracking layer under the shared tag.
                            if (geometry.Type != GeometryType.GeoText)
                            {
                                Geometry trakingGeometry = geometry.Mirror(p1, p2);

                                iFormMap.MapControl.Map.TrackingLayer.Add(trakingGeometry, TAGSTRING);
                            }
                            recordset.MoveNext();
                        } while (!recordset.IsEOF);
                        recordset.Dispose();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Errors while previewing are ignored by the empty catch, and this release still
                // runs whichever way the loop ended.
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        /// <summary>
        /// 移除编辑中镜像的对象
        /// </summary>
        private void RemoveTrackLayer()
        {
            try
            {
                IFormMap iFormMap = Application.ActiveForm as IFormMap;

                // Entries are removed one at a time, searching again after each removal because
                // indices shift, until IndexOf reports -1.
                int index = iFormMap.MapControl.Map.TrackingLayer.IndexOf(TAGSTRING);
                while (index > -1)
                {
                    iFormMap.MapControl.Map.TrackingLayer.Remove(index);
                    index = iFormMap.MapControl.Map.TrackingLayer.IndexOf(TAGSTRING);
                }
                iFormMap.MapControl.Map.RefreshTrackingLayer();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            Recordset recordset = null, recordsetCopy = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(m_funID);
                m_userTip.Text = SuperMap.Desktop.Properties.MapEditorResources.String_MirrorInfo;
                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                RemoveTrackLayer();
                // Editing ends before anything is written, so one drawn line performs a single
                // mirror and the control is then returned to multiple selection.
                EndEdit();

                iFormMap.MapControl.Action = SuperMap.UI.Action.SelectMultiple;
                Geometry geoLine = e.Geometry;
                // Only a single-part GeoLine is accepted; anything else is counted as a failure
                // and writes nothing.
                if (geoLine != null && (geoLine is GeoLine) && (geoLine as GeoLine).PartCount == 1)
                {
                    Point2Ds p2ds = (geoLine as GeoLine)[0];

                    iFormMap.MapControl.EditHistory.BatchBegin();

                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(iFormMap.MapControl.Map);
                    foreach (Layer layer in layers)
                    {

                        if (layer.IsEditable && layer.Dataset is DatasetVector && layer.Selection.Count > 0)
                        {
                            if (layer.Dataset is DatasetVector)
                            {
                                recordset = layer.Selection.ToRecordset();
                                // The whole dataset is opened with a dynamic cursor for appending,
                                // while the selection recordset supplies the source records.
                                recordsetCopy = (layer.Dataset as DatasetVector).GetRecordset(false, CursorType.Dynamic);
                                do
                                {
                                    Geometry geometry = recordset.GetGeometry();
                                    if (geometry.Type != GeometryType.GeoText)
                                    {
                                        Geometry mirrorGeometry = geometry.Mirror(p2ds[0], p2ds[1]);
                                        Dictionary<string, object> values = new Dictionary<string, object>();
                                        FieldInfos fieldInfos = recordset.GetFieldInfos();
                                        object[] objs = recordset.GetValues();
                                        // FieldInfos and GetValues are paired by index, and only
                                        // non-system fields are copied, so system fields are left
                                        // for the dataset to fill.
                                        for (int i = 0; i < objs.Length; i++)
                                        {
                                            if (!fieldInfos[i].IsSystemField)
                                            {
                                                values.Add(fieldInfos[i].Name, objs[i]);
                                            }
                                        }
                                        recordsetCopy.AddNew(mirrorGeometry, values);
                                        recordsetCopy.Update();

                                        // Each new record is added to the history as an AddNew and
                                        // announced through OnGeometryAdded with its new ID and
                                        // layer.
                                        iFormMap.MapControl.EditHistory.Add(EditType.AddNew, recordsetCopy, true);
                                        iFormMap.MapControl.OnGeometryAdded(new GeometryEventArgs(recordsetCopy.GetID(), false, layer));

                                    }
                                    recordset.MoveNext();
                                } while (!recordset.IsEOF);
                            }
                        }
                    }


                    iFormMap.MapControl.EditHistory.BatchEnd();
                    iFormMap.MapControl.Map.Refresh();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(m_funID);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }

            //释放Recordset资源
            CommonToolkit.ReleaseRecordset(ref recordset);
            // Both recordsets are released outside the try, after either a completed mirror or a
            // logged failure.
            CommonToolkit.ReleaseRecordset(ref recordsetCopy);
        }
    }
}
