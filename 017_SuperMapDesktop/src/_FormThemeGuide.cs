/*
 * Lets the user choose a theme type and a template for the layer selected in the layers tree, then
 * builds that theme on the map. On load, FillTreeView looks at the selected layer's dataset, adds
 * one tree node per offered ThemeType, and records each node's type in m_params. Selecting a node
 * sets m_currentType, and FillListView rebuilds the template list: built-in entries come first,
 * then the template images that GetThemeTemplateImage finds under that type's template folder. The
 * OK button and double clicks close the dialog with DialogResult.OK. The public BuildTheme then
 * uses m_currentType and the list selection the dialog left behind to run a default control
 * action, the four-color action, or a template XML through GetTemplateFile and
 * ApplyThemeTemplateFile. After a template is applied, InputThemeXMLResult queries each theme
 * expression against the dataset and warns once if one does not resolve.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Cursors = System.Windows.Forms.Cursors;
using SystemInformation = System.Windows.Forms.SystemInformation;
using System.Windows.Forms;
using System.IO;

using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Fixed-size modal dialog. Its working state is the three fields after the designer fields,
    /// together with the current selection in the tree and the list.
    /// </summary>
    public class _FormThemeGuide : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Designer container that owns both ImageLists, so disposing it in Dispose frees their
        /// images too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Single-select list of templates for the current type, drawn from m_imageListTemplate.
        /// With MultiSelect off, SelectedItems[0] is the one chosen template.
        /// </summary>
        private System.Windows.Forms.ListView m_listViewThemeTemplate;
        private SuperMap.Desktop.UI.UIButton m_buttonOk;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        /// <summary>
        /// Icons for the type nodes. The constructor fills it, and the order of that filling fixes
        /// the image indices FillTreeView passes to each node.
        /// </summary>
        private System.Windows.Forms.ImageList m_imageListType;
        /// <summary>
        /// Template thumbnails. FillListView clears and rebuilds this list each time, and every
        /// list item's image index points into it.
        /// </summary>
        private System.Windows.Forms.ImageList m_imageListTemplate;
        private SuperMap.Desktop.UI.UITreeView m_treeViewType;
        private SuperMap.Desktop.UI.UIButton m_uiButtonManage;

        /// <summary>
        /// Links each type node added by FillTreeView to the ThemeType it stands for, keyed by the
        /// node object itself. Load, AfterSelect and FillListView read it, and looking up a node
        /// that was never added throws KeyNotFoundException.
        /// </summary>
        private Dictionary<TreeNode, ThemeType> m_params;
        /// <summary>
        /// Type of the node selected most recently. It keeps the enum's default value until Load
        /// runs, and BuildTheme relies on it after the dialog has closed.
        /// </summary>
        private ThemeType m_currentType;
        /// <summary>
        /// Tag of the chosen template item, copied in by GetTemplateFile. It holds either a path to
        /// an xml template or the four-color marker string, and stays null until GetTemplateFile
        /// finds the template folder.
        /// </summary>
        private string m_currentFile;

        /// <summary>
        /// 重载窗体释放方法
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose(true) releases the container. Finalizer calls skip it and
            // leave the managed ImageLists alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the type tree on the left, the template list on the right, and the
        /// Manage, OK and Cancel buttons below, with all event handlers wired here. The constructor
        /// overwrites the English captions set here with resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_listViewThemeTemplate = new System.Windows.Forms.ListView();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_imageListType = new System.Windows.Forms.ImageList(this.components);
            this.m_imageListTemplate = new System.Windows.Forms.ImageList(this.components);
            this.m_treeViewType = new SuperMap.Desktop.UI.UITreeView();
            this.m_uiButtonManage = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_listViewThemeTemplate
            // 
            this.m_listViewThemeTemplate.HideSelection = false;
            this.m_listViewThemeTemplate.Location = new System.Drawing.Point(161, 12);
            this.m_listViewThemeTemplate.MultiSelect = false;
            this.m_listViewThemeTemplate.Name = "m_listViewThemeTemplate";
            this.m_listViewThemeTemplate.Size = new System.Drawing.Size(326, 262);
            this.m_listViewThemeTemplate.TabIndex = 1;
            this.m_listViewThemeTemplate.UseCompatibleStateImageBehavior = false;
            this.m_listViewThemeTemplate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listViewThemeTemplate_MouseDoubleClick);
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(331, 280);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 3;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(412, 280);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_imageListType
            // 
            this.m_imageListType.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imageListType.ImageSize = new System.Drawing.Size(32, 32);
            this.m_imageListType.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_imageListTemplate
            // 
            this.m_imageListTemplate.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imageListTemplate.ImageSize = new System.Drawing.Size(32, 32);
            this.m_imageListTemplate.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_treeViewType
            // 
            this.m_treeViewType.HideSelection = false;
            this.m_treeViewType.ImageIndex = 0;
            this.m_treeViewType.ImageList = this.m_imageListType;
            this.m_treeViewType.Indent = 35;
            this.m_treeViewType.Location = new System.Drawing.Point(12, 12);
            this.m_treeViewType.Name = "m_treeViewType";
            this.m_treeViewType.SelectedImageIndex = 0;
            this.m_treeViewType.ShowRootLines = false;
            this.m_treeViewType.Size = new System.Drawing.Size(143, 262);
            this.m_treeViewType.TabIndex = 5;
            this.m_treeViewType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeViewType_AfterSelect);
            this.m_treeViewType.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_treeViewType_NodeMouseDoubleClick);
            // 
            // m_uiButtonManage
            // 
            this.m_uiButtonManage.Location = new System.Drawing.Point(12, 280);
            this.m_uiButtonManage.Name = "m_uiButtonManage";
            this.m_uiButtonManage.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonManage.TabIndex = 3;
            this.m_uiButtonManage.Text = "Manage";
            this.m_uiButtonManage.UseVisualStyleBackColor = true;
            this.m_uiButtonManage.Click += new System.EventHandler(this.m_uiButtonManage_Click);
            // 
            // _FormThemeGuide
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(499, 307);
            this.Controls.Add(this.m_treeViewType);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_uiButtonManage);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_listViewThemeTemplate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormThemeGuide";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ThemeGuide";
            this.Load += new System.EventHandler(this._FormThemeGuide_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the controls, creates the node-to-type map, sets localized captions and loads the
        /// type icons. The tree and the list are filled later, when the form loads.
        /// </summary>
        public _FormThemeGuide()
        {
            InitializeComponent();
            // Must exist before Load, because FillTreeView writes every node into it.
            m_params = new Dictionary<TreeNode, ThemeType>();
            m_currentFile = null;

            // 添加中文字符串资源
            m_uiButtonManage.Text = MapViewResources.String_ThemeGuide_ButtonTemplateManage;
            // The resource captions replace the designer texts "OK" and "Cancel".
            m_buttonOk.Text = Resources.String_Button_OK;
            m_buttonCancel.Text = Resources.String_Button_Cancel;
            this.Text = MapViewResources.String_ThemeGuide;

            //树节点大图片列表，ImageSize为32*32
            m_imageListType.Images.Add(MapViewResources.Image_ThemeUnique);
            // Including the add just above, these nine adds fix the icon indices: 0 unique, 1
            // range, 2 label, 3 graph, 4 graduated symbol, 5 dot density, 6 custom, 7 grid unique,
            // 8 grid range. FillTreeView hard-codes these numbers, so changing the order here
            // changes which icon each node shows.
            m_imageListType.Images.Add(MapViewResources.Image_ThemeRange);
            m_imageListType.Images.Add(MapViewResources.Image_LabelUniform);
            m_imageListType.Images.Add(MapViewResources.Image_ThemeGraph);
            m_imageListType.Images.Add(MapViewResources.Image_ThemeGraduatedSymbol);
            m_imageListType.Images.Add(MapViewResources.Image_ThemeDotDensity);
            m_imageListType.Images.Add(MapViewResources.Image_ThemeCustomize);
            m_imageListType.Images.Add(MapViewResources.Image_ThemeGridUnique);
            m_imageListType.Images.Add(MapViewResources.Image_ThemeGridRange);
            // Shows the template items at the 32 by 32 size set in the designer, in the list's
            // default large-icon view.
            m_listViewThemeTemplate.LargeImageList = m_imageListTemplate;// 列表图片显示为Large（32*32）
        }

        #region event handle
        /// <summary>
        /// 专题图引导窗体的Load事件
        /// </summary>
        /// <param name="sender">专题图引导窗体</param>
        /// <param name="e">专题图引导窗体Load事件参数</param>
        private void _FormThemeGuide_Load(object sender, System.EventArgs e)
        {
            // Builds the type nodes for the selected layer. If no node was added, because the
            // dataset is not supported or the lookup failed, the dialog opens with empty panes and
            // nothing is preselected.
            FillTreeView();
            if (m_treeViewType.Nodes.Count == 0)
            {
                return;
            }

            /* 因为类型节点和模板预知都是根据树节点类型动态填充，所以为了默认将第一个类型节点的模板预览
             * 显示出来， 故先赋默认值，然后弹出窗体，最后为了保证第一个类型节点被选中,在判断一下子项*/
            m_currentType = m_params[m_treeViewType.Nodes[0]];
            // Fills the template list for the first type before any node is selected, so the list
            // is populated even if no AfterSelect event follows.
            FillListView(m_treeViewType.Nodes[0]);
            // Setting SelectedImageIndex to the node's own image keeps the first node's icon the
            // same once it is highlighted.
            m_treeViewType.SelectedImageIndex = m_treeViewType.Nodes[0].ImageIndex;
            // Selecting the node normally raises AfterSelect. That handler refills the list for
            // the same node and selects its first item again, so the result is the same as the
            // direct fill above.
            m_treeViewType.SelectedNode = m_treeViewType.Nodes[0];

            //清空选中的模板子项，默认选中第一个
            m_listViewThemeTemplate.SelectedItems.Clear();
            // Every type case in FillListView adds at least one built-in item before any files, so
            // Items[0] exists whenever the node's type matched a case.
            m_listViewThemeTemplate.Items[0].Selected = true;
        }

        /// <summary>
        /// 专题图引导窗体的Ok按钮的Click事件
        /// </summary>
        /// <param name="sender">专题图引导窗体的Ok按钮</param>
        /// <param name="e">Ok按钮的Click事件参数</param>
        private void m_buttonOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Setting DialogResult on a modal form ends ShowDialog with OK. The caller's later
                // BuildTheme call still sees the list selection and m_currentType.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 窗口的Cancel按钮的Click事件
        /// </summary>
        /// <param name="sender">窗口的Cancel按钮</param>
        /// <param name="e">Cancel按钮的Click事件参数</param>
        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The designer already gives this button DialogResult.Cancel and makes it the
                // form's CancelButton, so pressing Esc ends the dialog the same way.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 类型树的双击事件
        /// </summary>
        /// <param name="sender">触发双击的树控件</param>
        /// <param name="e">双击事件参数</param>
        private void m_treeViewType_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Double-clicking a node confirms at once. The click that selected the node
                // already ran AfterSelect, so the confirmed template is that type's first item.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 模板图片列表的双击事件
        /// </summary>
        /// <param name="sender">触发双击的图片列表</param>
        /// <param name="e">双击事件参数</param>
        private void m_listViewThemeTemplate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A double click anywhere in the list confirms the dialog with the item the first
                // click selected. If the double click lands on empty space, the previous selection
                // stays in place.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 类型树的AfterSelect事件，过滤器不过滤DatasetVector和DatasetGrid
        /// </summary>
        /// <param name="sender">拥有AfterSelect事件的类型树</param>
        /// <param name="e">AfterSelect事件参数</param>
        private void m_treeViewType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // e.Node is always one of the nodes FillTreeView created, so the lookup finds it.
                // The new type is stored before the list is rebuilt for it.
                m_currentType = m_params[e.Node];
                FillListView(e.Node);

                //清空上一个类型节点下选中的模板子项，然后默认选中第一个
                m_listViewThemeTemplate.SelectedItems.Clear();
                // Preselecting item 0 means a confirmed dialog always has one template chosen,
                // which is the built-in default for every type except Label.
                m_listViewThemeTemplate.Items[0].Selected = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 管理按钮的Click事件
        /// </summary>
        /// <param name="sender">窗口的管理按钮</param>
        /// <param name="e">管理按钮的Click事件参数</param>
        private void m_uiButtonManage_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the template manager only when the toolkit returns a non-empty folder for
                // the current type. Any exception from this handler is swallowed without being
                // logged.
                string file = _ThemeToolkit.GetTemplateFilePathRoot(m_currentType);
                if (file != string.Empty)
                {
                    SuperMap.Desktop.UI._FormTemplateManager form = new SuperMap.Desktop.UI._FormTemplateManager();
                    form.TemplateFolderPath = file;
                    form.FormText = GetSuitableTitle(m_currentType);
                    form.IsVisibleAppoint = true;
                    // Thumbnails in the manager are drawn at 64 by 48, larger than the 32 by 32
                    // icons in this dialog.
                    form.ImageSize = new Size(64, 48);
                    // The handler is attached before the modal ShowDialog, so the template list
                    // refreshes as soon as the manager closes.
                    form.FormClosed += new FormClosedEventHandler(formTemplatManager_FormClosed);
                    form.ShowDialog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 模板管理窗体关闭事件
        /// </summary>
        /// <param name="sender">专题图模板管理窗体</param>
        /// <param name="e">素材管理窗体关闭事件参数</param>
        private void formTemplatManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Rebuilds the list for the still-selected type, so templates added, removed or
                // renamed in the manager show up. The selection then goes back to the first item.
                FillListView(m_treeViewType.SelectedNode);

                //清空选中的模板子项，默认选中第一个
                m_listViewThemeTemplate.SelectedItems.Clear();
                m_listViewThemeTemplate.Items[0].Selected = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region Common
        /// <summary>
        /// 填充整个类型栏的树节点
        /// </summary>
        private void FillTreeView()
        {
            try
            {
                // The offered types depend on the first selected node in the layers tree. If that
                // node is not a layer node, the cast yields null and the following access throws.
                // The catch below then logs the message and leaves the tree empty.
                LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();

                // Takes only the first node when several are selected, and ApplyThemeTemplateFile
                // later reads the same node.
                LayersTreeNodeLayer layersTreeNodeLayer = (layersTree.SelectedNodes[0] as LayersTreeNodeLayer);
                Layer layer = layersTreeNodeLayer.GetData() as Layer;

                // 数理统计支持类型很完善的，暂时不开支持ThemeType.Multiple类型，因为设置多样式的属性界面存在问题
                if (layer.Dataset != null && layer.Dataset is DatasetVector &&
                    layer.Dataset.Type != DatasetType.Text && layer.Dataset.Type != DatasetType.CAD)
                {
                    // Branch for vector datasets that are neither Text nor CAD. Each Add call
                    // takes a key, the caption and the image and selected-image indices, and
                    // returns the new node, whose Index is used to register its ThemeType. A point
                    // dataset gets six nodes and a region dataset gets seven, because dot density
                    // is added only for regions.
                    int itemIndex = m_treeViewType.Nodes.Add("ThemeUnique", MapViewResources.String_Theme_Unique, 0, 0).Index;
                    m_treeViewType.Nodes[itemIndex].ImageIndex = 0;
                    m_params[m_treeViewType.Nodes[itemIndex]] = ThemeType.Unique;

                    itemIndex = m_treeViewType.Nodes.Add("ThemeRange", MapViewResources.String_Theme_Range, 1, 1).Index;
                    m_treeViewType.Nodes[itemIndex].ImageIndex = 1;
                    m_params[m_treeViewType.Nodes[itemIndex]] = ThemeType.Range;

                    itemIndex = m_treeViewType.Nodes.Add("ThemeLabel", MapViewResources.String_ThemeLabel, 2, 2).Index;
                    m_treeViewType.Nodes[itemIndex].ImageIndex = 2;
                    m_params[m_treeViewType.Nodes[itemIndex]] = ThemeType.Label;

                    itemIndex = m_treeViewType.Nodes.Add("ThemeGraph", MapViewResources.String_Theme_Graph, 3, 3).Index;
                    m_treeViewType.Nodes[itemIndex].ImageIndex = 3;
                    m_params[m_treeViewType.Nodes[itemIndex]] = ThemeType.Graph;

                    itemIndex = m_treeViewType.Nodes.Add("ThemeGraduatedSymbol", MapViewResources.String_Theme_GraduatedSymbol, 4, 4).Index;
                    m_treeViewType.Nodes[itemIndex].ImageIndex = 4;
                    m_params[m_treeViewType.Nodes[itemIndex]] = ThemeType.GraduatedSymbol;

                    // Dot density is offered only when the dataset type is Region, and it sits
                    // between graduated symbol and custom.
                    if (layer.Dataset.Type == DatasetType.Region)
                    {
                        itemIndex = m_treeViewType.Nodes.Add("ThemeDotDensity", MapViewResources.String_Theme_DotDensity, 5, 5).Index;
                        m_treeViewType.Nodes[itemIndex].ImageIndex = 5;
                        m_params[m_treeViewType.Nodes[itemIndex]] = ThemeType.DotDensity;
                    }

                    itemIndex = m_treeViewType.Nodes.Add("ThemeCustom", MapViewResources.String_ThemeCustom, 6, 6).Index;
                    m_treeViewType.Nodes[itemIndex].ImageIndex = 6;
                    m_params[m_treeViewType.Nodes[itemIndex]] = ThemeType.Custom;
                }
                else if (layer.Dataset != null && layer.Dataset is DatasetVector && layer.Dataset.Type == DatasetType.CAD)
                {
                    // CAD数据集只支持标签专题图，即ThemeType.Label
                    int itemIndex = m_treeViewType.Nodes.Add("String_ThemeLabel", MapViewResources.String_ThemeLabel, 2, 2).Index;
                    // CAD vector datasets get a single node, Label, which uses icon 2.
                    m_treeViewType.Nodes[itemIndex].ImageIndex = 2;
                    m_params[m_treeViewType.Nodes[itemIndex]] = ThemeType.Label;
                }
                else if (layer.Dataset != null && layer.Dataset is DatasetGrid)
                {
                    // Grid datasets get two nodes, grid unique and grid range, with icons 7 and 8.
                    // Any other dataset, or a layer with no dataset, matches no branch and leaves
                    // the tree empty.
                    int itemIndex = m_treeViewType.Nodes.Add("ThemeGridUnique", MapViewResources.String_ThemeGrid_Unique, 7, 7).Index;
                    m_treeViewType.Nodes[itemIndex].ImageIndex = 7;
                    m_params[m_treeViewType.Nodes[itemIndex]] = ThemeType.GridUnique;

                    itemIndex = m_treeViewType.Nodes.Add("ThemeGridRange", MapViewResources.String_ThemeGrid_Range, 8, 8).Index;
                    m_treeViewType.Nodes[itemIndex].ImageIndex = 8;
                    m_params[m_treeViewType.Nodes[itemIndex]] = ThemeType.GridRange;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers in this form, this one writes the exception message
                // rather than the stack trace.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充类型栏树节点子项，模板栏图片列表
        /// </summary>
        /// <param name="node">填充的树节点</param>
        private void FillListView(TreeNode node)
        {
            // Rebuilds the template pane for one type node: first the built-in entries, then any
            // saved templates found on disk.
            try
            {
                //先把进来前添加的项和Image清空，切换一次列表的子项清空一次
                m_listViewThemeTemplate.Items.Clear();
                // Both lists are cleared together, so the first image added becomes index 0 again
                // and item image indices stay aligned with image positions.
                m_imageListTemplate.Images.Clear();
                // If node is null, for example when no node is selected after the manager closes,
                // the lookup throws and the catch logs it with an empty list.
                ThemeType type = m_params[node];
                string defaultTemStr = MapViewResources.String_ThemeDefaultItem;

                // Each type except Label adds one item with the shared default text and image 0
                // before its files. Label adds four built-in items with images 0 to 3. For
                // example, a label type with two saved templates ends up with items 0 to 3 built
                // in and items 4 and 5 from the files.
                switch (type)
                {
                    case SuperMap.Mapping.ThemeType.Unique:
                        m_imageListTemplate.Images.Add(MapViewResources.Image_ThemeUnique);
                        m_listViewThemeTemplate.Items.Add(defaultTemStr, 0);                        
                        GetThemeTemplateImage(SuperMap.Mapping.ThemeType.Unique);
                        break;
                    case SuperMap.Mapping.ThemeType.Range:
                        m_imageListTemplate.Images.Add(MapViewResources.Image_ThemeRange);
                        m_listViewThemeTemplate.Items.Add(defaultTemStr, 0);                        
                        GetThemeTemplateImage(SuperMap.Mapping.ThemeType.Range);
                        break;
                    case SuperMap.Mapping.ThemeType.Label:
                        m_imageListTemplate.Images.Add(MapViewResources.Image_LabelUniform);
                        // BuildTheme matches these four item texts to choose one of the four label
                        // default actions, so they must stay distinct from template file names.
                        m_listViewThemeTemplate.Items.Add(MapViewResources.String_ThemeLabelUniformItem, 0);

                        m_imageListTemplate.Images.Add(MapViewResources.Image_LabelRanges);
                        m_listViewThemeTemplate.Items.Add(MapViewResources.String_ThemeLabelRangeItem, 1);

                        m_imageListTemplate.Images.Add(MapViewResources.Image_LabelMixed);
                        m_listViewThemeTemplate.Items.Add(MapViewResources.String_ThemeLabelMixedItem, 2);

                        m_imageListTemplate.Images.Add(MapViewResources.Image_LabelAdvance);
                        m_listViewThemeTemplate.Items.Add(MapViewResources.String_ThemeLabelAdvanceItem, 3);

                        GetThemeTemplateImage(SuperMap.Mapping.ThemeType.Label);
                        break;
                    case SuperMap.Mapping.ThemeType.Graph:
                        m_imageListTemplate.Images.Add(MapViewResources.Image_ThemeGraph);
                        m_listViewThemeTemplate.Items.Add(defaultTemStr, 0);                        
                        GetThemeTemplateImage(SuperMap.Mapping.ThemeType.Graph);
                        break;
                    case SuperMap.Mapping.ThemeType.GraduatedSymbol:
                        m_imageListTemplate.Images.Add(MapViewResources.Image_ThemeGraduatedSymbol);
                        m_listViewThemeTemplate.Items.Add(defaultTemStr, 0);                        
                        GetThemeTemplateImage(SuperMap.Mapping.ThemeType.GraduatedSymbol);
                        break;
                    case SuperMap.Mapping.ThemeType.DotDensity:
                        m_imageListTemplate.Images.Add(MapViewResources.Image_ThemeDotDensity);
                        m_listViewThemeTemplate.Items.Add(defaultTemStr, 0);                        
                        GetThemeTemplateImage(SuperMap.Mapping.ThemeType.DotDensity);
                        break;
                    case SuperMap.Mapping.ThemeType.Custom:
                        m_imageListTemplate.Images.Add(MapViewResources.Image_ThemeCustomize);
                        m_listViewThemeTemplate.Items.Add(defaultTemStr, 0);                        
                        GetThemeTemplateImage(SuperMap.Mapping.ThemeType.Custom);
                        break;
                    case SuperMap.Mapping.ThemeType.GridUnique:
                        m_imageListTemplate.Images.Add(MapViewResources.Image_ThemeGridUnique);
                        m_listViewThemeTemplate.Items.Add(defaultTemStr, 0);                        
                        GetThemeTemplateImage(SuperMap.Mapping.ThemeType.GridUnique);
                        break;
                    case SuperMap.Mapping.ThemeType.GridRange:
                        m_imageListTemplate.Images.Add(MapViewResources.Image_ThemeGridRange);
                        m_listViewThemeTemplate.Items.Add(defaultTemStr, 0);                        
                        GetThemeTemplateImage(SuperMap.Mapping.ThemeType.GridRange);
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 从保存专题图模板的路径中，加载图片放到ImageList中
        /// </summary>
        /// <param name="themeType">专题图类型</param>
        private void GetThemeTemplateImage(SuperMap.Mapping.ThemeType themeType)
        {
            try
            {
                // Nothing is added when the toolkit's folder for this type does not exist.
                string path = _ThemeToolkit.GetTemplateFilePathRoot(themeType);
                if (Directory.Exists(path))
                {
                    string relSubPath = CommonToolkit.PathWrap.GetFullPathName(path);
                    // Resolves the folder to a full path, then searches it and all its subfolders
                    // for files that match the pattern taken from CoreResources.
                    string[] images = Directory.GetFiles(relSubPath, CoreResources.String_ThemeImageType, SearchOption.AllDirectories);
                    if (images.Length > 0)
                    {
                        foreach (string img in images)
                        {
                            // The active form is read again for each file. It is only used by the
                            // four-color check below.
                            IFormMap formMap = Application.ActiveForm as IFormMap;
                            System.IO.FileInfo info = new System.IO.FileInfo(img);

                            // The four-color unique template is listed only when the first vector
                            // layer among the active layers holds a region dataset. Its Tag is the
                            // marker name instead of a path, which leads BuildTheme to the special
                            // four-color action.
                            if (themeType == SuperMap.Mapping.ThemeType.Unique && info.Name == MapViewResources.String_Theme_FourColorsUnique)
                            {
                                SuperMap.Mapping.Layer firstVectorLayer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(formMap);
                                if (firstVectorLayer != null)
                                {
                                    Dataset dataset = firstVectorLayer.Dataset;
                                    if (dataset.Type == DatasetType.Region)
                                    {
                                        m_imageListTemplate.Images.Add(Image.FromFile(img));
                                        string name = Path.GetFileNameWithoutExtension(img);
                                        // The image just appended is the last one, so Count - 1 is
                                        // its index. For example, after the built-in image at 0,
                                        // the first file gets index 1.
                                        int index = m_imageListTemplate.Images.Count - 1;
                                        ListViewItem imgItem = m_listViewThemeTemplate.Items.Add(name, index);
                                        imgItem.Tag = MapViewResources.String_Theme_FourColorsUnique;
                                    }
                                }
                            }
                            else
                            {
                                m_imageListTemplate.Images.Add(Image.FromFile(img));
                                string name = Path.GetFileNameWithoutExtension(img);
                                int index = m_imageListTemplate.Images.Count - 1;
                                ListViewItem imgItem = m_listViewThemeTemplate.Items.Add(name, index);
                                // The template XML is expected beside the image with the same
                                // name. The last three characters are replaced by "xml", so
                                // "Blue.png" becomes "Blue.xml"; this works only for extensions of
                                // three letters.
                                string file = img.Substring(0, img.Length - 3) + "xml"; // 图片模板文件,保存的文件名为子项名
                                imgItem.Tag = file;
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
        /// 专题图创建方法，对于模板（自定义，随机专题图）进行判断，需要导入不同的模板数据；对于默认的创建，采用默认的专题图样式
        /// </summary>
        public void BuildTheme()
        {
            // Turns the confirmed choice into a theme on the active map. The branch depends first
            // on whether the type is Label and then on which item is selected.
            try
            {
                // BuildTheme runs after the dialog has closed, when the tree may answer no selected
                // node; the chosen type is the one m_currentType keeps, set while a type was offered.
                if (m_params.Count > 0)
                {
                    // For non-label types, the shared default item builds a default theme through
                    // BuildDefaultTheme. Any other item is a saved template, applied by file.
                    if (!m_currentType.Equals(ThemeType.Label))
                    {
                        // With no item selected, SelectedItems[0] throws. The catch at the end
                        // logs it and nothing is built.
                        if (m_listViewThemeTemplate.SelectedItems != null &&
                            m_listViewThemeTemplate.SelectedItems[0].Text.Equals(MapViewResources.String_ThemeDefaultItem))
                        {
                            BuildDefaultTheme();
                        }
                        else if (m_listViewThemeTemplate.SelectedItems != null)
                        {
                            //根据选中的模板加载模板文件
                            GetTemplateFile();

                            //当这个目录下，随机专题图四色图模板是文本模板时，对其做特殊的处理
                            if (m_currentType.Equals(ThemeType.Unique) &&
                                m_currentFile.Equals(MapViewResources.String_Theme_FourColorsUnique))
                            {
                                // Reached only when the four-color item was chosen, since only
                                // that item's Tag equals the marker name, and this action builds
                                // the theme itself instead of reading an XML file.
                                _CtrlActionThemeUniqueFourColors ctrlAction = new _CtrlActionThemeUniqueFourColors();
                                ctrlAction.Run();
                            }
                            else
                            {
                                //根据文本模板文件创建专题图
                                ApplyThemeTemplateFile();
                            }
                        }
                    }
                    else if (m_currentType.Equals(ThemeType.Label))
                    {
                        // The four built-in label items are matched by their caption text, and
                        // each runs its own default action on the active form. Any other label
                        // item is a saved template, applied by file.
                        if (m_listViewThemeTemplate.SelectedItems != null &&
                            m_listViewThemeTemplate.SelectedItems[0].Text.Equals(MapViewResources.String_ThemeLabelUniformItem))
                        {
                            _CtrlActionThemeLabelUniformDefault action = new _CtrlActionThemeLabelUniformDefault(null, Application.ActiveForm);
                            action.Run();
                        }
                        else if (m_listViewThemeTemplate.SelectedItems != null &&
                            m_listViewThemeTemplate.SelectedItems[0].Text.Equals(MapViewResources.String_ThemeLabelRangeItem))
                        {
                            _CtrlActionThemeLabelRangeDefault action = new _CtrlActionThemeLabelRangeDefault(null, Application.ActiveForm);
                            action.Run();
                        }
                        else if (m_listViewThemeTemplate.SelectedItems != null &&
                            m_listViewThemeTemplate.SelectedItems[0].Text.Equals(MapViewResources.String_ThemeLabelMixedItem))
                        {
                            _CtrlActionThemeLabelMixedDefault action = new _CtrlActionThemeLabelMixedDefault(null, Application.ActiveForm);
                            action.Run();
                        }
                        else if (m_listViewThemeTemplate.SelectedItems != null &&
                            m_listViewThemeTemplate.SelectedItems[0].Text.Equals(MapViewResources.String_ThemeLabelAdvanceItem))
                        {
                            // The advanced label item maps to the matrix default action.
                            _CtrlActionThemeLabelMatrixDefault action = new _CtrlActionThemeLabelMatrixDefault(null, Application.ActiveForm);
                            action.Run();
                        }
                        else if (m_listViewThemeTemplate.SelectedItems != null)
                        {
                            //根据选中的模板加载模板文件
                            GetTemplateFile();

                            //根据文本模板文件创建专题图
                            ApplyThemeTemplateFile();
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
        /// 默认选中的模板子项为“默认”时，根据专题图类型从后台默认创建
        /// </summary>
        private void BuildDefaultTheme()
        {
            try
            {
                // Runs the default action for every type except Label, which BuildTheme handles
                // itself. Types with no case do nothing.
                switch (m_currentType)
                {
                    case ThemeType.Unique:
                        _CtrlActionThemeUniqueDefault action = new _CtrlActionThemeUniqueDefault(null, Application.ActiveForm);
                        action.Run();
                        break;
                    case ThemeType.Range:
                        _CtrlActionThemeRangeDefault action1 = new _CtrlActionThemeRangeDefault(null, Application.ActiveForm);
                        action1.Run();
                        break;
                    case ThemeType.Graph:
                        _CtrlActionThemeGraphUniformDefault action2 = new _CtrlActionThemeGraphUniformDefault(null, Application.ActiveForm);
                        action2.Run();
                        break;
                    case ThemeType.GraduatedSymbol:
                        _CtrlActionThemeGraduatedSymbolDefault action3 = new _CtrlActionThemeGraduatedSymbolDefault(null, Application.ActiveForm);
                        action3.Run();
                        break;
                    case ThemeType.DotDensity:
                        _CtrlActionThemeDotDensityDefault action4 = new _CtrlActionThemeDotDensityDefault(null, Application.ActiveForm);
                        action4.Run();
                        break;
                    case ThemeType.Custom:
                        _CtrlActionThemeCustomDefault action5 = new _CtrlActionThemeCustomDefault(null, Application.ActiveForm);
                        action5.Run();
                        break;
                    case ThemeType.GridUnique:
                        _CtrlActionThemeGridUniqueDefault action6 = new _CtrlActionThemeGridUniqueDefault(null, Application.ActiveForm);
                        action6.Run();
                        break;
                    case ThemeType.GridRange:
                        _CtrlActionThemeGridRangeDefault action7 = new _CtrlActionThemeGridRangeDefault(null, Application.ActiveForm);
                        action7.Run();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选中的模板子项不为“默认”时，从该类型专题图默认保存的路径中，加载模板文件，这个文件是文本文件，根据此文本文件创建专题图
        /// </summary>
        private void GetTemplateFile()
        {
            try
            {
                // The Tag is copied only when this type's template folder exists. Otherwise
                // m_currentFile keeps its earlier value, which is null on first use.
                string file = _ThemeToolkit.GetTemplateFilePathRoot(m_currentType);
                if (Directory.Exists(file))
                {                    
                    // Tag holds either the xml path set in GetThemeTemplateImage or the four-color
                    // marker string.
                    m_currentFile = m_listViewThemeTemplate.SelectedItems[0].Tag.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 应用专题图本地路径下保存的模板文本文件，利用XML实现专题图的XML反序列化
        /// </summary>
        private void ApplyThemeTemplateFile()
        {
            // Declared outside the try so the reader can still be closed after the catch has
            // swallowed any exception.
            StreamReader sr = null;
            try
            {
                // A null path or a missing template file does nothing, and the map stays as it
                // was.
                if (m_currentFile != null && File.Exists(m_currentFile))
                {
                    sr = new StreamReader(m_currentFile);
                    FormMap formMap = Application.ActiveForm as FormMap;
                    string xmlStr = sr.ReadToEnd();
                    Dataset dataset = null;
                    Layer layer = null;

                    // 首先处理当前图层
                    SuperMap.UI.LayersTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    // Acts on the first selected layer node, the same node FillTreeView examined
                    // to offer the types.
                    SuperMap.UI.LayersTreeNodeLayer item = layerTree.SelectedNodes[0] as SuperMap.UI.LayersTreeNodeLayer;
                    Layer oldLayer = item.GetData() as Layer;

                    // A layer that already has a theme has that theme object reloaded from the XML
                    // in place. The map and the tree node are then refreshed before the property
                    // panel opens.
                    if (oldLayer.Theme != null)
                    {
                        Theme oldTheme = oldLayer.Theme;
                        oldTheme.FromXML(xmlStr);
                        formMap.MapControl.Map.Refresh();
                        layerTree.RefreshNode(item);
                        
                        // 打开专题图属性界面
                        _ThemeToolkit.ShowThemeProperty(formMap, oldLayer);
                        InputThemeXMLResult(oldTheme, oldLayer);
                    }
                    else
                    {
                        // A plain layer gets a new theme of the current type filled from the XML.
                        // A new theme layer over the same dataset is then placed at the old
                        // layer's position, and the old layer remains.
                        Theme theme = _ThemeToolkit.MakeTheme(m_currentType);
                        theme.FromXML(xmlStr);
                        if (theme != null)
                        {                                                    
                            dataset = oldLayer.Dataset;
                            // The old layer's position in the map's layer collection is used for
                            // both the top-level case and the grouped case.
                            int index = CommonToolkit.LayerWrap.GetLayerIndex(formMap.MapControl.Map, oldLayer);

                            if (oldLayer.ParentGroup == null)
                            {
                                // 由于Layers.Add(Dateset,Theme)方法与Layers.Insert(index, Dateset, Theme)存在内部处理不同，
                                // 所以存在直接专题图操作，但最后给图层集合Layers添加的图层索引为0。
                                if (index >= formMap.MapControl.Map.Layers.Count)
                                {
                                    // When the index is at or past the end of the collection, the
                                    // layer is appended with Add. Otherwise Insert places it at
                                    // the old layer's index.
                                    layer = formMap.MapControl.Map.Layers.Add(dataset, theme, false);
                                }
                                else
                                {
                                    layer = formMap.MapControl.Map.Layers.Insert(index, dataset, theme);
                                }
                            }
                            else
                            {
                                // A layer inside a group is first added to the map's collection
                                // and then added to, or inserted into, the old layer's parent
                                // group at the same index.
                                layer = formMap.MapControl.Map.Layers.Add(dataset, theme, false);
                                if (index >= oldLayer.ParentGroup.Count)
                                {
                                    oldLayer.ParentGroup.Add(layer);
                                }
                                else
                                {
                                    oldLayer.ParentGroup.Insert(index, layer);
                                }
                            }

                            // 打开专题图属性界面
                            _ThemeToolkit.ShowThemeProperty(formMap, layer);
                            // Checks the new theme's expressions against the old layer, which has
                            // the same dataset as the new theme layer.
                            InputThemeXMLResult(theme, oldLayer);
                            formMap.MapControl.Map.Refresh();
                        }
                    }
                }
            }       
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // Closes the template file reader whether or not reading or applying the theme failed.
            if (sr != null)
            {
                sr.Close();
            }
        }               

        /// <summary>
        /// 根据专题图对象和专题图类型截取字符串表达式
        /// </summary>
        /// <param name="theme">专题图对象</param>
        /// <param name="themeType">专题图类型</param>
        /// <returns></returns>
        private string ThemeExpression(Theme theme, SuperMap.Mapping.ThemeType themeType)
        {
            // Returns the field expression that drives the given theme type. Types without a case,
            // and a null theme, give string.Empty.
            string expression = string.Empty;
            try
            {
                if (theme != null)
                {                   
                    switch (themeType)
                    {
                        case ThemeType.Unique:
                            // If the theme is not really of the type named, the as cast gives
                            // null. The property read then throws, the catch logs it, and the
                            // method returns an empty string.
                            ThemeUnique unique = theme as ThemeUnique;
                            expression = unique.UniqueExpression;
                            break;
                        case ThemeType.Range:
                            ThemeRange rang = theme as ThemeRange;
                            expression = rang.RangeExpression;
                            break;
                        case ThemeType.Label:
                            ThemeLabel label = theme as ThemeLabel;
                            expression = label.LabelExpression;
                            break;
                        case ThemeType.GraduatedSymbol:
                            ThemeGraduatedSymbol graduatedSymbol = theme as ThemeGraduatedSymbol;
                            expression = graduatedSymbol.Expression;
                            break;
                        case ThemeType.DotDensity:
                            ThemeDotDensity density = theme as ThemeDotDensity;
                            expression = density.DotExpression;
                            break;
                        default:
                            break;
                    }
                }                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return expression;
        }

        /// <summary>
        /// 截取统计专题图的字符串表达式
        /// </summary>
        /// <param name="theme">参数和返回值见ThemeExpression(Theme,LayerType)方法</param>
        /// <returns>返回空字符串或则统计专题图的字符串表达式集合</returns>
        private List<string> ThemeGraphExpression(Theme theme)
        {
            // Collects one expression per graph item, so a graph with three items returns three
            // strings. A failure part-way returns the strings collected so far.
            List<string> expressions = new List<string>();
            try
            {
                ThemeGraph graph = theme as ThemeGraph;
                for (int i = 0; i < graph.Count; i++)
                {
                    expressions.Add(graph[i].GraphExpression);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return expressions;
        }

        /// <summary>
        /// 提示专题图XML操作的数据集中字段是否存在。
        /// </summary>
        /// <param name="theme">参数和返回值见ThemeExpression(Theme,LayerType)方法</param>
        /// <param name="layer">专题图图层对象</param>
        private void InputThemeXMLResult(Theme theme, Layer layer)
        {
            try
            {
                if (theme.Type != ThemeType.GridRange || theme.Type != ThemeType.GridUnique)
                {
                    List<string> expressions = new List<string>();
                    // A graph theme contributes all its item expressions. Any other type
                    // contributes one expression, and only if it is not empty.
                    if (theme.Type != ThemeType.Graph)
                    {
                        string themeExpression = ThemeExpression(theme, theme.Type);
                        if (themeExpression != string.Empty)
                        {
                            expressions.Add(themeExpression);
                        }
                    }
                    else
                    {
                        expressions = ThemeGraphExpression(theme);
                    }

                    // Only vector datasets are checked. The first expression that fails shows one
                    // message and stops the loop, so the user is warned at most once.
                    if (layer.Dataset is DatasetVector)
                    {
                        foreach (string expression in expressions)
                        {
                            DatasetVector datasetVector = layer.Dataset as DatasetVector;
                            bool isExist = ExpressionIsExist(datasetVector, expression);
                            if (!isExist)
                            {
                                MessageBox.Show(MapViewResources.String_ThemeExpressionIsExist, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle());
                                break;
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
        /// 判断数据集中表达式解析的字段是否存在
        /// </summary>
        /// <param name="datasetVector">数据集</param>
        /// <param name="expression">字符串表达式</param>
        /// <returns>返回布尔值，存在返回true，否则false。</returns>
        private bool ExpressionIsExist(DatasetVector datasetVector, string expression)
        {
            bool fieldExists = true;
            SuperMap.Data.Recordset recordset = null;
            try
            {
                // Queries the dataset for just the expression as a result field, without geometry.
                // A null result or zero records gives false, so an empty dataset also reports
                // false. If the query throws, the catch logs it and the method still returns true.
                QueryParameter queryParameter = new QueryParameter();
                queryParameter.CursorType = CursorType.Static;
                queryParameter.HasGeometry = false;
                queryParameter.ResultFields = new string[] { expression };
                recordset = datasetVector.Query(queryParameter);
                if (recordset == null || recordset.RecordCount == 0)
                {
                    fieldExists = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Released after the try/catch, so the recordset is freed whether the query succeeded
            // or failed.
            CommonToolkit.ReleaseRecordset(ref recordset);
            return fieldExists;
        }

        /// <summary>
        /// 根据专题图类型获取模板管理窗体的标题
        /// </summary>
        /// <param name="themeType">专题图类型</param>
        /// <returns>模板管理窗体的标题</returns>
        private string GetSuitableTitle(SuperMap.Mapping.ThemeType themeType)
        {
            // Chooses the template manager title for the given type. Types without a case give an
            // empty title.
            string title = "";
            try
            {
                switch (themeType)
                {
                    case ThemeType.Unique:
                        title = MapViewResources.String_ThemeUniqueTemplateTitle;
                        break;
                    case ThemeType.Range:
                        title = MapViewResources.String_ThemeRangeTemplateTitle;
                        break;
                    case ThemeType.Label:
                        title = MapViewResources.String_ThemeLabelTemplateTitle;
                        break;
                    case ThemeType.Graph:
                        title = MapViewResources.String_ThemeGraphTemplateTitle;
                        break;
                    case ThemeType.GraduatedSymbol:
                        title = MapViewResources.String_ThemeGraduatedSymbolTemplateTitle;
                        break;
                    case ThemeType.DotDensity:
                        title = MapViewResources.String_ThemeDotDensityTemplateTitle;
                        break;
                    case ThemeType.Custom:
                        title = MapViewResources.String_ThemeCustomTemplateTitle;
                        break;
                    case ThemeType.GridUnique:
                        title = MapViewResources.String_ThemeGridUniqueTemplateTitle;
                        break;
                    case ThemeType.GridRange:
                        title = MapViewResources.String_ThemeGridRangeTemplateTitle;
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return title;
        }
        #endregion
    }
}
