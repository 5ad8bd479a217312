/*
 * Lists the open map, scene and tabular windows with check boxes so the user can pick which to
 * bind into one group, with an optional icon image. Setting MainForm fills the list and ticks the
 * current bind group's members. The OK button filters the ticked forms and passes them to the form
 * manager. The BindWindows overloads rebuild the group and arrange its windows either as MDI tab
 * groups or as tiled child forms, and the bound forms are re-tiled when the main window's
 * MdiClient resizes. Shared state is the bind group, the chosen image and two mode flags.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI.Controls;
using SuperMap.UI;
using System.Drawing;
using SuperMap.Realspace;

namespace SuperMap.Desktop.UI
{
    internal partial class ControlBindWindow : UIUserControl
    {
        /// <summary>
        /// When true, LayoutGroupForm moves the bound tabs into the MDI tab groups that already
        /// exist, by position, and creates groups only for the leftovers; when false it creates a
        /// new tab group per list or form. Starts false.
        /// </summary>
        private bool m_isAddToCurrentGroups;
        /// <summary>
        /// When true, LayoutGroupForm gathers tabs by window kind (maps, scenes, tabulars, super
        /// tabulars) into one group per kind; when false each form is handled on its own. The
        /// constructor sets it to true.
        /// </summary>
        private bool m_isMergeForm;

        internal bool IsAddToCurrentGroups
        {
            get
            {
                return m_isAddToCurrentGroups;
            }
            set
            {
                m_isAddToCurrentGroups = value;
            }
        }

        internal bool IsMergeForm
        {
            get
            {
                return m_isMergeForm;
            }
            set
            {
                m_isMergeForm = value;
            }
        }

        /// <summary>
        /// Builds the list's icon set and labels, and hooks the main window's MdiClient so bound
        /// forms are re-tiled when the MDI area resizes.
        /// </summary>
        public ControlBindWindow()
        {
            InitializeComponent();
            this.IsInHost = true;
            m_isMergeForm = true;
            // The image order fixes the indexes used in the MainForm setter: 0 for maps, 1 for
            // scenes, 2 for tabular windows.
            ImageList imageList = new ImageList();
            imageList.Images.Add(SuperMap.Desktop.Properties.CoreResources.Image_Map_Normal);
            imageList.Images.Add(SuperMap.Desktop.Properties.CoreResources.Image_Scene);
            imageList.Images.Add(SuperMap.Desktop.Properties.CoreResources.Image_Tabular);
            this.m_listViewForms.SmallImageList = imageList;
            this.m_listViewForms.CheckBoxes = true;
            // Clear stays disabled until an icon has been picked in m_buttonIcon_Click.
            this.buttonClearIcon.Enabled = false;
            this.m_buttonSelectAll.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
            this.m_buttonReverse.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
            this.m_buttonIcon.Text = SuperMap.Desktop.Properties.CoreResources.String_Icon;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.buttonClearIcon.Text = SuperMap.Desktop.Properties.CoreResources.String_ClearImage;
            foreach (Control control in (SuperMap.Desktop.Application.ActiveApplication.MainForm as Form).Controls)
            {
                if (control is MdiClient)
                {
                    // Removing the handler before adding it keeps a single subscription on the
                    // MdiClient, so the tiling runs once per resize even if the handler was
                    // already attached; only the first MdiClient found is hooked.
                    control.SizeChanged -= new EventHandler(control_SizeChanged);
                    control.SizeChanged += new EventHandler(control_SizeChanged);
                    break;
                }
            }

        }

        /// <summary>
        /// Re-tiles the current bind group's windows to fill the resized MdiClient. Forms are
        /// gathered kind by kind, maps first, then scenes, tabulars and super tabulars, which fixes
        /// their slots in the tiling.
        /// </summary>
        private void control_SizeChanged(object sender, EventArgs e)
        {
            // Only the concrete BindGroup type exposes the per-kind form lists; any other group,
            // or null, leaves the layout untouched.
            BindGroup bindGroup = m_bindGroup as BindGroup;
            if (null != bindGroup)
            {
                List<Form> forms = new List<Form>();
                foreach (IFormMap formMap in bindGroup.FormMaps)
                {
                    forms.Add(formMap as Form);
                }
                foreach (IFormScene formScene in bindGroup.FormScenes)
                {
                    forms.Add(formScene as Form);
                }
                foreach (IFormTabular formTabular in bindGroup.FormTabulars)
                {
                    forms.Add(formTabular as Form);
                }
                foreach (IFormSuperTabular superTabular in bindGroup.FormSuperTabulars)
                {
                    forms.Add(superTabular as Form);
                }

                // Maximized or minimized windows would ignore the new bounds, so each is restored
                // to Normal before positions and sizes are set.
                for (int i = 0; i < forms.Count; i++)
                {
                    forms[i].WindowState = FormWindowState.Normal;
                }
                if (forms.Count > 0)
                {
                    Control control = sender as Control;
                    // The rectangle is shrunk by 5 pixels each way from the MdiClient size; for an
                    // 800 by 600 client it is 795 by 595 at the origin, which LayoutGroupForm then
                    // divides.
                    Rectangle rect = new Rectangle(0, 0, control.Width - 5, control.Height - 5);
                    this.LayoutGroupForm(rect, forms);
                }
            }
        }
        /// <summary>
        /// 主窗体
        /// </summary>
        private System.Windows.Forms.Form m_mainForm;

        /// <summary>
        /// Setting this repopulates the list from the running application's form manager, not from
        /// the given form, and then ticks the entries that belong to the bind group. It must be set
        /// before the list-based BindWindows runs, since that reads m_mainForm.
        /// </summary>
        public System.Windows.Forms.Form MainForm
        {
            get
            {
                return m_mainForm;
            }
            set
            {
                try
                {
                    m_mainForm = value;
                    // Old entries are dropped so repeated assignments don't duplicate windows.
                    m_listViewForms.Items.Clear();
                    for (int i = 0; i < SuperMap.Desktop.Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        Form form = SuperMap.Desktop.Application.ActiveApplication.MainForm.FormManager[i] as Form;
                        // Only map, scene, tabular and super tabular windows can be bound; other
                        // form kinds are left out of the list.
                        if (form is IFormMap || form is IFormScene || form is IFormTabular || form is IFormSuperTabular)
                        {
                            ListViewItem item = this.AddItem(form);
                            if (form is IFormMap)
                            {
                                item.ImageIndex = 0;
                            }
                            else if (form is IFormScene)
                            {
                                item.ImageIndex = 1;
                            }
                            else if (form is IFormTabular)
                            {
                                item.ImageIndex = 2;
                            }
                            else if (form is IFormSuperTabular)
                            {
                                // Super tabular windows share the tabular icon at index 2.
                                item.ImageIndex = 2;
                            }
                        }
                    }
                    // Checks are applied after the list is filled, because InitializeBindGroup
                    // only walks existing items.
                    this.InitializeBindGroup();
                }
                catch (Exception ex)
                {
                    // Failures are written as the stack trace to the application's output window
                    // instead of being raised to the caller.
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// Each item keeps its form in Tag, where InitializeBindGroup and the OK handler read it
        /// back; the caption is copied once, so a later title change does not show in the list.
        /// </summary>
        private ListViewItem AddItem(Form form)
        {
            ListViewItem item = new ListViewItem();
            item.Tag = form;
            item.Text = form.Text;
            this.m_listViewForms.Items.Add(item);

            return item;
        }

        /// <summary>
        /// 绑定组
        /// </summary>
        private IBindGroup m_bindGroup;
        /// <summary>
        /// Assigning a group immediately re-syncs the check boxes with it; a null group clears
        /// every check.
        /// </summary>
        internal IBindGroup BindGroup
        {
            get
            {
                return m_bindGroup;
            }
            set
            {
                m_bindGroup = value;
                this.InitializeBindGroup();
            }
        }

        /// <summary>
        /// 初始化本控件的绑定组
        /// </summary>
        private void InitializeBindGroup()
        {
            try
            {
                // Each item is ticked exactly when the bind group contains its form, so checks
                // left over from an earlier group are overwritten.
                if (m_bindGroup != null)
                {
                    foreach (ListViewItem item in m_listViewForms.Items)
                    {
                        item.Checked = m_bindGroup.Contains(item.Tag as IForm);
                    }
                }
                else
                {
                    foreach (ListViewItem item in m_listViewForms.Items)
                    {
                        item.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Ticks every listed window; nothing is bound until OK is pressed.
        /// </summary>
        private void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in m_listViewForms.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Flips each item's check; with A and B ticked and C unticked, the result is only C
        /// ticked.
        /// </summary>
        private void m_buttonReverse_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in m_listViewForms.Items)
            {
                item.Checked = !item.Checked;
            }
        }

        /// <summary>
        /// Icon chosen through the Icon button; it is copied into the bind group the next time a
        /// BindWindows overload runs, and cleared by the Clear button.
        /// </summary>
        private System.Drawing.Image m_image;

        /// <summary>
        /// Arranges the given forms as MDI tab groups and then rebuilds the bind group from them.
        /// Layout runs before the group is rebuilt, and with groupCount below 2 the group ends up
        /// empty after Clear, so only the tab arrangement remains.
        /// </summary>
        internal void BindWindows(IForm[] formList, int groupCount)
        {
            try
            {
                BindGroup bindGroup = m_bindGroup as BindGroup;
                if (bindGroup != null)
                {
                    IFormMain mainForm = SuperMap.Desktop.Application.ActiveApplication.MainForm;
                    IForm activeForm = this.LayoutGroupForm(formList, groupCount);
                    List<IForm> forms = new List<IForm>();

                    // The group is refilled only when at least two groups are requested; otherwise
                    // forms stays empty.
                    if (groupCount >= 2)
                    {
                        forms.AddRange(formList);
                    }

                    bindGroup.Clear();
                    foreach (IForm form in forms)
                    {
                        bindGroup.Add(form);
                    }

                    if (m_image != null)
                    {
                        bindGroup.Image = m_image;
                    }

                    // The rebuilt group is read back kind by kind so each member can be restored
                    // from maximized or minimized state.
                    List<Form> bindWindows = new List<Form>();
                    foreach (IFormMap formMap in bindGroup.FormMaps)
                    {
                        bindWindows.Add(formMap as Form);
                    }

                    foreach (IFormScene formScene in bindGroup.FormScenes)
                    {
                        bindWindows.Add(formScene as Form);
                    }

                    foreach (IFormTabular formTabular in bindGroup.FormTabulars)
                    {
                        bindWindows.Add(formTabular as Form);
                    }
                    foreach (IFormSuperTabular formTabular in bindGroup.FormSuperTabulars)
                    {
                        bindWindows.Add(formTabular as Form);
                    }

                    for (int i = 0; i < bindWindows.Count; i++)
                    {
                        bindWindows[i].WindowState = FormWindowState.Normal;
                    }

                    if (activeForm != null)
                    {
                        mainForm.FormManager.ActiveForm = activeForm;
                    }

                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rearranges MDI tabs for the given forms, switching the main window to tabbed child mode
        /// first. With merging on, tabs are collected per window kind; with merging off, each form
        /// is treated alone. The add-to-current flag decides whether existing tab groups are reused
        /// by position or new ones are created.
        /// </summary>
        private IForm LayoutGroupForm(IForm[] forms, int groupCount)
        {
            IForm activeForm = null;
            try
            {
                IFormMain mainForm = SuperMap.Desktop.Application.ActiveApplication.MainForm;
                // The tab group calls below work on tabbed MDI mode, so the mode is forced before
                // any tab is moved.
                if (mainForm.MdiFormType != MdiFormType.MdiNormalFormChild)
                {
                    mainForm.MdiFormType = MdiFormType.MdiNormalFormChild;
                }

                if (m_isMergeForm)
                {
                    List<IMdiChildTab> mapTabs = new List<IMdiChildTab>();
                    List<IMdiChildTab> sceneTabs = new List<IMdiChildTab>();
                    List<IMdiChildTab> tabularTabs = new List<IMdiChildTab>();
                    List<IMdiChildTab> superTabularTabs = new List<IMdiChildTab>();

                    // Tabs are found by form and sorted into one list per kind; the kinds keep the
                    // fixed order maps, scenes, tabulars, super tabulars.
                    for (int i = 0; i < forms.Length; i++)
                    {
                        Form form = forms[i] as Form;
                        IMdiChildTab tab = mainForm.MdiTabGroupManager.FindMdiTab(form);
                        if (forms[i] is IFormMap)
                        {
                            mapTabs.Add(tab);
                        }
                        else if (forms[i] is IFormScene)
                        {
                            sceneTabs.Add(tab);
                        }
                        else if (forms[i] is IFormTabular)
                        {
                            tabularTabs.Add(tab);
                        }
                        else if (forms[i] is IFormSuperTabular)
                        {
                            superTabularTabs.Add(tab);
                        }

                    }

                    // Only non-empty lists are kept, so every list below has an element at index
                    // 0.
                    List<List<IMdiChildTab>> lists = new List<List<IMdiChildTab>>();
                    if (mapTabs.Count > 0)
                    {
                        lists.Add(mapTabs);
                    }
                    if (sceneTabs.Count > 0)
                    {
                        lists.Add(sceneTabs);
                    }
                    if (tabularTabs.Count > 0)
                    {
                        lists.Add(tabularTabs);
                    }
                    if (superTabularTabs.Count > 0)
                    {
                        lists.Add(superTabularTabs);
                    }
                    // New-group mode: the first form of each kind is made active and a new tab
                    // group is created, then the rest of that kind are moved into the group that
                    // first tab now belongs to.
                    if (!m_isAddToCurrentGroups)
                    {
                        for (int i = 0; i < lists.Count; i++)
                        {
                            mainForm.FormManager.ActiveForm = lists[i][0].Form as IForm;
                            mainForm.MdiTabGroupManager.NewMdiTabGroup();
                            IMdiTabGroup group = lists[i][0].Group;

                            for (int j = 1; j < lists[i].Count; j++)
                            {
                                lists[i][j].MoveTo(group);
                            }
                        }
                    }
                    else
                    {
                        // Reuse mode: list i goes into existing group i. With maps, scenes and
                        // tabulars and two existing groups, maps move to group 0, scenes to group
                        // 1, and tabulars get a new group in the loop below.
                        int currentCount = mainForm.MdiTabGroupManager.Count;
                        int minCount = Math.Min(lists.Count, mainForm.MdiTabGroupManager.Count);
                        for (int i = 0; i < minCount; i++)
                        {
                            for (int j = 0; j < lists[i].Count; j++)
                            {
                                IMdiChildTab tab = lists[i][j];
                                tab.MoveTo(mainForm.MdiTabGroupManager[i]);
                            }

                        }
                        // Kinds beyond the existing group count are handled as in new-group mode.
                        if (lists.Count > currentCount)
                        {
                            for (int i = currentCount; i < lists.Count; i++)
                            {
                                mainForm.FormManager.ActiveForm = lists[i][0].Form as IForm;
                                mainForm.MdiTabGroupManager.NewMdiTabGroup();
                                IMdiTabGroup group = lists[i][0].Group;

                                for (int j = 1; j < lists[i].Count; j++)
                                {
                                    lists[i][j].MoveTo(group);
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Unmerged new-group mode creates one tab group per form, in array order, by
                    // activating it and calling NewMdiTabGroup.
                    if (!m_isAddToCurrentGroups)
                    {
                        for (int i = 0; i < forms.Length; i++)
                        {
                            IForm form = forms[i];

                            mainForm.FormManager.ActiveForm = form;
                            mainForm.MdiTabGroupManager.NewMdiTabGroup();

                        }
                    }
                    else
                    {
                        // Unmerged reuse mode: form i moves to existing group i, a form whose tab
                        // is not found gets a new group instead, and forms past the existing group
                        // count each get a new group. With four forms and two groups, forms 0 and
                        // 1 move and forms 2 and 3 get new groups.
                        int currentCount = mainForm.MdiTabGroupManager.Count;
                        int minCount = Math.Min(forms.Length, currentCount);
                        for (int i = 0; i < minCount; i++)
                        {
                            

                            Form form = forms[i] as Form;

                            if (form != null)
                            {


                                IMdiChildTab tab = mainForm.MdiTabGroupManager.FindMdiTab(form);
                                if (tab != null)
                                {
                                    tab.MoveTo(mainForm.MdiTabGroupManager[i]);
                                }
                                else
                                {
                                    mainForm.FormManager.ActiveForm = forms[i] as IForm;
                                    mainForm.MdiTabGroupManager.NewMdiTabGroup();
                                }
                            }
                        }

                        if (forms.Length > currentCount)
                        {
                            for (int i = currentCount; i < forms.Length; i++)
                            {

                                mainForm.FormManager.ActiveForm = forms[i] as IForm;
                                mainForm.MdiTabGroupManager.NewMdiTabGroup();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return activeForm;
        }

        /// <summary>
        /// Rebuilds the bind group from the given forms and tiles them over the MDI client area
        /// instead of arranging tabs. The main window is switched to multi-group child mode only
        /// when the list is non-empty.
        /// </summary>
        public void BindWindows(List<System.Windows.Forms.Form> formList)
        {
            try
            {
                BindGroup bindGroup = m_bindGroup as BindGroup;
                if (bindGroup != null)
                {

                    IFormMain mainForm = SuperMap.Desktop.Application.ActiveApplication.MainForm;
                    if (formList.Count > 0 && mainForm.MdiFormType != MdiFormType.MdiMultiGroupFormChild)
                    {
                        SuperMap.Desktop.Application.ActiveApplication.MainForm.MdiFormType = MdiFormType.MdiMultiGroupFormChild;

                    }


                    // The group is cleared first, so afterwards it holds exactly the given forms.
                    bindGroup.Clear();
                    foreach (System.Windows.Forms.Form form in formList)
                    {
                        bindGroup.Add(form as IForm);
                    }
                    if (m_image != null)
                    {
                        bindGroup.Image = m_image;
                    }

                    // 开始进行窗口布局

                    Rectangle rect = m_mainForm.ClientRectangle;
                    // The main form's client area is the fallback; if an MdiClient is present its
                    // client rectangle is used instead, the last one found winning.
                    foreach (Control control in m_mainForm.Controls)
                    {
                        if (control is MdiClient)
                        {
                            rect = control.ClientRectangle;
                        }
                    }

                    // Collecting by kind puts maps in the first tiling slots, then scenes,
                    // tabulars and super tabulars, whatever the order of formList.
                    List<Form> bindWindows = new List<Form>();
                    foreach (IFormMap formMap in bindGroup.FormMaps)
                    {
                        bindWindows.Add(formMap as Form);
                    }

                    foreach (IFormScene formScene in bindGroup.FormScenes)
                    {
                        bindWindows.Add(formScene as Form);
                    }

                    foreach (IFormTabular formTabular in bindGroup.FormTabulars)
                    {
                        bindWindows.Add(formTabular as Form);
                    }
                    foreach (IFormSuperTabular formTabular in bindGroup.FormSuperTabulars)
                    {
                        bindWindows.Add(formTabular as Form);
                    }

                    for (int i = 0; i < bindWindows.Count; i++)
                    {
                        bindWindows[i].WindowState = FormWindowState.Normal;
                    }

                    this.LayoutGroupForm(rect, bindWindows);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects the ticked windows, keeping scenes only when they share one scene type, closes
        /// the host drop-down and hands the selection to the form manager to bind.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Globe is the default when no ticked window is a scene; otherwise the first
                // ticked scene sets the type that all other scenes must match.
                SceneType type = SceneType.Globe;
                foreach (ListViewItem item in m_listViewForms.Items)
                {
                    if (item.Checked)
                    {
                        IForm form = item.Tag as IForm;
                        if (form is IFormScene)
                        {
                            IFormScene scene = form as IFormScene;
                            type = scene.SceneControl.Scene.Type;
                            break;
                        }
                    }
                }
                List<IForm> forms = new List<IForm>();
                foreach (ListViewItem item in m_listViewForms.Items)
                {
                    if (item.Checked)
                    {
                        IForm form = item.Tag as IForm;
                        if (form != null)
                        {
                            if (form is IFormScene)
                            {
                                IFormScene scene = form as IFormScene;
                                // A scene of a different type is left out, with a message box for
                                // each such scene; the other ticked windows are still bound.
                                if (type != scene.SceneControl.Scene.Type)
                                {
                                    MessageBox.Show(Properties.ControlsResources.String_BindWinows_Text, Properties.ControlsResources.String_BindWindows_Title, MessageBoxButtons.OK);
                                }
                                else
                                {
                                    forms.Add(form);
                                }
                            }
                            else
                            {
                                forms.Add(form);
                            }
                        }
                    }

                }
                // The control is expected to sit in a ToolStripDropDown, which is closed before
                // binding.
                ToolStripDropDown dropDown = this.Parent as ToolStripDropDown;
                dropDown.Close();
                // One or zero windows can't form a group, so the application's bind groups are
                // cleared instead of binding.
                if (forms.Count <= 1)
                {
                    ((SuperMap.Desktop.Application.ActiveApplication.MainForm as FormBase)).BindGroupManager.Clear();
                    return;
                }
                // The selection is passed as an array in the list view's order.
                SuperMap.Desktop.Application.ActiveApplication.MainForm.FormManager.BindForms(forms.ToArray(), true);
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Decides whether the forms should be re-tiled. A maximized form returns true at once;
        /// otherwise each pair of distinct forms is compared, setting the result true when their
        /// bounds overlap by more than 5 pixels in both width and height, false otherwise. Each
        /// comparison overwrites the last, so the final pair checked decides: for forms A, B, C
        /// with none maximized, that is C against B. An empty or one-form list stays true.
        /// </summary>
        private bool IsLayoutGroupForm(List<Form> forms)
        {
            bool result = true;
            for (int i = 0; i < forms.Count; i++)
            {
                Form f = forms[i];
                if (f.WindowState == FormWindowState.Maximized)
                {
                    result = true;
                    break;
                }
                foreach (System.Windows.Forms.Form form in forms)
                {
                    if (f != form)
                    {
                        Rectangle item1 = f.Bounds;
                        Rectangle item2 = form.Bounds;
                        Rectangle rec = Rectangle.Intersect(item1, item2);
                        if (rec.Width > 5 && rec.Height > 5)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Tiles the forms inside rect when IsLayoutGroupForm allows; zero or one form is left
        /// where it is. Positions follow list order, so the caller's kind order decides which
        /// window gets which slot.
        /// </summary>
        private void LayoutGroupForm(Rectangle rect, List<System.Windows.Forms.Form> forms)
        {
            try
            {
                if (IsLayoutGroupForm(forms))
                {

                    switch (forms.Count)
                    {
                        case 0:
                            break;
                        case 1:
                            break;
                        // Two forms split the width: for a 795 by 595 rect each is 397 wide and
                        // full height, the second starting at x 397.
                        case 2:
                            forms[0].Location = new System.Drawing.Point(rect.Left, rect.Top);
                            forms[1].Location = new System.Drawing.Point(rect.Left + rect.Width / 2, rect.Top);
                            forms[0].Width = forms[1].Width = rect.Width / 2;
                            forms[0].Height = forms[1].Height = rect.Height;
                            break;
                        // Three forms: the first two share the top two thirds side by side and the
                        // third spans the bottom third; for height 595 the top row is 396 high and
                        // the bottom 198, starting at y 396.
                        case 3:
                            forms[0].Location = new System.Drawing.Point(rect.Left, rect.Top);
                            forms[1].Location = new System.Drawing.Point(rect.Left + rect.Width / 2, rect.Top);
                            forms[0].Width = forms[1].Width = rect.Width / 2;
                            int height = rect.Height * 2 / 3;
                            forms[0].Height = forms[1].Height = height;
                            forms[2].Location = new System.Drawing.Point(rect.Left, rect.Top + height);
                            forms[2].Width = rect.Width;
                            forms[2].Height = rect.Height / 3;
                            break;
                        // Four forms make a two by two grid; 795 by 595 gives cells of 397 by 297.
                        case 4:
                            int itemHeight = rect.Height / 2;
                            int itemWidth = rect.Width / 2;
                            forms[0].Location = new System.Drawing.Point(rect.Left, rect.Top);
                            forms[1].Location = new System.Drawing.Point(rect.Left + itemWidth, rect.Top);
                            forms[0].Width = forms[1].Width = itemWidth;
                            forms[0].Height = forms[1].Height = itemHeight;
                            forms[2].Location = new System.Drawing.Point(rect.Left, rect.Top + itemHeight);
                            forms[3].Location = new System.Drawing.Point(rect.Left + itemWidth, rect.Top + itemHeight);
                            forms[2].Width = forms[3].Width = itemWidth;
                            forms[2].Height = forms[3].Height = itemHeight;
                            break;
                        // Five or more forms are stacked full width in equal horizontal strips;
                        // 595 high with five forms gives strips of 119. Integer division can leave
                        // a few pixels unused at the bottom or right.
                        default:
                            {
                                int height1 = rect.Height / forms.Count;
                                for (int i = 0; i < forms.Count; i++)
                                {
                                    forms[i].Location = new System.Drawing.Point(rect.Left, rect.Top + height1 * i);
                                    forms[i].Width = rect.Width;
                                    forms[i].Height = height1;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Loads the chosen picture into m_image as a Bitmap and enables Clear; cancelling keeps
        /// the previous image. The image reaches the group only when a BindWindows overload next
        /// runs.
        /// </summary>
        private void m_buttonIcon_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = SuperMap.Desktop.Properties.CoreResources.String_Picture_Type;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                m_image = new Bitmap(openFileDialog.FileName);
                buttonClearIcon.Enabled = true;
            }
        }

        /// <summary>
        /// Drops the stored icon and removes the image from the current bind group at once, so
        /// clearing takes effect immediately while picking an icon waits for the next bind.
        /// </summary>
        private void buttonClearIcon_Click(object sender, EventArgs e)
        {
            m_image = null;
            BindGroup bindGroup = m_bindGroup as BindGroup;
            if (null != bindGroup)
            {
                bindGroup.Image = null;
            }

            buttonClearIcon.Enabled = false;
        }
    }
}
