/*
 * Edits a unique-values 3D theme for a vector dataset in a scene and pushes the result onto a
 * scene layer. The host sets DatasetVector and then Theme3DUnique, and that setter fills the
 * expression combo and hands both to the item grid. Changing the expression by a list pick, the
 * SQL dialog, Enter or leaving the box rebuilds the items from the dataset and recolors them.
 * Picking a color scheme only recolors the existing items. Each edit either calls UpdateTheme3D at
 * once, when GlobalParameters.ThemeInstantRefresh is on, or sets the NeedUpDataTheme flag so that
 * UpdateTheme3D can be called later to copy the edited theme into the layer's theme and refresh
 * the scene and its layer tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System.Diagnostics;

namespace SuperMap.Desktop
{
    internal class _ControlTheme3DUniqueProperty:UI.UIUserControl
    {
        public _ControlTheme3DUniqueProperty()
        {
            InitializeComponent();
            this.InitializeResources();
            // The scheme list is filled here, before any Theme3DUnique is assigned, because
            // UpdateControl only selects a default scheme when the combo already has items, and
            // the rebuild and recolor code calls MakeColors on the selected scheme.
            this.m_comboBoxColorGradient.InitializeColorScheme();
            // Edits made inside the item grid come back through this event and take the same
            // apply-now-or-flag path as the combo edits.
            this.m_themeUnique3DManager.ThemeUnique3DItemChanged += m_themeUnique3DManager_ThemeUnique3DItemChanged;
            this.m_themeUnique3DManager.DataGridView.SelectionChanged += this.DataGridView_SelectionChanged;

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent below never assigns components, so it stays null here and only
            // base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxColorGradient = new SuperMap.Desktop.UI.ComboBoxColorScheme();
            this.m_comboBoxExpression = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelExpression = new SuperMap.Desktop.UI.UILabel();
            this.m_labelColorScheme = new SuperMap.Desktop.UI.UILabel();
            this.m_themeUnique3DManager = new SuperMap.Desktop.UI.Theme3DUniqueManager();
            this.SuspendLayout();
            //
            // m_comboBoxColorGradient
            //
            this.m_comboBoxColorGradient.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxColorGradient.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxColorGradient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxColorGradient.DropDownHeight = 200;
            this.m_comboBoxColorGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColorGradient.FormattingEnabled = true;
            this.m_comboBoxColorGradient.Information = "";
            this.m_comboBoxColorGradient.IntegralHeight = false;
            this.m_comboBoxColorGradient.Location = new System.Drawing.Point(104, 28);
            this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
            this.m_comboBoxColorGradient.SelectedColorScheme = null;
            this.m_comboBoxColorGradient.Size = new System.Drawing.Size(180, 22);
            this.m_comboBoxColorGradient.TabIndex = 13;
            this.m_comboBoxColorGradient.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxColorGradient_SelectedIndexChanged);
            // 
            // m_comboBoxExpression
            // 
            this.m_comboBoxExpression.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxExpression.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxExpression.FormattingEnabled = true;
            this.m_comboBoxExpression.Information = "";
            this.m_comboBoxExpression.Location = new System.Drawing.Point(104, 3);
            this.m_comboBoxExpression.Name = "m_comboBoxExpression";
            this.m_comboBoxExpression.Size = new System.Drawing.Size(180, 20);
            this.m_comboBoxExpression.TabIndex = 3;
            this.m_comboBoxExpression.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxExpression_SelectedIndexChanged);
            this.m_comboBoxExpression.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_comboBoxExpression_KeyUp);
            this.m_comboBoxExpression.LostFocus += new System.EventHandler(this.m_comboBoxExpression_LostFocus);
            // 
            // m_labelExpression
            // 
            this.m_labelExpression.AutoSize = true;
            this.m_labelExpression.BackColor = System.Drawing.Color.Transparent;
            this.m_labelExpression.Location = new System.Drawing.Point(3, 6);
            this.m_labelExpression.Name = "m_labelExpression";
            this.m_labelExpression.Size = new System.Drawing.Size(71, 12);
            this.m_labelExpression.TabIndex = 2;
            this.m_labelExpression.Text = "Expression:";
            // 
            // m_labelColorScheme
            // 
            this.m_labelColorScheme.AutoSize = true;
            this.m_labelColorScheme.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColorScheme.Location = new System.Drawing.Point(3, 31);
            this.m_labelColorScheme.Name = "m_labelColorScheme";
            this.m_labelColorScheme.Size = new System.Drawing.Size(77, 12);
            this.m_labelColorScheme.TabIndex = 12;
            this.m_labelColorScheme.Text = "ColorScheme:";
            //
            // m_themeUnique3DManager
            //
            this.m_themeUnique3DManager.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_themeUnique3DManager.BackColor = System.Drawing.SystemColors.Control;
            this.m_themeUnique3DManager.DatasetVector = null;
            this.m_themeUnique3DManager.Location = new System.Drawing.Point(0, 56);
            this.m_themeUnique3DManager.Name = "m_themeUnique3DManager";
            this.m_themeUnique3DManager.Size = new System.Drawing.Size(284, 304);
            this.m_themeUnique3DManager.TabIndex = 15;
            this.m_themeUnique3DManager.Theme3DUnique = null;
            // 
            // _ControlThemeUnique3DProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_themeUnique3DManager);
            this.Controls.Add(this.m_labelColorScheme);
            this.Controls.Add(this.m_comboBoxColorGradient);
            this.Controls.Add(this.m_comboBoxExpression);
            this.Controls.Add(this.m_labelExpression);
            this.Name = "_ControlThemeUnique3DProperty";
            this.Size = new System.Drawing.Size(287, 360);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 私有成员变量

        private IContainer components;

        private UI.UIComboBox m_comboBoxExpression;
        private UI.UILabel m_labelExpression;
        private UI.UILabel m_labelColorScheme;
        private UI.ComboBoxColorScheme m_comboBoxColorGradient;
        private UI.Theme3DUniqueManager m_themeUnique3DManager;
        private DatasetVector m_datasetVector;
        /// <summary>
        /// The theme being edited; the grid shows its items, and UpdateTheme3D copies its
        /// expression, default style and items into the layer's own theme.
        /// </summary>
        private Theme3DUnique m_themeUnique3D;
        private IFormScene m_formScene;
        private Layer3DDataset m_layer3DDataset;
        /// <summary>
        /// True while edits wait to be applied because instant refresh is off.
        /// </summary>
        private bool m_IsNeeUpDataTheme = false;
        /// <summary>
        /// Only stored and returned by ThemeUnique3DName; nothing else in this class reads it.
        /// </summary>
        private string m_themeUnique3DName;

        #endregion

        private void InitializeResources()
        {
            try
            {                
                this.m_labelExpression.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlThemeUnique3DProperty_labelExpression;
                this.m_labelColorScheme.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_ColorScheme;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }       
        void m_themeUnique3DManager_ThemeUnique3DItemChanged(object sender, EventArgs e)
        {
            // UpdateTheme3D logs its own exceptions; anything else thrown here is dropped without
            // a message.
            try
            {
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    this.m_IsNeeUpDataTheme = true;
                }
            }
            catch 
            {

            }
        }

        /// <summary>
        /// 点数据DataGridView中行选择事件处理，判断实体风格的可见性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {                
                // The code treats grid row i as theme item i, except the last row, which stands
                // for the default style; with 3 items and 4 rows, selecting row 3 reads
                // IsDefaultModellingStyleEnabled and row 1 reads item 1.
                if (this.m_themeUnique3DManager.DataGridView.SelectedRows.Count > 0)
                {
                    CheckState checkState = CheckState.Indeterminate;
                    if (this.m_themeUnique3DManager.DataGridView.SelectedRows[0].Index != this.m_themeUnique3DManager.DataGridView.Rows.Count - 1)
                    {
                        // An enabled modelling style maps to Unchecked and a disabled one to
                        // Checked.
                        checkState = this.m_themeUnique3D[this.m_themeUnique3DManager.DataGridView.SelectedRows[0].Index].IsModellingStyleEnabled ? CheckState.Unchecked : CheckState.Checked;
                    }
                    else
                    {
                        checkState = this.m_themeUnique3D.IsDefaultModellingStyleEnabled ? CheckState.Unchecked : CheckState.Checked;
                    }

                    // The other selected rows are compared with the first, stopping at the first
                    // row whose state differs.
                    for (int i = 1; i < this.m_themeUnique3DManager.DataGridView.SelectedRows.Count; i++)
                    {
                        CheckState tempCheckState = CheckState.Indeterminate;
                        if (this.m_themeUnique3DManager.DataGridView.SelectedRows[i].Index != this.m_themeUnique3DManager.DataGridView.Rows.Count - 1)
                        {
                            tempCheckState = this.m_themeUnique3D[this.m_themeUnique3DManager.DataGridView.SelectedRows[i].Index].IsModellingStyleEnabled ? CheckState.Unchecked : CheckState.Checked;
                        }
                        else
                        {
                            tempCheckState = this.m_themeUnique3D.IsDefaultModellingStyleEnabled ? CheckState.Unchecked : CheckState.Checked;
                        }

                        if (checkState != tempCheckState)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        #region 公开的公共属性

        public DatasetVector DatasetVector
        {
            get
            {
                return this.m_datasetVector;
            }
            set
            {
                this.m_datasetVector = value;
                this.m_themeUnique3DManager.DatasetVector = value;
            }
        }

        public Theme3DUnique Theme3DUnique
        {
            get
            {
                return this.m_themeUnique3D;
            }
            set
            {
                this.m_themeUnique3D = value;
                // UpdateControl reads DatasetVector.FieldInfos, so DatasetVector must be set
                // before this property; otherwise the exception is logged, the expression combo is
                // left empty and the grid does not get the theme.
                UpdateControl();
            }
        }

        public IFormScene FormScene
        {
            get
            {
                return this.m_formScene;
            }
            set
            {
                this.m_formScene = value;
            }
        }

        public Layer3DDataset Layer3DDataset
        {
            get
            {
                return this.m_layer3DDataset;
            }
            set
            {
                this.m_layer3DDataset = value;
            }
        }

        /// <summary>
        /// Lets callers see whether edits are still pending; UpdateTheme3D resets it to false only
        /// when all its steps succeed.
        /// </summary>
        public bool NeedUpDataTheme
        {
            get
            {
                return this.m_IsNeeUpDataTheme;
            }
            set
            {
                this.m_IsNeeUpDataTheme = value;
            }
        }

        public string ThemeUnique3DName
        {
            get { return this.m_themeUnique3DName; }
            set { this.m_themeUnique3DName = value; }
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 更新控件的初始值
        /// </summary>
        private void UpdateControl()
        {            
            try
            {
                //对查询表达式的值进行更新
                this.m_comboBoxExpression.Items.Clear();
                // Every field name of the dataset is listed, so a field can be chosen directly as
                // the unique expression.
                FieldInfos fieldInfos = DatasetVector.FieldInfos;                
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    this.m_comboBoxExpression.Items.Add(fieldInfo.Name );
                }

                // An expression that is not found as a field name, such as one built in the SQL
                // dialog, is put at the top so it still appears in the list.
                if (fieldInfos[this.m_themeUnique3D.UniqueExpression] == null)
                {
                    this.m_comboBoxExpression.Items.Insert(0, this.m_themeUnique3D.UniqueExpression);
                }
                string expressionLabel = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme_Expression;
                // The localized label is kept as the last item; selecting it opens the SQL
                // expression dialog in m_comboBoxExpression_SelectedIndexChanged.
                this.m_comboBoxExpression.Items.Add(expressionLabel);

                this.m_comboBoxExpression.Text = this.m_themeUnique3D.UniqueExpression;

                if (this.m_comboBoxColorGradient.Items.Count > 0)
                {
                    GetColorScheme();
                }
                //对唯一值项的值进行更新

                this.m_themeUnique3DManager.Theme3DUnique = this.m_themeUnique3D;
                this.m_themeUnique3DManager.DatasetVector = m_datasetVector;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///  获取色彩配置
        /// </summary>
        private void GetColorScheme()
        {
            try
            {
                
                // Math.Max turns any negative index into 0, so the first scheme is used then; the
                // gradient handler only acts while its combo has focus, so this programmatic
                // selection leaves the item colors unchanged.
                this.m_comboBoxColorGradient.SelectedIndex = Math.Max(UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
       
        /// <summary>
        /// 查询表达式值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxExpression_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Programmatic changes to Items, Text or SelectedIndex also raise this event; only
                // a focused combo counts as a user pick.
                if (this.m_comboBoxExpression.Focused)
                {
                    bool needClone = false;
                    // needClone marks that the items must be rebuilt; for example, picking field B
                    // while the expression is A sets it.
                    if (this.m_comboBoxExpression.Text != string.Empty && this.m_themeUnique3D.UniqueExpression != this.m_comboBoxExpression.Text)
                    {
                        needClone = true;
                    }

                    // The last item is the label added by UpdateControl, not a usable expression.
                    if (this.m_comboBoxExpression.SelectedIndex == (this.m_comboBoxExpression.Items.Count - 1))
                    {
                        // The dialog is limited to fields of these nine types and starts from the
                        // current expression.
                        List<FieldType> fieldTypes = new List<FieldType>();
                        fieldTypes.Add(FieldType.Boolean);
                        fieldTypes.Add(FieldType.Byte);
                        fieldTypes.Add(FieldType.Char);
                        fieldTypes.Add(FieldType.DateTime);
                        fieldTypes.Add(FieldType.Double);
                        fieldTypes.Add(FieldType.Int16);
                        fieldTypes.Add(FieldType.Int32);
                        fieldTypes.Add(FieldType.Single);
                        fieldTypes.Add(FieldType.Text);
                        SQLExpressionForm sqlExpressionForm = new SQLExpressionForm(new Dataset[] { m_datasetVector }, true);
                        sqlExpressionForm.SQLSentence = this.m_themeUnique3D.UniqueExpression;
                        sqlExpressionForm.FieldTypes = fieldTypes.ToArray();
                        // A cancelled dialog or an empty sentence keeps the old expression.
                        if (sqlExpressionForm.ShowDialog() == DialogResult.OK && sqlExpressionForm.SQLSentence != string.Empty)
                        {
                            this.m_themeUnique3D.UniqueExpression = sqlExpressionForm.SQLSentence;
                            if (!this.m_comboBoxExpression.Items.Contains(this.m_themeUnique3D.UniqueExpression))
                            {
                                // A new expression goes just before the label so the label stays
                                // last.
                                this.m_comboBoxExpression.Items.Insert(this.m_comboBoxExpression.Items.Count - 1, this.m_themeUnique3D.UniqueExpression);
                            }
                        }
                        // Resetting Text replaces the label text with the expression whether or
                        // not the dialog changed it, and the items are rebuilt in both cases.
                        this.m_comboBoxExpression.Text = this.m_themeUnique3D.UniqueExpression;
                        needClone = true;
                    }
                    else
                    {
                        Control tempControl =sender as Control;
                        if (tempControl.Focused)
                        {
                            // The picked entry becomes the expression; the rebuild below reads the
                            // same text from the combo.
                            this.m_themeUnique3D.UniqueExpression = this.m_comboBoxExpression.Text;  
                        }
                        
                    }
                    
                    if (needClone)
                    {
                        // The rebuild and recolor come before the apply-or-flag step, so the layer
                        // gets the new items; any exception here, including one RefreshTheme3D
                        // passes on, is swallowed by the empty catch, leaving the layer untouched.
                        this.RefreshTheme3D();

                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            UpdateTheme3D();
                        }
                        else
                        {
                            this.m_IsNeeUpDataTheme = true;
                        }
                    }
                }
            }
            catch 
            {
 
            }
        }

        /// <summary>
        /// 颜色渐变方案改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxColorGradient_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only user picks recolor; the default selection made by GetColorScheme happens
                // without focus.
                if (this.m_comboBoxColorGradient.Focused)
                {                    
                    // Choosing the last scheme entry leaves the colors unchanged.
                    if (this.m_comboBoxColorGradient.SelectedIndex !=
                                        (this.m_comboBoxColorGradient.Items.Count - 1))
                    {
                        // One color is made per existing item; with 5 items, MakeColors(5) gives
                        // colors 0 to 4 for items 0 to 4.
                        Colors themeUnique3DColors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(this.m_themeUnique3D.Count);

                        // Line and region items get the color as both line and fill color, point
                        // items as marker color, and any other dataset type as line color only.
                        if (this.m_datasetVector.Type == DatasetType.Line ||
                            this.m_datasetVector.Type == DatasetType.Line3D
                            || this.m_datasetVector.Type == DatasetType.Region ||
                            this.m_datasetVector.Type == DatasetType.Region3D)
                        {
                            for (int i = 0; i < themeUnique3DColors.Count; i++)
                            {
                                this.m_themeUnique3D[i].Style.LineColor = themeUnique3DColors[i];
                                this.m_themeUnique3D[i].Style.FillForeColor = themeUnique3DColors[i];
                            }
                        }
                        else if (this.m_datasetVector.Type == DatasetType.Point || this.m_datasetVector.Type == DatasetType.Point3D)
                        {
                            for (int i = 0; i < themeUnique3DColors.Count; i++)
                            {
                                this.m_themeUnique3D[i].Style.MarkerColor = themeUnique3DColors[i];
                            }
                        }
                        else
                        {
                            for (int i = 0; i < themeUnique3DColors.Count; i++)
                            {
                                this.m_themeUnique3D[i].Style.LineColor = themeUnique3DColors[i];
                            }
                        }
                        // Reassigning the theme makes the grid take up the new colors.
                        this.m_themeUnique3DManager.Theme3DUnique = this.m_themeUnique3D;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            UpdateTheme3D();
                        }
                        else
                        {
                            this.m_IsNeeUpDataTheme = true;
                        }
                    }                
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 查询表达式编辑框失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxExpression_LostFocus(object sender, EventArgs e)
        {
            try
            {                
                // The label text and an empty box are never taken as an expression; in those
                // cases, and when nothing changed, the box is reset to the current expression.
                if (this.m_themeUnique3D.UniqueExpression != this.m_comboBoxExpression.Text &&
                    this.m_comboBoxExpression.Text != string.Empty &&
                    this.m_comboBoxExpression.Text != SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme_Expression)
                {
                    this.m_themeUnique3D.UniqueExpression = this.m_comboBoxExpression.Text;
                    this.RefreshTheme3D();

                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        UpdateTheme3D();
                    }
                    else
                    {
                        this.m_IsNeeUpDataTheme = true;
                    }
                }
                else
                {
                    this.m_comboBoxExpression.Text = this.m_themeUnique3D.UniqueExpression;
                }
            }
            catch 
            {
 
            }
        }

        /// <summary>
        /// 查询表达式编辑键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxExpression_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {                
                // Only Enter with changed text acts; an empty box is reset to the current
                // expression instead of being applied.
                if (e.KeyCode == Keys.Enter && this.m_themeUnique3D.UniqueExpression != this.m_comboBoxExpression.Text)
                {
                    if (this.m_comboBoxExpression.Text != string.Empty)
                    {
                        this.m_themeUnique3D.UniqueExpression = this.m_comboBoxExpression.Text;
                        this.RefreshTheme3D();

                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            UpdateTheme3D();
                        }
                        else
                        {
                            this.m_IsNeeUpDataTheme = true;
                        }
                    }
                    else
                    {
                        this.m_comboBoxExpression.Text = this.m_themeUnique3D.UniqueExpression;
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Regenerates the items for the current combo text and gives them to the grid. Errors
        /// are passed on to the caller, so the old items stay and the layer is not updated.
        /// </summary>
        private void RefreshTheme3D()
        {
            try
            {
                // The rebuild must finish before the grid is given the theme, so the grid shows
                // the new items.
                this.DoRebuildThemeUnique3D();
                this.m_themeUnique3DManager.Theme3DUnique = this.m_themeUnique3D;
            }
            catch
            {
                throw;
            }
        }

        private void AddThemeUnique3DItem(Theme3DUnique tempThemeUnique3D)
        {
            try
            {
                // The edited theme object is emptied and refilled rather than replaced, so the
                // grid, which was given the same reference, sees the new items.
                this.m_themeUnique3D.Clear();
                // Needs a selected color scheme; colors are made for the new item count, so 7 new
                // items get 7 colors.
                Colors themeUnique3DColors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(tempThemeUnique3D.Count);
                // The same dataset-type color mapping as in the gradient handler; the colors of
                // the generated items are overwritten.
                if (this.m_datasetVector.Type == DatasetType.Line ||
                    this.m_datasetVector.Type == DatasetType.Line3D
                    || this.m_datasetVector.Type == DatasetType.Region ||
                    this.m_datasetVector.Type == DatasetType.Region3D)
                {
                    for (int i = 0; i < tempThemeUnique3D.Count; i++)
                    {
                        this.m_themeUnique3D.Add(tempThemeUnique3D[i]);
                        this.m_themeUnique3D[i].Style.LineColor = themeUnique3DColors[i];
                        this.m_themeUnique3D[i].Style.FillForeColor = themeUnique3DColors[i];
                    }
                }
                else if (this.m_datasetVector.Type == DatasetType.Point || this.m_datasetVector.Type == DatasetType.Point3D)
                {
                    for (int i = 0; i < tempThemeUnique3D.Count; i++)
                    {
                        this.m_themeUnique3D.Add(tempThemeUnique3D[i]);
                        this.m_themeUnique3D[i].Style.MarkerColor = themeUnique3DColors[i];
                    }
                }
                else
                {
                    for (int i = 0; i < tempThemeUnique3D.Count; i++)
                    {
                        this.m_themeUnique3D.Add(tempThemeUnique3D[i]);
                        this.m_themeUnique3D[i].Style.LineColor = themeUnique3DColors[i];
                    }
                }               
            }
            catch
            {

            }
        }

        private void DoRebuildThemeUnique3D()
        {
            try            
            {
                // Datasets over 3000 records are first checked for how many distinct values the
                // expression yields, and at most 3000 are allowed; smaller datasets cannot exceed
                // that, so they skip the query.
                bool isLoad = true;
                //如果记录数大与3000， 弹出提出信息：数据超过最大限度。
                if (this.m_datasetVector.RecordCount > 3000)
                {
                    // A static cursor without geometry is enough, since only the number of result
                    // rows is read.
                    QueryParameter queryParameter = new QueryParameter
                    {
                        CursorType = CursorType.Static,
                        HasGeometry = false
                    };
                    // The expression comes from the combo text, not from the theme; each caller
                    // makes the two equal before the rebuild runs.
                    string distinctField = string.Format("distinct {0}", this.m_comboBoxExpression.Text);

                    queryParameter.ResultFields = new string[] { distinctField };

                    Recordset recordset = null;
                    try
                    {
                        recordset = this.m_datasetVector.Query(queryParameter);
                        // With 50,000 records and 12 distinct values the check passes and items
                        // are built; with 5,000 records and 4,000 distinct values the message
                        // shows and the items stay as they are. A failing query is swallowed and
                        // the build goes ahead.
                        if (recordset == null || recordset.RecordCount > 3000)
                        {
                            isLoad = false;
                            MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_themeUniqueMaxCount, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch
                    { }
                    finally
                    {
                        // The recordset is released in every case, including after a failed query.
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }               
                if (isLoad)
                {
                    // Only the items of the generated theme are used; they are copied into the
                    // edited theme with new colors.
                    Theme3DUnique tempThemeUnique3D = Theme3DUnique.MakeDefault(this.DatasetVector, this.m_comboBoxExpression.Text);
                    AddThemeUnique3DItem(tempThemeUnique3D);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // Logged here and rethrown, so RefreshTheme3D does not hand the theme to the grid
                // after a failure.
                throw;
            }
        }

        /// <summary>
        /// 更新场景树结点
        /// </summary>
        private void UpDataLayer3DManagerTree()
        {
            try
            {

                // Requires FormScene to be a FormScene whose tree holds Layer3DDataset; otherwise
                // the exception is logged and the tree is not refreshed.
                SuperMap.UI.Layer3DsTree layer3DsTree = (this.m_formScene as FormScene).Layer3DsTree;
                SuperMap.UI.Layer3DsTreeNodeLayer3D node = layer3DsTree.FindNode(m_layer3DDataset) as SuperMap.UI.Layer3DsTreeNodeLayer3D;
                layer3DsTree.RefreshNode(node);                
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        #endregion

        #region 外部接口
        
        /// <summary>
        /// 关闭下拉框，写这个方法是因为当此窗体所在的DockBar变化的时候，挤压了实体风格的Panel，所以与这个Panel嵌套的实体风格窗体就弹了出来
        /// </summary>
        public void CloseStyle3DPicker()
        {
            try
            {
                this.m_themeUnique3DManager.CloseStyle3DPicker();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 提交唯一值专题图的数据到Layer3DDataset 对象中保存
        /// </summary>
        internal void UpdateTheme3D()
        {
            // Requires Layer3DDataset, whose Theme must be a Theme3DUnique, and FormScene; on any
            // failure the exception is logged.
            try
            {
                //更新UI
                Theme3DUnique theme3DUnique = this.m_layer3DDataset.Theme as Theme3DUnique;
                theme3DUnique.UniqueExpression = this.m_themeUnique3D.UniqueExpression;
                // The default style is copied into a new GeoStyle3D rather than shared with the
                // edited theme.
                theme3DUnique.DefaultStyle = new GeoStyle3D(this.m_themeUnique3D.DefaultStyle);
                // The layer's items are cleared and re-added, so items removed in the panel also
                // disappear from the layer.
                theme3DUnique.Clear();

                int index = 0;
                for (index = 0; index < this.m_themeUnique3D.Count; index++)
                {
                    // Each item is added as a new Theme3DUniqueItem built from the edited one, and
                    // its modelling-style flag is then set from the source on the index that Add
                    // returned.
                    int newIndex = theme3DUnique.Add(new Theme3DUniqueItem(this.m_themeUnique3D[index]));
                    theme3DUnique[newIndex].IsModellingStyleEnabled = this.m_themeUnique3D[index].IsModellingStyleEnabled;
                }
                theme3DUnique.IsDefaultModellingStyleEnabled = this.m_themeUnique3D.IsDefaultModellingStyleEnabled;

                // Pushing the data, redrawing the scene and refreshing the tree node come after
                // the theme changes, so all three show the updated theme.
                this.m_layer3DDataset.UpdateData();
                this.m_formScene.SceneControl.Scene.Refresh();
                this.UpDataLayer3DManagerTree();
                // Cleared last, so the pending flag is reset only when every step above succeeded.
                this.m_IsNeeUpDataTheme = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion      
    }
}
