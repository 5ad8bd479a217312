/*
 * Base for buttons that change text style. CurrentTextStyle reads the style from the active map
 * form. Run passes that style through the subclass's ChangeTextStyle, stores the result on the
 * form, and then edits every selected text geometry on the editable active layers inside one edit
 * history batch. Map events and the shared _StyleCtrlAction.RefreshUI event all call RefreshUI,
 * which asks the subclass to mirror the current style through SetUIStyle. m_isSetValue is raised
 * during that mirroring, so a Run reached at that moment changes nothing.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyle : CtrlAction
    {
        /// <summary>
        /// Cache overwritten by every read of CurrentTextStyle; it holds only the last value read.
        /// </summary>
        protected TextStyle m_currentTextStyle;
        private bool m_isEnalbe;
        private bool m_isSetValue; //设置Caller值时无需再执行Run事件
        /// <summary>
        /// Strong delegate kept in a field beside its weak wrapper, so it stays reachable for as
        /// long as this action is.
        /// </summary>
        private EventHandler WeakEventDelegate;

        /// <summary>
        /// 获取应用于对象的文本，如果未激活，则返回null
        /// </summary>
        protected TextStyle CurrentTextStyle
        {
            get
            {
                // Cleared first, so a non-map active form, or a failure while reading, yields
                // null.
                this.m_currentTextStyle = null;

                try
                {
                    FormMap form = Application.ActiveForm as FormMap;
                    if (form != null)
                    {
                        this.m_currentTextStyle = form.StyleCtrlAction.CurrentTextStyleUI;

                        // While a text drawing action is active, the form's own style takes
                        // priority over the style shown in the UI.
                        if (form.MapControl.Action == SuperMap.UI.Action.Text || form.MapControl.Action == Action.TextDraw)
                        {
                            this.m_currentTextStyle = form.CurrentTextStyle;
                        }
                    }
                }
                catch
                {
                    ///ignored
                }

                return this.m_currentTextStyle;
            }
            set
            {
                // Any value set here is replaced on the next read.
                this.m_currentTextStyle = value;
            }
        }
        //CtrlAction是否可用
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

        public _CtrlActionTextStyle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_isEnalbe = false;
            this.m_isSetValue = false;
            // Each instance subscribes to the shared refresh event when it is constructed.
            this.RegisterEvents();
        }

        /// <summary>
        /// 子类重载实现，设置UI上的显示符合所需。
        /// </summary>
        protected virtual void SetUIStyle()
        {
        }

        /// <summary>
        /// 子类重载实现，根据当前字体Style，变更后返回应用于地图的Style。
        /// </summary>
        protected virtual TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            return style;
        }

        /// <summary>
        /// 根据值判断按钮是否可用
        /// </summary>
        protected virtual bool CheckEnable()
        {
            // An exception while reading leaves the action disabled.
            this.m_isEnalbe = false;
            try
            {
                this.m_isEnalbe = this.CurrentTextStyle != null;
            }
            catch
            {
                ///ignored
            }

            return this.m_isEnalbe;
        }

        /// <summary>
        /// 执行事件
        /// </summary>
        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapTextStyle);
            // No change data is passed, so subclasses decide from their own state, such as the
            // button's check state.
            this.SetTextStyle(null);
        }

        /// <summary>
        /// 该button是否可以点击
        /// </summary>
        /// <returns>true表示可以被点击</returns>
        public override bool Enable()
        {
            return this.CheckEnable();
        }

        /// <summary>
        /// 刷新UI
        /// </summary>
        internal void RefreshUI()
        {
            if (this.CheckEnable())
            {
                try
                {
                    this.m_isSetValue = true;
                    // The finally block clears the flag even when SetUIStyle throws, so later runs
                    // are not blocked.
                    SetUIStyle();
                }
                finally
                {
                    this.m_isSetValue = false;
                }
            }
        }

        /// <summary>
        /// 基于当前字体更新Map中选中对象的风格，根据changeData所包含的设置参数更新对象的风格
        /// </summary>
        protected void SetTextStyle(object changeData)
        {
            // Skipped entirely while RefreshUI is mirroring the style.
            if (!this.m_isSetValue)
            {
                Recordset recordset = null;
                try
                {
                    bool refreshMap = false;
                    FormMap activeForm = Application.ActiveForm as FormMap;
                    TextStyle oldstyle = this.CurrentTextStyle;
                    //若外部没有传进值，则根据按钮的Check状态更改
                    TextStyle style = this.ChangeTextStyle(oldstyle, changeData);
                    // The changed style is stored on the form and in the style UI before any
                    // record is touched, so it takes effect even when nothing is selected.
                    activeForm.CurrentTextStyle = style;
                    activeForm.StyleCtrlAction.CurrentTextStyleUI = style;
                    // Every history entry added in the loop below falls between BatchBegin and
                    // BatchEnd.
                    activeForm.MapControl.EditHistory.BatchBegin();
                    // Note 已选对象修改
                    // note 只考虑可编辑图层上与风格属性相关联的文本对象
                    foreach (Layer layer in activeForm.ActiveLayers)
                    {
                        // A layer is processed only if it is editable, has a writable dataset and
                        // a non-empty selection, and is accepted by _StyleCtrlAction for text
                        // styling.
                        if (layer.IsEditable && layer.Dataset != null && !(layer.Dataset.IsReadOnly) &&
                            (layer.Selection.Count > 0) && _StyleCtrlAction.IsEnableLayer(_StyleCtrlAction.EnableType.Text, layer))
                        {
                            // 获得当前Layer中选择几何对象信息
                            recordset = layer.Selection.ToRecordset();//会有替换而非删除总数不变的状况同时回退时若不再是文本图层则会报错
                            // MySQL datasources go through a batch editor that writes all rows at
                            // the end; other datasources are edited and updated row by row.
                            if (layer.Dataset.Datasource.EngineType == EngineType.MySQL)
                            {
                                refreshMap = UpdateBatchEditor(changeData, recordset);
                            }
                            else
                            {
                                recordset.MoveFirst();
                                while (!recordset.IsEOF)
                                {
                                    Geometry geometry = recordset.GetGeometry();
                                    if (geometry is GeoCompound)
                                    {
                                        // Each text part of a compound is changed in place, and
                                        // the compound is written back once if at least one part
                                        // qualified.
                                        GeoCompound gc = geometry as GeoCompound;
                                        bool isEnable = false;
                                        for (int partCount = 0; partCount < gc.PartCount; partCount++)
                                        {
                                            if (_StyleCtrlAction.IsEnableGeometry(_StyleCtrlAction.EnableType.Text, gc[partCount]))
                                            {
                                                GeoText textGeometry = gc[partCount] as GeoText;
                                                // The returned style is discarded; what gets written
                                                // to the record is the geometry itself.
                                                ChangeTextStyle(textGeometry.TextStyle, changeData);
                                                isEnable = true;
                                            }
                                        }
                                        if (isEnable)
                                        {
                                            // The history entry is added before Edit and Update,
                                            // while the record still holds its old geometry.
                                            activeForm.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                                            recordset.Edit();
                                            recordset.SetGeometry(gc);
                                            recordset.Update();
                                            refreshMap = true;
                                        }
                                    }
                                    if (_StyleCtrlAction.IsEnableGeometry(_StyleCtrlAction.EnableType.Text, geometry))
                                    {
                                        GeoText textGeometry = geometry as GeoText;
                                        ChangeTextStyle(textGeometry.TextStyle, changeData);
                                        activeForm.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                                        recordset.Edit();
                                        recordset.SetGeometry(textGeometry);
                                        recordset.Update();
                                        refreshMap = true;
                                    }
                                    // Each geometry read from the recordset is disposed before
                                    // moving on.
                                    geometry.Dispose();
                                    recordset.MoveNext();
                                }
                            }
                            // Disposed per layer and set to null, so the finally block does not
                            // release it a second time.
                            recordset.Dispose();
                            recordset = null;
                        }
                    }
                    activeForm.MapControl.EditHistory.BatchEnd();

                    // The style UI is refreshed even when no record changed; the map is redrawn
                    // only when one did.
                    _StyleCtrlAction.RefreshStyleUI(Application.ActiveForm);
                    if (refreshMap)
                    {
                        activeForm.MapControl.Map.Refresh();
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapTextStyle);
                }
                finally
                {
                    // Releases the recordset that is left open when an exception stops the loop
                    // partway through a layer.
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
        }

        //地图窗口切换的时候同步当前
        public override void FormMap_ActiveLayersChanged(object sender, EventArgs e)
        {
            // This handler and the map and layer event overrides below all resync the button
            // through RefreshUI.
            this.RefreshUI();
        }

        //实现引擎的级联式刷新
        private void _StyleCtrlAction_RefreshUI(object sender, EventArgs e)
        {
            // Only refresh events raised by a map form resync this button.
            if (sender is IFormMap)
            {
                this.RefreshUI();
            }
            else
            {
                return;
            }
        }

        public override void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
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

        public override void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            this.RefreshUI();
        }

        public override void Layers_LayerEditableChanged(object sender, LayerEditableChangedEventArgs args)
        {
            this.RefreshUI();
        }

        private void RegisterEvents()
        {
            this.WeakEventDelegate += new EventHandler(this._StyleCtrlAction_RefreshUI);
            WeakEventHandler weakEvent = new WeakEventHandler(this.WeakEventDelegate);
            // The weak wrapper is given a callback for detaching itself from the static event.
            weakEvent.RemoveDelegateCode = a => { _StyleCtrlAction.RefreshUI -= a; };
            _StyleCtrlAction.RefreshUI += (EventHandler)weakEvent;
        }

        private bool UpdateBatchEditor(object changeData, Recordset recordset)
        {
            // Returns true only when the batch update completes after at least one record was
            // edited.
            bool refreshMap = false;
            try
            {
                FormMap activeForm = Application.ActiveForm as FormMap;
                // Under a batch edit, records are written on Update at the end instead of on each
                // row. On error the error is logged, the batch is cancelled and false is returned.
                Recordset.BatchEditor batchEdit = recordset.Batch;
                batchEdit.Begin();
                recordset.MoveFirst();
                while (!recordset.IsEOF)
                {
                    Geometry geometry = recordset.GetGeometry();
                    if (geometry is GeoCompound)
                    {
                        GeoCompound gc = geometry as GeoCompound;
                        bool isEnable = false;
                        for (int partCount = 0; partCount < gc.PartCount; partCount++)
                        {
                            if (_StyleCtrlAction.IsEnableGeometry(_StyleCtrlAction.EnableType.Text, gc[partCount]))
                            {
                                GeoText textGeometry = gc[partCount] as GeoText;
                                ChangeTextStyle(textGeometry.TextStyle, changeData);
                                isEnable = true;
                            }
                        }
                        if (isEnable)
                        {
                            activeForm.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                            // Unlike the row-by-row path, there is no Update per record here.
                            recordset.Edit();
                            recordset.SetGeometry(gc);
                            refreshMap = true;
                        }
                    }
                    else if (_StyleCtrlAction.IsEnableGeometry(_StyleCtrlAction.EnableType.Text, geometry))
                    {
                        GeoText textGeometry = geometry as GeoText;
                        ChangeTextStyle(textGeometry.TextStyle, changeData);
                        activeForm.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                        recordset.Edit();
                        recordset.SetGeometry(textGeometry);
                        refreshMap = true;
                    }
                    geometry.Dispose();
                    recordset.MoveNext();
                }
                batchEdit.Update();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapTextStyle);
                refreshMap = false;
                // On failure the whole batch is cancelled and false is returned, so the caller's
                // refreshMap is set to false.
                recordset.Batch.Cancel();
            }

            return refreshMap;
        }
    }

}
