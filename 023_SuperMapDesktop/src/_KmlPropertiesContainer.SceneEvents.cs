/*
 * Keeps the KML property panel in step with the 3D scene. The panel fills its controls from the
 * first selected Feature3D, including its camera, style, picture size and description. It turns
 * edits in those controls into model updates, either at once when auto refresh is on or later
 * through the Apply button. Scene, layer and form events refresh or clear the selection and update
 * node animations. Mouse and tracking events let the user draw a track line, or pick an existing
 * line, and assign it to the selected model's animation. The shared flag m_isFillValue tells
 * change handlers when the controls are being filled by code and not by the user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;
namespace SuperMap.Desktop
{
	public partial class _KmlPropertiesContainer : UIUserControl
       
	{
        #region 事件的注册与解除

        /// <summary>
        /// 事件注册
        /// </summary>
        private void RegisterKmlPropertiesContainerEvents()
        {
            // Wires every editing control to its change handler. Handlers that compare against the
            // model ignore changes made while m_isFillValue is true, so subscribing before the
            // first fill is harmless.
            this.m_checkBoxRefresh.CheckedChanged += new System.EventHandler(this.m_checkBoxRefresh_CheckedChanged);
            this.m_textBoxLongitude.TextChanged += new System.EventHandler(this.m_textBoxLongitude_TextChanged);
            this.m_textBoxLatitude.TextChanged += new System.EventHandler(this.m_textBoxLatitude_TextChanged);
            this.m_textBoxAltitude.TextChanged += new System.EventHandler(this.m_textBoxAltitude_TextChanged);
            this.m_textBoxHeading.TextChanged += new System.EventHandler(this.m_textBoxHeading_TextChanged);
            this.m_textBoxTilt.TextChanged += new System.EventHandler(this.m_textBoxTilt_TextChanged);
            this.m_textBoxPositionX.TextChanged += new System.EventHandler(this.m_textBoxPositionX_TextChanged);
            this.m_textBoxPositionY.TextChanged += new System.EventHandler(this.m_textBoxPositionY_TextChanged);
            this.m_textBoxPositionZ.TextChanged += new System.EventHandler(this.m_textBoxPositionZ_TextChanged);
            this.m_textBoxNumericBottomAltitude.TextChanged += new System.EventHandler(this.m_textBoxNumericBottomAltitude_TextChanged);
            this.m_textBoxNumericWithHeaderArrayScale.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray.ValueChangedEventHandler(this.m_textBoxNumericWithHeaderArrayScale_ValueChanged);
            this.m_textBoxNumericWithHeaderArrayRotation.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray.ValueChangedEventHandler(this.m_textBoxNumericWithHeaderArrayRotation_ValueChanged);
            this.m_TextBoxDescription.TextChanged += new System.EventHandler(this.m_TextBoxDescription_TextChanged);

            this.m_buttonClearSceneCamera.Click += new System.EventHandler(this.m_buttonClearSceneCamera_Click);
            this.m_buttonSceneCamera.Click += new System.EventHandler(this.m_buttonSceneCamera_Click);
            // This event is reached through the type name, so it is static and holds a reference
            // to this control until the Disposed handler removes it.
            UI.CommonToolkit.DockControlBarClosingEvent += new UI.CommonToolkit.DockControlBarClosingEventHandler(this._Toolkit_DockControlBarClosingEvent);

            this.m_buttonMarkerIconFile.Click += new System.EventHandler(this.m_buttonMarkerIconFile_Click);
            this.m_buttonClearMarkerIconFile.Click += new System.EventHandler(this.m_buttonClearMarkerIconFile_Click);
            this.m_textBoxMarkerIconScale.TextChanged += new System.EventHandler(this.m_textBoxMarkerIconScale_TextChanged);
            this.m_TrackBarTextBoxMarkerColorOpacity.TextChanged += new System.EventHandler(this.m_textBoxMarkerColorOpacity_TextChanged);
            this.m_textBoxTextStyleFontScale.TextChanged += new System.EventHandler(this.m_textBoxTextStyleFontScale_TextChanged);
            this.m_TrackBarTextBoxLineColorOpacity.TextChanged += new System.EventHandler(this.m_textBoxLineColorOpacity_TextChanged);
            this.m_TrackBarTextBoxTextStyleOpaqueRate.TextChanged += new System.EventHandler(this.m_textBoxTextStyleOpaqueRate_TextChanged);
            this.m_textBoxLineWidth.TextChanged += new System.EventHandler(this.m_textBoxLineWidth_TextChanged);
            this.m_colorButtonMarkerColor.ColorChanged += new System.EventHandler(this.m_colorButtonMarkerColor_ColorChanged);
            this.m_colorButtonTextStyleForeColor.ColorChanged += new System.EventHandler(this.m_colorButtonTextStyleForeColor_ColorChanged);
            this.m_colorButtonLineColor.ColorChanged += new System.EventHandler(this.m_colorButtonLineColor_ColorChanged);
            this.m_colorButtonFillColor.ColorChanged += new System.EventHandler(this.m_colorButtonFillColor_ColorChanged);
            this.m_TrackBarTextBoxFillColorOpacity.TextChanged += new System.EventHandler(this.m_textBoxFillColorOpacity_TextChanged);
            this.m_textBoxImageFilePath.TextChanged += new System.EventHandler(this.m_textBoxImageFilePath_TextChanged);
            this.m_numericTextBoxWidth.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_numericTextBoxWidth_ValueChanged);
            this.m_numericTextBoxHeight.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_numericTextBoxHeight_ValueChanged);

            // Load and Disposed are subscribed last, after all control handlers are in place.
            this.Load += new System.EventHandler(this._KmlPropertiesContainer_Load);
            this.Disposed += new EventHandler(this._KmlPropertiesContainer_Disposed);
        }

        /// <summary>
        /// 事件的解除，该事件在Panel控件Disposed之后解除
        /// </summary>
        private void _KmlPropertiesContainer_Disposed(object sender, EventArgs e)
        {
            // Removing the handler from the static closing event means a disposed panel is no
            // longer kept alive or asked about unsaved changes when a dock bar closes. The removal
            // has to create a delegate for the same method on this instance to match the one
            // added.
            UI.CommonToolkit.DockControlBarClosingEvent -= new UI.CommonToolkit.DockControlBarClosingEventHandler(this._Toolkit_DockControlBarClosingEvent);
        }

        #endregion

        #region 属性模型和属性界面之间的属性同步
        //1.最初的同步，准备进入属性面板显示时，会调用他初始化属性界面。
        //2.后面的同步。包含界面中属性变更，导致获取应用的接口ApplyChange()；以及应用后属性模型发生变更，需要同步。

        private void m_checkBoxRefresh_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Turning auto refresh on while edits are pending applies them at once, so nothing
                // stays unapplied.
                this.IsAutoRefresh = this.m_checkBoxRefresh.Checked;
                if (this.IsAutoRefresh && this.IsModified)
                {
                    this.ApplyChange();
                }
                // Apply is enabled only in manual mode with pending edits. For example, auto
                // refresh off with IsModified true enables it, and any other combination disables
                // it.
                this.m_buttonApply.Enabled = !this.IsAutoRefresh && IsModified;
            }
            catch (Exception ex)
            {
                // Errors are logged to the application output as stack traces and are not
                // rethrown, so a failing handler leaves the panel running.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region InitFeature3DItems...
        /// <summary>
        /// 初始化KML模型属性面板中所有ITEM属性
        /// 点击模型时候，就会调用。
        /// </summary>
        private void InitFeature3DItems()
        {
            // With no selected feature there is nothing to show, so the controls keep whatever
            // values they already hold.
            if (this.CurrentFeature3Ds == null || this.CurrentFeature3Ds.Length == 0)
            {
                return;
            }
            // While this flag is true, change handlers see the writes below as programmatic. Each
            // Init method also sets and clears the flag itself, so each can be called alone.
            m_isFillValue = true;

            // Only the first selected feature feeds the controls, even when several features are
            // selected.
            this.InitFeature3DItemValue(this.CurrentFeature3Ds[0]);
            this.InitFeature3DCameraValue(this.CurrentFeature3Ds[0]);
            this.InitFeature3DGeoStyle(this.CurrentFeature3Ds[0]);
            this.InitFeature3DDescription(this.CurrentFeature3Ds[0]);

            m_isFillValue = false;
        }

        //摄像机信息
        private void InitFeature3DCameraValue(Feature3D currentFeature)
        {
            m_isFillValue = true;

            // An empty camera on a placemark gets a default view built from the placemark's inner
            // point and bounds. That camera is written back to the feature, so later reads return
            // it.
            Camera currentCamera = currentFeature.Camera;
            if (currentCamera.IsEmpty)
            {
                GeoPlacemark geoPlacemark = currentFeature.Geometry as GeoPlacemark;
                if (geoPlacemark != null)
                {
                    Point3D innerPoint = currentFeature.Geometry.InnerPoint3D;
                    // Atan2 of Y over Z gives the tilt in radians within (-π, π]. That value is
                    // stored in the camera and also passed to the altitude calculation.
                    double tilt = Math.Atan2(innerPoint.Y, innerPoint.Z);
                    double altitude = CalculateAltitudeFromBounds(geoPlacemark.Geometry.Bounds, tilt);

                    // The camera is read, changed and assigned back as a whole, the same way the
                    // feature exposes it.
                    Camera camera = currentFeature.Camera;
                    camera.Latitude = innerPoint.Y;
                    camera.Longitude = innerPoint.X;
                    camera.Altitude = altitude;
                    camera.Heading = 0;
                    camera.Tilt = tilt;
                    currentFeature.Camera = camera;
                }
            }

            // The text boxes always show the feature's camera as it stands after the default step
            // above, whether it was filled or left as it was.
            this.m_textBoxAltitude.Value = currentFeature.Camera.Altitude;
            this.m_textBoxLongitude.Value = currentFeature.Camera.Longitude;
            this.m_textBoxHeading.Value = currentFeature.Camera.Heading;
            this.m_textBoxLatitude.Value = currentFeature.Camera.Latitude;
            this.m_textBoxTilt.Value = currentFeature.Camera.Tilt;

            m_isFillValue = false;
        }

        /// <summary>
        /// Works out a viewing altitude from the width of a bounds rectangle. The result starts at
        /// EarthRadius, so a zero width returns EarthRadius unchanged before the tilt step. Widths
        /// that are negative skip the first two branches.
        /// </summary>
        private double CalculateAltitudeFromBounds(Rectangle2D bounds, double tilt)
        {
            double altitude = EarthRadius;

            // Wide and tall bounds use a linear rule. For example, width 130 and height 200 give
            // EarthRadius × 130/60 − EarthRadius, which is about 1.17 × EarthRadius.
            if (bounds.Width >= 120 && bounds.Width < bounds.Height)
            {
                double max = bounds.Width;
                altitude = EarthRadius * max / 60 - EarthRadius;
            }
            else if (bounds.Width >= 220)
            {
                // Wide bounds that are not taller than they are wide use divisor 160. For example,
                // width 240 gives EarthRadius × 1.5 − EarthRadius, which is 0.5 × EarthRadius.
                double max = bounds.Width;
                altitude = EarthRadius * max / 160 - EarthRadius;
            }
            else if (bounds.Width != 0)
            {
                // Half the width is turned from degrees to radians. Width 10 gives 5° ≈ 0.0873
                // rad.
                double max = Math.Abs(bounds.Width) / 2 / 180 * 3.1415926;
                // r is the chord half-length. r1 equals R·cos(half angle). r2 is the distance at
                // which a 30° half angle covers r. For width 10: r ≈ 0.0872R, r1 ≈ 0.9962R, r2 ≈
                // 0.1510R, so altitude ≈ 0.147 × EarthRadius.
                double r = Math.Sin(max) * EarthRadius;
                double r1 = r / Math.Tan(max);
                double r2 = r / Math.Tan(30d / 180 * 3.1415926);

                altitude = r1 + r2 - EarthRadius;
            }

            if (tilt > 0)
            {
                // Positive tilt shortens the altitude by the cosine of tilt × π/180. A tilt of
                // zero or less leaves it unchanged.
                altitude *= Math.Cos(tilt * Math.PI / 180);
            }

            return altitude;
        }

        //几何对象样式
        private void InitFeature3DGeoStyle(Feature3D currentFeature3D)
        {
            m_isFillValue = true;

            // A placemark is unwrapped so that its inner geometry supplies the style. The
            // placemark itself supplies only the name text style.
            Geometry3D geometry = currentFeature3D.Geometry;
            GeoPlacemark geoPlacemark = null;
            if (geometry is GeoPlacemark)
            {
                geoPlacemark = geometry as GeoPlacemark;
                geometry = geoPlacemark.Geometry as Geometry3D;
            }
            if (geometry != null)
            {
                // Alpha is shown as transparency percent, rounded. A = 255 gives 100 − 100 = 0. A
                // = 128 gives 100 − (int)50.70 = 50. A = 0 gives 100.
                this.m_TrackBarTextBoxMarkerColorOpacity.Value = 100 - (int)(((double)geometry.Style3D.MarkerColor.A) * 100 / 255 + 0.5);
                this.m_textBoxMarkerIconScale.Value = geometry.Style3D.MarkerScale;

                if (geoPlacemark != null)
                {
                    TextStyle textStyle = geoPlacemark.NameStyle;
                    // The text style's opaque rate is shown inverted, so 100 − OpaqueRate matches
                    // the transparency shown on the other sliders.
                    this.m_TrackBarTextBoxTextStyleOpaqueRate.Value = 100 - textStyle.OpaqueRate;
                    this.m_textBoxTextStyleFontScale.Value = textStyle.FontScale;
                    this.m_colorButtonTextStyleForeColor.Color = textStyle.ForeColor;
                }
                this.m_textBoxLineWidth.Value = geometry.Style3D.LineWidth;
                this.m_TrackBarTextBoxLineColorOpacity.Value = 100 - (int)(((double)geometry.Style3D.LineColor.A) * 100 / 255 + 0.5);
                this.m_TrackBarTextBoxFillColorOpacity.Value = 100 - (int)(((double)geometry.Style3D.FillForeColor.A) * 100 / 255 + 0.5);
                this.m_colorButtonMarkerColor.Color = geometry.Style3D.MarkerColor;
                this.m_colorButtonLineColor.Color = geometry.Style3D.LineColor;
                this.m_colorButtonFillColor.Color = geometry.Style3D.FillForeColor;

                // Image path, width and height are filled only for pictures. For other geometries
                // these controls keep their previous values.
                if (geometry is GeoPicture3D)
                {
                    GeoPicture3D geoPicture3D = geometry as GeoPicture3D;
                    this.m_textBoxImageFilePath.Text = geoPicture3D.ImageFile;
                    this.m_numericTextBoxWidth.Value = geoPicture3D.Width;
                    this.m_numericTextBoxHeight.Value = geoPicture3D.Height;

                }
                // The flag is cleared here, inside the non-null branch, and not at the end of the
                // method.
                m_isFillValue = false;
            }
        }

        #endregion

        private void _KmlPropertiesContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The sender is treated as the closing scene form, and the node animation manager
                // drops whatever it tracks for that form.
                IFormScene formScene = sender as IFormScene;
                this.m_nodeAnimationManager.RemoveFormScene(formScene);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #region 点击“应用”和属性变更导致的属性模型的同步

        //监听属性变化，属性变更通知
        private void m_textBoxNumericBottomAltitude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bool allowTextEmpty = this.m_textBoxNumericWithHeaderArrayRotation.AllowTextEmpty;
                double value = this.m_textBoxNumericBottomAltitude.Value;
                // The model is marked modified only when three things hold: the change is not a
                // programmatic fill, the value differs from the feature's BottomAltitude beyond
                // the toolkit's zero tolerance, and the box reports no input error.
                if (!this.m_isFillValue && !SuperMap.Data.Toolkit.IsZero(
                    this.CurrentFeature3Ds[0].Geometry.Style3D.BottomAltitude - value) &&
                    this.m_textBoxNumericBottomAltitude.CurrentErrorType == TextBoxNumeric.ErrorType.NoError)
                {
                    this.IsModified = true;

                    if (this.IsAutoRefresh)
                    {
                        // In auto-refresh mode the new altitude is written at once, so the pending
                        // flag is cleared again.
                        this.UpdateFeature3DBottomAltitude();
                        this.IsModified = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxTextStyleFontScale_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // When focus leaves and no edit is pending, the style controls are refilled from
                // the model. This puts back any text that never became a change, such as invalid
                // input.
                if (!this.IsModified && this.CurrentFeature3Ds.Length > 0)
                {
                    this.InitFeature3DGeoStyle(this.CurrentFeature3Ds[0]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxLineWidth_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (!this.IsModified && this.CurrentFeature3Ds.Length > 0)
                {
                    this.InitFeature3DGeoStyle(this.CurrentFeature3Ds[0]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxMarkerIconScale_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (!this.IsModified && this.CurrentFeature3Ds.Length > 0)
                {
                    this.InitFeature3DGeoStyle(this.CurrentFeature3Ds[0]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericTextBoxHeight_LostFocus(object sender, EventArgs e)
        {
            // Unlike the handlers above, this one has no try block, so an exception reaches the
            // caller.
            if (!this.IsModified && this.CurrentFeature3Ds.Length > 0)
            {
                this.InitFeature3DGeoStyle(this.CurrentFeature3Ds[0]);
            }
        }

        private void m_numericTextBoxWidth_LostFocus(object sender, EventArgs e)
        {
            if (!this.IsModified && this.CurrentFeature3Ds.Length > 0)
            {
                this.InitFeature3DGeoStyle(this.CurrentFeature3Ds[0]);
            }
        }

        private void m_textBoxNumericBottomAltitude_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (!this.IsModified && this.CurrentFeature3Ds.Length > 0)
                {
                    // Bottom altitude belongs to the item values, so the item fill is rerun here
                    // and not the style fill.
                    this.InitFeature3DItemValue(this.CurrentFeature3Ds[0]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxNumericWithHeaderArrayScale_LostFocus(object sender, EventArgs e)
        {
            if (!this.IsModified && this.CurrentFeature3Ds.Length > 0)
            {
                this.InitFeature3DItemValue(this.CurrentFeature3Ds[0]);
            }
        }

        private void m_buttonApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Apply pushes the pending edits to the model, then disables its own button until
                // the next edit.
                this.ApplyChange();
                this.m_buttonApply.Enabled = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        private void _Toolkit_DockControlBarClosingEvent(object sender, UI.CommonToolkit.DockControlBarClosingEventArgs e)
        {
            // The user is asked only when the closing has not already been cancelled and edits are
            // pending.
            if (!e.Cancel && this.IsModified)
            {
                // The prompt appears only for a real close, in manual mode, with a current layer
                // and at least one selected feature. Other closings leave IsModified set.
                if (e.Type == DockControlBarType.Close && !this.IsAutoRefresh && this.m_currentLayer != null && this.m_currentFeature3Ds.Count > 0)
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo);
                    switch (result)
                    {
                        // Yes applies the pending edits and No discards them. Both clear the
                        // pending flag, and the dock bar closes either way because Cancel is never
                        // set.
                        case DialogResult.Yes:
                            this.ApplyChange();
                            this.IsModified = false;
                            break;
                        case DialogResult.No:
                            this.IsModified = false;
                            break;
                    }
                }


            }
        }

        private void formScene_Deactivate(object sender, EventArgs e)
        {
        }

        private void ChangingMessageBox(System.ComponentModel.CancelEventArgs e)
        {
        }

        private void FormScene_Saving(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void SceneControl_ObjectModified(object sender, SuperMap.UI.ObjectEventArgs e)
        {
            try
            {
                // After an object changes in the scene, the selection is reread and the panel is
                // refilled so the controls match the changed model. Outside line selection mode,
                // the selection is read once more after the refill.
                this.UpdateSelectedFeature3DItems();
                this.InitFeature3DItems();

                if (!m_isSelectingLine)
                {
                    this.UpdateSelectedFeature3DItems();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                {
                    // Delete is handled after the scene processes it. If nothing is left selected,
                    // the feature list is emptied. The following Init call then returns early
                    // because the list is empty.
                    SuperMap.Realspace.Selection3D[] selection3Ds = m_formScene.SceneControl.Scene.FindSelection(true);
                    if (selection3Ds == null || selection3Ds.Length <= 0)
                    {
                        this.m_currentFeature3Ds.Clear();
                        this.InitFeature3DItems();
                    }
                }

                if (e.KeyCode == Keys.Escape)
                {
                    // Escape acts only when the node animation tab is present and its visible
                    // button is checked. It then runs that button's click handler with null sender
                    // and arguments.
                    if (m_TabControlKml.TabPages.Contains(this.m_tabPageNodeAnimation))
                    {
                        if (this.m_toolStripButtonVisible.Checked)
                        {
                            this.m_toolStripButtonVisible_Click(null, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_Layer3DRemoved(object sender, Layer3DRemovedEventArgs args)
        {
            try
            {
                // Casting to object makes the comparison use the object's virtual Equals. Only the
                // current layer's removal clears the panel.
                if (((object)args.Layer).Equals(this.m_currentLayer))
                {
                    Layer3DKML removedLayer = this.m_currentLayer;
                    this.CurrentLayer = null;
                    this.UpdateSelectedFeature3DItems();
                    this.UpdateControlsState();
                    // CurrentLayer was set to null above, so the layer kept before clearing is
                    // passed.
                    this.m_nodeAnimationManager.RemoveKMLLayer(removedLayer);
                }
                // The select-line button state is checked again on every layer removal, including
                // removals of other layers.
                CheckSelectLineButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_Layer3DAdded(object sender, Layer3DAddedEventArgs args)
        {
            try
            {
                // Adding any layer can change whether a line can be selected, so the button state
                // is checked again.
                CheckSelectLineButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_Layer3DVisibleChanged(object sender, Layer3DVisibleChangedEventArgs args)
        {
            try
            {
                if (((object)args.Layer).Equals(this.m_currentLayer))
                {
                    // When the current layer is hidden, its selection is cleared, the panel's
                    // features are emptied, and every visible animation track is hidden.
                    if (!args.IsVisible)
                    {
                        args.Layer.Selection.Clear();
                        args.Layer.UpdateData();
                        this.m_currentFeature3Ds.Clear();

                        NodeAnimationInstances nodeAnimationInstances = m_nodeAnimationManager.GetNodeAnimations(m_formScene, this.m_currentLayer);

                        if (nodeAnimationInstances != null && nodeAnimationInstances.AnimationInstances.Count > 0)
                        {
                            List<NodeAnimationInstance> animationInstances = nodeAnimationInstances.AnimationInstances;
                            for (int i = 0; i < animationInstances.Count; i++)
                            {
                                // Only instances that show a track are touched. ShowTrack is set
                                // to false and the track is removed from the tracking layer by its
                                // key, so showing the layer again does not bring the tracks back.
                                if (animationInstances[i].ShowTrack)
                                {
                                    animationInstances[i].ShowTrack = false;
                                    RemoveTrackToTrackingLayer(animationInstances[i].Key);
                                }
                            }
                        }
                        this.InitFeature3DItems();
                        this.UpdateControlsState();
                    }
                    else
                    {
                        // When the layer becomes visible again, the selection is reread, but the
                        // tracks stay hidden.
                        this.UpdateSelectedFeature3DItems();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_Layer3DEditableChanged(object sender, Layer3DEditableChangedEventArgs args)
        {
            try
            {
                if (((object)args.Layer).Equals(this.m_currentLayer))
                {
                    // Editability is copied only while features are selected. With an empty
                    // selection, IsEditable is left as it was.
                    if (this.CurrentFeature3Ds != null && this.CurrentFeature3Ds.Length > 0)
                    {
                        this.IsEditable = ((Layer3D)this.m_currentLayer).IsEditable;
                        this.UpdateControlsState();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void formScene_Activated(object sender, EventArgs e)
        {
            try
            {
                // When a scene form is activated, the panel rereads that scene's selection and
                // refills.
                this.UpdateSelectedFeature3DItems();
                this.InitFeature3DItems();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                // Once the scene control is gone, no feature can stay selected. Clearing the list
                // and updating control state leaves the panel inactive.
                this.m_currentFeature3Ds.Clear();
                this.UpdateControlsState();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_ActionChanged(object sender, Action3DChangedEventArgs e)
        {
            try
            {
                // Switching from KML tracking to Pan while a mouse button is held down is ignored,
                // so the drawing events stay registered.
                if ((e.OldAction == Action3D.KmlTracking) && (e.NewAction == Action3D.Pan) && this.IsMouseDown)
                {
                    return;
                }
                if (e.OldAction == Action3D.KmlTracking)
                {
                    // Leaving tracking removes the partly drawn line. The instance's stored track
                    // is then redrawn, but only if it has one and it is set to show. This code
                    // assumes at least one animation instance, and an empty list ends in the catch
                    // block.
                    RemoveTrackToTrackingLayer(m_nodeAnimationInstances[0].Key);
                    if (m_nodeAnimationInstances[0].HasTrack && m_nodeAnimationInstances[0].ShowTrack)
                    {
                        AddTrackToTrackingLayer(m_nodeAnimationInstances[0].Track, m_nodeAnimationInstances[0].Key);
                    }
                    RegisterDrawLineEvents(false);
                    CheckToolStripEnabled();
                }
                else if (m_isSelectingLine)
                {
                    // Leaving any action while in line selection mode ends that mode by
                    // unregistering its events.
                    RegisterSelectLineEvents(false);
                    CheckToolStripEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
            try
            {
                // Each tracking step redraws the partial line under the instance key and refreshes
                // the route info. A non-line geometry is passed on as null.
                AddTrackToTrackingLayer(e.Geometry as GeoLine3D, m_nodeAnimationInstances[0].Key);
                RefreshRouteInfo(e.Geometry as GeoLine3D);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_Tracked(object sender, SuperMap.UI.Tracked3DEventArgs e)
        {
            try
            {
                // A drawn line is accepted only if it is a GeoLine3D whose first part has at least
                // two points. Otherwise the earlier track is restored.
                if ((e.Geometry != null) && e.Geometry is GeoLine3D &&
                    (e.Geometry as GeoLine3D)[0].Count >= 2)
                {
                    GeoLine3D line = e.Geometry as GeoLine3D;
                    Geometry geometry = m_currentFeature3Ds[0].Geometry;
                    // Only a placemark that wraps a GeoModel can take a track. For other feature
                    // geometries the accepted line is not stored.
                    if (geometry is GeoPlacemark && (geometry as GeoPlacemark).Geometry is GeoModel)
                    {
                        NodeAnimationInstance nodeAnimationInstance = m_nodeAnimationInstances[0];
                        // The animation is disabled before its track and its total time of 10 are
                        // replaced. Play is then called with the new settings.
                        nodeAnimationInstance.NodeAnimation.IsEnabled = false;
                        nodeAnimationInstance.Track = line;
                        nodeAnimationInstance.TotalTime = 10;
                        // The tracking layer entry for this key is removed first, so at most one
                        // drawn line remains for the instance.
                        RemoveTrackToTrackingLayer(nodeAnimationInstance.Key);
                        if (nodeAnimationInstance.ShowTrack)
                        {
                            this.AddTrackToTrackingLayer(nodeAnimationInstance.Track, nodeAnimationInstance.Key);
                        }
                        UpdateNodeAnimationControl(m_nodeAnimationInstances, false);
                        this.Play();
                    }
                }
                else
                {
                    RemoveTrackToTrackingLayer(m_nodeAnimationInstances[0].Key);
                    if (m_nodeAnimationInstances[0].HasTrack && m_nodeAnimationInstances[0].ShowTrack)
                    {
                        this.AddTrackToTrackingLayer(m_nodeAnimationInstances[0].Track, m_nodeAnimationInstances[0].Key);
                    }
                    UpdateNodeAnimationControl(m_nodeAnimationInstances, false);
                }

                // In every case drawing ends here: the draw-line events are removed and the
                // toolbar is re-enabled.
                RegisterDrawLineEvents(false);
                CheckToolStripEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        private void SceneControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // This flag lets ActionChanged tell a pan during a drag apart from the end of
            // tracking.
            IsMouseDown = true;
        }

        private void SceneControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {

                if (m_isSelectingLine)
                {
                    // Only a single right click finishes line selection. Other buttons, and clicks
                    // outside selection mode, only reset IsMouseDown.
                    if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
                    {
                        SuperMap.Realspace.Selection3D[] selection3Ds = m_formScene.SceneControl.Scene.FindSelection(true);
                        if (selection3Ds != null && selection3Ds.Length > 0)
                        {
                            GeoLine3D line = null;
                            foreach (SuperMap.Realspace.Selection3D selection3D in selection3Ds)
                            {
                                if (selection3D.Layer is Layer3DDataset)
                                {
                                    // For dataset layers, the first GeoLine3D found in the
                                    // selected records is used. It is cloned before the record's
                                    // geometry is disposed, and the recordset is disposed
                                    // afterwards.
                                    Recordset recordset = selection3D.ToRecordset();
                                    recordset.MoveFirst();
                                    while (!recordset.IsEOF)
                                    {
                                        SuperMap.Data.Geometry geometry = recordset.GetGeometry();
                                        if (geometry is GeoLine3D)
                                        {
                                            line = geometry.Clone() as GeoLine3D;
                                            geometry.Dispose();
                                            break;
                                        }
                                        recordset.MoveNext();
                                    }
                                    recordset.Dispose();
                                }
                                else if (selection3D.Layer is Layer3DKML)
                                {
                                    // For KML layers, the line comes from the node selected in the
                                    // layer tree, and only when that node holds a Feature3D whose
                                    // geometry is a GeoLine3D.
                                    Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                                    if (layer3DsTree != null && layer3DsTree.SelectedNode != null)
                                    {
                                        Layer3DsTreeNodeBase layer3DsTreeNodeBase = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                                        if (layer3DsTreeNodeBase.Type == Layer3DsTreeNodeDataType.Feature3D)
                                        {
                                            Feature3D feature3D = layer3DsTreeNodeBase.GetData() as Feature3D;
                                            if (feature3D.Geometry is GeoLine3D)
                                            {
                                                line = ((SuperMap.Data.Geometry)feature3D.Geometry).Clone() as GeoLine3D;
                                            }
                                        }
                                    }
                                }

                                // The first line found ends the search. The loop breaks whether or
                                // not the current feature is a model, and in that case the layer's
                                // selection is not cleared.
                                if (line != null)
                                {
                                    Geometry geometry = m_currentFeature3Ds[0].Geometry;
                                    if (geometry is GeoPlacemark && (geometry as GeoPlacemark).Geometry is GeoModel)
                                    {
                                        // This is the same track assignment as at the end of
                                        // drawing: the animation is disabled, the picked line
                                        // becomes the track, and the total time is set to 10.
                                        NodeAnimationInstance nodeAnimationInstance = m_nodeAnimationInstances[0];
                                        nodeAnimationInstance.NodeAnimation.IsEnabled = false;
                                        nodeAnimationInstance.Track = line;
                                        nodeAnimationInstance.TotalTime = 10;
                                        if (nodeAnimationInstance.ShowTrack)
                                        {
                                            this.AddTrackToTrackingLayer(line, nodeAnimationInstance.Key);
                                        }

                                        Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                                        System.Windows.Forms.TreeNode treeNode = null;
                                        // The current layer's node is searched for among the
                                        // children of the tree's second root node. Its matching
                                        // feature nodes are then selected again in the tree.
                                        foreach (System.Windows.Forms.TreeNode child in layer3DsTree.Nodes[1].Nodes)
                                        {
                                            if ((child as Layer3DsTreeNodeBase).GetData().Equals(this.m_currentLayer))
                                            {
                                                treeNode = child;
                                                break;
                                            }
                                        }

                                        if (treeNode != null)
                                        {
                                            List<System.Windows.Forms.TreeNode> nodes = new List<System.Windows.Forms.TreeNode>();
                                            System.Windows.Forms.TreeNode feature3DsNode = GetFeature3DsTreeNode(treeNode as Layer3DsTreeNodeBase, m_currentFeature3Ds[0]);
                                            // Each selected feature is matched to a child node by
                                            // Equals, and only the first match is taken. Features
                                            // without a node are skipped.
                                            foreach (Feature3D feature3D in m_currentFeature3Ds)
                                            {
                                                foreach (System.Windows.Forms.TreeNode child in (feature3DsNode).Nodes)
                                                {
                                                    if (((child as Layer3DsTreeNodeFeature3D).Feature3D).Equals(feature3D))
                                                    {
                                                        nodes.Add(child);
                                                        break;
                                                    }
                                                }
                                            }
                                            if (nodes != null && nodes.Count > 0)
                                            {
                                                layer3DsTree.SelectedNodes = nodes.ToArray();
                                            }
                                        }

                                        UpdateNodeAnimationControl(m_nodeAnimationInstances, false);
                                        Play();
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                // When a selection gave no line, its layer selection is cleared
                                // before the next selection is checked.
                                selection3D.Layer.Selection.Clear();
                                selection3D.Layer.Selection.UpdateData();
                            }
                        }

                        // Line selection mode ends after a right click, whether or not a line was
                        // found.
                        RegisterSelectLineEvents(false);
                        CheckToolStripEnabled();
                    }
                    else
                    {
                        this.IsMouseDown = false;
                    }
                }
                else
                {
                    this.IsMouseDown = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _PluginRealspaceView_Feature3DsDeleted(object sender, _PluginRealspaceView.Feature3DsDeletedEventArgs e)
        {
            try
            {
                // Deleting features from a KML layer in the active scene form makes the manager
                // compact that layer's node animations. Deletions in other layer types are
                // ignored.
                if (e.Layer3D is Layer3DKML)
                {
                    Layer3DKML layer3DKML = e.Layer3D as Layer3DKML;
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    if (formScene != null && layer3DKML != null)
                    {
                        this.m_nodeAnimationManager.CompactNodeAnimations(formScene, layer3DKML);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        #endregion
    }
}
