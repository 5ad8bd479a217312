/*
 * Keeps the main form's particle-properties dock panel in step with the selection in one scene
 * form. Selection, modification, double-click and activation events go through
 * UpdateSelectedParticle, which releases the held geometry, takes the scene's first selection and,
 * when it belongs to a dataset layer over a CAD dataset, reads its geometry as a GeoParticle and
 * fills in missing names. Handlers then pass that particle to the panel and copy editability from
 * its layer. Unsaved panel edits prompt a write-back before a selection change. Caught failures go
 * to the application output as stack traces.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Realspace;
    using SuperMap.UI;

    internal class _GeoParticlePropertyManager : IGeoParticlePropertyManager
    {
        /// <summary>
        /// Layer that owned the particle last read; null when the first selection does not qualify.
        /// Layer events are matched against it, the panel's editability is copied from it and edits
        /// are saved through its selection.
        /// </summary>
        private Layer3DDataset m_currentLayer;
        /// <summary>
        /// Geometry read from the selection's recordset and owned here: it is released before being
        /// replaced and when the scene control is disposed. It can be null while the layer is set,
        /// when the record's geometry is not a GeoParticle.
        /// </summary>
        private GeoParticle m_currentParticle;
        private Selection3D m_selection;
        /// <summary>
        /// Obtained by casting the interface passed in; every handler reaches the scene control and
        /// its layers through it.
        /// </summary>
        private FormScene m_formScene;

        /// <summary>
        /// Both fields start empty, so the panel is only filled once one of the registered events
        /// fires.
        /// </summary>
        internal _GeoParticlePropertyManager(IFormScene formScene)
        {
            this.m_formScene = formScene as FormScene;
            this.m_currentLayer = null;
            this.m_currentParticle = null;
            this.RegisterEvents();
        }

        /// <summary>
        /// Subscriptions are made in order and stop at the first one that throws, which is logged.
        /// Only the form's Activated and Deactivate handlers are detached again, in
        /// SceneControl_Disposed.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                this.m_formScene.SceneControl.MouseDoubleClick += new MouseEventHandler(this.SceneControl_MouseDoubleClick);
                this.m_formScene.SceneControl.ObjectSelectChanged += new ObjectSelectChangedEventHandler(this.SceneControl_ObjectSelectChanged);
                this.m_formScene.SceneControl.ObjectModified += new ObjectEventHandler(this.SceneControl_ObjectModified);
                this.m_formScene.SceneControl.Disposed += new EventHandler(this.SceneControl_Disposed);
                this.m_formScene.SceneControl.KeyDown += new KeyEventHandler(this.SceneControl_KeyDown);
                this.m_formScene.SceneControl.Scene.Layers.Layer3DRemoved += new Layer3DRemovedEventHandler(this.Layers_Layer3DRemoved);
                this.m_formScene.SceneControl.Scene.Layers.Layer3DEditableChanged += new Layer3DEditableChangedEventHandler(this.Layers_Layer3DEditableChanged);
                this.m_formScene.SceneControl.Scene.Layers.Layer3DVisibleChanged += new Layer3DVisibleChangedEventHandler(this.Layers_Layer3DVisibleChanged);
                this.m_formScene.Activated += new EventHandler(this.formScene_Activated);
                this.m_formScene.Deactivate += new EventHandler(this.formScene_Deactivate);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// After an object is edited in the scene, the selection is read again and the panel
        /// reloads it through UpdateParticleData; the panel is left alone when no qualifying
        /// particle is selected.
        /// </summary>
        private void SceneControl_ObjectModified(object sender, ObjectEventArgs e)
        {
            this.UpdateSelectedParticle();
            if (this.m_currentParticle != null)
            {
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ParticlePropertiesContainer)];
                if ((bar != null) && (bar.Control != null))
                {
                    _ParticlePropertiesContainer control = bar.Control as _ParticlePropertiesContainer;
                    control.UpdateParticleData(this.m_currentParticle);
                }
            }
        }

        /// <summary>
        /// Acts only while this scene form is active, since the dock panel belongs to the main
        /// form. Before the panel switches to a new selection, unsaved panel edits on a particle
        /// from a known layer raise a Yes/No prompt.
        /// </summary>
        private void SceneControl_ObjectSelectChanged(object sender, ObjectSelectChangedEventArgs e)
        {
            try
            {
                if (this.m_formScene.Actived)
                {
                    IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ParticlePropertiesContainer)];
                    if ((bar != null) && (bar.Control != null))
                    {
                        _ParticlePropertiesContainer control = bar.Control as _ParticlePropertiesContainer;
                        if (((this.m_currentLayer != null) && (control != null)) && ((control.CurrentParticle != null) && control.IsModified))
                        {
                            bool saveFailed = false;
                            // Yes writes the panel's particle back to the layer's dataset; No
                            // drops the edits by clearing the modified flag.
                            switch (MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo))
                            {
                                case DialogResult.Yes:
                                {
                                    DatasetVector dataset = this.m_currentLayer.Dataset as DatasetVector;
                                    // When the dataset is missing or not CAD nothing is written,
                                    // yet saveFailed stays false and the modified flag below is
                                    // cleared.
                                    if ((dataset != null) && (dataset.Type == DatasetType.CAD))
                                    {
                                        Recordset recordset = null;
                                        try
                                        {
                                            Selection3D selection = this.m_currentLayer.Selection;
                                            // Detached before the layer selection is touched, so
                                            // the Add and Remove below do not run this handler
                                            // again from inside itself.
                                            this.m_formScene.SceneControl.ObjectSelectChanged -= new ObjectSelectChangedEventHandler(this.SceneControl_ObjectSelectChanged);
                                            // Adding the panel particle's ID makes ToRecordset
                                            // include its row, and SeekID then moves to that same
                                            // ID for the edit.
                                            this.m_currentLayer.Selection.Add(control.CurrentParticle.ID);
                                            recordset = this.m_currentLayer.Selection.ToRecordset();
                                            recordset.SeekID(control.CurrentParticle.ID);
                                            recordset.Edit();
                                            // The record is given a clone of the panel's particle
                                            // and committed by Update.
                                            recordset.SetGeometry(control.CurrentParticle.Clone());
                                            recordset.Update();
                                            // Skipped if any step above throws; the finally block
                                            // still releases the recordset and re-attaches the
                                            // handler.
                                            this.m_currentLayer.Selection.Remove(control.CurrentParticle.ID);
                                        }
                                        catch (Exception exception)
                                        {
                                            saveFailed = true;
                                            Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                                        }
                                        finally
                                        {
                                            CommonToolkit.ReleaseRecordset(ref recordset);
                                            // Re-attached exactly once, whether or not the save
                                            // succeeded.
                                            this.m_formScene.SceneControl.ObjectSelectChanged -= new ObjectSelectChangedEventHandler(this.SceneControl_ObjectSelectChanged);
                                            this.m_formScene.SceneControl.ObjectSelectChanged += new ObjectSelectChangedEventHandler(this.SceneControl_ObjectSelectChanged);
                                        }
                                    }
                                    // The modified flag is cleared only when the write succeeded
                                    // or was not attempted.
                                    if (!saveFailed)
                                    {
                                        control.IsModified = false;
                                    }
                                    break;
                                }
                                case DialogResult.No:
                                {
                                    control.IsModified = false;
                                    break;
                                }
                            }
                            // On a failed save the refresh below is skipped, so the panel keeps
                            // its old particle while the scene shows the new selection.
                            if (saveFailed)
                            {
                                // The panel keeps the unsaved edits so they can be saved again.
                                return;
                            }
                        }
                        // The new selection is read and shown; a null particle makes the panel
                        // read-only, otherwise editability follows the owning layer.
                        this.UpdateSelectedParticle();
                        this.UpdatePropertyControl(this.m_currentParticle);
                        if (this.m_currentParticle == null)
                        {
                            control.IsEditable = false;
                        }
                        else if (this.m_currentLayer != null)
                        {
                            control.IsEditable = this.m_currentLayer.IsEditable;
                        }
                    }
                }
            }
            catch (Exception exception2)
            {
                Application.ActiveApplication.Output.Output(exception2.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Re-reads the current selection and shows it, building and revealing the panel if needed;
        /// a double-click in the scene calls this.
        /// </summary>
        public void ShowGeometryProperty()
        {
            try
            {
                this.UpdateSelectedParticle();
                this.ShowGeometryProperty(this.m_currentParticle);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Build is called before Control is read, so the panel exists even on first use.
        /// ParticleItem is set even to null, but the bar is made visible and activated only when
        /// both a particle and its layer are held.
        /// </summary>
        internal void ShowGeometryProperty(GeoParticle geoParticle)
        {
            try
            {
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ParticlePropertiesContainer)];
                if (bar != null)
                {
                    bar.Build();
                    _ParticlePropertiesContainer control = bar.Control as _ParticlePropertiesContainer;
                    control.ParticleItem = geoParticle;
                    if ((geoParticle != null) && (this.m_currentLayer != null))
                    {
                        control.IsEditable = this.m_currentLayer.IsEditable;
                        if (!bar.Visible)
                        {
                            bar.Visible = true;
                            bar.Active();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Replaces only empty names, numbering from 1 by position: with two systems where the
        /// second is unnamed, that system gets the system text formatted with 2; emitter numbering
        /// restarts at 1 within each system. Nothing here writes the names to the dataset.
        /// </summary>
        private void SetParticleDefaultName(GeoParticle geoParticle)
        {
            try
            {
                if (geoParticle != null)
                {
                    for (int i = 0; i < geoParticle.ParticleSystems.Count; i++)
                    {
                        SuperMap.Data.ParticleSystem particleSystem = geoParticle.ParticleSystems[i];
                        if (particleSystem.Name == string.Empty)
                        {
                            particleSystem.Name = string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_TreeItem_ParticleSystem, i + 1);
                        }
                        for (int j = 0; j < particleSystem.EmittersCount; j++)
                        {
                            if (particleSystem.GetEmitter(j).Name == string.Empty)
                            {
                                particleSystem.GetEmitter(j).Name = string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_TreeItem_ParticleEmitter, j + 1);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Unlike ShowGeometryProperty, this never builds or reveals the dock bar; it only replaces
        /// the panel's particle when the panel already exists, and null empties it.
        /// </summary>
        private void UpdatePropertyControl(GeoParticle geoParticle)
        {
            try
            {
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ParticlePropertiesContainer)];
                if ((bar != null) && (bar.Control != null))
                {
                    _ParticlePropertiesContainer control = bar.Control as _ParticlePropertiesContainer;
                    control.ParticleItem = geoParticle;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void UpdateSelectedParticle()
        {
            try
            {
                // The held geometry is released and both fields are reset first, so a selection
                // that does not qualify leaves particle and layer null rather than stale.
                if (this.m_currentParticle != null)
                {
                    CommonToolkit.ReleaseGeometry(ref this.m_currentParticle);
                    this.m_currentParticle = null;
                }
                this.m_currentLayer = null;
                // Only the first returned selection is used; when several layers have selections,
                // the rest are ignored.
                Selection3D[] selectionArray = this.m_formScene.SceneControl.Scene.FindSelection(true);
                this.m_selection = null;
                Selection3D selection = null;
                if (selectionArray.Length > 0)
                {
                    selection = selectionArray[0];
                    this.m_selection = selectionArray[0];
                }
                // The conditions short-circuit left to right, so the cast to Layer3DDataset runs
                // only after the layer type is checked, and an empty selection is never read.
                if (((selection != null) && (selection.Layer.Type == Layer3DType.Dataset)) && (((selection.Layer as Layer3DDataset).Dataset.Type == DatasetType.CAD) && (selection.Count >= 1)))
                {
                    Recordset recordset = selection.ToRecordset();
                    // Only the geometry at the recordset's current position is read; if it is not
                    // a GeoParticle the cast yields null while the layer below is still recorded.
                    this.m_currentParticle = recordset.GetGeometry() as GeoParticle;
                    this.SetParticleDefaultName(this.m_currentParticle);
                    this.m_currentLayer = selection.Layer as Layer3DDataset;
                    // The recordset is released once its geometry has been taken.
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Opens the panel only when something is selected, the scene is in one of the two
        /// selection actions, and the click point is not on the navigation control; double-clicks
        /// on that control or during other actions do nothing here.
        /// </summary>
        private void SceneControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                Selection3D[] selectionArray = this.m_formScene.SceneControl.Scene.FindSelection(true);
                if (selectionArray != null)
                {
                    if (selectionArray.Length > 0)
                    {
                        if ((this.m_formScene.SceneControl.Action == Action3D.Select3D) || (this.m_formScene.SceneControl.Action == Action3D.SelectEditable3D))
                        {
                            if (!this.m_formScene.SceneControl.NavigationControl.HitTest(new Point(e.X, e.Y)))
                            {
                                this.ShowGeometryProperty();
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        
        private void SceneControl_ObjectSelected(object sender, ObjectSelectedEventArgs e)
        {
            try
            {
                this.UpdateSelectedParticle();
                this.UpdatePropertyControl(this.m_currentParticle);
                if (this.m_currentLayer != null)
                {
                    IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ParticlePropertiesContainer)];
                    if ((bar != null) && (bar.Control != null))
                    {
                        _ParticlePropertiesContainer control = bar.Control as _ParticlePropertiesContainer;
                        if (this.m_currentParticle == null)
                        {
                            control.IsEditable = false;
                        }
                        else
                        {
                            control.IsEditable = this.m_currentLayer.IsEditable;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // On Delete, if the scene reports no selection any more, the held particle is
                // released, the layer cleared and the panel emptied; when something is still
                // selected nothing changes here.
                if (e.KeyCode == Keys.Delete)
                {
                    Selection3D[] selectionArray = this.m_formScene.SceneControl.Scene.FindSelection(true);
                    if ((selectionArray == null) || (selectionArray.Length <= 0))
                    {
                        if (this.m_currentParticle != null)
                        {
                            CommonToolkit.ReleaseGeometry(ref this.m_currentParticle);
                            this.m_currentParticle = null;
                        }
                        this.m_currentLayer = null;
                        this.UpdatePropertyControl(this.m_currentParticle);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only removal of the current layer empties the panel; the held particle and layer fields
        /// stay as they are. With no current layer, Equals against null is false and nothing
        /// happens.
        /// </summary>
        private void Layers_Layer3DRemoved(object sender, SuperMap.Realspace.Layer3DRemovedEventArgs args)
        {
            try
            {
                if (args.Layer.Equals(this.m_currentLayer))
                {
                    this.UpdatePropertyControl(null);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Hiding the current layer clears its selection, refreshes its data and empties the panel.
        /// Showing it again passes the held particle, which is null after a hide through this
        /// handler, so the panel stays empty until the selection changes.
        /// </summary>
        private void Layers_Layer3DVisibleChanged(object sender, SuperMap.Realspace.Layer3DVisibleChangedEventArgs args)
        {
            try
            {
                if (args.Layer.Equals(this.m_currentLayer))
                {
                    if (!args.IsVisible)
                    {
                        args.Layer.Selection.Clear();
                        args.Layer.UpdateData();
                        this.m_currentParticle = null;
                        this.UpdatePropertyControl(null);
                    }
                    else
                    {
                        this.UpdatePropertyControl(this.m_currentParticle);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only the current layer with a held particle matters; the panel's editability then
        /// follows the layer's new state.
        /// </summary>
        private void Layers_Layer3DEditableChanged(object sender, SuperMap.Realspace.Layer3DEditableChangedEventArgs args)
        {
            try
            {
                if (args.Layer.Equals(this.m_currentLayer) && (this.m_currentParticle != null))
                {
                    IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ParticlePropertiesContainer)];
                    if ((bar != null) && (bar.Control != null))
                    {
                        _ParticlePropertiesContainer control = bar.Control as _ParticlePropertiesContainer;
                        control.IsEditable = this.m_currentLayer.IsEditable;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// On activation the selection is read again, because the panel may have been emptied or
        /// filled while another form was active. The panel is editable only when a particle and its
        /// layer are both held.
        /// </summary>
        private void formScene_Activated(object sender, EventArgs e)
        {
            try
            {
                this.UpdateSelectedParticle();
                this.UpdatePropertyControl(this.m_currentParticle);
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ParticlePropertiesContainer)];
                if ((bar != null) && (bar.Control != null))
                {
                    _ParticlePropertiesContainer control = bar.Control as _ParticlePropertiesContainer;
                    if (this.m_currentParticle == null)
                    {
                        control.IsEditable = false;
                    }
                    else if (this.m_currentLayer != null)
                    {
                        control.IsEditable = this.m_currentLayer.IsEditable;
                    }
                    else
                    {
                        control.IsEditable = false;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Empties the panel so it does not keep this scene's particle while another form is
        /// active.
        /// </summary>
        private void formScene_Deactivate(object sender, EventArgs e)
        {
            try
            {
                this.UpdatePropertyControl(null);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// Once the scene control is gone, the panel is emptied, the two form handlers are detached
        /// and the held geometry is released.
        /// </summary>
        private void SceneControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                this.UpdatePropertyControl(null);
                this.m_formScene.Activated -= new EventHandler(this.formScene_Activated);
                this.m_formScene.Deactivate -= new EventHandler(this.formScene_Deactivate);
                CommonToolkit.ReleaseGeometry(ref this.m_currentParticle);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
