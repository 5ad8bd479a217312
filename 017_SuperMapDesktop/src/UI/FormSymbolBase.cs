/*
 * Implements a symbol picker dialog that browses a symbol library by group and reports the chosen
 * code and style. Setting SymbolLibrary builds the group tree in the drop-down combo. Selecting a
 * tree node fills the large-icon list view, and the code and name combos, with the group's child
 * groups, optional system styles and symbols. Choosing a list item, code or name keeps the list,
 * both combos and the information box in step, then repaints the preview, which draws the selected
 * item with the current GeoStyle. Subclasses supply the drawing sizes, the sample style, SymbolID
 * and the system-style drawing hooks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SuperMap.Data;
using System.ComponentModel;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 符号基类窗口
    /// </summary>
    public class FormSymbolBase : UIForm
    {
        #region 界面部分

        /// <summary>
        /// Width and height in pixels of every list bitmap and of the image list's image size. The
        /// system-style drawings place their shapes inside this 72×72 area, such as the line at
        /// y=36 and the square from 8 to 64 by 12 to 68.
        /// </summary>
        internal const int IMAGWIDTH = 72;

        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components;

        protected UILabel m_labelFindRegion;
        protected ListView m_listViewSymbol;
        protected UIGroupBox m_findBox;
        protected UILabel m_labelCode;
        protected UIGroupBox m_groupBoxPreview;
        protected UIButton m_buttonOK;
        protected UIButton m_btnCancel;
        /// <summary>
        /// Drop-down whose TreeView holds one node per SymbolGroup, with the group stored in the
        /// node's Tag. Its AfterSelect event decides which group the list view shows.
        /// </summary>
        internal ComboBoxTreeView m_comboBoxGroupTree;
        protected UITextBox m_textBoxInformation;
        protected UILabel m_labelInformation;
        protected UIComboBox m_comboBoxName;
        protected UILabel m_labelName;
        protected UIComboBox m_comboBoxCode;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. The constructor then replaces
        /// most display texts with localized resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSymbolBase));
            this.m_labelFindRegion = new UILabel();
            this.m_listViewSymbol = new ListView();
            this.m_findBox = new UIGroupBox();
            this.m_textBoxInformation = new UITextBox();
            this.m_labelInformation = new UILabel();
            this.m_comboBoxName = new UIComboBox();
            this.m_labelName = new UILabel();
            this.m_comboBoxCode = new UIComboBox();
            this.m_labelCode = new UILabel();
            this.m_groupBoxPreview = new UIGroupBox();
            this.m_picturePanelPreview = new PicturePanel();
            this.m_buttonOK = new UIButton();
            this.m_btnCancel = new UIButton();
            this.btnUp = new UIButton();
            this.m_comboBoxGroupTree = new ComboBoxTreeView();
            this.m_findBox.SuspendLayout();
            this.m_groupBoxPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelFindRegion
            // 
            this.m_labelFindRegion.AutoSize = true;
            this.m_labelFindRegion.Location = new Point(12, 11);
            this.m_labelFindRegion.Name = "m_labelFindRegion";
            this.m_labelFindRegion.Size = new Size(71, 12);
            this.m_labelFindRegion.TabIndex = 2;
            this.m_labelFindRegion.Text = "FindRegion:";
            // 
            // m_listViewSymbol
            // 
            this.m_listViewSymbol.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right;
            this.m_listViewSymbol.BorderStyle = BorderStyle.FixedSingle;
            this.m_listViewSymbol.Location = new Point(12, 36);
            this.m_listViewSymbol.Name = "m_listViewSymbol";
            this.m_listViewSymbol.Size = new Size(347, 390);
            this.m_listViewSymbol.TabIndex = 1;
            this.m_listViewSymbol.UseCompatibleStateImageBehavior = false;
            this.m_listViewSymbol.SelectedIndexChanged += new EventHandler(this.ListView_SelectedIndexChanged);
            // 
            // m_findBox
            // 
            this.m_findBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_findBox.Controls.Add(this.m_textBoxInformation);
            this.m_findBox.Controls.Add(this.m_labelInformation);
            this.m_findBox.Controls.Add(this.m_comboBoxName);
            this.m_findBox.Controls.Add(this.m_labelName);
            this.m_findBox.Controls.Add(this.m_comboBoxCode);
            this.m_findBox.Controls.Add(this.m_labelCode);
            this.m_findBox.Location = new Point(365, 7);
            this.m_findBox.Name = "m_findBox";
            this.m_findBox.Size = new Size(216, 115);
            this.m_findBox.TabIndex = 2;
            this.m_findBox.TabStop = false;
            this.m_findBox.Text = "find";
            // 
            // m_textBoxInformation
            // 
            this.m_textBoxInformation.Location = new Point(100, 78);
            this.m_textBoxInformation.Name = "m_textBoxInformation";
            this.m_textBoxInformation.ReadOnly = true;
            this.m_textBoxInformation.Size = new Size(107, 21);
            this.m_textBoxInformation.TabIndex = 0;
            this.m_textBoxInformation.TabStop = false;
            // 
            // m_labelInformation
            // 
            this.m_labelInformation.AutoSize = true;
            this.m_labelInformation.Location = new Point(8, 81);
            this.m_labelInformation.Name = "m_labelInformation";
            this.m_labelInformation.Size = new Size(71, 12);
            this.m_labelInformation.TabIndex = 0;
            this.m_labelInformation.Text = "Information";
            // 
            // m_comboBoxName
            // 
            this.m_comboBoxName.FormattingEnabled = true;
            this.m_comboBoxName.Location = new Point(98, 47);
            this.m_comboBoxName.Name = "m_comboBoxName";
            this.m_comboBoxName.Size = new Size(109, 20);
            this.m_comboBoxName.TabIndex = 8;
            this.m_comboBoxName.SelectedIndexChanged += new EventHandler(this.m_comboBoxName_SelectedIndexChanged);
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.Location = new Point(7, 50);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new Size(29, 12);
            this.m_labelName.TabIndex = 7;
            this.m_labelName.Text = "Name";
            // 
            // m_comboBoxCode
            // 
            this.m_comboBoxCode.FormattingEnabled = true;
            this.m_comboBoxCode.Location = new Point(98, 20);
            this.m_comboBoxCode.Name = "m_comboBoxCode";
            this.m_comboBoxCode.Size = new Size(109, 20);
            this.m_comboBoxCode.TabIndex = 6;
            this.m_comboBoxCode.SelectedIndexChanged += new EventHandler(this.m_comboBoxCode_SelectedIndexChanged);
            this.m_comboBoxCode.TextChanged += new EventHandler(this.ComboCode_TextChanged);
            // 
            // m_labelCode
            // 
            this.m_labelCode.AutoSize = true;
            this.m_labelCode.Location = new Point(8, 24);
            this.m_labelCode.Name = "m_labelCode";
            this.m_labelCode.Size = new Size(29, 12);
            this.m_labelCode.TabIndex = 5;
            this.m_labelCode.Text = "Code";
            // 
            // m_groupBoxPreview
            // 
            this.m_groupBoxPreview.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_groupBoxPreview.Controls.Add(this.m_picturePanelPreview);
            this.m_groupBoxPreview.Location = new Point(365, 128);
            this.m_groupBoxPreview.MinimumSize = new Size(216, 126);
            this.m_groupBoxPreview.Name = "m_groupBoxPreview";
            this.m_groupBoxPreview.Size = new Size(216, 135);
            this.m_groupBoxPreview.TabIndex = 3;
            this.m_groupBoxPreview.TabStop = false;
            this.m_groupBoxPreview.Text = "Preview";
            // 
            // m_picturePanelPreview
            // 
            this.m_picturePanelPreview.Location = new Point(8, 20);
            this.m_picturePanelPreview.Name = "m_picturePanelPreview";
            this.m_picturePanelPreview.Size = new Size(200, 105);
            this.m_picturePanelPreview.TabIndex = 0;
            this.m_picturePanelPreview.TabStop = false;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right; 
            this.m_buttonOK.Location = new Point(436, 442);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(60, 23);
            this.m_buttonOK.TabIndex = 99;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.BtnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Location = new Point(512, 442);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new Size(61, 23);
            this.m_btnCancel.TabIndex = 100;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new EventHandler(this.m_btnCancel_Click);
            // 
            // btnUp
            // 
            this.btnUp.Image = ((Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.Location = new Point(319, 7);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(28, 23);
            this.btnUp.TabIndex = 4;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new EventHandler(this.BtnUp_Click);
            // 
            // m_comboBoxGroupTree
            // 
            this.m_comboBoxGroupTree.DrawMode = DrawMode.OwnerDrawFixed;
            this.m_comboBoxGroupTree.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxGroupTree.FormattingEnabled = true;
            this.m_comboBoxGroupTree.Location = new Point(118, 8);
            this.m_comboBoxGroupTree.Name = "m_comboBoxGroupTree";
            this.m_comboBoxGroupTree.Size = new Size(182, 22);
            this.m_comboBoxGroupTree.TabIndex = 3;
            // 
            // FormSymbolBase
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new Size(593, 473);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.m_comboBoxGroupTree);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxPreview);
            this.Controls.Add(this.m_findBox);
            this.Controls.Add(this.m_listViewSymbol);
            this.Controls.Add(this.m_labelFindRegion);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSymbolBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SymbolMakerSet";
            this.m_findBox.ResumeLayout(false);
            this.m_findBox.PerformLayout();
            this.m_groupBoxPreview.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 成员变量
        /// <summary>
        /// Group currently shown in the list view. It is assigned only through SetCurSymbolGroup.
        /// </summary>
        private SymbolGroup m_curSymbolGroup;
        /// <summary>
        /// Images for the list view. Index 0 is the folder image added in the constructor, which
        /// child-group items use. Each symbol or system-style bitmap is appended, and its item
        /// takes index Count-1 at that moment.
        /// </summary>
        private ImageList m_imageList;
        /// <summary>
        /// Style used to draw the preview. SetGeoStyle stores a clone here rather than the caller's
        /// reference.
        /// </summary>
        private GeoStyle m_curSetStyle;
        private SymbolLibrary m_symbolLib;
        /// <summary>
        /// Dash styles for the line system styles. A style's position in this list becomes its
        /// IdItem ID, and position 5 is drawn as an empty line.
        /// </summary>
        internal List<DashStyle> m_systemLineType;
        /// <summary>
        /// Hatch styles for the fill system styles. They take IDs 2 to 7, after solid (0) and empty
        /// (1).
        /// </summary>
        internal List<HatchStyle> m_systemRegionType;
        /// <summary>
        /// True while ListView_SelectedIndexChanged runs. ComboCode_TextChanged checks it, so the
        /// code text written from the list does not trigger a search that reselects list items.
        /// </summary>
        private bool m_isInListViewItemChange = false;
        /// <summary>
        /// Preview surface. Its OnPainted event triggers DrawSampleSymbol after each paint.
        /// </summary>
        internal PicturePanel m_picturePanelPreview;
        /// <summary>
        /// Moves the tree selection to the parent group.
        /// </summary>
        protected UIButton btnUp;
        #endregion

        #region 方法
        /// <summary>
        /// 符号基类窗口构造函数
        /// </summary>
        public FormSymbolBase()
        {
            // Exceptions during setup are written to the application output rather than thrown, so
            // the form can still open partly initialized.
            try
            {
                InitializeComponent();
                m_listViewSymbol.Alignment = ListViewAlignment.SnapToGrid;
                // The order of additions matters, because DrawLineSystemStyle uses the list index
                // as the item ID.
                this.m_systemLineType = new List<DashStyle>();
                this.m_systemLineType.Add(DashStyle.Solid);
                this.m_systemLineType.Add(DashStyle.Dash);
                this.m_systemLineType.Add(DashStyle.Dot);
                this.m_systemLineType.Add(DashStyle.DashDot);
                this.m_systemLineType.Add(DashStyle.DashDotDot);
                // Custom is kept last, at index 5, which DrawLineSystemStyle draws as the
                // empty-line entry.
                this.m_systemLineType.Add(DashStyle.Custom);
                this.m_systemRegionType = new List<HatchStyle>();
                this.m_systemRegionType.Add(HatchStyle.BackwardDiagonal);
                this.m_systemRegionType.Add(HatchStyle.Cross);
                this.m_systemRegionType.Add(HatchStyle.DiagonalCross);
                this.m_systemRegionType.Add(HatchStyle.ForwardDiagonal);
                this.m_systemRegionType.Add(HatchStyle.Horizontal);
                this.m_systemRegionType.Add(HatchStyle.Vertical);

                // Defaults the result to Cancel, so closing the window any way other than OK
                // reports Cancel.
                DialogResult = DialogResult.Cancel;

                this.m_labelFindRegion.Text = MapViewResources.String_FormSymbolFindGroupRegion;
                this.m_findBox.Text = MapViewResources.String_FormSymbolFind;
                this.m_labelInformation.Text = MapViewResources.String_FormSymbolInfo;
                this.m_labelName.Text = MapViewResources.String_FormSymbolName;
                this.m_labelCode.Text = MapViewResources.String_FormSymbolCode;
                this.m_groupBoxPreview.Text = MapViewResources.String_FormSymbolPreview;
                this.m_imageList = new ImageList();
                this.m_imageList.ImageSize = new Size(IMAGWIDTH, IMAGWIDTH);
                this.m_imageList.TransparentColor = Color.White;
                this.m_curSetStyle = new GeoStyle();
                this.m_listViewSymbol.View = View.LargeIcon;
                this.m_listViewSymbol.LargeImageList = this.m_imageList;
                this.m_listViewSymbol.MultiSelect = false;
                this.m_listViewSymbol.LabelEdit = false;
                this.m_listViewSymbol.HideSelection = false;
                this.m_listViewSymbol.Alignment = ListViewAlignment.Left;
                // The folder image must be the first image because child-group list items use
                // ImageIndex 0.
                this.m_imageList.Images.Add(MapViewResources.Image_Folder);
                // The tree has its own image list, also with the folder at index 0, for every
                // node.
                ImageList imageList = new ImageList();
                imageList.Images.Add(MapViewResources.Image_Folder);
                this.m_comboBoxGroupTree.TreeView.ImageList = imageList;
                this.m_comboBoxGroupTree.TreeView.ImageIndex = 0;
                this.m_comboBoxGroupTree.TreeView.AfterSelect += new TreeViewEventHandler(this.TreeView_AfterSelect);
                // Drawing the preview after each panel paint keeps the sample visible whenever the
                // panel repaints or is invalidated.
                this.m_picturePanelPreview.OnPainted += new EventHandler<PaintEventArgs>(this.PreviewPanel_OnPainted);
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_btnCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                // The Load handler moves focus to the list view so keyboard selection works at
                // once.
                this.Load += FormSymbolBase_Load;
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void FormSymbolBase_Load(object sender, EventArgs e)
        {
            this.m_listViewSymbol.Focus();
        }

        /// <summary>
        /// 符号库
        /// </summary>
        public virtual SymbolLibrary SymbolLibrary
        {
            get
            {
                return this.m_symbolLib;
            }
            set
            {
                // Rebuilds the tree from the root group, selects the root and loads it into the
                // list view. A null value only clears the tree and leaves the list view and combos
                // as they were.
                try
                {
                    this.m_symbolLib = value;
                    this.m_comboBoxGroupTree.TreeView.Nodes.Clear();
                    if (this.m_symbolLib != null)
                    {
                        TreeNode node = new TreeNode();
                        try
                        {
                            // If reading the root group's name fails, the node falls back to an
                            // empty name.
                            node.Name = this.m_symbolLib.RootGroup.Name;
                        }
                        catch (Exception)
                        {
                            node.Name = string.Empty;
                        }
                        node.Tag = this.m_symbolLib.RootGroup;
                        node.ImageIndex = 0;
                        this.m_comboBoxGroupTree.TreeView.Nodes.Add(node);
                        // Recurses only when the root has child groups, so a flat library yields a
                        // single node.
                        if (this.m_symbolLib.RootGroup.ChildGroups.Count > 0)
                        {
                            SetChildNode(this.m_symbolLib.RootGroup.ChildGroups, node);
                        }
                        // Selecting the node raises AfterSelect, which can already switch the list
                        // to this group.
                        this.m_comboBoxGroupTree.TreeView.SelectedNode = node;
                        // Loads the root group into the list view and combos explicitly.
                        SetCurSymbolGroup(this.m_symbolLib.RootGroup);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// 地对象要素样式
        /// </summary>
        public virtual GeoStyle GeoStyle
        {
            get
            {
                return this.m_curSetStyle;
            }
            set
            {
                // Routes through SetGeoStyle so a null style becomes a default GeoStyle.
                SetGeoStyle(value);
            }
        }

        private void SetGeoStyle(GeoStyle style)
        {
            try
            {
                if (style == null)
                {
                    style = new GeoStyle();
                }
                this.m_curSetStyle = style.Clone();
                // Refresh repaints the form, which redraws the preview with the new style.
                this.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 返回绘制图片的大小
        /// </summary>
        /// <returns>Point2Ds</returns>
        protected virtual Point2Ds PictureSize()
        {
            // Default size passed to Symbol.Draw for list bitmaps; subclasses override it.
            Point2Ds size = new Point2Ds(new Point2D[] { new Point2D(36, 36) });  //拾取到ListView的控件大小
            return size;
        }
        /// <summary>
        /// 返回符号面板中符号实例化显示的大小
        /// </summary>
        /// <returns>Point2Ds</returns>
        protected virtual Point2Ds SamplePictureSize()
        {
            // The base class has no preview size. Subclasses return the size used when drawing
            // into the preview panel.
            return null;
        }
        /// <summary>
        /// 符号 Marker Line Fill ID
        /// </summary>
        protected virtual int SymbolID
        {
            // The base class returns 0 and ignores writes. ComboCode_TextChanged stores the parsed
            // code through this property.
            get
            {
                return 0;
            }
            set
            {
            }
        }
        /// <summary>
        /// 图片内容样式
        /// </summary>
        protected virtual GeoStyle PictureGeoStyle()
        {
            // Style used for list bitmaps. The system styles also take their line and fill colours
            // from it.
            return new GeoStyle();
        }
        /// <summary>
        /// 当前显示的符号面板
        /// </summary>
        protected SymbolGroup CurrentSymbolGroup
        {
            get
            {
                return this.m_curSymbolGroup;
            }
            set
            {
                // Assigning a group rebuilds the list view and both combos.
                SetCurSymbolGroup(value);
            }
        }
        /// <summary>
        /// 组合框
        /// </summary>
        protected ComboBox SymbolIDBox
        {
            get
            {
                return this.m_comboBoxCode;
            }
        }

        internal PicturePanel PicturePanel
        {
            get
            {
                return this.m_picturePanelPreview;
            }
        }

        /// <summary>
        /// Draws the selected list item onto the preview through CreateGraphics. Nothing is drawn
        /// when no item is selected or a group is selected. A real symbol is drawn with
        /// m_curSetStyle and then DrawRegionBoundLine is called. A system style with no Symbol goes
        /// to DrawSystemStyleSampleSymbol with its index.
        /// </summary>
        private void DrawSampleSymbol()
        {
            try
            {
                IdItem item = null;
                if (this.m_listViewSymbol.SelectedItems.Count > 0)
                {
                    item = this.m_listViewSymbol.SelectedItems[0].Tag as IdItem;
                }
                if (item != null)
                {
                    Graphics grapics = this.m_picturePanelPreview.CreateGraphics();
                    Point2Ds sampleSymbolSize = this.SamplePictureSize();
                    if (item.Symbol != null)
                    {
                        item.Symbol.Draw(grapics, sampleSymbolSize, this.m_curSetStyle);  //对填充符号,绘制边线
                        this.DrawRegionBoundLine(grapics);
                    }
                    else
                    {
                        // For a fill library with a gradient, the first symbol of the root group
                        // is drawn first as a base shape under the system style. This needs the
                        // root group to hold at least one symbol.
                        if (this.SymbolLibrary is SymbolFillLibrary && this.m_curSetStyle.FillGradientMode != FillGradientMode.None)
                        {
                            Symbol tempSymbol = this.SymbolLibrary.RootGroup[0]; //设置渐变时,画个假象,绘制一个正方形
                            tempSymbol.Draw(grapics, sampleSymbolSize, this.m_curSetStyle);
                            this.DrawRegionBoundLine(grapics);
                        }
                        this.DrawSystemStyleSampleSymbol(grapics, item.ID);
                    }
                    grapics.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Empty in the base class; fill subclasses can draw the region outline over the sample.
        /// </summary>
        internal virtual void DrawRegionBoundLine(Graphics graphics)
        {
        }
        /// <summary>
        /// Empty in the base class; receives the system-style ID (0 to 5 for lines, 0 to 7 for
        /// fills).
        /// </summary>
        internal virtual void DrawSystemStyleSampleSymbol(Graphics graphic, int id)
        {
        }
        private void PreviewPanel_OnPainted(object sender, PaintEventArgs e)
        {
            this.DrawSampleSymbol();
        }
        /// <summary>
        /// Adds one node per group, depth first, with each group stored in the node's Tag. An
        /// exception stops the remaining siblings at that level and is only logged.
        /// </summary>
        private void SetChildNode(SymbolGroups groups, TreeNode parentNode)
        {
            try
            {
                for (int i = 0; i < groups.Count; i++)
                {
                    TreeNode node = new TreeNode(groups[i].Name);
                    node.Tag = groups[i];
                    node.ImageIndex = 0;
                    parentNode.Nodes.Add(node);
                    if (groups[i].ChildGroups.Count > 0)
                    {
                        SetChildNode(groups[i].ChildGroups, node);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Ignores nodes without a SymbolGroup tag and reselection of the group already shown, so
        /// the list is not rebuilt needlessly.
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode selectedNode = e.Node;
                SymbolGroup currentSymbolGroup = selectedNode.Tag as SymbolGroup;
                if (currentSymbolGroup != null && this.CurrentSymbolGroup != currentSymbolGroup)
                {
                    this.CurrentSymbolGroup = currentSymbolGroup;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears and refills the list and combos in three passes: child groups with the folder
        /// icon, then system styles at the root, then the group's symbols. Groups never enter the
        /// combos, so the code and name combos stay index-parallel. For example, a fill root with 2
        /// child groups and 3 symbols gives 13 list items and 11 entries in each combo.
        /// </summary>
        private void SetCurSymbolGroup(SymbolGroup sgroup)
        {
            try
            {
                this.m_listViewSymbol.Clear();
                this.m_comboBoxCode.Items.Clear();
                this.m_comboBoxName.Items.Clear();
                this.m_curSymbolGroup = sgroup;
                if (this.m_curSymbolGroup != null)
                {
                    for (int i = 0; i < this.m_curSymbolGroup.ChildGroups.Count; i++)
                    {
                        ListViewItem item = new ListViewItem(this.m_curSymbolGroup.ChildGroups[i].Name);
                        item.Tag = this.m_curSymbolGroup.ChildGroups[i];
                        item.ImageIndex = 0;
                        this.m_listViewSymbol.Items.Add(item);
                    }
                    // System styles appear only at the root group (Parent is null) of a line or
                    // fill library, never for marker libraries.
                    if (this.m_curSymbolGroup.Parent == null && !(this.m_symbolLib is SymbolMarkerLibrary))
                    {
                        if (this.m_symbolLib is SymbolLineLibrary)
                        {
                            this.DrawLineSystemStyle();
                        }
                        else if (this.m_symbolLib is SymbolFillLibrary)
                        {
                            this.DrawRegionSystemStyle();
                        }
                    }
                    for (int i = 0; i < this.m_curSymbolGroup.Count; i++)
                    {
                        Symbol symbol = this.m_curSymbolGroup[i];
                        ListViewItem item = new ListViewItem(symbol.Name);
                        IdItem id = new IdItem(symbol);
                        item.Tag = id;
                        Bitmap bitmap = new Bitmap(IMAGWIDTH, IMAGWIDTH);
                        Point2Ds pts = this.PictureSize();
                        // If drawing a symbol throws, its bitmap stays blank but the item is still
                        // added.
                        try  //某个符号为空的时候会出异常
                        {
                            symbol.Draw(bitmap, pts, this.PictureGeoStyle());
                        }
                        catch
                        { }
                        this.m_imageList.Images.Add(bitmap);
                        item.ImageIndex = this.m_imageList.Images.Count - 1;
                        this.m_listViewSymbol.Items.Add(item);
                        this.m_comboBoxCode.Items.Add(id);
                        this.m_comboBoxName.Items.Add(symbol.Name);
                        // The information box ends up showing the last symbol in the group.
                        this.m_textBoxInformation.Text = symbol.ToString();

                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #region DrawSystemStyle
        /// <summary>
        /// Builds one entry per dash style with IDs 0 to 5. Each bitmap has a horizontal line at
        /// y=36 across the full 72-pixel width. Index 5 instead shows red text at (8, 32) as the
        /// empty line.
        /// </summary>
        private void DrawLineSystemStyle()
        {
            try
            {
                for (int i = 0; i < this.m_systemLineType.Count; i++)
                {
                    Bitmap bitmap = new Bitmap(IMAGWIDTH, IMAGWIDTH);
                    Graphics graphics = Graphics.FromImage(bitmap);
                    Pen pen = new Pen(this.PictureGeoStyle().LineColor);
                    pen.DashStyle = this.m_systemLineType[i];
                    Point2Ds sizes = this.PictureSize();
                    string type = null;
                    if (i == 5)
                    {
                        //绘制空线
                        graphics.DrawString(MapViewResources.String_NullPen, Font, new SolidBrush(Color.Red), 8, 32);
                        type = MapViewResources.String_WinSystem + " Empty";
                    }
                    else
                    {
                        graphics.DrawLines(pen, new Point[] { new Point(0, 36), new Point(IMAGWIDTH, 36) });
                        type = MapViewResources.String_WinSystem + " " + this.m_systemLineType[i].ToString();
                    }
                    graphics.Dispose();
                    IdItem item = new IdItem(i);
                    this.AddSymbolItem(item, bitmap, type);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Builds the fill system styles over the 56×56 square from (8,12) to (64,68). ID 0 is a
        /// solid fill in FillForeColor and ID 1 is an outline only. IDs 2 to 7 are the hatches, so
        /// Cross, at list position 1, gets ID 3.
        /// </summary>
        private void DrawRegionSystemStyle()
        {
            try
            {
                GeoStyle style = this.PictureGeoStyle();
                string type = MapViewResources.String_WinSystem + " Solid";
                Bitmap bitmap = new Bitmap(IMAGWIDTH, IMAGWIDTH);
                Graphics graphics = Graphics.FromImage(bitmap);
                Brush brush = new SolidBrush(style.FillForeColor);
                Point[] pts = new Point[] { new Point(8, 12), new Point(64, 12), new Point(64, 68), new Point(8, 68) };
                graphics.FillPolygon(brush, pts);
                graphics.Dispose();
                this.AddSymbolItem(new IdItem(0), bitmap, type);
                type = MapViewResources.String_WinSystem + " Empty";
                bitmap = new Bitmap(IMAGWIDTH, IMAGWIDTH);
                graphics = Graphics.FromImage(bitmap);
                Pen pen = new Pen(Color.Black);
                graphics.DrawPolygon(pen, pts);
                graphics.Dispose();
                this.AddSymbolItem(new IdItem(1), bitmap, type);

                for (int i = 0; i < this.m_systemRegionType.Count; i++)
                {
                    type = MapViewResources.String_WinSystem + " " + this.m_systemRegionType[i].ToString();
                    bitmap = new Bitmap(IMAGWIDTH, IMAGWIDTH);
                    graphics = Graphics.FromImage(bitmap);
                    brush = new HatchBrush(this.m_systemRegionType[i], style.FillForeColor, style.FillBackColor);
                    graphics.FillPolygon(brush, pts);
                    graphics.Dispose();
                    this.AddSymbolItem(new IdItem(i + 2), bitmap, type);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Appends the entry to the image list, list view and both combos together. This keeps each
        /// item's image index and the combo order aligned.
        /// </summary>
        private void AddSymbolItem(IdItem idItem, Bitmap picture, string name)
        {
            ListViewItem item = new ListViewItem(name);
            item.Tag = idItem;
            this.m_imageList.Images.Add(picture);
            item.ImageIndex = this.m_imageList.Images.Count - 1;
            this.m_listViewSymbol.Items.Add(item);
            this.m_comboBoxCode.Items.Add(idItem);
            this.m_comboBoxName.Items.Add(name);
        }
        #endregion

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is raised before the code text is written and cleared after the catch,
                // so it is reset even when an exception occurs.
                this.m_isInListViewItemChange = true;
                if (this.m_listViewSymbol.SelectedItems.Count > 0)
                {
                    IdItem item = this.m_listViewSymbol.SelectedItems[0].Tag as IdItem;
                    if (item != null)
                    {
                        // Writing the code text raises ComboCode_TextChanged, which updates
                        // SymbolID but skips reselecting because of the flag.
                        this.m_comboBoxCode.Text = item.ID.ToString();
                        if (item.Symbol != null)
                        {
                            this.m_textBoxInformation.Text = item.Symbol.ToString();
                        }
                        else
                        {
                            this.m_textBoxInformation.Text = string.Empty;
                        }
                    }
                    else
                    {
                        this.m_comboBoxCode.Text = string.Empty;
                        this.m_comboBoxName.Text = string.Empty;
                        this.m_textBoxInformation.Text = string.Empty;
                        // A child-group item has a SymbolGroup tag; only its name and description
                        // are shown.
                        SymbolGroup symGroup = this.m_listViewSymbol.SelectedItems[0].Tag as SymbolGroup;
                        if (symGroup != null)
                        {
                            this.m_comboBoxName.Text = symGroup.Name;
                            this.m_textBoxInformation.Text = symGroup.ToString();
                        }
                    }
                    // Invalidating the panel raises OnPainted, which redraws the preview.
                    this.m_picturePanelPreview.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            this.m_isInListViewItemChange = false;
        }

        /// <summary>
        /// Resets SymbolID to 0 and parses the code text. Non-numeric text is cleared and SymbolID
        /// stays 0. When the change did not come from the list, the first list item whose ID text
        /// matches is selected and scrolled into view.
        /// </summary>
        private void ComboCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SymbolID = 0;
                this.m_textBoxInformation.Text = string.Empty;
                try
                {
                    this.SymbolID = Convert.ToInt32(this.m_comboBoxCode.Text);
                }
                catch (Exception)
                {
                    m_comboBoxCode.Text = string.Empty;
                }
                if (!this.m_isInListViewItemChange)
                {
                    foreach (ListViewItem item in this.m_listViewSymbol.Items)
                    {
                        IdItem id = item.Tag as IdItem;
                        if (id != null)
                        {
                            if (id.ID.ToString().Equals(this.m_comboBoxCode.Text))
                            {
                                if (item.Selected)
                                {
                                    // The matching item is already selected, so selecting it again
                                    // is skipped.
                                    break;
                                }
                                else
                                {
                                    // Selecting the item raises ListView_SelectedIndexChanged,
                                    // which refreshes the information box and the preview.
                                    item.Selected = true;
                                    item.EnsureVisible();
                                    item.Focused = true;
                                    break;
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Moving the selection to the parent node raises AfterSelect, which lists the parent
        /// group. At the root, which has no parent, nothing happens.
        /// </summary>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectedNode = this.m_comboBoxGroupTree.TreeView.SelectedNode;
                if (selectedNode != null && selectedNode.Parent != null)
                {
                    this.m_comboBoxGroupTree.TreeView.SelectedNode = selectedNode.Parent;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // OK is the only path that sets DialogResult to OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void m_comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The name and code combos are index-parallel, so the same index selects the
                // matching code. That change in turn drives the list selection through the code
                // text.
                this.m_comboBoxCode.SelectedIndex = this.m_comboBoxName.SelectedIndex;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the name combo's handler. Setting the index already held does not change it,
            // so the pair settles after one round trip.
            this.m_comboBoxName.SelectedIndex = this.m_comboBoxCode.SelectedIndex;
        }
        #endregion

        #region IdItem 内部类

        /// <summary>
        /// Tag for a list item and entry in the code combo. It wraps either a library Symbol or,
        /// for a system style, a bare index.
        /// </summary>
        private class IdItem
        {
            private Symbol m_sym;
            private int m_id;
            internal IdItem(Symbol sym)
            {
                this.m_sym = sym;
            }

            internal IdItem(int id)
            {
                this.m_id = id;
            }

            internal Symbol Symbol
            {
                get
                {
                    return this.m_sym;
                }
            }

            /// <summary>
            /// A wrapped symbol gives its own ID; otherwise the stored index is returned. For
            /// example, IdItem(3) with no symbol gives 3.
            /// </summary>
            internal int ID
            {
                get
                {
                    int result = 0;
                    if (this.m_sym != null)
                    {
                        result = this.m_sym.ID;
                    }
                    else
                    {
                        result = this.m_id;
                    }
                    return result;
                }
            }

            /// <summary>
            /// Makes the code combo display the numeric ID.
            /// </summary>
            public override string ToString()
            {
                return this.ID.ToString();
            }
        }
        #endregion
    }
}
