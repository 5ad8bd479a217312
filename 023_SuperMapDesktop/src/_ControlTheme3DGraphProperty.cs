/*
 * Edits a 3D graph theme through a user control: combo boxes pick the chart type, graduated mode
 * and color scheme, and a grid lists the items with expression, style swatch and caption. Edits go
 * into the assigned Theme3DGraph; UpdateTheme3D copies its type, mode and items onto the theme of
 * Layer3DDataset and refreshes the scene and layer tree. Each handler calls UpdateTheme3D at once
 * when GlobalParameters.ThemeInstantRefresh is set, and otherwise raises NeedUpDataTheme.
 * Structural edits rebuild the grid from the theme, each row keeping its item in Tag, then
 * reselect rows by index. UpdateTheme3D needs FormScene and Layer3DDataset; expression lists need
 * DatasetVector.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Data.Processing;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using SuperMap.Desktop.UI.Controls;
    using SuperMap.Mapping;
    using SuperMap.Realspace;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Most handlers wrap their work in try/catch and write the exception's stack trace to the
    /// application output window instead of letting it propagate, so a failed edit leaves the theme
    /// partly changed but the control usable.
    /// </summary>
    internal class _ControlTheme3DGraphProperty : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Container that owns the tool strip and the context menu created with it; Dispose
        /// releases it together with those components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UILabel m_labelColorScheme;
        private SuperMap.Desktop.UI.ComboBoxColorScheme m_comboBoxColorGradient;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxGraphType;
        private SuperMap.Desktop.UI.UILabel m_labelGraphType;
        private SuperMap.Desktop.UI.UILabel m_labelGraduatedMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxGraduatedMode;
        private SuperMap.Desktop.UI.UIPanel panel1;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemoveItem;
        private System.Windows.Forms.ToolStripDropDownButton m_toolStripButtonAddItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSetItemStyle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonItemTop;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonItemUp;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonItemDown;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonItemBottom;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSetItemStyle;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemTop;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemUp;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemDown;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemBottom;
        /// <summary>
        /// Column indexes returned by Columns.Add in IntializeDataGridView: expression, style and
        /// title are added in that order, so they come out as 0, 1 and 2, and AddDataGridViewRows
        /// must add its cells in the same order.
        /// </summary>
        private int m_nColumnExpression;
        private int m_nColumnStyle;
        private int m_nColumnTitle;
        /// <summary>
        /// Re-entry guard for m_dataGridView_CellValueChanged: while true, value changes are
        /// ignored, so the handler can write the title cell itself without handling its own write
        /// as a user edit.
        /// </summary>
        private bool m_bSetValue;
        private IFormScene m_FormScene;
        private Theme3DGraph m_Theme3DGraph;
        private Layer3DDataset m_LayerDataset;
        private DatasetVector m_DatasetVector;
        private string m_theme3DGraphName;
        /// <summary>
        /// Backing field for NeedUpDataTheme: set when an edit is kept in Theme3DGraph but not yet
        /// pushed to the layer, cleared by UpdateTheme3D.
        /// </summary>
        private bool m_IsNeeUpDataTheme;
        /// <summary>
        /// Names of the numeric fields of DatasetVector, rebuilt by its setter; GetCellFieldsList
        /// offers them as choices in the expression drop-down.
        /// </summary>
        private List<string> m_allfieldExpressions;
        private _ControlStyle3DPicker m_ControlStyle3DPicker = null;
        private _CustomizeToolStripDropDown m_dropDown = null;
        /// <summary>
        /// Reused list of row indexes that the move and style handlers fill with the rows' new
        /// positions, so SetRowsSelected can reselect them after the grid is rebuilt.
        /// </summary>
        private List<int> m_rowIndexs = null;
        /// <summary>
        /// Copy of the first selected item's style taken when the symbol dialog opens;
        /// symbolDialog_GeoStyle3DChanged compares each new style against it to find which fill
        /// properties the user changed.
        /// </summary>
        private GeoStyle3D m_originGeoStyle = null;

        /// <summary>
        /// Win32 call returning the handle of the window that has keyboard focus in the calling
        /// thread, or zero if none.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr GetFocus();

        /// <summary>
        /// Win32 call returning nonzero when hWnd is a child or deeper descendant of hParent.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int IsChild(IntPtr hParent, IntPtr hWnd);

        /// <summary>
        /// Standard disposal: the designer container and the components it holds are released only
        /// on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The label and tool strip texts set here are placeholders that
        /// ProcessUIString replaces, and the context menu attached to the grid repeats the style
        /// and ordering commands of the tool strip; RegisterEvents binds both to the same handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(_ControlTheme3DGraphProperty));
            m_labelColorScheme = new SuperMap.Desktop.UI.UILabel();
            m_comboBoxColorGradient = new SuperMap.Desktop.UI.ComboBoxColorScheme();
            m_comboBoxGraphType = new SuperMap.Desktop.UI.UIComboBox();
            m_labelGraphType = new SuperMap.Desktop.UI.UILabel();
            m_labelGraduatedMode = new SuperMap.Desktop.UI.UILabel();
            m_comboBoxGraduatedMode = new SuperMap.Desktop.UI.UIComboBox();
            panel1 = new SuperMap.Desktop.UI.UIPanel();
            m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(components);
            m_toolStripButtonRemoveItem = new System.Windows.Forms.ToolStripButton();
            m_toolStripButtonAddItem = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            m_toolStripButtonSetItemStyle = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            m_toolStripButtonItemTop = new System.Windows.Forms.ToolStripButton();
            m_toolStripButtonItemUp = new System.Windows.Forms.ToolStripButton();
            m_toolStripButtonItemDown = new System.Windows.Forms.ToolStripButton();
            m_toolStripButtonItemBottom = new System.Windows.Forms.ToolStripButton();
            m_dataGridView = new System.Windows.Forms.DataGridView();
            m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            m_ToolStripMenuItemSetItemStyle = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            m_toolStripMenuItemTop = new System.Windows.Forms.ToolStripMenuItem();
            m_toolStripMenuItemUp = new System.Windows.Forms.ToolStripMenuItem();
            m_toolStripMenuItemDown = new System.Windows.Forms.ToolStripMenuItem();
            m_toolStripMenuItemBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // m_labelColorScheme
            //
            this.m_labelColorScheme.AutoSize = true;
            this.m_labelColorScheme.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColorScheme.Location = new System.Drawing.Point(3, 10);
            this.m_labelColorScheme.Name = "m_labelColorScheme";
            this.m_labelColorScheme.Size = new System.Drawing.Size(41, 12);
            this.m_labelColorScheme.TabIndex = 0;
            this.m_labelColorScheme.Text = "label1";
            //
            // m_comboBoxColorGradient
            //
            this.m_comboBoxColorGradient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxColorGradient.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxColorGradient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxColorGradient.DropDownHeight = 200;
            this.m_comboBoxColorGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColorGradient.FormattingEnabled = true;
            this.m_comboBoxColorGradient.Information = "";
            this.m_comboBoxColorGradient.IntegralHeight = false;
            this.m_comboBoxColorGradient.Location = new System.Drawing.Point(90, 1);
            this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
            this.m_comboBoxColorGradient.SelectedColorScheme = null;
            this.m_comboBoxColorGradient.Size = new System.Drawing.Size(162, 22);
            this.m_comboBoxColorGradient.TabIndex = 7;
            //
            // m_comboBoxGraphType
            //
            this.m_comboBoxGraphType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGraphType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGraphType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGraphType.FormattingEnabled = true;
            this.m_comboBoxGraphType.Information = "";
            this.m_comboBoxGraphType.Location = new System.Drawing.Point(90, 27);
            this.m_comboBoxGraphType.Name = "m_comboBoxGraphType";
            this.m_comboBoxGraphType.Size = new System.Drawing.Size(162, 20);
            this.m_comboBoxGraphType.TabIndex = 1;
            //
            // m_labelGraphType
            //
            this.m_labelGraphType.AutoSize = true;
            this.m_labelGraphType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGraphType.Location = new System.Drawing.Point(2, 34);
            this.m_labelGraphType.Name = "m_labelGraphType";
            this.m_labelGraphType.Size = new System.Drawing.Size(41, 12);
            this.m_labelGraphType.TabIndex = 2;
            this.m_labelGraphType.Text = "label2";
            //
            // m_labelGraduatedMode
            //
            this.m_labelGraduatedMode.AutoSize = true;
            this.m_labelGraduatedMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGraduatedMode.Location = new System.Drawing.Point(1, 59);
            this.m_labelGraduatedMode.Name = "m_labelGraduatedMode";
            this.m_labelGraduatedMode.Size = new System.Drawing.Size(41, 12);
            this.m_labelGraduatedMode.TabIndex = 3;
            this.m_labelGraduatedMode.Text = "label3";
            //
            // m_comboBoxGraduatedMode
            //
            this.m_comboBoxGraduatedMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGraduatedMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGraduatedMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGraduatedMode.FormattingEnabled = true;
            this.m_comboBoxGraduatedMode.Information = "";
            this.m_comboBoxGraduatedMode.Location = new System.Drawing.Point(91, 51);
            this.m_comboBoxGraduatedMode.Name = "m_comboBoxGraduatedMode";
            this.m_comboBoxGraduatedMode.Size = new System.Drawing.Size(162, 20);
            this.m_comboBoxGraduatedMode.TabIndex = 4;
            //
            // panel1
            //
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.m_toolStrip);
            this.panel1.Location = new System.Drawing.Point(-1, 83);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(262, 28);
            this.panel1.TabIndex = 5;
            //
            // m_toolStrip
            //
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonRemoveItem,
            this.m_toolStripButtonAddItem,
            this.toolStripSeparator1,
            this.m_toolStripButtonSetItemStyle,
            this.toolStripSeparator2,
            this.m_toolStripButtonItemTop,
            this.m_toolStripButtonItemUp,
            this.m_toolStripButtonItemDown,
            this.m_toolStripButtonItemBottom});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 3);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(262, 25);
            this.m_toolStrip.TabIndex = 2;
            this.m_toolStrip.Text = "toolStrip1";
            //
            // m_toolStripButtonRemoveItem
            //
            this.m_toolStripButtonRemoveItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemoveItem.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete_16;
            this.m_toolStripButtonRemoveItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemoveItem.Name = "m_toolStripButtonRemoveItem";
            this.m_toolStripButtonRemoveItem.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonRemoveItem.Text = "toolStripButton1";
            //
            // m_toolStripButtonAddItem
            //
            this.m_toolStripButtonAddItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddItem.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_AddItem_16;
            this.m_toolStripButtonAddItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddItem.Name = "m_toolStripButtonAddItem";
            this.m_toolStripButtonAddItem.Size = new System.Drawing.Size(29, 22);
            this.m_toolStripButtonAddItem.Text = "toolStripButton2";
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            //
            // m_toolStripButtonSetItemStyle
            //
            this.m_toolStripButtonSetItemStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSetItemStyle.Image = global::SuperMap.Desktop.Properties.Resources.Image_FillSymbol_16;
            this.m_toolStripButtonSetItemStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSetItemStyle.Name = "m_toolStripButtonSetItemStyle";
            this.m_toolStripButtonSetItemStyle.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonSetItemStyle.Text = "toolStripButton3";
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            //
            // m_toolStripButtonItemTop
            //
            this.m_toolStripButtonItemTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonItemTop.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveFirst_16;
            this.m_toolStripButtonItemTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonItemTop.Name = "m_toolStripButtonItemTop";
            this.m_toolStripButtonItemTop.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonItemTop.Text = "toolStripButton4";
            //
            // m_toolStripButtonItemUp
            //
            this.m_toolStripButtonItemUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonItemUp.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveUp_16;
            this.m_toolStripButtonItemUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonItemUp.Name = "m_toolStripButtonItemUp";
            this.m_toolStripButtonItemUp.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonItemUp.Text = "toolStripButton5";
            //
            // m_toolStripButtonItemDown
            //
            this.m_toolStripButtonItemDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonItemDown.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveDown_16;
            this.m_toolStripButtonItemDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonItemDown.Name = "m_toolStripButtonItemDown";
            this.m_toolStripButtonItemDown.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonItemDown.Text = "toolStripButton6";
            //
            // m_toolStripButtonItemBottom
            //
            this.m_toolStripButtonItemBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonItemBottom.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveLast_16;
            this.m_toolStripButtonItemBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonItemBottom.Name = "m_toolStripButtonItemBottom";
            this.m_toolStripButtonItemBottom.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonItemBottom.Text = "toolStripButton7";
            //
            // m_dataGridView
            //
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeColumns = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.ContextMenuStrip = this.m_contextMenuStrip;
            this.m_dataGridView.Location = new System.Drawing.Point(2, 117);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersWidth = 30;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(256, 314);
            this.m_dataGridView.TabIndex = 6;
            //
            // m_contextMenuStrip
            //
            this.m_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemSetItemStyle,
            this.toolStripMenuItem1,
            this.m_toolStripMenuItemTop,
            this.m_toolStripMenuItemUp,
            this.m_toolStripMenuItemDown,
            this.m_toolStripMenuItemBottom});
            this.m_contextMenuStrip.Name = "m_contextMenuStrip";
            this.m_contextMenuStrip.Size = new System.Drawing.Size(119, 120);
            //
            // m_ToolStripMenuItemSetItemStyle
            //
            this.m_ToolStripMenuItemSetItemStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_ToolStripMenuItemSetItemStyle.Name = "m_ToolStripMenuItemSetItemStyle";
            this.m_ToolStripMenuItemSetItemStyle.Size = new System.Drawing.Size(118, 22);
            this.m_ToolStripMenuItemSetItemStyle.Text = "修改风格";
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.AccessibleRole = System.Windows.Forms.AccessibleRole.Separator;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(115, 6);
            //
            // m_toolStripMenuItemTop
            //
            this.m_toolStripMenuItemTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripMenuItemTop.Name = "m_toolStripMenuItemTop";
            this.m_toolStripMenuItemTop.Size = new System.Drawing.Size(118, 22);
            this.m_toolStripMenuItemTop.Text = "置顶";
            //
            // m_toolStripMenuItemUp
            //
            this.m_toolStripMenuItemUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripMenuItemUp.Name = "m_toolStripMenuItemUp";
            this.m_toolStripMenuItemUp.Size = new System.Drawing.Size(118, 22);
            this.m_toolStripMenuItemUp.Text = "上移";
            //
            // m_toolStripMenuItemDown
            //
            this.m_toolStripMenuItemDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripMenuItemDown.Name = "m_toolStripMenuItemDown";
            this.m_toolStripMenuItemDown.Size = new System.Drawing.Size(118, 22);
            this.m_toolStripMenuItemDown.Text = "下移";
            //
            // m_toolStripMenuItemBottom
            //
            this.m_toolStripMenuItemBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripMenuItemBottom.Name = "m_toolStripMenuItemBottom";
            this.m_toolStripMenuItemBottom.Size = new System.Drawing.Size(118, 22);
            this.m_toolStripMenuItemBottom.Text = "置底";
            //
            // _ControlTheme3DGraphProperty
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_comboBoxGraduatedMode);
            this.Controls.Add(this.m_labelGraduatedMode);
            this.Controls.Add(this.m_labelGraphType);
            this.Controls.Add(this.m_comboBoxGraphType);
            this.Controls.Add(this.m_labelColorScheme);
            this.Controls.Add(this.m_comboBoxColorGradient);
            this.Name = "_ControlTheme3DGraphProperty";
            this.Size = new System.Drawing.Size(260, 437);
            this.panel1.ResumeLayout(false);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Scene window whose scene is refreshed by UpdateTheme3D and whose layer tree
        /// RefreshLayer3DNode updates; it must be a FormScene for that tree lookup to work.
        /// </summary>
        public IFormScene FormScene
        {
            get
            {
                return m_FormScene;
            }
            set
            {
                m_FormScene = value;
            }
        }

        /// <summary>
        /// Theme being edited. Its setter loads the controls from it and owns the subscription of
        /// the three handlers that write back into it.
        /// </summary>
        public Theme3DGraph Theme3DGraph
        {
            get
            {
                return m_Theme3DGraph;
            }
            set
            {
                // Handlers are detached first so they cannot act on the outgoing theme, and so
                // assigning the same theme twice does not subscribe them twice.
                if (m_Theme3DGraph != null)
                {
                    m_comboBoxGraphType.SelectedIndexChanged -= new EventHandler(m_comboBoxGraphType_SelectedIndexChanged);
                    m_comboBoxGraduatedMode.SelectedIndexChanged -= new EventHandler(m_comboBoxGraduatedMode_SelectedIndexChanged);
                    m_dataGridView.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
                }

                m_Theme3DGraph = value;
                if (m_Theme3DGraph != null)
                {
                    // The controls are loaded before the handlers are reattached; otherwise
                    // setting the combo box selections and filling the grid would raise change
                    // events that write the values straight back into the theme and trigger a
                    // refresh.
                    UpdateControlsValue();
                    m_comboBoxGraphType.SelectedIndexChanged += new EventHandler(m_comboBoxGraphType_SelectedIndexChanged);
                    m_comboBoxGraduatedMode.SelectedIndexChanged += new EventHandler(m_comboBoxGraduatedMode_SelectedIndexChanged);
                    m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
                }
            }
        }

        /// <summary>
        /// Scene layer whose Theme receives the edited items in UpdateTheme3D and whose dataset
        /// supplies the field list in m_dataGridView_CellValueChanged.
        /// </summary>
        public Layer3DDataset Layer3DDataset
        {
            get
            {
                return m_LayerDataset;
            }
            set
            {
                m_LayerDataset = value;
            }
        }

        /// <summary>
        /// Setting the dataset also rebuilds the list of numeric field names used by the expression
        /// drop-downs.
        /// </summary>
        public DatasetVector DatasetVector
        {
            get
            {
                return m_DatasetVector;
            }
            set
            {
                m_DatasetVector = value;
                // If reading FieldInfos throws, for example on a null dataset, the error is logged
                // before the list is cleared, so the old names stay in place.
                try
                {
                    FieldInfos fieldInfos = m_DatasetVector.FieldInfos;

                    if (m_allfieldExpressions == null)
                    {
                        m_allfieldExpressions = new List<string>();
                    }
                    m_allfieldExpressions.Clear();
                    // Only Int32, Int16, Double, Single and Byte fields count as numeric here;
                    // ShowExpressionPicker offers the same five types to the picker.
                    List<FieldType> paraTypes = new List<FieldType>();
                    //数值类型
                    paraTypes.Add(FieldType.Int32);
                    paraTypes.Add(FieldType.Int16);
                    paraTypes.Add(FieldType.Double);
                    paraTypes.Add(FieldType.Single);
                    paraTypes.Add(FieldType.Byte);
                    // Fields keep their dataset order, and GetCellFieldsList relies on that order
                    // when placing them around the current expression.
                    for (int i = 0; i < fieldInfos.Count; i++)
                    {
                        if (paraTypes.Contains(fieldInfos[i].Type))
                        {
                            m_allfieldExpressions.Add(fieldInfos[i].Name);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// Stored and returned as is; nothing in this control reads it.
        /// </summary>
        public string Theme3DGraphName
        {
            get
            {
                return m_theme3DGraphName;
            }
            set
            {
                m_theme3DGraphName = value;
            }
        }

        /// <summary>
        /// Raised instead of refreshing when GlobalParameters.ThemeInstantRefresh is off, so the
        /// owner knows the layer still shows the old theme; UpdateTheme3D sets it back to false.
        /// </summary>
        public bool NeedUpDataTheme
        {
            get
            {
                return m_IsNeeUpDataTheme;
            }
            set
            {
                m_IsNeeUpDataTheme = value;
            }
        }

        /// <summary>
        /// Turns false when the user leaves a title cell blank; that stops the refresh in
        /// m_dataGridView_CellValueChanged and tells m_dataGridView_CellEndEdit to put the item's
        /// caption back.
        /// </summary>
        private bool m_isCellValueAvailable = true;

        /// <summary>
        /// 获取或设置插入图表符号插入符号的颜色。
        /// </summary>
        public System.Drawing.Color DropLineColor
        {
            get
            {
                return m_dropLineColor;
            }
            set
            {
                m_dropLineColor = value;
            }
        }

        /// <summary>
        /// Band around the drop line last drawn during a drag, kept so the next DragOver or the end
        /// of the drag can invalidate it and erase the old line; Rectangle.Empty means nothing is
        /// drawn.
        /// </summary>
        private Rectangle m_preDragRect = Rectangle.Empty;
        private System.Drawing.Color m_dropLineColor = SystemColors.HotTrack;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _ControlTheme3DGraphProperty()
        {
            // Designer controls must exist before anything else touches them, so
            // InitializeComponent runs first.
            InitializeComponent();
            m_rowIndexs = new List<int>();
            m_ControlStyle3DPicker = new _ControlStyle3DPicker();
            m_dropDown = new _CustomizeToolStripDropDown();
            m_bSetValue = false;
            // Fills the scheme combo box before any theme is assigned, so
            // UpdateComboBoxColorGradient finds entries to select.
            this.m_comboBoxColorGradient.InitializeColorScheme();
            IntializeComboboxGraduatedMode();
            IntializeComboboxGraphType();
            // Must run before ProcessUIString, which sets header texts through the column indexes
            // that are assigned here.
            IntializeDataGridView();
            ProcessUIString();
            // Events are wired last so that filling the combo boxes and grid during construction
            // raises no handlers.
            RegisterEvents();
        }

        /// <summary>
        /// Replaces the placeholder texts with localized resource strings for the labels, the tool
        /// tips and the three column headers.
        /// </summary>
        private void ProcessUIString()
        {
            this.m_labelColorScheme.Text = RealspaceViewResources.String_Label_ColorScheme;
            this.m_labelGraphType.Text = RealspaceViewResources.String_Theme3DGraphProperty_LabelGraphType;
            this.m_labelGraduatedMode.Text = RealspaceViewResources.String_Theme3DGraphProperty_LabelGraduatedMode;
            this.m_toolStripButtonRemoveItem.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_RemoveItem;
            this.m_toolStripButtonAddItem.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_AddItem;
            this.m_toolStripButtonSetItemStyle.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_SetItemStyle;
            this.m_toolStripButtonItemTop.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_ItemTop;
            this.m_toolStripButtonItemUp.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_ItemUp;
            this.m_toolStripButtonItemDown.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_ItemDown;
            this.m_toolStripButtonItemBottom.ToolTipText = RealspaceViewResources.String_Theme3DGraphProperty_ItemBottom;
            this.m_dataGridView.Columns[this.m_nColumnExpression].HeaderText = RealspaceViewResources.String_Theme3DGraphProperty_ClmExpression;
            this.m_dataGridView.Columns[this.m_nColumnStyle].HeaderText = RealspaceViewResources.String_Theme3DGraphProperty_ClmStyle;
            this.m_dataGridView.Columns[this.m_nColumnTitle].HeaderText = RealspaceViewResources.String_Theme3DGraphProperty_ClmTitle;
        }

        /// <summary>
        /// Only the events that do not depend on a theme are wired here; the graph type, graduated
        /// mode and cell value handlers are attached by the Theme3DGraph setter. The color scheme
        /// handler stays attached and filters programmatic changes by checking Focused.
        /// </summary>
        private void RegisterEvents()
        {
            this.m_comboBoxColorGradient.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxColorGradient_SelectedIndexChanged);

            this.m_toolStripButtonRemoveItem.Click += new EventHandler(this.m_toolStripButtonRemoveItem_Click);
            this.m_toolStripButtonAddItem.Click += new EventHandler(this.m_toolStripButtonAddItem_Click);
            this.m_toolStripButtonSetItemStyle.Click += new EventHandler(this.m_toolStriptButtonSetItemStyle_Click);
            this.m_toolStripButtonItemTop.Click += new EventHandler(this.m_toolStripButtonItemTop_Click);
            this.m_toolStripButtonItemUp.Click += new EventHandler(this.m_toolStripButtonItemUp_Click);
            this.m_toolStripButtonItemDown.Click += new EventHandler(this.m_toolStripButtonItemDown_Click);
            this.m_toolStripButtonItemBottom.Click += new EventHandler(this.m_toolStripButtonItemBottom_Click);

            // Selection changes keep the tool strip buttons in step with what is selected, through
            // UpdateControlsEnabled.
            this.m_dataGridView.SelectionChanged += new EventHandler(this.m_dataGridView_SelectionChanged);
            // Committing on dirty state makes a pick in the expression combo box raise
            // CellValueChanged at once instead of when the cell is left.
            this.m_dataGridView.CurrentCellDirtyStateChanged += new EventHandler(this.m_dataGridView_CurrentCellDirtyStateChanged);
            this.m_dataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.m_dataGridView_CellBeginEdit);
            this.m_dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.m_dataGridView_CellEndEdit);
            this.m_dataGridView.DataError += new DataGridViewDataErrorEventHandler(this.DataGridView1_DataError);
            this.m_dataGridView.CellContentDoubleClick += new DataGridViewCellEventHandler(this.m_dataGridView_CellContentDoubleClick);
            // Dragging is started from mouse moves over the row headers; the other three drag
            // events run the drop side on the same grid.
            this.m_dataGridView.CellMouseMove += new DataGridViewCellMouseEventHandler(m_dataGridView_CellMouseMove);
            this.m_dataGridView.DragDrop += new DragEventHandler(m_dataGridView_DragDrop);
            this.m_dataGridView.DragEnter += new DragEventHandler(m_dataGridView_DragEnter);
            this.m_dataGridView.DragOver += new DragEventHandler(m_dataGridView_DragOver);

            // The context menu items share the tool strip handlers, so both paths act on the same
            // selection in the same way.
            this.m_ToolStripMenuItemSetItemStyle.Click += new EventHandler(this.m_toolStriptButtonSetItemStyle_Click);
            this.m_toolStripMenuItemTop.Click += new EventHandler(this.m_toolStripButtonItemTop_Click);
            this.m_toolStripMenuItemUp.Click += new EventHandler(this.m_toolStripButtonItemUp_Click);
            this.m_toolStripMenuItemDown.Click += new EventHandler(this.m_toolStripButtonItemDown_Click);
            this.m_toolStripMenuItemBottom.Click += new EventHandler(this.m_toolStripButtonItemBottom_Click);
            // A replacement style from this picker is applied whole to every selected item.
            this.m_ControlStyle3DPicker.GeoStyle3DChanged += new SuperMap.UI.GeoStyle3DChangedEventHandler(this.m_ControlStyle3DPicker_GeoStyle3DChanged);
        }

        #region UI控件的方法
        /// <summary>
        /// 初始化图表类型
        /// </summary>
        private void IntializeComboboxGraphType()
        {
            // Items are the display strings of the three chart types; the change handler turns the
            // selected string back into a type, so the conversions in _Theme3DToolkit must stay
            // inverse to each other.
            m_comboBoxGraphType.Items.Add(_Theme3DToolkit.ConvertGraphTypeToString(Theme3DGraphType.BAR3D));
            m_comboBoxGraphType.Items.Add(_Theme3DToolkit.ConvertGraphTypeToString(Theme3DGraphType.COMB));
            m_comboBoxGraphType.Items.Add(_Theme3DToolkit.ConvertGraphTypeToString(Theme3DGraphType.THREE_DIM_PEI));
        }

        /// <summary>
        /// 初始化分级模式
        /// </summary>
        private void IntializeComboboxGraduatedMode()
        {
            // Same string round trip as the chart type list, for the three graduated modes.
            m_comboBoxGraduatedMode.Items.Add(_Theme3DToolkit.ConvertGraduatedModeToString(GraduatedMode3D.CONSTANT));
            m_comboBoxGraduatedMode.Items.Add(_Theme3DToolkit.ConvertGraduatedModeToString(GraduatedMode3D.LINEAR));
            m_comboBoxGraduatedMode.Items.Add(_Theme3DToolkit.ConvertGraduatedModeToString(GraduatedMode3D.SQUAREROOT));
        }

        /// <summary>
        /// 初始化dataGridView
        /// </summary>
        private void IntializeDataGridView()
        {
            // Lets the grid receive its own row drags, handled in m_dataGridView_DragDrop.
            this.m_dataGridView.AllowDrop = true;
            DataGridViewComboBoxColumn column1 = new DataGridViewComboBoxColumn();
            // Columns.Add returns the new column's index, which is stored instead of assuming a
            // fixed position.
            m_nColumnExpression = m_dataGridView.Columns.Add(column1);
            // Hides the drop-down arrow so the expression cell reads as plain text until it is
            // edited.
            column1.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            column1.Width = 120;
            column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Shows the swatch made by BuildBitMap; with a fixed 36-pixel width while the other
            // two columns share the remaining space.
            DataGridViewImageColumn column2 = new DataGridViewImageColumn();
            m_nColumnStyle = m_dataGridView.Columns.Add(column2);
            column2.Width = 36;
            column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

            DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
            m_nColumnTitle = m_dataGridView.Columns.Add(column3);
            column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// 用于绘制 Drag and Drop 过程中的移动图标
        /// </summary>
        private DragDropEffects DrawDropLine()
        {
            // Returns Move while the pointer is over a place where a row could be dropped and None
            // elsewhere, which DragOver passes on to the system cursor.
            DragDropEffects effect = DragDropEffects.None;
            // Drawing on a Graphics from CreateGraphics is not kept by the grid; the next repaint
            // of that area erases it, which is how the old line is removed.
            Graphics grp = m_dataGridView.CreateGraphics();
            try
            {
                //得到鼠标的位置
                Point pMouse = m_dataGridView.PointToClient(System.Windows.Forms.Cursor.Position);
                Rectangle rectLastTime = m_preDragRect;

                DataGridView.HitTestInfo info = m_dataGridView.HitTest(pMouse.X, pMouse.Y);
                DataGridViewRow row = null;
                Point pLeft = Point.Empty;
                Point pRight = Point.Empty;
                // Over a row the line is drawn one pixel below the row's bottom edge, marking an
                // insert below that row, which matches targetRowIndex = RowIndex + 1 in the drop
                // handler.
                if (info.RowIndex >= 0)//在Row上，绘制Row的下框线
                {
                    row = m_dataGridView.Rows[info.RowIndex];
                    Rectangle rectOfRow = m_dataGridView.GetRowDisplayRectangle(row.Index, false);
                    pLeft = new Point(rectOfRow.Left, rectOfRow.Bottom + 1);
                    pRight = new Point(rectOfRow.Right, rectOfRow.Bottom + 1);
                }
                else if (info.Type == DataGridViewHitTestType.None)//超出Row，绘制最后一行的下框线
                {
                    // Over empty grid space the line goes under the last row, matching the drop
                    // handler's insert at Rows.Count.
                    row = m_dataGridView.Rows[m_dataGridView.Rows.Count - 1];
                    Rectangle rectOfRow = m_dataGridView.GetRowDisplayRectangle(row.Index, false);
                    pLeft = new Point(rectOfRow.Left, rectOfRow.Bottom + 1);
                    pRight = new Point(rectOfRow.Right, rectOfRow.Bottom + 1);
                }
                else if (info.Type == DataGridViewHitTestType.ColumnHeader || info.Type == DataGridViewHitTestType.TopLeftHeader)
                {
                    // Over the column header or top-left corner the line sits on the top edge of
                    // the first row, matching the drop handler's insert at index 0.
                    row = m_dataGridView.Rows[0];
                    Rectangle rectOfRow = m_dataGridView.GetRowDisplayRectangle(0, false);
                    pLeft = new Point(rectOfRow.Left, rectOfRow.Top);
                    pRight = new Point(rectOfRow.Right, rectOfRow.Top);
                }

                if (row != null)
                {
                    // Only an actual line position makes the drop allowed; other hit areas such as
                    // the scroll bars leave row null and the effect None.
                    effect = DragDropEffects.Move;

                    //记录绘制的绘制的Rect
                    this.m_preDragRect = new Rectangle(pLeft.X, pLeft.Y - 4, this.Width, 8);

                    //绘制一条直线段
                    Pen pn = new Pen(this.DropLineColor, 2);
                    // For example, if row 2 spans y = 50 to 73 on screen, a two-pixel line is
                    // drawn at y = 74 and the saved band covers y = 70 to 78.
                    grp.DrawLine(pn, pLeft, pRight);

                    pn.Dispose();
                }

                // The previous band is invalidated only when the line moved, so hovering over one
                // row does not repaint and flicker on every DragOver.
                if (rectLastTime != Rectangle.Empty && rectLastTime != this.m_preDragRect)
                {
                    m_dataGridView.Invalidate(rectLastTime);
                }
            }
            catch
            {
            }

            grp.Dispose();
            return effect;
        }

        /// <summary>
        /// Writes the chosen chart type into the edited theme; the layer only shows it after
        /// UpdateTheme3D.
        /// </summary>
        private void m_comboBoxGraphType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Theme3DGraph.Graph3DType = _Theme3DToolkit.ConvertStringToGraphType(m_comboBoxGraphType.SelectedItem.ToString());
            if (GlobalParameters.ThemeInstantRefresh)
            {
                UpdateTheme3D();
            }
            else
            {
                NeedUpDataTheme = true;
            }
        }

        private void m_comboBoxColorGradient_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Focused restricts this to a user's pick, so the programmatic selection in
                // UpdateComboBoxColorGradient does not recolor the items; the last entry of the
                // list never recolors them.
                if (this.m_comboBoxColorGradient.Focused && this.m_comboBoxColorGradient.SelectedIndex != this.m_comboBoxColorGradient.Items.Count - 1)
                {
                    // One color per item: with four items the scheme yields four colors, and item
                    // i gets color i as its fill foreground color.
                    Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(Theme3DGraph.Count);
                    for (int i = 0; i < colors.Count; i++)
                    {
                        Theme3DGraph[i].UniformStyle.FillForeColor = colors[i];
                    }

                    // Only the instant branch rebuilds the grid, so with deferred refresh the
                    // swatches keep their old colors until the grid is next rebuilt.
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        UpdateDataGirdView();
                        UpdateTheme3D();
                    }
                    else
                    {
                        NeedUpDataTheme = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the chosen graduated mode into the edited theme, with the same string round trip
        /// as the chart type.
        /// </summary>
        private void m_comboBoxGraduatedMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Theme3DGraph.GraduatedMode3D = _Theme3DToolkit.ConvertStringToGraduatedMode(m_comboBoxGraduatedMode.SelectedItem.ToString());
            if (GlobalParameters.ThemeInstantRefresh)
            {
                UpdateTheme3D();
            }
            else
            {
                NeedUpDataTheme = true;
            }
        }

        /// <summary>
        /// Removes every item whose row is selected or has a selected cell.
        /// </summary>
        private void m_toolStripButtonRemoveItem_Click(object sender, EventArgs e)
        {
            try
            {
                SortedList<int, Theme3DGraphItem> selectedRows = GetSortedSelectedGraphItems();
                // Removal runs from the highest index down so earlier removals do not shift the
                // indexes still to be removed: with keys {1, 3}, removing 3 first leaves index 1
                // still pointing at the right item.
                for (int i = selectedRows.Count - 1; i > -1; i--)
                {
                    Theme3DGraph.Remove(selectedRows.Keys[i]);
                }
                UpdateDataGirdView();

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    NeedUpDataTheme = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonAddItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The drop-down opens just below the add button; its bounds are in tool strip
                // coordinates, so they are converted to screen coordinates for
                // ShowExpressionPicker.
                ToolStripDropDownItem ddi = sender as ToolStripDropDownItem;
                Point pDropDown = new Point(ddi.Bounds.Left, ddi.Bounds.Bottom);
                pDropDown = this.m_toolStrip.PointToScreen(pDropDown);
                ShowExpressionPicker(pDropDown);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonItemTop_Click(object sender, EventArgs e)
        {
            try
            {
                // An open cell editor is discarded before reordering, so it cannot commit a value
                // into a row that is about to be rebuilt.
                m_dataGridView.CancelEdit();
                SortedList<int, Theme3DGraphItem> selectedRows = GetSortedSelectedGraphItems();
                this.m_rowIndexs.Clear();
                // Keys ascend, and each item is copied, removed and reinserted at the next top
                // slot j. With keys {2, 4}: item 2 goes to index 0, which leaves index 4
                // untouched, then item 4 goes to index 1, so the selected items keep their
                // relative order and end up as rows 0 and 1.
                for (int i = 0, j = 0; i < selectedRows.Count; i++, j++)
                {
                    // A copy is inserted, because the original item is removed from the theme
                    // first.
                    Theme3DGraphItem rangeItem = new Theme3DGraphItem(selectedRows.Values[i]);
                    Theme3DGraph.Remove(selectedRows.Keys[i]);
                    Theme3DGraph.Insert(j, rangeItem);
                    this.m_rowIndexs.Add(j);
                }
                UpdateDataGirdView();
                this.SetRowsSelected(this.m_rowIndexs);

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    NeedUpDataTheme = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonItemUp_Click(object sender, EventArgs e)
        {
            try
            {
                m_dataGridView.CancelEdit();
                SortedList<int, Theme3DGraphItem> selectedRows = GetSortedSelectedGraphItems();
                this.m_rowIndexs.Clear();
                // Ascending order lets adjacent selections move together: keys {2, 3} swap 1 and
                // 2, then 2 and 3, giving rows 1 and 2. UpdateControlsEnabled disables the up
                // commands when row 0 is selected, so key - 1 stays at 0 or above.
                for (int i = 0; i < selectedRows.Count; i++)
                {
                    Theme3DGraph.ExchangeItem(selectedRows.Keys[i] - 1, selectedRows.Keys[i]);
                    this.m_rowIndexs.Add(selectedRows.Keys[i] - 1);
                }
                UpdateDataGirdView();
                this.SetRowsSelected(this.m_rowIndexs);

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    NeedUpDataTheme = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonItemDown_Click(object sender, EventArgs e)
        {
            try
            {
                m_dataGridView.CancelEdit();
                SortedList<int, Theme3DGraphItem> selectedRows = GetSortedSelectedGraphItems();
                this.m_rowIndexs.Clear();
                // Descending order is the mirror of moving up: keys {2, 3} swap 3 and 4 first,
                // then 2 and 3. The down commands are disabled when the last row is selected.
                for (int i = selectedRows.Count - 1; i > -1; i--)
                {
                    Theme3DGraph.ExchangeItem(selectedRows.Keys[i], selectedRows.Keys[i] + 1);
                    this.m_rowIndexs.Add(selectedRows.Keys[i] + 1);
                }
                UpdateDataGirdView();
                this.SetRowsSelected(this.m_rowIndexs);

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    NeedUpDataTheme = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonItemBottom_Click(object sender, EventArgs e)
        {
            try
            {
                m_dataGridView.CancelEdit();
                SortedList<int, Theme3DGraphItem> selectedRows = GetSortedSelectedGraphItems();
                this.m_rowIndexs.Clear();
                // Walks from the highest key down, moving each item to the end minus j. With 5
                // items and keys {1, 3}: item 3 is removed and reinserted at 4, item 1 is removed
                // and reinserted at 3, giving rows 3 and 4 in their original order.
                for (int i = selectedRows.Count - 1, j = 0; i > -1; i--, j++)
                {
                    Theme3DGraphItem rangeItem = new Theme3DGraphItem(selectedRows.Values[i]);
                    Theme3DGraph.Remove(selectedRows.Keys[i]);
                    Theme3DGraph.Insert(Theme3DGraph.Count - j, rangeItem);
                    // Count is read after the Insert, so Count - 1 - j is the index just used.
                    this.m_rowIndexs.Add(Theme3DGraph.Count - 1 - j);
                }
                UpdateDataGirdView();
                this.SetRowsSelected(this.m_rowIndexs);

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    NeedUpDataTheme = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStriptButtonSetItemStyle_Click(object sender, EventArgs e)
        {
            try
            {
                SortedList<int, Theme3DGraphItem> selectedRows = GetSortedSelectedGraphItems();
                // The count is taken from SelectedRows, not from the merged list above; several
                // whole rows get the style dialog, while one row or a cell-only selection goes to
                // the symbol dialog.
                if (m_dataGridView.SelectedRows.Count > 1)
                {
                    _FormThemeItemStyle3D formThemeItemStyle = new _FormThemeItemStyle3D();
                    formThemeItemStyle.SymbolType = _SymbolType.Fill;
                    if (formThemeItemStyle.ShowDialog() == DialogResult.OK)
                    {
                        this.m_rowIndexs.Clear();
                        for (int i = 0; i < selectedRows.Count; i++)
                        {
                            int rowIndex = selectedRows.Keys[i];
                            // GetGeoStyle writes the dialog's style into each item's existing
                            // UniformStyle object, so the same settings reach every selected row.
                            formThemeItemStyle.GetGeoStyle(Theme3DGraph[rowIndex].UniformStyle);
                            this.m_rowIndexs.Add(rowIndex);
                        }
                        UpdateDataGirdView();
                        this.SetRowsSelected(this.m_rowIndexs);

                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            UpdateTheme3D();
                        }
                        else
                        {
                            NeedUpDataTheme = true;
                        }
                    }
                }
                else
                {
                    // The symbol dialog is opened with the first selected item's style as its
                    // start value.
                    ShowStylePicker(selectedRows);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Skips changes the handler itself causes, such as writing the title cell below,
                // and changes made while the grid is rebuilt.
                if (!m_bSetValue)
                {
                    int col = e.ColumnIndex;
                    int row = e.RowIndex;

                    if (col == m_nColumnExpression)//修改表达式
                    {
                        // Combo box cells hold the chosen expression as a string; a non-string
                        // value gives null here.
                        Theme3DGraph[row].GraphExpression = m_dataGridView[m_nColumnExpression, row].Value as string;
                        // Set before the title cell is written, so the nested CellValueChanged
                        // raised by that write is ignored.
                        m_bSetValue = true;
                        // The field lookup uses the layer's dataset, which is not necessarily the
                        // DatasetVector given to this control.
                        FieldInfos fieldInfos = (m_LayerDataset.Dataset as DatasetVector).FieldInfos;
                        if (fieldInfos.Contains(Theme3DGraph[row].GraphExpression))//含某字段
                        {
                            FieldInfo fieldInfo = fieldInfos[Theme3DGraph[row].GraphExpression];
                            // For a field the title becomes its caption, or its name when the
                            // caption is blank; for example a field whose caption is only spaces
                            // gets its name as title.
                            m_dataGridView[m_nColumnTitle, row].Value = (fieldInfo.Caption.Trim().Length > 0) ? fieldInfo.Caption : fieldInfo.Name;//标题处理
                        }
                        else//不含某字段
                        {
                            // An expression that is not a field name becomes its own title.
                            m_dataGridView[m_nColumnTitle, row].Value = Theme3DGraph[row].GraphExpression;
                        }

                        object title = m_dataGridView[m_nColumnTitle, row].Value;
                        // The item caption is read back from the cell, so the theme and the grid
                        // show the same title.
                        Theme3DGraph[row].Caption = title.ToString();
                        m_bSetValue = false;
                    }
                    else if (col == m_nColumnTitle)//修改标题
                    {
                        // A title edit is taken only when non-blank; a blank or null value marks
                        // the cell invalid, and CellEndEdit then puts the old caption back.
                        object caption = m_dataGridView[m_nColumnTitle, row].Value;
                        if (caption != null)
                        {
                            string strCaption = caption.ToString();
                            if (strCaption.Trim().Length > 0)
                            {
                                Theme3DGraph[row].Caption = strCaption;
                                m_isCellValueAvailable = true;
                            }
                            else
                            {
                                m_isCellValueAvailable = false;
                            }
                        }
                        else
                        {
                            m_isCellValueAvailable = false;
                        }
                    }

                    // After a blank title no refresh happens, since the theme caption was not
                    // changed.
                    if (m_isCellValueAvailable)
                    {
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            UpdateTheme3D();
                        }
                        else
                        {
                            NeedUpDataTheme = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Always cleared, so an exception thrown while the guard is set cannot leave later
                // edits ignored.
                m_bSetValue = false;
            }
        }

        private void m_ControlStyle3DPicker_GeoStyle3DChanged(object sender, SuperMap.UI.GeoStyle3DChangedEventArgs e)
        {
            try
            {
                SortedList<int, Theme3DGraphItem> selectedRows = GetSortedSelectedGraphItems();
                this.m_rowIndexs.Clear();
                for (int i = 0; i < selectedRows.Count; i++)
                {
                    int rowIndex = selectedRows.Keys[i];

                    // Each item gets its own copy, so later changes to one item's style do not
                    // reach the others or the picker's style.
                    Theme3DGraph[rowIndex].UniformStyle = new GeoStyle3D(e.GeoStyle3D);
                    this.m_rowIndexs.Add(rowIndex);
                }
                UpdateDataGirdView();
                this.SetRowsSelected(this.m_rowIndexs);

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    NeedUpDataTheme = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Index 1 is the style column, given the order in which IntializeDataGridView adds
                // the columns.
                if (e.ColumnIndex == 1)
                {
                    SortedList<int, Theme3DGraphItem> selectedRows = GetSortedSelectedGraphItems();
                    ShowStylePicker(selectedRows);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Commits each change as soon as the cell is dirty, so a combo box pick is handled
                // before the cell loses focus.
                if (m_dataGridView.IsCurrentCellDirty)
                {
                    m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A drag starts only when the left button is held while the pointer moves over a
                // row header: ColumnIndex -1 is the row header column, RowIndex -1 the column
                // header, and Clicks 0 rules out the click itself.
                if (e.Button == System.Windows.Forms.MouseButtons.Left && e.RowIndex != -1 && e.ColumnIndex == -1 && e.Clicks == 0)
                {
                    BeginDragDrop();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_BeginDragDrop()
        {
            try
            {
                SortedList<int, Theme3DGraphItem> selectedRows = GetSortedSelectedGraphItems();

                if (selectedRows.Count > 0)
                {
                    this.DoDragDrop(selectedRows, DragDropEffects.Move);
                }
            }
            catch
            {
            }
        }

        private void m_dataGridView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // The payload is the selected-items list that BeginDragDrop passed to DoDragDrop,
                // fetched back by its exact type.
                SortedList<int, Theme3DGraphItem> selectedRows = e.Data.GetData(typeof(SortedList<int, Theme3DGraphItem>)) as SortedList<int, Theme3DGraphItem>;

                //目前先只支持单行的拖动
                if (selectedRows.Count == 1)
                {
                    // The row index is the one the item had when the drag started; the grid has
                    // not changed since, because DoDragDrop blocks until the drop.
                    int rowIndex = selectedRows.Keys[0];
                    Theme3DGraphItem rangeItem = Theme3DGraph[rowIndex];

                    //鼠标的位置
                    Point pMouse = new Point(e.X, e.Y);
                    pMouse = m_dataGridView.PointToClient(pMouse);
                    DataGridView.HitTestInfo info = m_dataGridView.HitTest(pMouse.X, pMouse.Y);
                    int targetRowIndex = -1; //这里的Row是拖动后将要Inset的位置
                    // targetRowIndex is the insert position counted in the grid before the move;
                    // it stays -1 over other areas, and the checks below then move nothing.
                    if (info.RowIndex < 0)
                    {
                        if (info.Type == DataGridViewHitTestType.None)
                        {
                            // Dropping below the last row inserts after it.
                            targetRowIndex = m_dataGridView.Rows.Count; //超出了Row范围，就插入最后一行的下面
                        }
                        else if (info.Type == DataGridViewHitTestType.ColumnHeader || info.Type == DataGridViewHitTestType.TopLeftHeader)
                        {
                            // Dropping on the column header inserts before the first row.
                            targetRowIndex = 0;
                        }
                    }
                    else
                    {
                        // Dropping on a row inserts below it, as the drop line in DrawDropLine
                        // shows.
                        targetRowIndex = info.RowIndex + 1; //插到当前Row的下面
                    }

                    bool isMoveCompleted = false;

                    Theme3DGraphItem tempRangeItem = null;
                    int selectRowIndex = -1;
                    //根据实际情况(从上往下拖动还是从下往上拖动)进行插入操作
                    {
                        int i = 0;
                        int j = 0;
                        // First pass handles downward moves. Example with rows 0 to 4, dragging
                        // row 1 onto row 3: target 4 is greater than 1 + 1, so item 1 is removed
                        // and reinserted at 4 - 1 - 0 = 3, directly under the old row 3, which has
                        // shifted up to index 2.
                        for (; i < selectedRows.Count; i++, j++)
                        {
                            selectRowIndex = selectedRows.Keys[i];
                            // A target at or just below the item's own slot is not a downward
                            // move, so the loop stops and the upward pass decides.
                            if (targetRowIndex <= (selectRowIndex + 1)) //根据对象在List中的位置判断是进行什么样的插入操作
                            {
                                break;
                            }
                            else
                            {
                                tempRangeItem = new Theme3DGraphItem(Theme3DGraph[selectRowIndex]);
                                Theme3DGraph.Remove(selectRowIndex);
                                Theme3DGraph.Insert(targetRowIndex - 1 - j, tempRangeItem);
                                isMoveCompleted = true;
                            }
                        }

                        // Second pass handles upward moves. Dragging row 3 onto row 0 gives target
                        // 1: item 3 is removed and reinserted at 1 + 0 = 1. Dragging row 2 onto
                        // itself (target 3) or onto row 1 (target 2) fails both tests, so nothing
                        // moves and nothing is refreshed.
                        if (i < selectedRows.Count)
                        {
                            for (int k = selectedRows.Count - 1, m = 0; k > -1; k--, m++)
                            {
                                selectRowIndex = selectedRows.Keys[k];
                                if (targetRowIndex >= selectRowIndex)
                                {
                                    break;
                                }
                                else
                                {
                                    tempRangeItem = new Theme3DGraphItem(Theme3DGraph[selectRowIndex]);
                                    Theme3DGraph.Remove(selectRowIndex);
                                    Theme3DGraph.Insert(targetRowIndex + m, tempRangeItem);
                                    isMoveCompleted = true;
                                }
                            }
                        }
                    }

                    // The grid is rebuilt only when an item moved, so a drop that changes nothing
                    // keeps the current selection.
                    if (isMoveCompleted)
                    {
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            UpdateTheme3D();
                            // The grid is rebuilt in both branches, so its row order always
                            // matches Theme3DGraph.
                            UpdateDataGirdView();
                        }
                        else
                        {
                            UpdateDataGirdView();
                            NeedUpDataTheme = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Any drag entering the grid is offered as a move; DragOver then narrows it to
                // where a line can be drawn.
                e.Effect = DragDropEffects.Move;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Runs on every pointer move during the drag, so the line follows the pointer.
                e.Effect = DrawDropLine();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // The field list is built fresh each time an expression cell starts editing, so it
                // reflects the expressions the other rows use at that moment.
                if (e.RowIndex != -1 && e.ColumnIndex == m_nColumnExpression)
                {
                    GetCellFieldsList(e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after a blank title was rejected; writing the caption back with the guard off
            // raises CellValueChanged again with a valid title.
            if (!m_isCellValueAvailable)
            {
                m_bSetValue = false;
                m_dataGridView[e.ColumnIndex, e.RowIndex].Value = Theme3DGraph[e.RowIndex].Caption;
                m_isCellValueAvailable = true;
            }
        }

        private void DataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            // Handling this event keeps the grid from showing its default error dialog when a cell
            // value does not fit its cell, such as a combo value not in the list.
            anError.Cancel = true;
        }

        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Button states depend on which rows are selected, so they are recomputed on every
            // selection change.
            UpdateControlsEnabled();
        }

        private void GetCellFieldsList(int rowIndex)
        {
            try
            {
                // Fills one expression combo cell with the numeric fields that no other row uses
                // yet, placed around the cell's current expression.
                DataGridViewComboBoxCell cbxCell = (this.m_dataGridView[this.m_nColumnExpression, rowIndex]) as DataGridViewComboBoxCell;
                List<string> listFieldCaption = new List<string>();
                // Collects the expressions of every other row; those fields are left out below so
                // two rows do not get the same field.
                if (this.m_dataGridView != null && this.m_dataGridView.Rows.Count >= 0)
                {
                    foreach (DataGridViewRow dataGridViewRow in this.m_dataGridView.Rows)
                    {
                        if (dataGridViewRow.Index != rowIndex)
                        {
                            listFieldCaption.Add(dataGridViewRow.Cells[this.m_nColumnExpression].Value.ToString());
                        }
                    }
                }
                //将第一项设为当前对应的字段
                if (cbxCell.Items.Count > 1 && cbxCell != null)
                {
                    cbxCell.Items.Insert(0, cbxCell.Value.ToString());
                    for (int i = cbxCell.Items.Count - 1; i > 0; i--)
                    {
                        cbxCell.Items.RemoveAt(i);
                    }
                }

                string expressionLast = cbxCell.Value.ToString();
                //判断是否包含当前，若包含，则标志置为true
                bool isContainCurrent = false;
                //下拉框下拉列表宽度，根据字段内容动态改变
                int nWidth = 0;
                // With no other rows every numeric field is offered; the other branch differs only
                // in skipping fields in use.
                if (listFieldCaption == null || listFieldCaption.Count == 0)
                {
                    // Fields listed before the current expression are inserted in front of it and
                    // those after it are appended, keeping field order. With fields A, B, C and
                    // current value B the list becomes A, B, C; with a current value X that is not
                    // a field it becomes A, B, C, X.
                    foreach (string item in m_allfieldExpressions)
                    {
                        if (item == expressionLast.ToString())
                        {
                            //当前表达式已在字段中，不再重复添加
                            isContainCurrent = true;
                            continue;
                        }
                        else
                        {
                            //如果之前就包含了当前表达式，则添加到下拉框；否则添加到下拉框倒数第一项的前面
                            if (isContainCurrent)
                            {
                                cbxCell.Items.Add(item);
                            }
                            else
                            {
                                cbxCell.Items.Insert(cbxCell.Items.Count - 1, item);
                            }
                            int newWidth = TextRenderer.MeasureText(item, this.Font).Width;
                            if (newWidth > nWidth)
                            {
                                nWidth = newWidth;
                            }
                        }
                    }
                    // The drop-down is made as wide as the widest added name, measured in the
                    // control's font, so long field names are not cut off.
                    cbxCell.DropDownWidth = nWidth;
                }
                else
                {
                    foreach (string item in m_allfieldExpressions)
                    {
                        if (item == expressionLast.ToString())
                        {
                            //当前表达式已在字段中，不再重复添加
                            isContainCurrent = true;
                            continue;
                        }
                        else if (!listFieldCaption.Contains(item))
                        {
                            //如果当前列表中没有此字段，则可以添加到下拉列表中
                            //如果之前就包含了当前表达式，则添加到下拉框；否则添加到下拉框倒数第一项的前面
                            if (isContainCurrent)
                            {
                                cbxCell.Items.Add(item);
                            }
                            else
                            {
                                cbxCell.Items.Insert(cbxCell.Items.Count - 1, item);
                            }

                            int newWidth = TextRenderer.MeasureText(item, this.Font).Width;
                            if (newWidth > nWidth)
                            {
                                nWidth = newWidth;
                            }
                        }
                    }
                    cbxCell.DropDownWidth = nWidth;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// 获取所有选中的行，并按行号从小到大排序
        /// </summary>
        private SortedList<int, Theme3DGraphItem> GetSortedSelectedGraphItems()
        {
            // Rows whose whole row is selected and rows that only have selected cells are merged,
            // each once, keyed by row index, so Keys always come out in ascending order for the
            // move handlers.
            SortedList<int, Theme3DGraphItem> sortedList = new SortedList<int, Theme3DGraphItem>();
            try
            {
                foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                {
                    // The value is the item stored in the row's Tag by AddDataGridViewRows.
                    sortedList.Add(row.Index, row.Tag as Theme3DGraphItem);
                }

                foreach (DataGridViewCell cell in m_dataGridView.SelectedCells)
                {
                    // The ContainsKey check stops a row that is both selected and has selected
                    // cells from being added twice, which SortedList.Add would reject.
                    if (!sortedList.ContainsKey(cell.RowIndex))
                    {
                        DataGridViewRow row = m_dataGridView.Rows[cell.RowIndex];
                        sortedList.Add(row.Index, row.Tag as Theme3DGraphItem);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return sortedList;
        }

        /// <summary>
        /// 显示符号选择器
        /// </summary>
        /// <param name="selectedItems">选中的节点</param>
        private void ShowStylePicker(SortedList<int, Theme3DGraphItem> selectedItems)
        {
            SuperMap.UI.SymbolDialog symbolDialog = null;

            try
            {
                // The snapshot is a copy, so the comparisons in symbolDialog_GeoStyle3DChanged
                // stay against the style the dialog opened with; with no selection, Keys[0] throws
                // and the error is logged.
                m_originGeoStyle = new GeoStyle3D(Theme3DGraph[selectedItems.Keys[0]].UniformStyle);
                // The dialog is set up for fill symbols from the workspace resources, starting
                // from the snapshot style.
                symbolDialog = CommonToolkit.FormWrap.InitSymbolDialog(Application.ActiveApplication.Workspace.Resources, SuperMap.Data.SymbolType.Fill, m_originGeoStyle, true);
                symbolDialog.FillSettingOpaqueControlEnabled = true;
                // Style changes reach the items live through this event while the dialog is open,
                // not when it closes.
                symbolDialog.GeoStyle3DChanged += new SuperMap.UI.GeoStyle3DChangedEventHandler(this.symbolDialog_GeoStyle3DChanged);
                Form mainForm = Application.ActiveApplication.MainForm as Form;
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                // Modal; the finally block runs only after the dialog closes, so the handler is
                // detached and the cursor reset once per dialog.
                symbolDialog.ShowDialog(mainForm);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (symbolDialog != null)
                {
                    symbolDialog.GeoStyle3DChanged -= new SuperMap.UI.GeoStyle3DChangedEventHandler(symbolDialog_GeoStyle3DChanged);
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        private void symbolDialog_GeoStyle3DChanged(object sender, SuperMap.UI.GeoStyle3DChangedEventArgs e)
        {
            try
            {
                SortedList<int, Theme3DGraphItem> selectedRows = GetSortedSelectedGraphItems();
                GeoStyle3D style3D = e.GeoStyle3D;
                this.m_rowIndexs.Clear();
                for (int i = 0; i < selectedRows.Count; i++)
                {
                    int rowIndex = selectedRows.Keys[i];

                    // Only fill properties that differ from the snapshot are copied, so settings
                    // the user did not touch keep each item's own value. For example, with one red
                    // and one blue item, changing only the gradient mode sets that mode on both
                    // while they keep their colors.
                    if (m_originGeoStyle.FillBackColor != style3D.FillBackColor)
                    {
                        this.Theme3DGraph[rowIndex].UniformStyle.FillBackColor = style3D.FillBackColor;
                    }

                    if (m_originGeoStyle.FillForeColor != style3D.FillForeColor)
                    {
                        this.Theme3DGraph[rowIndex].UniformStyle.FillForeColor = style3D.FillForeColor;
                    }

                    if (m_originGeoStyle.FillGradientAngle != style3D.FillGradientAngle)
                    {
                        this.Theme3DGraph[rowIndex].UniformStyle.FillGradientAngle = style3D.FillGradientAngle;
                    }

                    if (m_originGeoStyle.FillGradientMode != style3D.FillGradientMode)
                    {
                        this.Theme3DGraph[rowIndex].UniformStyle.FillGradientMode = style3D.FillGradientMode;
                    }

                    if (m_originGeoStyle.FillGradientOffsetRatioX != style3D.FillGradientOffsetRatioX)
                    {
                        this.Theme3DGraph[rowIndex].UniformStyle.FillGradientOffsetRatioX = style3D.FillGradientOffsetRatioX;
                    }

                    if (m_originGeoStyle.FillGradientOffsetRatioY != style3D.FillGradientOffsetRatioY)
                    {
                        this.Theme3DGraph[rowIndex].UniformStyle.FillGradientOffsetRatioY = style3D.FillGradientOffsetRatioY;
                    }

                    if (m_originGeoStyle.FillSymbolID != style3D.FillSymbolID)
                    {
                        this.Theme3DGraph[rowIndex].UniformStyle.FillSymbolID = style3D.FillSymbolID;
                    }
                    this.m_rowIndexs.Add(rowIndex);
                }
                UpdateDataGirdView();
                this.SetRowsSelected(this.m_rowIndexs);

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    NeedUpDataTheme = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置items是否选中
        /// </summary>
        /// <param name="rowIndexs">要选中的行号</param>
        private void SetRowsSelected(List<int> rowIndexs)
        {
            try
            {
                // Everything is deselected first, so only the listed rows end up selected.
                this.CancelAllSelect();
                for (int i = 0; i < rowIndexs.Count; i++)
                {
                    // Indexes refer to the rebuilt grid, which matches the theme order because
                    // UpdateDataGirdView was called just before.
                    m_dataGridView.Rows[rowIndexs[i]].Selected = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示表达式选择器
        /// </summary>
        /// <param name="pointAnchor">定位点</param>
        private void ShowExpressionPicker(Point pointAnchor)
        {
            try
            {
                // Each call makes a new drop-down that hosts a fresh picker, so no picker state
                // carries over between openings.
                _CustomizeToolStripDropDown dropDown = new _CustomizeToolStripDropDown();
                dropDown.LostFocus += new EventHandler(dropDown_LostFocus);
                _ThemeGraphItemExpressionPicker picker = new _ThemeGraphItemExpressionPicker();
                //设置外部表达式可用的字段类型
                List<FieldType> paraTypes = new List<FieldType>();
                //数值类型
                paraTypes.Add(FieldType.Int32);
                paraTypes.Add(FieldType.Int16);
                paraTypes.Add(FieldType.Double);
                paraTypes.Add(FieldType.Single);
                paraTypes.Add(FieldType.Byte);

                //已经选择的字段
                FieldInfos fieldInfos = DatasetVector.FieldInfos;
                // Fields already used by graph items are passed as exclusions, so the picker does
                // not offer them a second time.
                FieldInfoExCollection exclude = new FieldInfoExCollection();
                List<string> others = new List<string>();
                for (int i = 0; i < Theme3DGraph.Count; i++)
                {
                    int index = fieldInfos.IndexOf(Theme3DGraph[i].GraphExpression);
                    if (index >= 0)
                    {
                        FieldInfo field = fieldInfos[index];
                        exclude.Add(new FieldInfoEx(DatasetVector, field));
                    }
                    else
                    {
                        others.Add(Theme3DGraph[i].GraphExpression);
                    }
                }

                picker.ApplySelection += new EventHandler(this.picker_ApplySelection);
                picker.CancelSelection += new EventHandler(this.picker_CancelSelection);
                picker.SQLExpressionFormOpening += new EventHandler(this.picker_SQLExpressionFormOpening);
                picker.SQLExpressionFormClosed += new EventHandler(this.picker_SQLExpressionFormClosed);
                // The picker gets the scene layer, the five numeric field types and the exclusion
                // set.
                picker.Initialize(m_LayerDataset, paraTypes.ToArray(), exclude, false);
                // The drop-down is stored on the picker so the picker's event handlers can find
                // and close it.
                picker.Tag = dropDown;
                ToolStripControlHost cHost = new ToolStripControlHost(picker);
                // The host takes the ribbon font, so the picker matches the rest of the interface.
                cHost.Font = SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.GetRibbonFont();
                dropDown.Items.Add(cHost);
                dropDown.Show(pointAnchor);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新控件Enabled属性
        /// </summary>
        private void UpdateControlsEnabled()
        {
            // Remove and style need any selection; moving up needs the lowest selected row above
            // row 0, moving down the highest one above the last row. With five rows and rows 0 and
            // 2 selected, top and up are disabled and down and bottom enabled.
            SortedList<int, Theme3DGraphItem> selectedRows = GetSortedSelectedGraphItems();
            bool isRowAvailable = selectedRows.Count > 0;
            this.m_toolStripButtonRemoveItem.Enabled =
                this.m_toolStripButtonSetItemStyle.Enabled = isRowAvailable;
            this.m_toolStripButtonItemTop.Enabled = this.m_toolStripButtonItemUp.Enabled = isRowAvailable && selectedRows.Keys[0] > 0;
            this.m_toolStripButtonItemBottom.Enabled = this.m_toolStripButtonItemDown.Enabled = isRowAvailable && selectedRows.Keys[selectedRows.Count - 1] < m_dataGridView.Rows.Count - 1;
        }

        /// <summary>
        /// 更新控件值为图层专题图值
        /// </summary>
        private void UpdateControlsValue()
        {
            // Loads every control from Theme3DGraph; the Theme3DGraph setter calls it while the
            // write-back handlers are detached.
            UpdateComboBoxColorGradient();
            UpdateComboBoxGraphType(Theme3DGraph);
            UpdateComboBoxGraduatedMode(Theme3DGraph);
            UpdateDataGirdView();
        }

        #region 表达式选择器相关事件

        private void dropDown_LostFocus(object sender, EventArgs e)
        {
            try
            {
                //hWndChild为获得焦点控件的句柄
                ToolStripDropDown dropDown = sender as ToolStripDropDown;
                // Losing focus to one of the drop-down's own child windows, such as its hosted
                // picker, is not treated as leaving it.
                IntPtr hWndChild = GetFocus();//寻找焦点控件的句柄
                //获得焦点的控件不是下拉框的子窗口时才是真正失去焦点
                if ((IsChild(dropDown.Handle, hWndChild) == 0)
                    && dropDown.AutoClose)
                {
                    // Closes only when focus went outside the drop-down and AutoClose has not been
                    // turned off by picker_SQLExpressionFormOpening.
                    dropDown.Close(ToolStripDropDownCloseReason.AppFocusChange);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取消所有可能的选择
        /// </summary>
        private void CancelAllSelect()
        {
            try
            {
                // Clearing row selection does not clear single selected cells, so those are
                // cleared in a second pass.
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    row.Selected = false;
                }
                foreach (DataGridViewCell cell in m_dataGridView.SelectedCells)
                {
                    cell.Selected = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 选择项目事件
        /// </summary>
        /// <param name="sender">事件.</param>
        /// <param name="e">数据.</param>
        private void picker_ApplySelection(object sender, EventArgs e)
        {
            try
            {
                _ThemeGraphItemExpressionPicker picker = sender as _ThemeGraphItemExpressionPicker;
                ToolStripDropDown dropDown = picker.Tag as ToolStripDropDown;
                List<object> expressions = new List<object>();
                // The selected expressions are copied before the drop-down closes.
                expressions.AddRange(picker.SelectedExpressions);
                dropDown.Close(ToolStripDropDownCloseReason.CloseCalled);

                //建立一组颜色，根据个数
                ColorScheme scheme = m_comboBoxColorGradient.SelectedColorScheme;
                Colors colors = null;
                // A gradient scheme spreads its key colors evenly over the new items; any other
                // scheme takes random colors built from the key colors. Either way there is one
                // color per expression.
                if (scheme.IntervalColorBuildMethod == IntervalColorBuildMethod.ICBM_GRADIENT)
                {
                    colors = Colors.MakeGradient(expressions.Count, scheme.KeyColors.ToArray());
                }
                else
                {
                    colors = new Colors(ColorBuilderRandom.Build(expressions.Count, scheme.KeyColors.ToArray()));
                }

                //根据选择的表达式生成节点，并应用到专题图上
                for (int i = 0; i < expressions.Count; i++)
                {
                    object item = expressions[i];
                    Theme3DGraphItem rangeItem = new Theme3DGraphItem();
                    // A field gives its name as expression and its caption as title; any other
                    // selection, such as a typed expression, uses its string for both.
                    if (item is FieldInfoEx)
                    {
                        rangeItem.GraphExpression = (item as FieldInfoEx).Name;
                        rangeItem.Caption = (item as FieldInfoEx).Caption;
                    }
                    else
                    {
                        rangeItem.GraphExpression = item.ToString();
                        rangeItem.Caption = item.ToString();
                    }

                    // New items get the same color for outline and fill, and are added after the
                    // existing items.
                    rangeItem.UniformStyle.LineColor = colors[i];
                    rangeItem.UniformStyle.FillForeColor = colors[i];
                    Theme3DGraph.Add(rangeItem);
                }
                UpdateDataGirdView();

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    NeedUpDataTheme = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取消选择项目事件
        /// </summary>
        /// <param name="sender">事件.</param>
        /// <param name="e">数据.</param>
        private void picker_CancelSelection(object sender, EventArgs e)
        {
            try
            {
                _ThemeGraphItemExpressionPicker picker = sender as _ThemeGraphItemExpressionPicker;
                ToolStripDropDown dropDown = picker.Tag as ToolStripDropDown;
                // Closes the drop-down without adding anything.
                dropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 打开SQL表达式窗口事件
        /// </summary>
        /// <param name="sender">事件.</param>
        /// <param name="e">数据.</param>
        private void picker_SQLExpressionFormOpening(object sender, EventArgs e)
        {
            try
            {
                _ThemeGraphItemExpressionPicker picker = sender as _ThemeGraphItemExpressionPicker;
                ToolStripDropDown dropDown = picker.Tag as ToolStripDropDown;
                // While the SQL expression form is open focus leaves the drop-down; turning off
                // AutoClose keeps dropDown_LostFocus from closing it underneath the form.
                dropDown.AutoClose = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 关闭SQL表达式窗口事件
        /// </summary>
        /// <param name="sender">事件.</param>
        /// <param name="e">数据.</param>
        private void picker_SQLExpressionFormClosed(object sender, EventArgs e)
        {
            try
            {
                _ThemeGraphItemExpressionPicker picker = sender as _ThemeGraphItemExpressionPicker;
                ToolStripDropDown dropDown = picker.Tag as ToolStripDropDown;
                // Restores normal closing and returns focus to the drop-down, so a later click
                // outside closes it again.
                dropDown.AutoClose = true;
                dropDown.Focus();
            }
            catch
            {
            }
        }
        #endregion

        #region 控件值更新
        //更新图表类型
        private void UpdateComboBoxGraphType(Theme3DGraph Theme3DGraph)
        {
            try
            {
                // Selects the item whose display string matches the theme's chart type; a type
                // outside the three listed leaves the selection unchanged.
                string graphType = _Theme3DToolkit.ConvertGraphTypeToString(Theme3DGraph.Graph3DType);
                m_comboBoxGraphType.SelectedItem = graphType;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //更新颜色渐变
        private void UpdateComboBoxColorGradient()
        {
            try
            {
                if (this.m_comboBoxColorGradient.Items.Count > 0)
                {
                    // Picks the scheme named DefaultGrid; if the manager does not find it and
                    // returns -1, Math.Max falls back to the first entry.
                    this.m_comboBoxColorGradient.SelectedIndex = Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //更新分级模式
        private void UpdateComboBoxGraduatedMode(Theme3DGraph Theme3DGraph)
        {
            try
            {
                // Selects the display string for the theme's graduated mode, with the same
                // matching as the chart type.
                string graduatedMode = _Theme3DToolkit.ConvertGraduatedModeToString(Theme3DGraph.GraduatedMode3D);
                m_comboBoxGraduatedMode.SelectedItem = graduatedMode;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新dataGridView
        /// </summary>
        private void UpdateDataGirdView()
        {
            try
            {
                // The grid is rebuilt in full instead of patched, so row indexes always match item
                // indexes in Theme3DGraph.
                m_dataGridView.Rows.Clear();
                AddDataGridViewRows(Theme3DGraph);
                // No cell is left current after the rebuild, so nothing starts editing; callers
                // that need a selection set it afterwards with SetRowsSelected.
                m_dataGridView.CurrentCell = null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将range的列表添加到dataGridView中
        /// </summary>
        /// <returns>返回Grid中行数</returns>
        private int AddDataGridViewRows(Theme3DGraph Theme3DGraph)
        {
            // Rows are collected first and added in one AddRange call rather than one at a time.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            try
            {
                for (int i = 0; i < Theme3DGraph.Count; i++)
                {
                    Theme3DGraphItem itemTemp = Theme3DGraph[i];
                    DataGridViewRow row = new DataGridViewRow();

                    DataGridViewComboBoxCell cbxCell = new DataGridViewComboBoxCell();
                    cbxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    // The combo cell starts with the current expression as its only item, so its
                    // value is valid; GetCellFieldsList adds the other choices when editing
                    // begins.
                    cbxCell.Items.Add(itemTemp.GraphExpression.ToString());
                    cbxCell.Value = itemTemp.GraphExpression.ToString();
                    row.Cells.Add(cbxCell);

                    DataGridViewImageCell imgCell = new DataGridViewImageCell();
                    // Each row gets a newly drawn swatch of the item's outline and fill colors.
                    imgCell.Value = BuildBitMap(itemTemp.UniformStyle);
                    row.Cells.Add(imgCell);

                    DataGridViewTextBoxCell txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = itemTemp.Caption;
                    row.Cells.Add(txtCell);

                    // The Tag links the row to its item; GetSortedSelectedGraphItems reads it
                    // back.
                    row.Tag = itemTemp;
                    rows.Add(row);
                }
                this.m_dataGridView.Rows.AddRange(rows.ToArray());
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return m_dataGridView.Rows.Count;
        }

        /// <summary>
        /// 开始拖拽事件
        /// </summary>
        private void BeginDragDrop()
        {
            try
            {
                // Drag payload is the current selection, keyed by row index; the drop handler uses
                // only a single-row payload.
                SortedList<int, Theme3DGraphItem> selectedRows = GetSortedSelectedGraphItems();
                if (selectedRows.Count > 0)
                {
                    // DoDragDrop blocks until the drop finishes or is cancelled; the drop line is
                    // erased only after that.
                    this.DoDragDrop(selectedRows, DragDropEffects.Move);
                    // Invalidating the saved band erases the last drawn line, and resetting it
                    // means the next drag starts with no old band to clear.
                    if (m_preDragRect != Rectangle.Empty)
                    {
                        m_dataGridView.Invalidate(m_preDragRect);
                        m_preDragRect = Rectangle.Empty;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 生成缩略符号
        /// </summary>
        /// <param name="style3D">原始的GeoStyle3D</param>
        /// <returns>缩略符号大小为33*17</returns>
        private Bitmap BuildBitMap(GeoStyle3D style3D)
        {
            // Swatch size 33 by 17 pixels; the rectangle runs from (1, 1) to (30, 15), leaving a
            // small margin inside the bitmap.
            Bitmap result = new Bitmap(33, 17);
            Point2Ds points = new Point2Ds();
            points.Add(new Point2D(1, 1));
            points.Add(new Point2D(1, 15));
            points.Add(new Point2D(30, 15));
            points.Add(new Point2D(30, 1));
            // Only the outline color, fill foreground color and a thin line width are taken from
            // the 3D style; the other fill settings are not shown in the swatch.
            GeoRegion region = new GeoRegion(points);
            region.Style = new GeoStyle();
            region.Style.LineColor = style3D.LineColor;
            region.Style.LineWidth = 0.01;
            region.Style.FillForeColor = style3D.FillForeColor;
            Graphics graph = Graphics.FromImage(result);
            // SuperMap's toolkit renders the region straight into the bitmap using the workspace
            // resources.
            SuperMap.Data.Toolkit.Draw(region, Application.ActiveApplication.Workspace.Resources, result);
            graph.Dispose();
            return result;
        }

        /// <summary>
        /// 执行1000次刷新数据
        /// </summary>
        private void Update1000()
        {
            for (int i = 0; i < 1000; i++)
            {
                Layer3DDataset.UpdateData();
            }
        }
        #endregion

        /// <summary>
        /// 更新图层
        /// </summary>
        public void UpdateTheme3D()
        {
            try
            {
                // Writes to the layer's current theme; if that theme is not a Theme3DGraph, the
                // cast gives null and the NullReferenceException is logged.
                Theme3D theme3D = Layer3DDataset.Theme;
                Theme3DGraph theme3DGraph = theme3D as Theme3DGraph;
                theme3DGraph.Graph3DType = Theme3DGraph.Graph3DType;
                theme3DGraph.GraduatedMode3D = Theme3DGraph.GraduatedMode3D;

                // The layer's items are cleared and replaced by copies, so the layer theme ends up
                // holding the same sequence as the edited theme.
                theme3DGraph.Clear();
                for (int i = 0; i < Theme3DGraph.Count; i++)
                {
                    theme3DGraph.Add(new Theme3DGraphItem(Theme3DGraph[i]));
                }
                // Recalculates the theme's value range after the items change, before the layer
                // reloads its data.
                theme3DGraph.CalculateExtremum();
                Layer3DDataset.UpdateData();
                // The layer reloads its data, then the scene redraws and the layer tree node
                // refreshes, so both show the new theme.
                this.m_FormScene.SceneControl.Scene.Refresh();
                this.RefreshLayer3DNode();
                // Cleared only when every step succeeded; an exception skips it, so the pending
                // flag stays raised.
                this.NeedUpDataTheme = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void RefreshLayer3DNode()
        {
            try
            {
                // The scene window is cast to FormScene to reach its layer tree; the layer's node
                // is found and redrawn so the tree shows the updated theme.
                SuperMap.UI.Layer3DsTree tree = (this.FormScene as FormScene).Layer3DsTree;
                SuperMap.UI.Layer3DsTreeNodeBase node = tree.FindNode(this.Layer3DDataset);
                tree.RefreshNode(node);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

}
