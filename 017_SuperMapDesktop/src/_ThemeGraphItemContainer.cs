/*
 * Hosts a toolbar and a `_ThemeGraphItemManager` list for editing the items of a graph theme. The
 * toolbar buttons hand work to the manager: removing and reordering items, adding items from a
 * drop-down expression picker, and editing item fill styles. Edits made in the list come back
 * through the manager's events. The handler copies the manager's `ThemeGraph` into `m_themeGraph`,
 * recomputes graph extremes when items are added or removed, and re-raises the change as
 * `ThemeGraphItemFieldChanged`. When `GlobalParameters.ThemeInstantRefresh` is set, the map held
 * in `FormMap` is redrawn after each change, so `FormMap` must be assigned before items are
 * edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Data;
using Font = System.Drawing.Font;
using Color = System.Drawing.Color;
using Resources = SuperMap.Desktop.Properties.Resources;
using System.Diagnostics;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// User control that combines the item toolbar with the item manager and turns their events
	/// into theme changes and map redraws.
	/// </summary>
	internal class _ThemeGraphItemContainer : UIUserControl
	{
        /// <summary>
        /// Signature of `ThemeGraphItemFieldChanged`, which forwards the manager's change arguments
        /// unchanged.
        /// </summary>
        public delegate void ThemeGraphFieldItemChangedEvent(object sender, ThemeGraphItemChangedEventArgs e);
        /// <summary>
        /// Designer container that owns the toolbar, so disposing it in `Dispose` also disposes the
        /// toolbar.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private _ThemeGraphItemManager m_themeGraphItemManager;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        private System.Windows.Forms.ToolStripSplitButton m_toolStripSplitButtonAdd;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonTop;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonUp;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDown;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonBottom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonStyleFill;
        /// <summary>
        /// Map window whose map is refreshed after edits; it is null until the `FormMap` setter
        /// runs.
        /// </summary>
        private IFormMap m_formMap;
        /// <summary>
        /// Scheme used to colour new and recoloured items; it stays null if the lookup in the
        /// constructor throws.
        /// </summary>
        private ColorScheme m_colorScheme;
        /// <summary>
        /// Snapshot of the selected item's style taken when the symbol dialog opens. Live style
        /// events are diffed against it, and it is replaced after each event.
        /// </summary>
        private GeoStyle m_originGeoStyle;
        /// <summary>
        /// Cached reference to the manager's `ThemeGraph`; it is filled lazily by the change and
        /// style handlers.
        /// </summary>
        private ThemeGraph m_themeGraph;
        /// <summary>
        /// Win32 call that returns the handle of the window with keyboard focus on the calling
        /// thread; `dropDown_LostFocus` uses it.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr GetFocus();
        /// <summary>
        /// Win32 call that returns zero when `hWnd` is not a descendant of `hParent`.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern int IsChild(IntPtr hParent, IntPtr hWnd);

        #region 构造函数

        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are disposed here; the base class handles the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the toolbar is docked at the top and the manager is placed below it at
        /// y=26, anchored on all four sides so it stretches with the control. Only the four move
        /// buttons get their images here; the constructor supplies the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSplitButtonAdd = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonStyleFill = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonTop = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDown = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonBottom = new System.Windows.Forms.ToolStripButton();
            this.m_themeGraphItemManager = new _ThemeGraphItemManager();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonRemove,
            this.m_toolStripSplitButtonAdd,
            this.toolStripSeparator1,
            this.m_toolStripButtonStyleFill,
            this.toolStripSeparator2,
            this.m_toolStripButtonTop,
            this.m_toolStripButtonUp,
            this.m_toolStripButtonDown,
            this.m_toolStripButtonBottom});
            this.m_toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(234, 25);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonRemove.Text = "Remove";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // m_toolStripSplitButtonAdd
            // 
            this.m_toolStripSplitButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripSplitButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripSplitButtonAdd.Name = "m_toolStripSplitButtonAdd";
            this.m_toolStripSplitButtonAdd.Size = new System.Drawing.Size(16, 22);
            this.m_toolStripSplitButtonAdd.Text = "Add";
            this.m_toolStripSplitButtonAdd.Click += new System.EventHandler(this.m_toolStripSplitButtonAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonStyleFill
            // 
            this.m_toolStripButtonStyleFill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonStyleFill.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonStyleFill.Name = "m_toolStripButtonStyleFill";
            this.m_toolStripButtonStyleFill.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonStyleFill.Text = "StyleFill";
            this.m_toolStripButtonStyleFill.Click += new System.EventHandler(this.m_toolStripButtonStyleFill_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonTop
            // 
            this.m_toolStripButtonTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonTop.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveFirst_16;
            this.m_toolStripButtonTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonTop.Name = "m_toolStripButtonTop";
            this.m_toolStripButtonTop.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonTop.Text = "Top";
            this.m_toolStripButtonTop.Click += new System.EventHandler(this.m_toolStripButtonTop_Click);
            // 
            // m_toolStripButtonUp
            // 
            this.m_toolStripButtonUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonUp.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveUp_16;
            this.m_toolStripButtonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonUp.Name = "m_toolStripButtonUp";
            this.m_toolStripButtonUp.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonUp.Text = "Up";
            this.m_toolStripButtonUp.Click += new System.EventHandler(this.m_toolStripButtonUp_Click);
            // 
            // m_toolStripButtonDown
            // 
            this.m_toolStripButtonDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDown.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveDown_16;
            this.m_toolStripButtonDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDown.Name = "m_toolStripButtonDown";
            this.m_toolStripButtonDown.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonDown.Text = "Down";
            this.m_toolStripButtonDown.Click += new System.EventHandler(this.m_toolStripButtonDown_Click);
            // 
            // m_toolStripButtonBottom
            // 
            this.m_toolStripButtonBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonBottom.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveLast_16;
            this.m_toolStripButtonBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonBottom.Name = "m_toolStripButtonBottom";
            this.m_toolStripButtonBottom.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonBottom.Text = "Bottom";
            this.m_toolStripButtonBottom.Click += new System.EventHandler(this.m_toolStripButtonBottom_Click);
            // 
            // m_themeGraphItemManager
            // 
            this.m_themeGraphItemManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_themeGraphItemManager.AutoScroll = true;
            this.m_themeGraphItemManager.BackColor = System.Drawing.Color.FromArgb(220, 231, 243);
            this.m_themeGraphItemManager.DatasetVector = null;
            this.m_themeGraphItemManager.DropLineColor = System.Drawing.SystemColors.HotTrack;
            this.m_themeGraphItemManager.Location = new System.Drawing.Point(3, 26);
            this.m_themeGraphItemManager.Name = "m_themeGraphItemManager";
            this.m_themeGraphItemManager.Resouces = null;
            this.m_themeGraphItemManager.Size = new System.Drawing.Size(231, 354);
            this.m_themeGraphItemManager.TabIndex = 1;
            this.m_themeGraphItemManager.ThemeGraph = null;
            this.m_themeGraphItemManager.ThemeLayer = null;
            // 
            // _ThemeGraphItemContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_themeGraphItemManager);
            this.Controls.Add(this.m_toolStrip);
            this.Name = "_ThemeGraphItemContainer";
            this.Size = new System.Drawing.Size(234, 382);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Builds the layout, then assigns the button images and wires the manager events. Those
        /// events are the only way changes inside the list reach the theme and the map.
        /// </summary>
        public _ThemeGraphItemContainer()
        {
            this.m_formMap = null;
            this.InitializeComponent();
            // Localized button texts are applied on Load rather than here.
            this.Load += new System.EventHandler(this._ThemeGraphItemContainer_Load);
            try { 
                // Takes a fixed entry from the full scheme list. If the list is shorter or the
                // call fails, the exception is swallowed and `m_colorScheme` stays null.
                this.m_colorScheme = ComboBoxColorScheme.GetAllColorSchemes()[21];
            }
            catch { }
            this.m_toolStripButtonRemove.Image = Resources.Image_ToolButton_Delete_16;
            this.m_toolStripSplitButtonAdd.Image = Resources.Image_ToolButton_AddItem_16;
            this.m_toolStripButtonStyleFill.Image = Resources.Image_FillSymbol_16;
            //以下对于事件的绑定一定要存在，用于控制这个子控件的状态变化触发主控件的变化从而实现通知专题图视图发生变化
            //绑定专题图项目改变事件
            this.m_themeGraphItemManager.ThemeGraphItemChanged += new ThemeGraphItemChangedEventHandler(this.m_themeGraphItemManager_ThemeGraphItemChanged);
            //绑定选择项变化事件
            this.m_themeGraphItemManager.SelectIndexChanged += new EventHandler(this.m_themeGraphItemManager_SelectIndexChanged);
            // A style request raised from inside the list opens the same fill dialog as the
            // toolbar button.
            this.m_themeGraphItemManager.ItemStyleChanged += m_themeGraphItemManager_ItemStyleChanged;
        }

        /// <summary>
        /// Forwards the list's style request to the fill-style handler; any exception is discarded.
        /// </summary>
        void m_themeGraphItemManager_ItemStyleChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_toolStripButtonStyleFill_Click(sender,e);
            }
            catch
            {
            }
        }
        #endregion

        #region 字符串处理
        private void _ThemeGraphItemContainer_Load(object sender, EventArgs e)
        {
            this.ProcessUIString();
        }
        /// <summary>
        /// Replaces the designer's placeholder button texts with localized strings; on failure the
        /// stack trace is written to the application output.
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                this.m_toolStripButtonBottom.Text = Resources.String_ToolBar_MoveLast;
                this.m_toolStripButtonDown.Text = Resources.String_ToolBar_MoveDown;
                this.m_toolStripButtonRemove.Text = Resources.String_ToolBar_Delete;
                this.m_toolStripButtonStyleFill.Text = MapViewResources.String_ThemeGraphItemContainer_ToolStripButtonFillStyle;
                this.m_toolStripButtonTop.Text = Resources.String_ToolBar_MoveFirst;
                this.m_toolStripButtonUp.Text = Resources.String_ToolBar_MoveUp;
                this.m_toolStripSplitButtonAdd.Text = Resources.String_ToolBar_Add;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 层风格色标的变化引起颜色变化影响

        /// <summary>
        /// The setter ignores null, so a valid scheme can never be cleared, and every non-null
        /// assignment recolours all items at once.
        /// </summary>
        public ColorScheme ColorScheme
        {
            get
            {
                return this.m_colorScheme;
            }
            set
            {
                if (value != null)
                {
                    this.m_colorScheme = value;
                    this.OnColorSchemeChanged();
                }
            }
        }

        /// <summary>
        /// Recolours every item from the current scheme, then redraws the style images and the map.
        /// For example, with 4 items and `EvenHue`, `MakeGradient(4, keyColors)` yields 4 colours
        /// and item i receives `colors[i]`. Any other build method draws 4 colours through
        /// `ColorBuilderRandom`. Any exception stops the update silently.
        /// </summary>
        private void OnColorSchemeChanged()
        {
            try
            {
                Colors colors = null;
                if (this.ColorScheme.IntervalColorBuildMethod == IntervalColorBuildMethod.EvenHue)
                {
                    colors = Colors.MakeGradient(this.m_themeGraphItemManager.ThemeGraph.Count, this.ColorScheme.KeyColors.ToArray());
                }
                // This check is the exact complement of the one above, so exactly one of the two
                // branches assigns `colors`.
                if (this.ColorScheme.IntervalColorBuildMethod != IntervalColorBuildMethod.EvenHue)
                {
                    colors = new SuperMap.Data.Colors(ColorBuilderRandom.Build(this.m_themeGraphItemManager.ThemeGraph.Count, this.ColorScheme.KeyColors.ToArray()));
                }
                for (int i = 0; i < this.m_themeGraphItemManager.ThemeGraph.Count; i++)
                {
                    // Only the foreground fill colour changes; the rest of each item's style is
                    // kept.
                    this.m_themeGraphItemManager.ThemeGraph[i].UniformStyle.FillForeColor = colors[i];
                }

                // The list's cached style images must be rebuilt, or the swatches would show the
                // old colours.
                this.m_themeGraphItemManager.RefreshAllStyleImage();
                this.m_formMap.MapControl.Map.Refresh();
            }
            catch
            {
            }
        }

        #endregion

        #region 支持属性、变量
        /// <summary>
        /// 绑定当前专题图项目内容的地图窗口
        /// </summary>
        public IFormMap FormMap
        {
            // Returns the map window that the change handlers refresh.
            get
            {
                return this.m_formMap;
            }
            set
            {
                this.m_formMap = value;
            }
        }

        /// <summary>
        /// 当前专题图对象
        /// </summary>
        public ThemeGraph ThemeGraph
        {
            // This may be null until an item change or a fill edit has copied the manager's graph
            // into `m_themeGraph`.
            get
            {
                return this.m_themeGraph;
            }
        }
        /// <summary>
        /// 专题图项目改变内容
        /// </summary>
        public event ThemeGraphFieldItemChangedEvent ThemeGraphItemFieldChanged;

        /// <summary>
        /// Central change path: it syncs the cached graph, recomputes extremes when the set of
        /// items changes, notifies subscribers, and optionally redraws the map. The fill-style code
        /// also calls it directly once per edited row.
        /// </summary>
        private void m_themeGraphItemManager_ThemeGraphItemChanged(object sender, ThemeGraphItemChangedEventArgs e)
        {
            try
            {
                // Graph syncing and extreme recalculation run only when someone subscribes to
                // `ThemeGraphItemFieldChanged`; the map refresh below runs either way.
                if (this.ThemeGraphItemFieldChanged != null)
                {
                    this.m_themeGraph = this.m_themeGraphItemManager.ThemeGraph;
                    if (e.Content == ThemeGraphItemChangedEventArgs.ChangedContent.ItemDeleted || e.Content == ThemeGraphItemChangedEventArgs.ChangedContent.ItemNew)
                    {
                        // Size limits and bar width are zeroed before `CalculateExtremum`. The
                        // recalculation then derives them from the dataset and its layer joins for
                        // the new item set.
                        this.m_themeGraph.MaxGraphSize = 0;
                        this.m_themeGraph.MinGraphSize = 0;
                        this.m_themeGraph.BarWidth = 0;
                        JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(this.m_themeGraphItemManager.ThemeLayer);
                        this.m_themeGraph.CalculateExtremum(this.m_themeGraphItemManager.DatasetVector, joinItems);
                    }
                    this.ThemeGraphItemFieldChanged(sender, e);
                }

                // Any exception in this handler, including from the refresh, is swallowed.
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    this.m_formMap.MapControl.Map.Refresh();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// 列表选择变化响应事件
        /// </summary>
        private void m_themeGraphItemManager_SelectIndexChanged(object sender, EventArgs e)
        {
            // Every item button except Add depends on a selection. With zero selected rows they
            // are all disabled, so Add stays usable on an empty list.
            try
            {
                List<DataGridViewRow> rows = this.m_themeGraphItemManager.GetSelectedRows();
                bool isItemSelected = rows.Count > 0;

                this.m_toolStripButtonRemove.Enabled = isItemSelected;
                this.m_toolStripButtonTop.Enabled = isItemSelected;
                this.m_toolStripButtonUp.Enabled = isItemSelected;
                this.m_toolStripButtonDown.Enabled = isItemSelected;
                this.m_toolStripButtonBottom.Enabled = isItemSelected;
                this.m_toolStripButtonStyleFill.Enabled = isItemSelected;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 专题图子项管理
        /// </summary>
        public _ThemeGraphItemManager ItemManager
        {
            // Exposes the inner manager so callers can configure its layer, graph and dataset
            // directly.
            get
            {
                return this.m_themeGraphItemManager;
            }
        }

        /// <summary>
        /// This property only passes through to the manager, which holds the dataset used for
        /// extreme calculation and expression picking.
        /// </summary>
        public DatasetVector DatasetVector
        {
            get
            {
                return this.m_themeGraphItemManager.DatasetVector;
            }
            set
            {
                this.m_themeGraphItemManager.DatasetVector = value;
            }
        }
        #endregion



        /// <summary>
        /// 调用字段表达式构造器
        /// </summary>
        /// <param name="pointAnchor"></param>
        private void ShowExpressionPicker(Point pointAnchor)
        {
            // Opens a drop-down hosting `_ThemeGraphItemExpressionPicker` at a screen point. The
            // picker offers only numeric field types (Byte, Int16, Int32, Single and Double). The
            // existing item expressions that match a joined field are passed to `Initialize`.
            Recordset recordset = null;

            try
            {
                _CustomizeToolStripDropDown dropDown = new _CustomizeToolStripDropDown();
                // Custom focus handling keeps the drop-down open while focus moves into its own
                // child windows.
                dropDown.LostFocus += dropDown_LostFocus;

                _ThemeGraphItemExpressionPicker picker = new _ThemeGraphItemExpressionPicker();
                List<FieldType> fieldTypes = new List<FieldType>();
                fieldTypes.Add(FieldType.Byte);
                fieldTypes.Add(FieldType.Int16);
                fieldTypes.Add(FieldType.Int32);
                fieldTypes.Add(FieldType.Single);
                fieldTypes.Add(FieldType.Double);
                FieldInfoExCollection joinInfoExCollection = CommonToolkit.RecordsetWrap.GetJoinFieldInfoExCollection(this.m_themeGraphItemManager.ThemeLayer);

                FieldInfoExCollection joinInfos = new FieldInfoExCollection();
                List<string> inJoinStrings = new List<string>();

                for (int i = 0; i < this.m_themeGraphItemManager.ThemeGraph.Count; i++)
                {
                    // The lookup is by the item's expression string. An index above -1 means the
                    // expression names a field in the layer's join collection.
                    int index = joinInfoExCollection.IndexOf(this.m_themeGraphItemManager.ThemeGraph[i].GraphExpression);
                    if (index > -1)
                    {
                        joinInfos.Add(joinInfoExCollection[index]);
                    }
                    else
                    {
                        inJoinStrings.Add(this.m_themeGraphItemManager.ThemeGraph[i].GraphExpression);
                    }
                }

                // The selection and SQL-form events all locate the drop-down through `picker.Tag`,
                // so `Tag` must be set before the drop-down can be used.
                picker.ApplySelection += picker_ApplySelection;
                picker.CancelSelection += picker_CancelSelection;
                picker.SQLExpressionFormOpening += this.picker_SQLExpressionFormOpening;
                picker.SQLExpressionFormClosed += this.picker_SQLExpressionFormClosed;
                picker.Initialize(this.m_themeGraphItemManager.ThemeLayer, fieldTypes.ToArray(), joinInfos, true);
                picker.Tag = dropDown;

                ToolStripControlHost host = new ToolStripControlHost(picker);
                // The hosted picker takes the ribbon font so it matches the surrounding UI.
                host.Font = CommonToolkit.ThemeStyleWrap.GetRibbonFont();

                dropDown.Items.Add(host);
                // `pointAnchor` is already in screen coordinates; the Add handler converts it.
                dropDown.Show(pointAnchor);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }
        }

        /// <summary>
        /// Closes the drop-down only when the newly focused window is not one of its descendants.
        /// Clicks inside the hosted picker therefore keep it open, while focus moving elsewhere
        /// closes it with `AppFocusChange`.
        /// </summary>
        void dropDown_LostFocus(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDown dropDown = sender as ToolStripDropDown;
                IntPtr focus = GetFocus();
                if (IsChild(dropDown.Handle, focus) == 0)
                {
                    // `AutoClose` is switched off while the SQL expression form is open, which
                    // keeps the drop-down alive while that form holds focus.
                    if (dropDown.AutoClose)
                    {
                        dropDown.Close(ToolStripDropDownCloseReason.AppFocusChange);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restores auto-closing when the SQL form closes, and refocuses the drop-down so a later
        /// focus loss is detected again.
        /// </summary>
        private void picker_SQLExpressionFormClosed(object sender, EventArgs e)
        {
            try
            {
                _ThemeGraphItemExpressionPicker picker = sender as _ThemeGraphItemExpressionPicker;
                ToolStripDropDown dropDown = picker.Tag as ToolStripDropDown;
                dropDown.AutoClose = true;
                dropDown.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disables auto-closing so that opening the separate SQL form does not dismiss the picker
        /// behind it.
        /// </summary>
        private void picker_SQLExpressionFormOpening(object sender, EventArgs e)
        {
            try
            {
                _ThemeGraphItemExpressionPicker picker = sender as _ThemeGraphItemExpressionPicker;
                ToolStripDropDown dropDown = picker.Tag as ToolStripDropDown;
                dropDown.AutoClose = false;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Cancelling only closes the drop-down; no items change.
        /// </summary>
        private void picker_CancelSelection(object sender, EventArgs e)
        {
            try
            {
                _ThemeGraphItemExpressionPicker picker = sender as _ThemeGraphItemExpressionPicker;
                ToolStripDropDown dropDown = picker.Tag as ToolStripDropDown;
                dropDown.Close();
            }
            catch
            {
            }
        }


        /// <summary>
        /// Turns the picker's chosen expressions into new graph items with colours from the current
        /// scheme. For example, 3 chosen fields produce 3 colours, and new item i gets `colors[i]`
        /// as its fill colour. If `ColorScheme` is null, the exception is swallowed and no items
        /// are added.
        /// </summary>
        private void picker_ApplySelection(object sender, EventArgs e)
        {
            try
            {
                _ThemeGraphItemExpressionPicker picker = sender as _ThemeGraphItemExpressionPicker;
                ToolStripDropDown dropDown = picker.Tag as ToolStripDropDown;
                List<object> expressions = new List<object>();
                // The selection is copied into a local list before the drop-down closes, and the
                // list's count sizes the colour set.
                expressions.AddRange(picker.SelectedExpressions);
                dropDown.Close(ToolStripDropDownCloseReason.CloseCalled);

                Colors colors = null;
                if (this.ColorScheme.IntervalColorBuildMethod == IntervalColorBuildMethod.EvenHue)
                {
                    colors = Colors.MakeGradient(expressions.Count, this.ColorScheme.KeyColors.ToArray());
                }
                else
                {
                    colors = new Colors(ColorBuilderRandom.Build(expressions.Count, this.ColorScheme.KeyColors.ToArray()));
                }

                for (int i = 0; i < expressions.Count; i++)
                {
                    object expression = expressions[i];
                    ThemeGraphItem item = new ThemeGraphItem();
                    // A field entry supplies its full name as the expression and its caption as
                    // the label. Any other entry, such as a typed SQL expression, uses its text
                    // for both.
                    if (expression is FieldInfoEx)
                    {
                        item.GraphExpression = (expression as FieldInfoEx).FullName;
                        item.Caption = (expression as FieldInfoEx).Caption;
                    }
                    else
                    {
                        item.GraphExpression = expression.ToString();
                        item.Caption = expression.ToString();
                    }
                    item.UniformStyle.FillForeColor = colors[i];
                    // Each item is added through the manager, which raises the change event that
                    // recalculates extremes for the new item.
                    this.m_themeGraphItemManager.AddThemeGraphItem(item);
                }
            }
            catch
            {
            }
        }

		/// <summary>
		/// Removal goes through the manager, whose change event then triggers the extreme
		/// recalculation; errors are discarded.
		/// </summary>
		private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
		{
            try
            {
                this.m_themeGraphItemManager.RemoveSelectedThemeGraphItems();
            }
            catch
            {
            }
		}

		/// <summary>
		/// Each move button delegates to the manager for the current selection, and exceptions are
		/// swallowed.
		/// </summary>
		private void m_toolStripButtonTop_Click(object sender, EventArgs e)
		{
            try
            {
                this.m_themeGraphItemManager.MoveTop();
            }
            catch
            {
            }
		}

		private void m_toolStripButtonUp_Click(object sender, EventArgs e)
		{
            try
            {
                this.m_themeGraphItemManager.MoveUp();
            }
            catch
            {
            }
		}

		private void m_toolStripButtonDown_Click(object sender, EventArgs e)
		{
            try
            {
                this.m_themeGraphItemManager.MoveDown();
            }
            catch
            {
            }
		}

		private void m_toolStripButtonBottom_Click(object sender, EventArgs e)
		{
            try
            {
                this.m_themeGraphItemManager.MoveBottom();
            }
            catch
            {
            }
		}

        /// <summary>
        /// Places the picker just below the Add button. For example, button bounds with Left 23 and
        /// Bottom 22 give the toolbar-relative point (23,22), which `PointToScreen` then converts
        /// to screen coordinates.
        /// </summary>
        private void m_toolStripSplitButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDownItem item = sender as ToolStripDropDownItem;
                Point location = new Point(item.Bounds.Left, item.Bounds.Bottom);
                location = this.m_toolStrip.PointToScreen(location);

                this.ShowExpressionPicker(location);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void linePicker_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                List<DataGridViewRow> rows = this.m_themeGraphItemManager.GetSelectedRows();

                foreach (DataGridViewRow row in rows)
                {
                    if (m_originGeoStyle.LineWidth != e.GeoStyle.LineWidth)
                    {
                        ((ThemeGraphItem)row.Tag).UniformStyle.LineWidth = e.GeoStyle.LineWidth;
                    }
                    if (m_originGeoStyle.LineColor != e.GeoStyle.LineColor)
                    {
                        ((ThemeGraphItem)row.Tag).UniformStyle.LineColor = e.GeoStyle.LineColor;
                    }
                    if (m_originGeoStyle.LineSymbolID != e.GeoStyle.LineSymbolID)
                    {
                        ((ThemeGraphItem)row.Tag).UniformStyle.LineSymbolID = e.GeoStyle.LineSymbolID;
                    }
                    this.m_themeGraphItemManager.RebuildStyleImage(row);
                }

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    this.m_formMap.MapControl.Map.Refresh();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens a fill editor for the selected items, and the dialog depends on how many are
        /// selected. One item opens the symbol dialog, which applies changes live through
        /// `fillPicker_GeoStyleChanged`. Several items open `_FormThemeItemStyle` and apply its
        /// style only on OK. With none selected, nothing happens.
        /// </summary>
        private void m_toolStripButtonStyleFill_Click(object sender, EventArgs e)
        {
            try
            {
                List<ThemeGraphItem> rows = this.m_themeGraphItemManager.GetSelectedThemeGraphItems();

                if (rows.Count == 1)
                {
                    // Symbol resources come from the active map when it has its own; otherwise the
                    // workspace resources are used.
                    SuperMap.Data.Resources resources = Application.ActiveApplication.Workspace.Resources;
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    if (formMap.MapControl.Map.Resources != null)
                    {
                        resources = formMap.MapControl.Map.Resources;
                    }

                    // The snapshot is a copy, so later edits to the item do not shift the baseline
                    // used for diffing.
                    m_originGeoStyle = new GeoStyle(rows[0].UniformStyle);

                    SymbolDialog symbolDialog = null;
                    try
                    {
                        symbolDialog = CommonToolkit.FormWrap.InitSymbolDialog(resources, SymbolType.Fill, m_originGeoStyle, true);
                        symbolDialog.GeoStyleChanged += new GeoStyleChangedEventHandler(fillPicker_GeoStyleChanged);
                        Form mainForm = (Application.ActiveApplication.MainForm as Form);
                        (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;

                        // The dialog is modal. The finally block unhooks the live handler and
                        // restores the cursor even if showing the dialog fails.
                        symbolDialog.ShowDialog(mainForm);
                    }
                    finally
                    {
                        if (symbolDialog != null)
                        {
                            symbolDialog.GeoStyleChanged -= new GeoStyleChangedEventHandler(fillPicker_GeoStyleChanged);
                        }
                        (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
                    }
                }

                if (rows.Count > 1)
                {
                    _FormThemeItemStyle formThemeItemStyle = new _FormThemeItemStyle(UI.OptionType.Fill);
                    formThemeItemStyle.SymbolType = _SymbolType.ThemeFill;
                    if (formThemeItemStyle.ShowDialog() == DialogResult.OK)
                    {
                        // Direct style edits need the graph itself, so it is fetched from the
                        // manager if no change event has cached it yet.
                        if (this.m_themeGraph == null)
                        {
                            this.m_themeGraph = this.m_themeGraphItemManager.ThemeGraph;
                        }
                        List<DataGridViewRow> datarows = this.m_themeGraphItemManager.GetSelectedRows();
                        ThemeGraphItem item;
                        foreach (DataGridViewRow dataGridViewRow in datarows)
                        {
                            item = dataGridViewRow.Tag as ThemeGraphItem;
                            if (item != null)
                            {
                                formThemeItemStyle.GetGeoStyle(item.UniformStyle);
                                // This assumes row order matches item order in the graph, so grid
                                // row i must always correspond to `m_themeGraph[i]`.
                                this.m_themeGraph[dataGridViewRow.Index].UniformStyle = item.UniformStyle;

                                this.m_themeGraphItemManager.RebuildStyleImage(dataGridViewRow);
                                // The style image sits in cell 1, so that cell is invalidated to
                                // redraw the swatch.
                                this.m_themeGraphItemManager.InvalidateDataGridViewCell(dataGridViewRow.Cells[1]);
                                this.m_themeGraphItemManager.RefreshSelectedStyle(dataGridViewRow);
                                this.m_themeGraphItemManager.Refresh();
                            }
                            // Each row is reported as a `StyleFill` change, even when its `Tag`
                            // holds no item, so subscribers see one notification per selected row.
                            this.m_themeGraphItemManager_ThemeGraphItemChanged(this.m_themeGraphItemManager, new ThemeGraphItemChangedEventArgs(dataGridViewRow.Index, ThemeGraphItemChangedEventArgs.ChangedContent.StyleFill));
                        }

                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.m_formMap.MapControl.Map.Refresh();
                        }

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies a live style change from the symbol dialog to every selected row. The whole new
        /// style goes into the graph entry; only the fill properties that differ from
        /// `m_originGeoStyle` are copied onto the row's own item.
        /// </summary>
        private void fillPicker_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                List<DataGridViewRow> rows = this.m_themeGraphItemManager.GetSelectedRows();
                if (this.m_themeGraph == null)
                {
                    this.m_themeGraph = this.m_themeGraphItemManager.ThemeGraph;
                }
                foreach (DataGridViewRow row in rows)
                {
                    // The graph entry gets the complete style, while the row's `ThemeGraphItem`
                    // below is patched property by property.
                    m_themeGraph[row.Index].UniformStyle = e.GeoStyle;

                    // Only properties that changed since the last event are copied. For example,
                    // if the baseline fore colour is red and the dialog reports blue, only
                    // `FillForeColor` is copied; an unchanged angle or symbol leaves the item's
                    // own value alone.
                    if (m_originGeoStyle.FillBackColor != e.GeoStyle.FillBackColor)
                    {
                        ((ThemeGraphItem)row.Tag).UniformStyle.FillBackColor = e.GeoStyle.FillBackColor;
                    }
                    if (m_originGeoStyle.FillBackOpaque != e.GeoStyle.FillBackOpaque)
                    {
                        ((ThemeGraphItem)row.Tag).UniformStyle.FillBackOpaque = e.GeoStyle.FillBackOpaque;
                    }
                    if (m_originGeoStyle.FillForeColor != e.GeoStyle.FillForeColor)
                    {
                        ((ThemeGraphItem)row.Tag).UniformStyle.FillForeColor = e.GeoStyle.FillForeColor;
                    }
                    if (m_originGeoStyle.FillGradientAngle != e.GeoStyle.FillGradientAngle)
                    {
                        ((ThemeGraphItem)row.Tag).UniformStyle.FillGradientAngle = e.GeoStyle.FillGradientAngle;
                    }
                    if (m_originGeoStyle.FillGradientMode != e.GeoStyle.FillGradientMode)
                    {
                        ((ThemeGraphItem)row.Tag).UniformStyle.FillGradientMode = e.GeoStyle.FillGradientMode;
                    }
                    if (m_originGeoStyle.FillGradientOffsetRatioX != e.GeoStyle.FillGradientOffsetRatioX)
                    {
                        ((ThemeGraphItem)row.Tag).UniformStyle.FillGradientOffsetRatioX = e.GeoStyle.FillGradientOffsetRatioX;
                    }
                    if (m_originGeoStyle.FillGradientOffsetRatioY != e.GeoStyle.FillGradientOffsetRatioY)
                    {
                        ((ThemeGraphItem)row.Tag).UniformStyle.FillGradientOffsetRatioY = e.GeoStyle.FillGradientOffsetRatioY;
                    }
                    if (m_originGeoStyle.FillOpaqueRate != e.GeoStyle.FillOpaqueRate)
                    {
                        ((ThemeGraphItem)row.Tag).UniformStyle.FillOpaqueRate = e.GeoStyle.FillOpaqueRate;
                    }
                    if (m_originGeoStyle.FillSymbolID != e.GeoStyle.FillSymbolID)
                    {
                        ((ThemeGraphItem)row.Tag).UniformStyle.FillSymbolID = e.GeoStyle.FillSymbolID;
                    }
                    // After patching, the swatch image, cell 1, the selection display and the list
                    // are redrawn, and the change is then reported as `StyleFill`.
                    this.m_themeGraphItemManager.RebuildStyleImage(row);
                    this.m_themeGraphItemManager.InvalidateDataGridViewCell(row.Cells[1]);
                    this.m_themeGraphItemManager.RefreshSelectedStyle(row);
                    this.m_themeGraphItemManager.Refresh();
                    this.m_themeGraphItemManager_ThemeGraphItemChanged(this.m_themeGraphItemManager, new ThemeGraphItemChangedEventArgs(row.Index, ThemeGraphItemChangedEventArgs.ChangedContent.StyleFill));
                }

                // The baseline moves to a copy of the style just applied, so the next dialog event
                // is diffed against this state rather than the style from when the dialog opened.
                m_originGeoStyle.Dispose();
                m_originGeoStyle = new GeoStyle(e.GeoStyle);
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    this.m_formMap.MapControl.Map.Refresh();
                }
            }
            catch
            { }
        }
    }
}
