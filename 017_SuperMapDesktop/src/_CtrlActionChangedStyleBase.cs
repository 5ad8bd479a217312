/*
 * Base class for ribbon controls that show one part of a geometry style on the active map and
 * apply changes to that part. The map and ribbon event overrides, plus the static
 * _StyleCtrlAction.RefreshUI event, all call RefreshUI. When CheckEnable finds a current style for
 * the configured EnableType, RefreshUI raises m_isSetValue while the subclass's SetUIStyle writes
 * that style into the control. SetEnableGeoStyle does nothing while that flag is set. Otherwise it
 * changes the selected geometries of editable CAD layers, or the vector style of the other active
 * layers, through the subclass's ChangeGeoStyle, and wraps every change in one edit-history batch.
 * Subclasses set EnableType before the first refresh and override SetUIStyle and ChangeGeoStyle.
 */
using System;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using EditType = SuperMap.Data.EditType;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 设置样式的Action的基类
	/// </summary>
	internal class _CtrlActionChangedStyleBase : CtrlAction
	{
        /// <summary>
        /// Chooses which current style (mark, line or fill) CurrentStyle reads, and which
        /// geometries and layers the _StyleCtrlAction filters accept for change.
        /// </summary>
        private _StyleCtrlAction.EnableType m_enableType;
        /// <summary>
        /// Backing store for CurrentStyle; the getter reassigns it on every read.
        /// </summary>
        private GeoStyle m_currentStyle;
        /// <summary>
        /// Holds the last result of CheckEnable; IsEnable reads and writes it.
        /// </summary>
        private bool m_isEnalbe;
        /// <summary>
        /// True only while RefreshUI runs SetUIStyle; SetEnableGeoStyle returns without changes
        /// while it is set.
        /// </summary>
        private bool m_isSetValue;

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="caller">调用者</param>
		/// <param name="formClass">窗体类</param>
		public _CtrlActionChangedStyleBase(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			try
			{
                this.m_isEnalbe = false;
                this.m_isSetValue = false;

                // The event is static, so it keeps this instance referenced until Disposed removes
                // the handler.
                _StyleCtrlAction.RefreshUI += new EventHandler(_StyleCtrlAction_RefreshUI);
			}
			catch
			{
			}
		}

        #region 属性

        /// <summary>
        /// 当前对象符号的样式
        /// </summary>
        protected GeoStyle CurrentStyle
        {
            get
            {
                // Reset first, so a non-map active form or a failed read returns null rather than
                // the previous style.
                this.m_currentStyle = null;

                try
                {
                    if (Application.ActiveForm is FormMap)
                    {
                        FormMap activeForm = Application.ActiveForm as FormMap;
                        // EnableType must be set before the first read; a value other than Point,
                        // Line or Region yields null.
                        if (this.EnableType == _StyleCtrlAction.EnableType.Point)
                        {
                            this.m_currentStyle = activeForm.StyleCtrlAction.CurrentMarkStyleUI;
                        }
                        else if (this.EnableType == _StyleCtrlAction.EnableType.Line)
                        {
                            this.m_currentStyle = activeForm.StyleCtrlAction.CurrentLineStyleUI;
                        }
                        else if (this.EnableType == _StyleCtrlAction.EnableType.Region)
                        {
                            this.m_currentStyle = activeForm.StyleCtrlAction.CurrentFillSytleUI;
                        }
                    }
                }
                catch
                {
                }

                return this.m_currentStyle;
            }
            // A value set here lasts only until the next read, because the getter overwrites the
            // field.
            set
            {
                this.m_currentStyle = value;
            }
        }

        protected _StyleCtrlAction.EnableType EnableType
        {
            get
            {
                return m_enableType;
            }
            set
            {
                m_enableType = value;
            }
        }

        protected bool IsEnable
        {
            get
            {
                return this.m_isEnalbe;
            }
            set
            {
                this.m_isEnalbe = value;
            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// Refreshes only when the sender is a map form; other senders are ignored.
        /// </summary>
        void _StyleCtrlAction_RefreshUI(object sender, EventArgs e)
        {
            if (sender is IFormMap)
            {
                this.RefreshUI();
            }
        }

        public override void Activated(object sender, EventArgs e)
        {
            this.RefreshUI();
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            this.RefreshUI();
        }

        public override void MapControl_Redone(object sender, EventArgs e)
        {
            this.RefreshUI();
        }

        public override void MapControl_Undone(object sender, EventArgs e)
        {
            this.RefreshUI();
        }

        /// <summary>
        /// 图层编辑状态变化
        /// </summary>
        public override void Layers_LayerEditableChanged(object sender, LayerEditableChangedEventArgs args)
        {
            this.RefreshUI();
        }

        /// <summary>
        /// 图层选择集发生变化
        /// </summary>
        public override void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            this.RefreshUI();
        }

        /// <summary>
        ///  ActiveLayers 属性发生变化
        /// </summary>

        public override void FormMap_ActiveLayersChanged(object sender, EventArgs e)
        {
            this.RefreshUI();
        }

        public override void Disposed(object sender, EventArgs e)
        {
            // A new delegate with the same target and method compares equal to the one added in
            // the constructor, so this removes that subscription.
            _StyleCtrlAction.RefreshUI -= new EventHandler(_StyleCtrlAction_RefreshUI);
        }

        #endregion

        #region 内部方法

        /// <summary>
        /// Skips the refresh when CheckEnable finds no current style, for example when the active
        /// form is not a map.
        /// </summary>
        internal void RefreshUI()
        {
            if (this.CheckEnable())
            {
                try
                {
                    // Raised before SetUIStyle so that a value the refresh writes into the control
                    // cannot lead SetEnableGeoStyle to modify data. The finally block clears it
                    // even if SetUIStyle throws.
                    this.m_isSetValue = true;

                    this.SetUIStyle();
                }
                finally
                {
                    this.m_isSetValue = false;
                }
            }
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        protected virtual void SetUIStyle()
        {
        }

        /// <summary>
        /// 改变当前GeoStyle的值
        /// </summary>
        protected virtual GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            // The default makes no change; subclasses override it and may return a different
            // object, which callers assign back.
            return style;
        }

        /// <summary>
        /// Nested compounds are walked recursively, so a region inside a compound inside a compound
        /// is still reached. Only leaf parts that IsEnableGeometry accepts for m_enableType are
        /// changed. A null style is replaced by a new GeoStyle first, so ChangeGeoStyle always gets
        /// a non-null style. An exception is logged, and the remaining parts are skipped.
        /// </summary>
        private void ChangeGeometryStyle(Geometry geometry, object changedData)
        {
            try
            {
                if (geometry.Type == GeometryType.GeoCompound)
                {
                    GeoCompound compound = geometry as GeoCompound;
                    
                    Geometry subGeometry = null;
                    for (int i = 0; i < compound.PartCount; i++)
                    {
                        subGeometry = compound[i];

                        if (subGeometry.Type == GeometryType.GeoCompound)
                        {
                            this.ChangeGeometryStyle(subGeometry, changedData);
                        }
                        else
                        {
                            if (_StyleCtrlAction.IsEnableGeometry(this.m_enableType, subGeometry))
                            {
                                if (subGeometry.Style == null)
                                {
                                    subGeometry.Style = new GeoStyle();
                                }
                                // Assigned back because ChangeGeoStyle returns the style to use,
                                // which may not be the object passed in.
                                subGeometry.Style = this.ChangeGeoStyle(subGeometry.Style, changedData);
                            }
                        }
                    }
                }
                else
                {
                    if (_StyleCtrlAction.IsEnableGeometry(this.m_enableType, geometry))
                    {
                        if (geometry.Style == null)
                        {
                            geometry.Style = new GeoStyle();
                        }

                        geometry.Style = this.ChangeGeoStyle(geometry.Style, changedData);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies changedData to the active map's active layers as one undoable step, then
        /// refreshes the style controls, the legend and the map, and marks the map as modified.
        /// </summary>
        protected void SetEnableGeoStyle(object changedData)
        {
            //只有在不是改变UI界面显示的情况下才被允许修改几何对象和图层的外观
            if (!this.m_isSetValue)
            {
                IFormMap formMap = null;
                bool isBatchBegun = false;
                try
                {
                    // A non-map active form makes this null; the exception is logged and
                    // nothing changes.
                    formMap = Application.ActiveForm as IFormMap;
                    Layer layer = null;

                    // Every modification until BatchEnd forms one undo step; if an exception skips
                    // BatchEnd, the catch below closes the batch.
                    formMap.MapControl.EditHistory.BatchBegin();
                    isBatchBegun = true;
                    // Layer groups are skipped, and their member layers are not visited.
                    for (int i = 0; i < formMap.ActiveLayers.Length; i++)
                    {
                        layer = formMap.ActiveLayers[i];

                        if (layer is LayerGroup)
                        {
                            continue;
                        }
                        else if (layer.Dataset.Type == DatasetType.CAD && layer.IsEditable && layer.Selection.Count > 0)
                        {
                            //如果CAD对象可以编辑，就判断，如果可编辑，就添加到历史记录集中,因为CAD的id为0，防止出错
                            Recordset recordsetCad = null;
                            // Only editable CAD layers with a non-empty selection reach this
                            // branch. A CAD layer that is read-only or has no selection falls
                            // through to the layer-style branch below.
                            recordsetCad = layer.Selection.ToRecordset();
                            // With a batch, record updates are buffered up to
                            // _Toolkit.MaxRecordCount and flushed by Batch.Update after the loop.
                            // Without one, each record is updated on its own inside the loop.
                            if (recordsetCad.Batch != null)
                            {
                                recordsetCad.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                                recordsetCad.Batch.Begin();
                            }

                            Geometry geometry = null;
                            while (!recordsetCad.IsEOF)
                            {
                                geometry = recordsetCad.GetGeometry();

                                if (geometry != null)
                                {
                                    this.ChangeGeometryStyle(geometry, changedData);

                                    // The history entry is added for the current record before
                                    // Edit and SetGeometry write the changed geometry into it.
                                    formMap.MapControl.EditHistory.Add(EditType.Modify, recordsetCad, true);
                                    recordsetCad.Edit();
                                    recordsetCad.SetGeometry(geometry);

                                    if (recordsetCad.Batch == null)
                                    {
                                        recordsetCad.Update();
                                    }
                                }
                                // Runs for every record, including one whose geometry was null,
                                // before the cursor moves on.
                                CommonToolkit.ReleaseGeometry(ref geometry);
                                recordsetCad.MoveNext();
                            }

                            if (recordsetCad.Batch != null)
                            {
                                recordsetCad.Batch.Update();
                            }
                            CommonToolkit.ReleaseRecordset(ref recordsetCad);
                        }
                        else if (layer.AdditionalSetting != null)
                        {
                            // EnableLayerType decides whether this layer matches EnableType. Only
                            // a LayerSettingVector has its style changed; other settings are left
                            // as they are.
                            if (_StyleCtrlAction.EnableLayerType(layer, this.EnableType))
                            {
                                if (layer.AdditionalSetting is LayerSettingVector)
                                {
                                    LayerSettingVector vectorSetting = layer.AdditionalSetting as LayerSettingVector;
                                    vectorSetting.Style = this.ChangeGeoStyle(vectorSetting.Style, changedData);
                                }
                            }
                        }
                    }
                    formMap.MapControl.EditHistory.BatchEnd();
                    // Cleared right after BatchEnd so the catch block cannot close the batch a
                    // second time.
                    isBatchBegun = false;
                    _StyleCtrlAction.RefreshStyleUI(Application.ActiveForm);
                    (formMap as FormMap).RefreshLegendSelectedNodes();
                    formMap.MapControl.Map.Refresh();
                    formMap.MapControl.Map.IsModified = true;
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    // Changes already applied before the failure stay in place; the batch is only
                    // closed and the map redrawn.
                    if (isBatchBegun)
                    {
                        formMap.MapControl.EditHistory.BatchEnd();
                        formMap.MapControl.Map.Refresh();
                    }
                }
            }
        }

        #endregion

        #region 覆写父类方法

        /// <summary>
        /// Enabled exactly when CurrentStyle returns a non-null style; any exception leaves it
        /// false.
        /// </summary>
        protected virtual bool CheckEnable()
        {
            this.m_isEnalbe = false;

            try
            {
                this.m_isEnalbe = this.CurrentStyle != null;
            }
            catch
            {
            }

            return this.m_isEnalbe;
        }

        public override bool Enable()
        {
            // The control is therefore enabled only while the active map form has a current style
            // of the configured kind.
            return this.CheckEnable();
        }

        #endregion
    }
}
