/*
 * Interactive erase that cuts the area of a chosen region feature out of previously selected line,
 * region and compound features. StartEdit puts the map control into polygon action in edit track
 * mode and shows a tip. It then records the selected target IDs per layer, draws the targets in
 * red on the tracking layer, clears every selection, and subscribes to GeometrySelected. The
 * handler takes the first region-like geometry in the new selection as the eraser. Inside one
 * edit-history batch, it deletes each target that is fully covered and writes the erased shape
 * back for the rest, then calls EndEdit. EndEdit unsubscribes, restores Select2, removes the
 * tracking geometries, closes the tip, and reselects the recorded IDs. The handler acts only
 * between StartEdit and EndEdit, while the ID dictionary is non-empty.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Mapping;
    using SuperMap.Desktop.Properties;

    /// <summary>
    /// 擦除操作
    /// </summary>
    /// 
    internal class _CtrlActionErase : _CtrlActionGeometryEditBase
    {
        /// <summary>
        /// Tag attached to every geometry that StartEdit adds to the tracking layer, so that
        /// EndEdit removes exactly these.
        /// </summary>
        const string g_TrackingTag = "GeometryEditErase";
        /// <summary>
        /// Target feature IDs per layer collected in StartEdit. It is null outside an edit session.
        /// A scanned layer keeps its key even when its list stays empty.
        /// </summary>
        Dictionary<Layer, List<int>> m_forEraseGeometryIDs;
        /// <summary>
        /// Created on first use, reused across sessions, and closed and disposed in EndEdit.
        /// </summary>
        UI.UserTipsControl m_userTips;
        public _CtrlActionErase()
        {
            // m_funID identifies this tool in usage statistics and in logged exceptions.
            this.m_funID = FunctionID.erase;
        }
        public _CtrlActionErase(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.erase;
        }
        protected override bool EditEnable
        {
            get
            {
                bool enabled = false;

                // Enabled only when the active form is a FormMap whose edit state reports
                // IsEraseEnable.
                if (Application.ActiveForm is FormMap)
                {
                    enabled = (Application.ActiveForm as FormMap).EditState.IsEraseEnable;
                }
                return enabled;
            }
        }
        protected override EditStateAction EidtAction
        {
            get
            {
                return EditStateAction.Erase;
            }
        }
        protected override void StartEdit()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // The control stays in polygon action with edit tracking for the whole session.
                // EndEdit switches it back to Select2.
                formMap.MapControl.Action = SuperMap.UI.Action.CreatePolygon;
                formMap.MapControl.TrackMode = SuperMap.UI.TrackMode.Edit;
                if (this.m_userTips == null)
                {
                    this.m_userTips = new UI.UserTipsControl(formMap.MapControl);
                }
                this.m_userTips.Text = MapEditorResources.String_Tip_Eidt_Erase;
                this.m_userTips.StartToShow();

                base.StartEdit();

                // A fresh dictionary per session, created after base.StartEdit has run.
                this.m_forEraseGeometryIDs = new Dictionary<Layer, List<int>>();

                // Target highlight with a red outline and a fully transparent fill, so the targets
                // stay visible without covering the map.
                GeoStyle eraseStyle = new GeoStyle();
                eraseStyle.LineColor = System.Drawing.Color.Red;
                eraseStyle.FillOpaqueRate = 0;

                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer layer in layers)
                {
                    // Only editable vector layers that are not Text, Point or Point3D and that
                    // have at least one selected feature are scanned for targets.
                    if (layer.IsEditable && layer.Dataset != null &&
                        layer.Dataset is DatasetVector &&
                        layer.Dataset.Type != DatasetType.Text &&
                        layer.Dataset.Type != DatasetType.Point &&
                        layer.Dataset.Type != DatasetType.Point3D &&
                        layer.Selection.Count > 0)
                    {
                        Recordset recordset = layer.Selection.ToRecordset();
                        DatasetVector dataset = layer.Dataset as DatasetVector;
                        Geometry sourceGeometry = null;
                        try
                        {
                            if (!m_forEraseGeometryIDs.ContainsKey(layer))
                            {
                                m_forEraseGeometryIDs.Add(layer, new List<int>());
                            }

                            while (!recordset.IsEOF)
                            {
                                sourceGeometry = recordset.GetGeometry();

                                // Only line, region and compound geometries become targets. Others
                                // are neither highlighted nor recorded.
                                if (_Toolkit.IsLineGeometry(sourceGeometry) || _Toolkit.IsRegionGeometry(sourceGeometry) || sourceGeometry.Type == GeometryType.GeoCompound)
                                {
                                    // Restyles the fetched geometry object that goes to the
                                    // tracking layer. The recordset is never written, so the
                                    // stored feature keeps its style.
                                    _EditToolkit.SetGeometryStyle(sourceGeometry, eraseStyle);
                                    formMap.MapControl.Map.TrackingLayer.Add(sourceGeometry, g_TrackingTag);
                                    m_forEraseGeometryIDs[layer].Add(recordset.GetID());
                                }

                                sourceGeometry.Dispose();
                                sourceGeometry = null;
                                recordset.MoveNext();
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                        }
                        finally
                        {
                            CommonToolkit.ReleaseRecordset(ref recordset);
                            CommonToolkit.ReleaseGeometry(ref sourceGeometry);
                        }
                    }

                    // Runs for every layer, including skipped ones. As a result, any selection the
                    // handler later finds was made after the session began.
                    layer.Selection.Clear();
                    //// 刷新显示，防止控件的擦除同时又选中某些地物的情况下，选中地物没有刷新显示
                    formMap.MapControl.Map.RefreshTrackingLayer();
                }

                // Subscribed only after the targets are recorded. EndEdit removes this handler.
                formMap.MapControl.GeometrySelected += MapControl_GeometrySelected;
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
                // Base cleanup runs first, then the control is returned to Select2 and the
                // tracking geometries tagged by StartEdit are removed.
                base.EndEdit();
                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.MapControl.GeometrySelected -= MapControl_GeometrySelected;
                formMap.MapControl.Action = SuperMap.UI.Action.Select2;
                _EditToolkit.RemoveTrackingTag(formMap.MapControl, g_TrackingTag);
                if (this.m_userTips != null)
                {
                    this.m_userTips.Close();
                    this.m_userTips.Dispose();
                    this.m_userTips = null;
                }
                // Reselects every recorded target ID on its layer after the erase, which is when
                // the handler calls EndEdit.
                foreach (Layer layer in this.m_forEraseGeometryIDs.Keys)
                {
                    layer.Selection.AddRange(this.m_forEraseGeometryIDs[layer].ToArray());
                }

                this.m_forEraseGeometryIDs.Clear();
                this.m_forEraseGeometryIDs = null;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Erases eraseGeometry from every part of a compound, walking parts from last to first so
        /// that RemovePart at i does not shift parts not yet visited. Nested compounds recurse and
        /// are removed once left empty. Simple parts inside the eraser are removed, and other parts
        /// are replaced by the Geometrist.Erase result with their own style restored. The compound
        /// is changed in place and returned. For example, with parts [A, B, C] and B fully covered,
        /// C and A are erased and B is dropped, leaving two parts. An empty result tells the caller
        /// to delete the record. Each call, including each nested one, reports FunctionSuccess. On
        /// an exception, the partly changed compound is returned after logging.
        /// </summary>
        private GeoCompound EraseGeocompound(GeoCompound compound, Geometry eraseGeometry)
        {
            try
            {
                for (int i = compound.PartCount - 1; i >= 0; i--)
                {
                    if (compound[i] is GeoCompound)
                    {
                        compound[i] = EraseGeocompound(compound[i] as GeoCompound, eraseGeometry);
                        if ((compound[i] as GeoCompound).PartCount == 0)
                        {
                            compound.RemovePart(i);
                        }
                    }
                    else
                    {
                        if (Geometrist.CanContain(eraseGeometry, compound[i]))
                        {
                            compound.RemovePart(i);
                        }
                        else
                        {
                            GeoStyle style = null;
                            // The style is cloned before erasing because the erase result replaces
                            // the part object at i, and the part's style is reapplied to it
                            // afterwards.
                            if (compound[i].Style != null)
                            {
                                style = compound[i].Style.Clone();
                            }
                            compound[i] = Geometrist.Erase(compound[i], eraseGeometry);
                            compound[i].Style = style;
                        }
                    }
                }
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }

            return compound;
        }

        /// <summary>
        /// Reacts to the user's selection during an erase session. It finds the eraser in the new
        /// selections, applies it to each recorded target, then ends the session. If no region-like
        /// geometry is found, it reports failure and leaves the session active for another pick.
        /// </summary>
        private void MapControl_GeometrySelected(object sender, SuperMap.UI.GeometrySelectedEventArgs e)
        {
            Geometry eraseGeo = null;
            Dataset eraseDataset = null;

            try
            {
                // Ignores selection events outside a session, that is, while the dictionary is
                // null or empty.
                if (this.m_forEraseGeometryIDs != null && this.m_forEraseGeometryIDs.Count > 0)
                {
                    // 埋一下统计
                    Application.ActiveApplication.UserInfoManage.FunctionStart(m_funID);

                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    // 擦除只支持在一个图层的选中集的情况下
                    Selection[] selections = formMap.MapControl.Map.FindSelection(true);
                    if (selections.Length > 0)
                    {
                        // Reads the first record of each selection. The first GeoRegion is used
                        // directly, and the first other region geometry or compound containing a
                        // region is converted with ToRegion(120). Later selections are not used as
                        // erasers, but every selection is cleared.
                        foreach (Selection selection in selections)
                        {
                            Recordset recordset = selection.ToRecordset();
                            Geometry geo = null;
                            try
                            {
                                geo = recordset.GetGeometry();
                                if (eraseGeo == null && geo != null)
                                {
                                    if (geo.Type == GeometryType.GeoRegion)
                                    {
                                        eraseGeo = geo;
                                        eraseDataset = selection.Dataset;
                                    }
                                    else if (_Toolkit.IsRegionGeometry(geo) || (geo is GeoCompound && _Toolkit.IsCompoundContainRegion(geo as GeoCompound)))
                                    {
                                        eraseGeo = geo.ToRegion(120);
                                        eraseDataset = selection.Dataset;
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                            }
                            finally
                            {
                                CommonToolkit.ReleaseRecordset(ref recordset);
                                // Keeps the geometry when it became the eraser. In the ToRegion
                                // case, geo is released and the converted region is the separate
                                // eraser, which the outer finally releases.
                                if (eraseGeo != geo)
                                {
                                    CommonToolkit.ReleaseGeometry(ref geo);
                                }
                            }
                            // 清除选中集
                            selection.Clear();
                        }
                    }

                    if (eraseGeo != null)
                    {
                        // Every delete and modify below is added inside this batch, so the whole
                        // erase is grouped in the edit history.
                        formMap.MapControl.EditHistory.BatchBegin();
                        foreach (Layer layer in this.m_forEraseGeometryIDs.Keys)
                        {
                            DatasetVector dataset = layer.Dataset as DatasetVector;
                            // Opened with a dynamic cursor so that SeekID, Delete, Edit and Update
                            // can be used on the dataset.
                            Recordset recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                            try
                            {
                                foreach (int id in this.m_forEraseGeometryIDs[layer])
                                {
                                    // 跳过选择几何对象的自身
                                    if (id == eraseGeo.ID && eraseDataset != null && dataset.Name == eraseDataset.Name && dataset.Datasource.Alias == eraseDataset.Datasource.Alias)
                                    {
                                        continue;
                                    }
                                    if (recordset.SeekID(id))
                                    {
                                        Geometry geo = recordset.GetGeometry();
                                        // A non-compound target lying entirely inside the eraser
                                        // is deleted. Compounds always go through part-wise
                                        // erasing, even when fully covered.
                                        if (!(geo is GeoCompound) && Geometrist.CanContain(eraseGeo, geo))
                                        {
                                            // Each history entry is added before Delete or
                                            // SetGeometry, while the record still holds its old
                                            // state.
                                            formMap.MapControl.EditHistory.Add(EditType.Delete, recordset, true);
                                            recordset.Delete();
                                            recordset.Update();
                                        }
                                        else
                                        {
                                            // 擦除生成的几何对象
                                            Geometry geo1 = null;
                                            if (geo is GeoCompound)
                                            {
                                                geo1 = this.EraseGeocompound(geo as GeoCompound, eraseGeo);
                                            }
                                            else
                                            {
                                                geo1 = Geometrist.Erase(geo, eraseGeo);
                                            }
                                            // A compound emptied by the erase is deleted. A null
                                            // result leaves the record unchanged. Any other result
                                            // is written back.
                                            if (geo1 is GeoCompound && (geo1 as GeoCompound).PartCount == 0)
                                            {
                                                formMap.MapControl.EditHistory.Add(EditType.Delete, recordset, true);
                                                recordset.Delete();
                                                recordset.Update();
                                            }
                                            else if (geo1 != null)
                                            {
                                                // Simple results take the source feature's style.
                                                // Compound parts already kept their own styles in
                                                // EraseGeocompound.
                                                if (!(geo is GeoCompound))
                                                {
                                                    geo1.Style = geo.Style;
                                                }
                                                formMap.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                                                recordset.Edit();
                                                recordset.SetGeometry(geo1);
                                                recordset.Update();
                                            }
                                            CommonToolkit.ReleaseGeometry(ref geo1);
                                        }
                                        CommonToolkit.ReleaseGeometry(ref geo);
                                    }
                                }
                            }
                            catch (System.Exception ex1)
                            {
                                Application.ActiveApplication.Output.Output(ex1.StackTrace, InfoType.Exception);
                            }
                            finally
                            {
                                CommonToolkit.ReleaseRecordset(ref recordset);
                            }
                        }
                        formMap.MapControl.EditHistory.BatchEnd();
                        formMap.MapControl.Map.Refresh();

                        // Ends the session only after a successful pass, which also reselects the
                        // targets.
                        this.EndEdit();
                        // 埋一下统计
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                    }
                    else
                    {
                        // No region-like geometry was selected, so a message is shown, the attempt
                        // is counted as failed, and the targets stay recorded.
                        Application.ActiveApplication.Output.Output(MapEditorResources.String_Output_Edit_SelectedNotARegion);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(m_funID);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Releases the eraser, whether it was a fetched region or a converted one.
                CommonToolkit.ReleaseGeometry(ref eraseGeo);
            }
        }
        public override bool Enable()
        {
            // While the command is checked, it stays enabled regardless of the base conditions.
            if (this.Check() == CheckState.Checked)
            {
                return true;
            }
            else
            {
                return base.Enable();
            }
        }
    }
}
