/*
 * Builds a modal dialog that lists the child windows handed in through AllForms. Each window
 * becomes one checked row with its title, an icon and a type column, and the user can check,
 * invert, rename or activate rows before choosing. The AllForms setter fills m_allForms, and
 * AddForm turns each window into a ListView row whose Tag keeps the window, so SelectedForms and
 * UnselectedForms can later read the windows back by checkbox state. Renames are validated in
 * AfterLabelEdit against the workspace and the other rows, and only the Save handler copies the
 * edited labels onto the map, scene or layout names and window titles. Save, Don't Save and Cancel
 * close the dialog with OK, Ignore and Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;using System.Reflection;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop;using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
    internal class _FormSaveWindow : UIForm
    {
        /// <summary>
        /// Windows passed in through AllForms; the list rows are built from this list in
        /// OnAllFormsChanged.
        /// </summary>
        private List<FormBaseChild> m_allForms;
      
        public _FormSaveWindow()
        {
            InitializeComponent();
            this.Load += new EventHandler(_FormSaveWindow_Load);
            // The order of these Images.Add calls fixes the indexes GetImageIndex returns (0
            // through 6), so inserting or reordering images shifts every icon.
            m_imageList.Images.Add(global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_DatasetUnknown_Normal);
            m_imageList.Images.Add(global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_Map_Modified);
            m_imageList.Images.Add(global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_Map_New);
            m_imageList.Images.Add(global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_Layout_Modified);
            m_imageList.Images.Add(global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_Layout_New);
            
            m_imageList.Images.Add(global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_Scene_Modified);
            m_imageList.Images.Add(global::SuperMap.Desktop.UI.Properties.ControlsResources.Image_Scene_New);
            m_allForms = new List<FormBaseChild>();

            // Columns[0] is m_columnHeaderName from InitializeComponent; the second column added
            // here receives the type text that AddForm appends as a sub-item.
            m_listView.Columns[0].Width = 200;
            m_listView.Columns.Add(CoreResources.String_DataType, 100, HorizontalAlignment.Left);

        }

        void _FormSaveWindow_Load(object sender, EventArgs e)
        {
            // Activate stays disabled until m_listView_Click sees exactly one selected row that is
            // not already the active window.
            m_toolStripButtonActive.Enabled = false;
            m_listView.Click += new EventHandler(m_listView_Click);                       
            ProcessUIString();
        }

        /// <summary>
        /// Replaces the designer placeholder texts with resource strings; it runs from Load, after
        /// InitializeComponent, so these values win.
        /// </summary>
        private void ProcessUIString()
        {
            Text = CoreResources.String_Save;            
            m_buttonCancel.Text = Resources.String_Button_Cancel;
            m_buttonOK.Text = CoreResources.String_Save;
            m_buttonUnSave.Text = CoreResources.String_FormSaveWindow_ButtonNotSave;//"不保存";
            m_columnHeaderName.Text = CoreResources.String_Name;
            m_toolStripButtonActive.Text = CoreResources.String_FormSaveWindow_ToolStripButtonActive;//"激活";
            m_toolStripButtonRename.Text = UI.Properties.ControlsResources.String_Rename;
            m_toolStripButtonRevSel.Text = Resources.String_ToolBar_SelectInverse;//"反选";
            m_toolStripButtonSelAll.Text = Resources.String_ToolBar_SelectAll;//"全选";
            m_checkBoxSaveLayer3DKML.Text = CoreResources.String_FormSaveWindow_SaveSceneLayer3DKML;
        }

        /// <summary>
        /// 设置窗口
        /// </summary>
        public FormBaseChild[] AllForms
        {
            get
            {                
                return m_allForms.ToArray();
            }
            set
            {
                // A null value leaves the list empty rather than throwing.
                m_allForms.Clear();
                if (value != null)
                {
                    m_allForms.AddRange(value);
                }

                // Disabled first so that AddForm can re-enable it when at least one scene window
                // is in the list; with no scenes the checkbox stays disabled.
                m_checkBoxSaveLayer3DKML.Enabled = false;
                OnAllFormsChanged();
            }
        }

        /// <summary>
        /// 得到窗口对应的图片索引
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        private int GetImageIndex(FormBaseChild form)
        {
            // Index 0 is the fallback for windows that are neither map, layout nor scene, and also
            // when a workspace lookup throws, because the catch below keeps this value.
            int imageIndex = 0;
            try
            {               
                if (form is IFormMap)
                {
                    // The choice between the two images of each kind depends on whether the
                    // workspace collection already holds an entry named like the window title.
                    if (Application.ActiveApplication.Workspace.Maps.IndexOf(form.Text) >= 0)
                    {
                        imageIndex = 2;
                    }
                    else
                    {
                        imageIndex = 1;
                    }
                }
                else if (form is IFormLayout)
                {
                    if (Application.ActiveApplication.Workspace.Layouts.IndexOf(form.Text) >= 0)
                    {
                        imageIndex = 3;
                    }
                    else
                    {
                        imageIndex = 4;

                    }
                }
                else if (form is IFormScene)
                {
                    if (Application.ActiveApplication.Workspace.Scenes.IndexOf(form.Text) >= 0)
                    {
                        imageIndex = 6;
                    }
                    else
                    {
                        imageIndex = 5;
                    }
                }
            }
            catch
            {
            }
            
            return imageIndex;
        }

        private System.Drawing.Bitmap FormToBitmap(FormBaseChild formChild)
        {
            System.Drawing.Bitmap windowImage = new System.Drawing.Bitmap(formChild.Width, formChild.Height);

            // A minimized window is not captured; instead its title is drawn in 11 point bold into
            // the lower part of the 128 by 80 canvas.
            if (formChild.WindowState != System.Windows.Forms.FormWindowState.Minimized)
            {
                // Scene windows are captured through the scene's own bitmap output instead of
                // DrawToBitmap.
                if (formChild is IFormScene)
                {
                    IFormScene formScene = formChild as IFormScene;
                    windowImage = formScene.SceneControl.Scene.OutputSceneToBitmap();
                }
                else
                {
                    formChild.DrawToBitmap(windowImage, new System.Drawing.Rectangle(0, 0, formChild.Width, formChild.Height));
                }
            }

            System.Drawing.Bitmap windowImageSmall = new System.Drawing.Bitmap(128, 80);
            System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(windowImageSmall);
            if (formChild.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                System.Drawing.Font font = new System.Drawing.Font(formChild.Font.FontFamily, 11, System.Drawing.FontStyle.Bold);
                graph.DrawString(formChild.Text, font, new System.Drawing.SolidBrush(System.Drawing.Color.DarkCyan), System.Drawing.RectangleF.FromLTRB(0, 28, 128, 80));
            }
            else
            {
                graph.DrawImage(windowImage, new System.Drawing.Rectangle(0, 0, 128, 80));
            }
            graph.Dispose();
            return windowImage;
        }        
         

        private void AddForm(FormBaseChild form)
        {
            try
            {
                // The Tag keeps the window so the selection properties and the Save handler can
                // map each row back to it; rows start checked, so every window counts as selected
                // until unchecked.
                ListViewItem item = new ListViewItem(form.Text, GetImageIndex(form));
                item.Tag = form;
                item.Checked = true;

                string typeString = CoreResources.String_Other;
                if (form is IFormMap)
                {                    
                    typeString = CoreResources.String_WorkspaceNodeMap;
                }
                else if (form is IFormScene)
                {
                    // Any scene row enables the KML checkbox that the AllForms setter disabled.
                    m_checkBoxSaveLayer3DKML.Enabled = true;
                    typeString = CoreResources.String_WorkspaceNodeScene;                   
                }
                else if (form is IFormLayout)
                {                    
                    typeString = CoreResources.String_WorkspaceNodeLayout;
                }
                item.SubItems.Add(typeString);

                m_listView.Items.Add(item);                
            }
            catch (Exception ex)
            {
                // A failing window is logged with its stack trace and left out of the list, while
                // the remaining windows are still added.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);               
            }
        }

        private void OnAllFormsChanged()
        {
            try
            {
                // Rows are appended to m_listView; the list view itself is not cleared here.
                foreach (FormBaseChild form in m_allForms)
                {
                    AddForm(form);
                }
                

                // 显示方式
                m_listView.View = View.Details;
                
            }
            catch
            {
            }                      
        }
 
        /// <summary>
        /// 所有选中的窗口
        /// </summary>
        public FormBaseChild[] SelectedForms
        {
            get
            {
                // Reads the row checkboxes, not the list view's highlighted selection; windows
                // come back in row order.
                List<FormBaseChild> forms = new List<FormBaseChild>();
                foreach (ListViewItem item in m_listView.Items)
                {
                    if (item.Checked)
                    {
                        FormBaseChild form = item.Tag as FormBaseChild;
                        forms.Add(form);
                    }
                }

                return forms.ToArray();
            }
        }

        public FormBaseChild[] UnselectedForms
        {
            get
            {
                // The complement of SelectedForms: every row whose checkbox is cleared, in row
                // order.
                List<FormBaseChild> forms = new List<FormBaseChild>();
                foreach (ListViewItem item in m_listView.Items)
                {
                    if (!item.Checked)
                    {
                        FormBaseChild form = item.Tag as FormBaseChild;
                        forms.Add(form);
                    }
                }

                return forms.ToArray();
            }
        }

        private void m_toolStripButtonSelAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in m_listView.Items)
            {
                item.Checked = true;
            }
        }

        private void m_toolStripButtonRevSel_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in m_listView.Items)
            {
                // Flips each row on its own, so with three rows checked, unchecked, checked the
                // result is unchecked, checked, unchecked.
                item.Checked = !item.Checked;
            }
        }

        private void m_toolStripButtonActive_Click(object sender, EventArgs e)
        {
            if (m_listView.SelectedItems.Count > 0)
            {
                // The first highlighted row becomes the application's active window, and the
                // button is disabled again because that row is now the active one.
                Application.ActiveApplication.MainForm.FormManager.ActiveForm = (IForm)(m_listView.SelectedItems[0].Tag as FormBaseChild);
                m_toolStripButtonActive.Enabled = false;
            }
        }

        private void m_listView_SizeChanged(object sender, EventArgs e)
        {
        }

        private void m_buttonUnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Ignore lets the caller tell Don't Save apart from OK (Save) and Cancel once the
                // modal dialog closes.
                this.DialogResult = DialogResult.Ignore;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置窗口的名字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {            
            // The button's DialogResult is OK, so the dialog closes after this handler; names are
            // written for every row, checked or not, and an exception stops the loop at that row.
            try
            {
                FormBaseChild form;
                foreach (ListViewItem item in m_listView.Items)
                {
                    form = item.Tag as FormBaseChild;
                    if (form is IFormMap)
                    {
                        (form as IFormMap).MapControl.Map.Name = item.SubItems[0].Text;
                    }
                    else if (form is IFormScene)
                    {
                        (form as IFormScene).SceneControl.Scene.Name = item.SubItems[0].Text;
                    }
                    else if (form is IFormLayout)
                    {
                        (form as IFormLayout).MapLayoutControl.MapLayout.Name = item.SubItems[0].Text;
                    }
                    // The window title follows the same label, so it stays equal to the object
                    // name that GetImageIndex and AfterLabelEdit compare against.
                    form.Text = item.SubItems[0].Text;
                }
            }
            catch
            {
            }
        }

        private void m_toolStripButtonRename_Click(object sender, EventArgs e)
        {
            if (m_listView.SelectedItems.Count > 0)
            {
                // Starts in-place editing; the new text is accepted or rejected in
                // m_listView_AfterLabelEdit.
                m_listView.SelectedItems[0].BeginEdit();
            }
        }

        /// <summary>
        /// Returns true when another map row's label equals name under a current-culture,
        /// case-insensitive comparison. While AfterLabelEdit runs, the edited row still shows its
        /// old text, so that row takes part in the comparison too.
        /// </summary>
        private bool NewMapNameExisting(string name)
        {
            bool result = false;
            FormBaseChild child;
            foreach (ListViewItem item in m_listView.Items)
            {
                child = item.Tag as FormBaseChild;
                if (child is IFormMap)
                {
                    result = String.Compare(item.SubItems[0].Text, name, StringComparison.CurrentCultureIgnoreCase) == 0;
                    if (result == true)
                    {
                        break;
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Same rule as NewMapNameExisting, applied to scene rows only.
        /// </summary>
        private bool NewSceneNameExisting(string name)
        {
            bool result = false;
            FormBaseChild child;
            foreach (ListViewItem item in m_listView.Items)
            {
                child = item.Tag as FormBaseChild;
                if (child is IFormScene)
                {
                    result = String.Compare(item.SubItems[0].Text, name, StringComparison.CurrentCultureIgnoreCase) == 0;
                    if (result == true)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same rule as NewMapNameExisting, applied to layout rows only.
        /// </summary>
        private bool NewLayoutNameExisting(string name)
        {
            bool result = false;
            FormBaseChild child;
            foreach (ListViewItem item in m_listView.Items)
            {
                child = item.Tag as FormBaseChild;
                if (child is IFormLayout)
                {
                    result = String.Compare(item.SubItems[0].Text, name, StringComparison.CurrentCultureIgnoreCase) == 0;
                    if (result == true)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        private void m_listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                FormBaseChild form = m_listView.Items[e.Item].Tag as FormBaseChild;
                // A null label (edit abandoned) or an empty label cancels the edit, so the row
                // keeps its previous text.
                if (e.Label != null && e.Label.Length > 0)
                {                    
                    if (form is IFormMap)
                    {
                        // A name already in the workspace is allowed only when it matches this
                        // window's own title ignoring case. For example, a window titled Map1 may
                        // keep Map1, but renaming it to a workspace map Map2 that belongs to
                        // another window is refused.
                        bool isexit = Application.ActiveApplication.Workspace.Maps.IndexOf(e.Label) >= 0;
                        if (isexit)
                        {
                            isexit = !e.Label.ToLower().Equals(form.Text.ToLower());
                        }
                        else
                        {
                            // A name not yet in the workspace is still refused when another map
                            // row in this dialog already carries it, because Save would otherwise
                            // give two maps the same name.
                            isexit = NewMapNameExisting(e.Label);
                        }
                        
                        // Cancelling reverts the row label, and the reason is written to the
                        // application output as a failure.
                        e.CancelEdit = isexit;
                        if (isexit)
                        {
                            string messageFormat = CoreResources.String_RenameMap_Failed;// @"当前工作空间中地图集合中以存在{0}";
                            string info = string.Format(messageFormat, e.Label);
                            Application.ActiveApplication.Output.Output(info, InfoType.Failed);
                        }
                    }
                    else if (form is IFormScene)
                    {
                        // Scene names follow the same two-step rule as maps, using the workspace
                        // scene collection and NewSceneNameExisting.
                        bool isexit = Application.ActiveApplication.Workspace.Scenes.IndexOf(e.Label) >= 0;
                        if (isexit)
                        {
                            isexit = !e.Label.ToLower().Equals(form.Text.ToLower());
                        }
                        else
                        {
                            isexit = NewSceneNameExisting(e.Label);
                        }
                        
                        e.CancelEdit = isexit;
                        if (isexit)
                        {
                            string messageFormat = CoreResources.String_RenameScen_Failed;// @"当前工作空间中场景集合中以存在{0}";
                            string info = string.Format(messageFormat, e.Label);
                            Application.ActiveApplication.Output.Output(info, InfoType.Failed);
                        }
                    }
                    else if (form is IFormLayout)
                    {
                        // Layout names follow the same two-step rule, using the workspace layout
                        // collection and NewLayoutNameExisting.
                        bool isexit = Application.ActiveApplication.Workspace.Layouts.IndexOf(e.Label) >= 0;
                        if (isexit)
                        {
                            isexit = !e.Label.ToLower().Equals(form.Text.ToLower());
                        }
                        else
                        {
                            isexit = NewLayoutNameExisting(e.Label);
                        }

                        e.CancelEdit = isexit;
                        if (isexit)
                        {
                            string messageFormat = CoreResources.String_RenameLayout_Failed;// @"当前工作空间中布局集合中以存在{0}";
                            string info = string.Format(messageFormat, e.Label);
                            Application.ActiveApplication.Output.Output(info, InfoType.Failed);
                        }
                    }
                }
                else
                {
                    e.CancelEdit = true;
                }
            }
            catch
            {
            }
        }
        private void m_listView_DoubleClick(object sender, EventArgs e)
        {
     
        }

        /// <summary>
        /// The designer starts this checkbox checked, and the getter reports its Checked state
        /// whether or not the box is enabled.
        /// </summary>
        public bool SaveLayer3DKML
        {
            get
            {

                return m_checkBoxSaveLayer3DKML.Checked;
            }
        }

        private void m_listView_Click(object sender, EventArgs e)
        {
            this.m_toolStripButtonActive.Enabled = false;
            // Activate is enabled only for a single highlighted row whose window differs from the
            // current active window.
            if (this.m_listView.SelectedItems.Count == 1)
            {
                if (!Application.ActiveApplication.MainForm.FormManager.ActiveForm.Equals(this.m_listView.SelectedItems[0].Tag as FormBaseChild))
                {
                    m_toolStripButtonActive.Enabled = true;
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container owns m_imageList and is disposed along with the form.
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
        /// Designer layout: CheckBoxes on the list view feed SelectedForms, LabelEdit allows
        /// renaming, AcceptButton is Save and CancelButton is Cancel; the texts set here are
        /// placeholders that ProcessUIString overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip();
            this.m_toolStripButtonSelAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRevSel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonActive = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonRename = new System.Windows.Forms.ToolStripButton();
            this.m_listView = new System.Windows.Forms.ListView();
            this.m_columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            this.m_buttonUnSave = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxSaveLayer3DKML = new SuperMap.Desktop.UI.UICheckBox();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(207, 258);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "Save";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(369, 258);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonSelAll,
            this.m_toolStripButtonRevSel,
            this.toolStripSeparator1,
            this.m_toolStripButtonActive,
            this.toolStripSeparator2,
            this.m_toolStripButtonRename});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.m_toolStrip.Size = new System.Drawing.Size(456, 31);
            this.m_toolStrip.TabIndex = 0;
            // 
            // m_toolStripButtonSelAll
            // 
            this.m_toolStripButtonSelAll.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonSelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelAll.Name = "m_toolStripButtonSelAll";
            this.m_toolStripButtonSelAll.Size = new System.Drawing.Size(51, 28);
            this.m_toolStripButtonSelAll.Text = "All";
            this.m_toolStripButtonSelAll.Click += new System.EventHandler(this.m_toolStripButtonSelAll_Click);
            // 
            // m_toolStripButtonRevSel
            // 
            this.m_toolStripButtonRevSel.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonRevSel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRevSel.Name = "m_toolStripButtonRevSel";
            this.m_toolStripButtonRevSel.Size = new System.Drawing.Size(81, 28);
            this.m_toolStripButtonRevSel.Text = "Inverter";
            this.m_toolStripButtonRevSel.Click += new System.EventHandler(this.m_toolStripButtonRevSel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonActive
            // 
            this.m_toolStripButtonActive.Enabled = false;
            this.m_toolStripButtonActive.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Active;
            this.m_toolStripButtonActive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonActive.Name = "m_toolStripButtonActive";
            this.m_toolStripButtonActive.Size = new System.Drawing.Size(69, 28);
            this.m_toolStripButtonActive.Text = "Active";
            this.m_toolStripButtonActive.Click += new System.EventHandler(this.m_toolStripButtonActive_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonRename
            // 
            this.m_toolStripButtonRename.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Rename;
            this.m_toolStripButtonRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRename.Name = "m_toolStripButtonRename";
            this.m_toolStripButtonRename.Size = new System.Drawing.Size(69, 28);
            this.m_toolStripButtonRename.Text = "ReName";
            this.m_toolStripButtonRename.Click += new System.EventHandler(this.m_toolStripButtonRename_Click);
            // 
            // m_listView
            // 
            this.m_listView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listView.CheckBoxes = true;
            this.m_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_columnHeaderName});
            this.m_listView.FullRowSelect = true;
            this.m_listView.GridLines = true;
            this.m_listView.HideSelection = false;
            this.m_listView.LabelEdit = true;
            this.m_listView.LargeImageList = this.m_imageList;
            this.m_listView.Location = new System.Drawing.Point(12, 31);
            this.m_listView.Name = "m_listView";
            this.m_listView.Size = new System.Drawing.Size(432, 221);
            this.m_listView.SmallImageList = this.m_imageList;
            this.m_listView.TabIndex = 1;
            this.m_listView.UseCompatibleStateImageBehavior = false;
            this.m_listView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.m_listView_AfterLabelEdit);
            this.m_listView.SizeChanged += new System.EventHandler(this.m_listView_SizeChanged);
            this.m_listView.DoubleClick += new System.EventHandler(this.m_listView_DoubleClick);
            // 
            // m_columnHeaderName
            // 
            this.m_columnHeaderName.Text = "名称";
            // 
            // m_imageList
            // 
            this.m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_buttonUnSave
            // 
            this.m_buttonUnSave.Location = new System.Drawing.Point(288, 258);
            this.m_buttonUnSave.Name = "m_buttonUnSave";
            this.m_buttonUnSave.Size = new System.Drawing.Size(75, 23);
            this.m_buttonUnSave.TabIndex = 4;
            this.m_buttonUnSave.Text = "UnSave";
            this.m_buttonUnSave.UseVisualStyleBackColor = true;
            this.m_buttonUnSave.Click += new System.EventHandler(this.m_buttonUnSave_Click);
            // 
            // m_checkBoxSaveLayer3DKML
            // 
            this.m_checkBoxSaveLayer3DKML.AutoSize = true;
            this.m_checkBoxSaveLayer3DKML.Checked = true;
            this.m_checkBoxSaveLayer3DKML.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxSaveLayer3DKML.Location = new System.Drawing.Point(12, 262);
            this.m_checkBoxSaveLayer3DKML.Name = "m_checkBoxSaveLayer3DKML";
            this.m_checkBoxSaveLayer3DKML.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxSaveLayer3DKML.TabIndex = 2;
            this.m_checkBoxSaveLayer3DKML.Text = "SaveLayer3DKML";
            this.m_checkBoxSaveLayer3DKML.UseVisualStyleBackColor = true;
            // 
            // _FormSaveWindow
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(456, 285);
            this.Controls.Add(this.m_checkBoxSaveLayer3DKML);
            this.Controls.Add(this.m_buttonUnSave);
            this.Controls.Add(this.m_listView);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(462, 317);
            this.Name = "_FormSaveWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormSaveWindow";
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Controls created in InitializeComponent; m_listView rows carry the windows in their Tag,
        /// and m_imageList provides the icons indexed by GetImageIndex.
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRevSel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonActive;
        private System.Windows.Forms.ListView m_listView;
        private System.Windows.Forms.ColumnHeader m_columnHeaderName;
        private System.Windows.Forms.ImageList m_imageList;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRename;
        private SuperMap.Desktop.UI.UIButton m_buttonUnSave;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSaveLayer3DKML;
    }
}
