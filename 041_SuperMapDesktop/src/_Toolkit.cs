/*
 * Static helpers for the desktop shell: linking map, scene and tabular windows and arranging them,
 * opening workspaces and file datasources, keeping recent-file lists, hit-testing the ribbon and
 * dock panels, geometry-type checks, nearest-point math, text and scale formatting, and recordset
 * edits logged to an edit history. OpenWorkEnvironment picks a path by file extension and calls
 * OpenWorkspace or the five-argument OpenFileDatasource. That overload wraps the three-argument
 * one and reads the engine's last errors to flag a wrong password, after which the caller prompts
 * and retries. BindForms builds a BindGroup and hands it to LayoutBindGroupForms, which uses
 * LayoutMdiWindowTypeForms outside tab mode. Most methods catch their own exceptions and return a
 * default value or write to the Output window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Chart;
using SuperMap.Desktop.Properties;
using Layer = SuperMap.Mapping.Layer;
using DatasetType = SuperMap.Data.DatasetType;
using System.Drawing.Drawing2D;
using SuperMap.Data.Conversion;
using System.Xml;
using System.IO;
using EditType = SuperMap.Data.EditType;

namespace SuperMap.Desktop
{
    /// <summary>
    /// All members are static, so the class holds process-wide state only: the context-menu and
    /// legend flags and the copied 3D tree nodes. Nothing here needs an instance.
    /// </summary>
    internal class _Toolkit
    {
        #region 全局变量集
        private const string g_strDesktopPublicKeyToken = @"7cd7dcc384397b6e";
        private const string g_strTestPublicKeyToken = @"23d8e753f5ab9fa4";
        /// <summary>
        /// Backing field for IsShowContextMenu. It starts true and is shared by every caller in the
        /// process.
        /// </summary>
        private static bool m_IsShowContextMenu = true;
        #endregion

        /// <summary>
        /// Fixed batch size of 2000 records. RecordsetBatchEditorBegin copies it into the batch
        /// editor's MaxRecordCount before Begin.
        /// </summary>
        internal static int MaxRecordCount
        {
            get
            {
                return 2000;
            }
        }
        /// <summary>
        /// Plain read/write access to the static flag. Setting it affects every later reader in the
        /// process, because no per-window copy exists.
        /// </summary>
        internal static bool IsShowContextMenu
        {
            get
            {
                return m_IsShowContextMenu;
            }
            set
            {
                m_IsShowContextMenu = value;
            }
        }

        /// <summary>
        /// Backing field for ShowSelectedLayerslegend. It starts true.
        /// </summary>
        static private bool m_showSelectedLayerslegend = true;

        /// <summary>
        /// bind forms  group , 绑定窗体
        /// </summary>
        internal static void BindForms(IForm[] forms, bool autoLayoutWindows, bool isMergeForm, bool isAddToCurrentGroups)
        {
            // The bind group manager is cleared before the length check. A call with null or a
            // single form therefore unbinds all groups and binds nothing.
            FormBase mainForm = Application.ActiveApplication.MainForm as FormBase;
            mainForm.BindGroupManager.Clear();
            if (forms == null || forms.Length < 2)
            {
                return;
            }
            // A copy of every passed form. All of them join the group further down, whether or not
            // a selection was synced into them.
            List<IForm> unbindForms = new List<IForm>();
            unbindForms.AddRange(forms);

            BindGroup bindGroup = new BindGroup();
            // This loop looks for a tabular or super tabular form that has a recordset, copies the
            // matching map or scene selection into it, and then hits the outer break. Only the
            // first such form is synced; later tabular forms keep their own selection.
            for (int i = 0; i < forms.Length; i++)
            {
                if (((forms[i] as IFormTabular) != null && ((forms[i] as IFormTabular).TabularControl.Recordset != null)) || ((forms[i] as IFormSuperTabular) != null && ((forms[i] as IFormSuperTabular).SuperTabular.Recordset != null)))
                {
                    // If a form is both kinds, the IFormTabular recordset wins. The same
                    // precedence decides, below, whether SelectionIDs or SelectedIDs is written.
                    Recordset Rst = (forms[i] as IFormTabular) != null ? (forms[i] as IFormTabular).TabularControl.Recordset : (forms[i] as IFormSuperTabular).SuperTabular.Recordset;
                    for (int j = 0; j < forms.Length; j++)
                    {
                        IForm form = forms[j];
                        if (form is IFormMap)
                        {
                            IFormMap m = form as IFormMap;
                            // FindSelection(true) returns this map's selections. Each one is
                            // matched to the tabular recordset by comparing dataset references.
                            Selection[] selections = m.MapControl.Map.FindSelection(true);
                            if (selections != null && selections.Length > 0)
                            {
                                for (int k = 0; k < selections.Length; k++)
                                {
                                    // Only the first selection whose dataset equals the tabular
                                    // dataset is used. Other selections on the same map are
                                    // ignored after the break.
                                    if (Rst.Dataset == selections[k].Dataset)
                                    {
                                        // The selection recordset is walked from its current row
                                        // to EOF to collect the IDs. The finally block releases it
                                        // even if writing the IDs to the tabular control throws.
                                        Recordset record = selections[k].ToRecordset();
                                        try
                                        {
                                            List<int> IDs = new List<int>();
                                            while (!record.IsEOF)
                                            {
                                                IDs.Add(record.GetID());
                                                record.MoveNext();
                                            }
                                            if ((forms[i] as IFormTabular) != null)
                                            {
                                                (forms[i] as IFormTabular).TabularControl.SelectionIDs = IDs.ToArray<int>();
                                            }
                                            else
                                            {
                                                (forms[i] as IFormSuperTabular).SuperTabular.SelectedIDs = IDs.ToArray<int>();
                                            }
                                        }
                                        finally
                                        {
                                            CommonToolkit.ReleaseRecordset(ref record);
                                        }
                                        // This break only leaves the selection loop; the loop over
                                        // forms goes on. A later map or scene form with a matching
                                        // selection therefore overwrites the IDs written here, so
                                        // the last matching window wins.
                                        break;
                                    }

                                }
                            }
                            // Skips the scene test for map forms, which keeps a form from being
                            // handled twice.
                            continue;
                        }
                        if (form is IFormScene)
                        {
                            IFormScene formScene = form as IFormScene;
                            Selection3D[] selections = formScene.SceneControl.Scene.FindSelection(true);
                            if (selections != null && selections.Length > 0)
                            {
                                for (int k = 0; k < selections.Length; k++)
                                {
                                    // Only Layer3DDataset layers carry a dataset to compare.
                                    // Selections on other 3D layer kinds can't match and are
                                    // skipped.
                                    Layer3DDataset layer3D = selections[k].Layer as Layer3DDataset;
                                    if (layer3D != null && Rst.Dataset == layer3D.Dataset)
                                    {
                                        Recordset record = selections[k].ToRecordset();
                                        try
                                        {
                                            List<int> IDs = new List<int>();
                                            while (!record.IsEOF)
                                            {
                                                IDs.Add(record.GetID());
                                                record.MoveNext();
                                            }
                                            if ((forms[i] as IFormTabular) != null)
                                            {
                                                (forms[i] as IFormTabular).TabularControl.SelectionIDs = IDs.ToArray<int>();
                                            }
                                            else
                                            {
                                                (forms[i] as IFormSuperTabular).SuperTabular.SelectedIDs = IDs.ToArray<int>();
                                            }
                                        }
                                        finally
                                        {
                                            CommonToolkit.ReleaseRecordset(ref record);
                                        }
                                        break;
                                    }
                                }
                            }
                            continue;
                        }

                    }
                    // Stops after the first tabular form that has a recordset, even if no map or
                    // scene selection matched it.
                    break;
                }
            }

            foreach (IForm form in unbindForms)
            {
                bindGroup.Add(form);
            }
            mainForm.BindGroupManager.Add((IBindGroup)bindGroup);

            // With auto layout, the windows are arranged first. Each bound map is then redrawn
            // over its own current ViewBounds, so its extent doesn't change.
            if (autoLayoutWindows)
            {
                LayoutBindGroupForms(bindGroup, isMergeForm, isAddToCurrentGroups);

                for (int i = 0; i < bindGroup.FormMaps.Length; i++)
                {
                    bindGroup.FormMaps[i].MapControl.Map.RefreshEx(bindGroup.FormMaps[i].MapControl.Map.ViewBounds);
                }
            }
        }

        //Layout BindGroupWindows 
        internal static void LayoutBindGroupForms(BindGroup bindGroup, bool isMergeForm, bool isAddToCurrentGroups)
        {
            // The whole layout runs inside one try. A failure part way through leaves the windows
            // partly moved, and only the stack trace is written to Output.
            try
            {
                if (bindGroup != null)
                {
                    // bindForms is ordered maps, scenes, tabulars, then super tabulars. That order
                    // decides which window is activated at the end and how forms pair with tab
                    // groups in the non-merged mode.
                    IFormMain main = Application.ActiveApplication.MainForm;
                    List<IForm> bindForms = new List<IForm>();
                    bindForms.AddRange(bindGroup.FormMaps);
                    bindForms.AddRange(bindGroup.FormScenes);
                    bindForms.AddRange(bindGroup.FormTabulars);
                    bindForms.AddRange(bindGroup.FormSuperTabulars);
                    //MDIChildWindow
                    if (main.MdiFormType == MdiFormType.MdiChild)
                    {
                        #region 将非绑定窗体移到一边缩成一个tab
                        // Every form known to the FormManager that isn't in the group is collected
                        // here. Its tab then goes into tab group 0, so the bound forms can take
                        // the other groups.
                        List<IForm> unBindForms = new List<IForm>();
                        for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                        {
                            var item = Application.ActiveApplication.MainForm.FormManager[i];
                            if (!bindForms.Contains(item))
                            {
                                unBindForms.Add(item);
                            }
                        }
                        foreach (IForm pForm in unBindForms)
                        {
                            IMdiChildTab childTab = main.MdiTabGroupManager.FindMdiTab(pForm as System.Windows.Forms.Form);
                            childTab.MoveTo(main.MdiTabGroupManager[0]);
                        }
                        #endregion

                        //处理绑定窗口到一起的选项
                        if (isMergeForm)
                        {
                            #region 将所有的绑定窗口合并到一起
                            // Tabs are sorted into one list per window kind. Merged mode puts each
                            // kind, not each form, into its own tab group.
                            List<IMdiChildTab> mapTabs = new List<IMdiChildTab>();
                            List<IMdiChildTab> sceneTabs = new List<IMdiChildTab>();
                            List<IMdiChildTab> tabularTabs = new List<IMdiChildTab>();
                            List<IMdiChildTab> superTabularTabs = new List<IMdiChildTab>();
                            for (int i = 0; i < bindForms.Count; i++)
                            {
                                System.Windows.Forms.Form form = bindForms[i] as System.Windows.Forms.Form;
                                IMdiChildTab childTab = main.MdiTabGroupManager.FindMdiTab(form);
                                if (bindForms[i] is IFormMap)
                                {
                                    mapTabs.Add(childTab);
                                }
                                else if (bindForms[i] is IFormScene)
                                {
                                    sceneTabs.Add(childTab);
                                }
                                else if (bindForms[i] is IFormTabular)
                                {
                                    tabularTabs.Add(childTab);
                                }
                                else if (bindForms[i] is IFormSuperTabular)
                                {
                                    superTabularTabs.Add(childTab);
                                }
                            }
                            // Only non-empty kinds get an entry, in the order map, scene, tabular,
                            // super tabular. For example, two maps and one tabular give two lists,
                            // so the tabular list ends up at index 1.
                            List<List<IMdiChildTab>> bindTabs = new List<List<IMdiChildTab>>();
                            if (mapTabs.Count > 0)
                            {
                                bindTabs.Add(mapTabs);
                            }
                            if (sceneTabs.Count > 0)
                            {
                                bindTabs.Add(sceneTabs);
                            }
                            if (tabularTabs.Count > 0)
                            {
                                bindTabs.Add(tabularTabs);
                            }
                            if (superTabularTabs.Count > 0)
                            {
                                bindTabs.Add(superTabularTabs);
                            }

                            if (!isAddToCurrentGroups)
                            {
                                //投影类型对应将绑定窗口放到一起
                                for (int i = 0; i < bindTabs.Count; i++)
                                {
                                    // Activating the first form of a kind before NewMdiTabGroup
                                    // puts that form's tab into the new group. Its Group is read
                                    // right afterwards, and the other tabs of the same kind are
                                    // moved into it.
                                    main.FormManager.ActiveForm = bindTabs[i][0].Form as IForm;
                                    main.MdiTabGroupManager.NewMdiTabGroup();
                                    IMdiTabGroup group = bindTabs[i][0].Group;

                                    for (int j = 1; j < bindTabs[i].Count; j++)
                                    {
                                        bindTabs[i][j].MoveTo(group);
                                    }
                                }
                            }
                            else
                            {
                                #region
                                //记录移动之前主窗口Tab个数
                                int oldTabCount = main.MdiTabGroupManager.Count;

                                //将绑定窗口依次移动到已有的Tab中
                                int loopCount = Math.Min(bindTabs.Count, main.MdiTabGroupManager.Count);
                                // The first kinds reuse existing groups by index. For example,
                                // with three kinds and two groups, maps go to group 0 and scenes
                                // to group 1, and the tabulars get a new group in the loop below.
                                for (int i = 0; i < loopCount; i++)
                                {
                                    for (int j = 0; j < bindTabs[i].Count; j++)
                                    {
                                        var bindTab = bindTabs[i][j];
                                        //将绑定窗口移动到Tab中
                                        bindTab.MoveTo(main.MdiTabGroupManager[i]);
                                    }
                                }
                                //将剩余的绑定窗口组重新创建Tab显示
                                if (bindTabs.Count > oldTabCount)
                                {
                                    // Starts at oldTabCount, the group count before any move, so
                                    // each kind that found no existing group gets its own new
                                    // group. The new group is built the same way as in the
                                    // not-adding branch.
                                    for (int i = oldTabCount; i < bindTabs.Count; i++)
                                    {
                                        main.FormManager.ActiveForm = bindTabs[i][0].Form as IForm;
                                        main.MdiTabGroupManager.NewMdiTabGroup();
                                        IMdiTabGroup group = bindTabs[i][0].Group;

                                        for (int j = 1; j < bindTabs[i].Count; j++)
                                        {
                                            bindTabs[i][j].MoveTo(group);
                                        }
                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }
                        else
                        {
                            //处理绑定窗口分开的选项

                            if (!isAddToCurrentGroups)
                            {
                                // Separate mode without reuse: each bound form is activated and
                                // given its own new tab group, one group per window.
                                for (int i = 0; i < bindForms.Count; i++)
                                {
                                    var bindForm = bindForms[i];

                                    Application.ActiveApplication.MainForm.FormManager.ActiveForm = bindForm;

                                    main.MdiTabGroupManager.NewMdiTabGroup();
                                }
                            }
                            else
                            {
                                //记录移动之前主窗口Tab个数
                                int oldTabCount = main.MdiTabGroupManager.Count;

                                //将绑定窗口依次移动到已有的Tab中
                                int loopCount = Math.Min(bindForms.Count, oldTabCount);
                                // Form i goes into existing group i. For example, three bound
                                // forms and two groups put forms 0 and 1 into groups 0 and 1, and
                                // form 2 is left to the loop below. A form with no tab found gets
                                // a new group instead.
                                for (int i = 0; i < loopCount; i++)
                                {
                                    System.Windows.Forms.Form form = bindForms[i] as System.Windows.Forms.Form;
                                    if (form != null)
                                    {
                                        IMdiChildTab childTab = main.MdiTabGroupManager.FindMdiTab(form);
                                        if (childTab != null)
                                        {
                                            //将绑定窗口移动到Tab中
                                            childTab.MoveTo(main.MdiTabGroupManager[i]);
                                        }
                                        else
                                        {
                                            Application.ActiveApplication.MainForm.FormManager.ActiveForm = bindForms[i];

                                            main.MdiTabGroupManager.NewMdiTabGroup();
                                        }
                                    }
                                }

                                //将剩余的绑定窗口重新创建Tab显示
                                if (bindForms.Count > oldTabCount)
                                {
                                    // Forms beyond the old group count each get a new tab group,
                                    // in bindForms order.
                                    for (int i = oldTabCount; i < bindForms.Count; i++)
                                    {
                                        Application.ActiveApplication.MainForm.FormManager.ActiveForm = bindForms[i];
                                        main.MdiTabGroupManager.NewMdiTabGroup();
                                    }
                                }
                            }
                        }


                        // Every bound form is restored to Normal after the tab moves, so maximized
                        // or minimized windows show inside their groups.
                        for (int i = 0; i < bindForms.Count; i++)
                        {
                            (bindForms[i] as System.Windows.Forms.Form).WindowState = System.Windows.Forms.FormWindowState.Normal;
                        }
                    }
                    //Child Window
                    else
                    {
                        // This branch covers every MdiFormType other than MdiChild. Windows are
                        // placed by position and size instead of by tab group.
                        System.Windows.Forms.Form mainForm = main as System.Windows.Forms.Form;
                        // Built in the same order as bindForms, so the per-count layouts of
                        // LayoutMdiWindowTypeForms put maps first, for example in the left half
                        // when there are two forms.
                        List<System.Windows.Forms.Form> bindingFormList = new List<System.Windows.Forms.Form>();
                        foreach (IFormMap form in bindGroup.FormMaps)
                        {
                            bindingFormList.Add(form as System.Windows.Forms.Form);
                        }
                        foreach (IFormScene form in bindGroup.FormScenes)
                        {
                            bindingFormList.Add(form as System.Windows.Forms.Form);
                        }
                        foreach (IFormTabular form in bindGroup.FormTabulars)
                        {
                            bindingFormList.Add(form as System.Windows.Forms.Form);
                        }
                        foreach (IFormSuperTabular form in bindGroup.FormSuperTabulars)
                        {
                            bindingFormList.Add(form as System.Windows.Forms.Form);
                        }
                        List<System.Windows.Forms.Form> noBindingFormList = new List<System.Windows.Forms.Form>();
                        // Non-bound forms are minimized and bound forms restored to Normal before
                        // any sizes are measured. The measurement below therefore reads minimized
                        // sizes.
                        foreach (IForm item in Application.ActiveApplication.MainForm.FormManager)
                        {
                            System.Windows.Forms.Form form = item as System.Windows.Forms.Form;
                            if (!bindingFormList.Contains(form))
                            {
                                if (form.WindowState != FormWindowState.Minimized)
                                {
                                    form.WindowState = FormWindowState.Minimized;
                                }
                                noBindingFormList.Add(form);
                            }
                            else
                            {
                                if (form.WindowState != FormWindowState.Normal)
                                {
                                    form.WindowState = FormWindowState.Normal;
                                }
                            }
                        }

                        // The default area is the main form's client rectangle. It is replaced by
                        // the MDI client area when one is found.
                        Rectangle mainClientRect = mainForm.ClientRectangle;
                        // For MdiWindow, the MdiClient is tiled horizontally first so minimized
                        // windows line up. Its full bounds then become the area to fill.
                        if (main.MdiFormType == MdiFormType.MdiWindow)
                        {
                            foreach (System.Windows.Forms.Control control in mainForm.Controls)
                            {
                                if (control is System.Windows.Forms.MdiClient)
                                {
                                    (control as System.Windows.Forms.MdiClient).LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);

                                    mainClientRect = control.ClientRectangle;
                                    mainClientRect.Height = control.Bounds.Height;
                                    mainClientRect.Width = control.Bounds.Width;
                                    break;
                                }
                            }

                            // Room is kept for rows of minimized windows, sized after the first
                            // one. For example, a width of 800 and icons 160 wide fit 5 per row; 7
                            // icons need 7/5 = 1 row plus 1 for the remainder, so 2 rows are taken
                            // from the height, which never drops below 1.
                            if (noBindingFormList.Count > 0)
                            {
                                int nItemCountInColunm = 0;
                                int nItemHeight = noBindingFormList[0].Height;
                                int nItemWidth = noBindingFormList[0].Width;

                                int nItemCountInRow = mainClientRect.Width / nItemWidth;

                                nItemCountInColunm = noBindingFormList.Count / nItemCountInRow + ((noBindingFormList.Count % nItemCountInRow) > 0 ? 1 : 0);

                                mainClientRect.Height = Math.Max(mainClientRect.Height - nItemCountInColunm * nItemHeight, 1);
                            }
                        }
                        // The bound forms are then tiled inside the remaining rectangle by count.
                        LayoutMdiWindowTypeForms(mainClientRect, bindingFormList);

                    }
                    // The first bound form, a map if the group has any, ends up active.
                    Application.ActiveApplication.MainForm.FormManager.ActiveForm = bindForms[0];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Tiles forms by count: 2 side by side; 3 with two on top at two thirds of the height and
        /// one full-width strip below; 4 as a 2x2 grid; 5 or more as full-width horizontal strips.
        /// With 0 or 1 forms nothing moves. Integer division can leave a pixel uncovered when a
        /// size is odd.
        /// </summary>
        private static void LayoutMdiWindowTypeForms(Rectangle rect, List<System.Windows.Forms.Form> forms)
        {
            try
            {
                int nCount = forms.Count;

                switch (nCount)
                {
                    case 2:
                        forms[0].Location = new Point(rect.Left, rect.Top);
                        forms[1].Location = new Point(rect.Left + rect.Width / 2, rect.Top);

                        forms[0].Width = forms[1].Width = rect.Width / 2;
                        forms[0].Height = forms[1].Height = rect.Height;

                        break;

                    case 3:
                        forms[0].Location = new Point(rect.Left, rect.Top);
                        forms[1].Location = new Point(rect.Left + rect.Width / 2, rect.Top);

                        forms[0].Width = forms[1].Width = rect.Width / 2;

                        // For example, a 900x600 area gives two top windows 450 wide and 400 tall,
                        // and a bottom window at Top+400 that is 900 wide and 200 tall.
                        int nHeight1 = rect.Height * 2 / 3;
                        forms[0].Height = forms[1].Height = nHeight1;

                        forms[2].Location = new Point(rect.Left, rect.Top + nHeight1);
                        forms[2].Width = rect.Width;
                        forms[2].Height = rect.Height / 3;

                        break;

                    case 4:
                        int nHeight = rect.Height / 2;
                        int nWidth = rect.Width / 2;

                        forms[0].Location = new Point(rect.Left, rect.Top);
                        forms[1].Location = new Point(rect.Left + nWidth, rect.Top);
                        forms[0].Width = forms[1].Width = nWidth;
                        forms[0].Height = forms[1].Height = nHeight;

                        forms[2].Location = new Point(rect.Left, rect.Top + nHeight);
                        forms[3].Location = new Point(rect.Left + nWidth, rect.Top + nHeight);
                        forms[2].Width = forms[3].Width = nWidth;
                        forms[2].Height = forms[3].Height = nHeight;

                        break;

                    case 0:
                        break;

                    case 1:
                        break;

                    default:
                        // Equal strips from top to bottom. For example, 5 forms in a height of 600
                        // are each 120 tall, placed at Top, Top+120, ..., Top+480.
                        int nHeightCount = rect.Height / forms.Count;

                        for (int i = 0; i < forms.Count; i++)
                        {
                            forms[i].Location = new Point(rect.Left, rect.Top + nHeightCount * i);
                            forms[i].Width = rect.Width;
                            forms[i].Height = nHeightCount;
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal static void OpenWorkEnvironment(string filePath, string passWord, bool isReadOnly = false)
        {
            // Holds the last function ID reported, so the outer catch can log an exception against
            // the right operation. It stays None if the failure happens before any open starts.
            FunctionID funID = FunctionID.None;
            try
            {
                // The extension is lowercased only for this test. The connection type below is
                // looked up from the extension as written in the path.
                string fileExt = Path.GetExtension(filePath).ToLower();
                // These four extensions open a workspace. Anything else is treated as a datasource
                // path, either a folder or a single file.
                if (fileExt.Equals(".smw") || fileExt.Equals(".sxw") || fileExt.Equals(".smwu") || fileExt.Equals(".sxwu"))
                {
                    //打开工作空间
                    (Application.ActiveApplication.MainForm as System.Windows.Forms.Form).Activate();
                    WorkspaceConnectionInfo connectInfo = new WorkspaceConnectionInfo();
                    connectInfo.Server = filePath;
                    connectInfo.Password = passWord;
                    connectInfo.Type = CommonToolkit.WorkspaceTypeWrap.GetWorkspaceTypeByFileExt(Path.GetExtension(filePath));

                    funID = FunctionID.OpenFileWorkspace;
                    Application.ActiveApplication.UserInfoManage.FunctionRun(funID);

                    // first=true keeps OpenWorkspace from echoing a password error, because the
                    // loop below prompts for the password.
                    OpenWorkspaceResult result = OpenWorkspace(connectInfo, true);

                    if (result == OpenWorkspaceResult.Successed)
                    {
                        // Once the new workspace is open, all windows still open from before are
                        // closed.
                        if (Application.ActiveApplication.MainForm.FormManager.Count > 0)
                        {
                            Application.ActiveApplication.MainForm.FormManager.CloseAll();
                        }
                    }
                    else
                    {
                        // Prompts again until the password works, another error occurs, or the
                        // user cancels. A null from the input box means cancel.
                        while (result == OpenWorkspaceResult.Failed_Password_Wrong)
                        {
                            string WSpassWord = UI.FormInput.ShowInputBox(CoreResources.String_Prompt, CoreResources.String_WorkspacePasswordPrompt, true);
                            if (WSpassWord != null)
                            {
                                connectInfo.Password = WSpassWord;
                                result = OpenWorkspace(connectInfo, false);
                            }
                            else
                            {
                                result = OpenWorkspaceResult.Failed_Cancel;
                            }
                        }
                    }

                    if (result != OpenWorkspaceResult.Successed)
                    {
                        try
                        {
                            // The workspace is closed after a real failure but not after a cancel.
                            // Failed_Cancel is also what OpenWorkspace returns when the previous
                            // workspace refused to close, and in that case the current workspace
                            // is kept.
                            if (result != OpenWorkspaceResult.Failed_Cancel)
                            {
                                Application.ActiveApplication.Workspace.Close();
                            }

                        }
                        catch (System.Exception ex) 
                        {
                            Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                        }
                        string strInfo = string.Format(CoreResources.String_OpenWorkspaceFailed, filePath);
                        if (result == OpenWorkspaceResult.Failed_Password_Wrong)
                        {
                            strInfo = string.Format(UI.Properties.ControlsResources.String_OpenWorkspaceFailed_WrongPassword, filePath);
                        }
                        Application.ActiveApplication.Output.Output(strInfo);
                    }
                }
                else
                {
                    //打开文件型数据源
                    Datasource datasource = null;
                    // A folder is searched recursively. Every file with a supported engine
                    // extension is opened with read-only set to false and gets its own password
                    // prompt loop.
                    if (Directory.Exists(filePath))
                    {
                        string[] fileFullNameT = Directory.GetFiles(filePath, @"*.*", SearchOption.AllDirectories);
                        foreach (string strName in fileFullNameT)
                        {
                            if (CommonToolkit.DatasourceWrap.IsSuportedFileEngineExt(Path.GetExtension(strName)))
                            {
                                bool passwordWorry = false;
                                funID = FunctionID.OpenFileDatasource;
                                Application.ActiveApplication.UserInfoManage.FunctionRun(funID);

                                // passWord is overwritten by each prompt, so the password entered
                                // for one file is the first one tried for the next file in the
                                // folder.
                                datasource = OpenFileDatasource(strName, passWord, false, true, out passwordWorry);
                                if (datasource == null)
                                {
                                    bool cancel = false;
                                    while ((datasource == null) && passwordWorry && (!cancel))
                                    {
                                        string strOpenDatasourcePasswordPrompt = string.Format(UI.Properties.ControlsResources.String_InputDatasourcePassword, Path.GetFileName(strName));
                                        passWord = UI.FormInput.ShowInputBox(CoreResources.String_Prompt, strOpenDatasourcePasswordPrompt, true);
                                        if (passWord != null)
                                        {
                                            datasource = OpenFileDatasource(strName, passWord, false, false, out passwordWorry);
                                        }
                                        else
                                        {
                                            cancel = true;
                                            break;
                                        }
                                    }
                                    string info = string.Empty;
                                    if (datasource == null)
                                    {
                                        info = string.Format(UI.Properties.ControlsResources.String_OpenDatasourceFailed, strName);
                                        Application.ActiveApplication.Output.Output(info);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (CommonToolkit.DatasourceWrap.IsSuportedFileEngineExt(Path.GetExtension(filePath)))
                        {
                            //打开数据源
                            Workspace workspace = Application.ActiveApplication.Workspace;
                            bool isExist = false;
                            // Exact string match on the server path, so a path that differs in
                            // case or separator style isn't found here. The three-argument
                            // OpenFileDatasource does a looser match afterwards.
                            foreach (Datasource obatainedDatasource in workspace.Datasources)
                            {
                                if (obatainedDatasource.ConnectionInfo.Server.Equals(filePath))
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                            if (!isExist)
                            {
                                bool passwordWorry = false;
                                funID = FunctionID.OpenFileDatasource;
                                Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
                                // The first try passes first=true, which keeps password errors
                                // silent because the loop below prompts for the password.
                                datasource = OpenFileDatasource(filePath, passWord, isReadOnly, true, out passwordWorry);
                                if (datasource == null)
                                {
                                    bool cancel = false;
                                    // Retries only while the last failure was flagged as a
                                    // password error. Any other failure ends the loop and is
                                    // reported below.
                                    while ((datasource == null) && passwordWorry && (!cancel))
                                    {
                                        string inputMessage = string.Format(UI.Properties.ControlsResources.String_InputDatasourcePassword, Path.GetFileName(filePath));
                                        passWord = UI.FormInput.ShowInputBox(CoreResources.String_Prompt, inputMessage, true);
                                        if (passWord != null)
                                        {
                                            // This retry passes isReadOnly, as the first attempt
                                            // above does.
                                            datasource = OpenFileDatasource(filePath, passWord, isReadOnly, false, out passwordWorry);
                                        }
                                        else
                                        {
                                            cancel = true;
                                            break;
                                        }
                                    }
                                    string info = string.Empty;
                                    if (datasource == null)
                                    {
                                        info = string.Format(UI.Properties.ControlsResources.String_OpenDatasourceFailed, filePath);
                                        Application.ActiveApplication.Output.Output(info);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        internal static OpenWorkspaceResult OpenWorkspace(WorkspaceConnectionInfo info, bool first)
        {
            // Starts as Failed_Password_Wrong. When an exception occurs and no error entry changes
            // the value, it stays that way, and OpenWorkEnvironment reacts by prompting for a
            // password.
            OpenWorkspaceResult result = OpenWorkspaceResult.Failed_Password_Wrong;
            try
            {
                // The current workspace must close first. If CloseWorkspace returns false, nothing
                // is opened and the result is Failed_Cancel.
                if (CommonToolkit.WorkspaceWrap.CloseWorkspace())
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.OpenFileWorkspace);
                    Cursor.Current = Cursors.WaitCursor;
                    // Clears the engine error list so that GetLastErrors afterwards only reports
                    // errors from this attempt.
                    Toolkit.ClearErrors();
                    bool bOpen = false;
                    #region
                    // Maps the server path of each datasource that should reopen read-only to its
                    // alias in the workspace. It is filled during the probe and used after the
                    // real open.
                    Dictionary<string, string> dicNeedReadOnlyDatasourceAlias = new Dictionary<string, string>();

                    UI.FormOpenReadOnlyDatasourceMessageBox formOpenReadOnlyDatasourceMessageBox = null;

                    // Set when the user picks the apply-to-all choice. Later read-only files are
                    // then added without asking.
                    bool openReadOnlyDatasourceExcuteAll = false;

                    //UDB没有密码时数据库文件是只读的话
                    try
                    {
                        // A separate probe workspace opens the same connection, so datasources
                        // that fail because their files are read-only can be found before the
                        // application's workspace is touched.
                        Workspace workspaceT = new Workspace();
                        bOpen = workspaceT.Open(info);
                        if (bOpen)
                        {
                            // The read-only check only runs for these four workspace types.
                            if (workspaceT.Type == WorkspaceType.UDB ||
                                workspaceT.Type == WorkspaceType.UDBX ||
                                workspaceT.Type == WorkspaceType.UDD ||
                                workspaceT.Type == WorkspaceType.UDDX)
                            {
                                foreach (Datasource datasourceT in workspaceT.Datasources)
                                {
                                    // Only datasources that failed to open in the probe are
                                    // checked. In-memory datasources are skipped because they have
                                    // no file.
                                    if (!datasourceT.IsOpened)
                                    {
                                        string sever = datasourceT.ConnectionInfo.Server;
                                        if (!sever.Contains(":memory:"))
                                        {
                                            FileInfo udb = new FileInfo(sever);
                                            if (udb.Extension.Equals(CommonToolkit.DatasourceWrap.UDBExt))
                                            {
                                                // The extension is swapped to get the companion
                                                // .udd file. Both files must exist before the
                                                // read-only check runs.
                                                string udd = Path.ChangeExtension(sever, ".udd");
                                                if (File.Exists(sever) && File.Exists(udd))
                                                {
                                                    FileInfo fileInfoT = new FileInfo(udd);
                                                    // The prompt appears if either the .udb or the .udd
                                                    // file has the read-only attribute.
                                                    if (udb.IsReadOnly || fileInfoT.IsReadOnly)
                                                    {
                                                        //以只读方式打开数据库XXX？
                                                        string strSure = string.Format(CoreResources.String_OpenReadOnlyDatasourceWarning, sever);
                                                        if (!openReadOnlyDatasourceExcuteAll)
                                                        {
                                                            if (formOpenReadOnlyDatasourceMessageBox == null)
                                                            {
                                                                // The dialog is created once and reused for later
                                                                // files, with only its message changed. The second
                                                                // argument shows the apply-to-all option only when
                                                                // the workspace holds more than one datasource.
                                                                formOpenReadOnlyDatasourceMessageBox = new UI.FormOpenReadOnlyDatasourceMessageBox(strSure, workspaceT.Datasources.Count > 1);
                                                            }
                                                            else
                                                            {
                                                                formOpenReadOnlyDatasourceMessageBox.Message = strSure;
                                                            }

                                                            DialogResult dialogResult = formOpenReadOnlyDatasourceMessageBox.ShowDialog();
                                                            // Only Yes queues the datasource for a read-only
                                                            // reopen. Any other answer leaves it as the real
                                                            // open returns it.
                                                            if (dialogResult == DialogResult.Yes)
                                                            {
                                                                dicNeedReadOnlyDatasourceAlias.Add(sever, datasourceT.Alias);
                                                                if (formOpenReadOnlyDatasourceMessageBox.AllDatasourcesExcuteThisOperation)
                                                                {
                                                                    openReadOnlyDatasourceExcuteAll = true;
                                                                }
                                                            }

                                                        }
                                                        else if (openReadOnlyDatasourceExcuteAll)
                                                        {
                                                            dicNeedReadOnlyDatasourceAlias.Add(sever, datasourceT.Alias);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The probe is closed and disposed before the real open, so only the
                        // application's workspace keeps the files open.
                        workspaceT.Close();
                        ((Component)workspaceT).Dispose();
                        #endregion
                        // The real open uses the same connection info on the application's
                        // workspace. The read-only answers are applied only if this succeeds.
                        bOpen = Application.ActiveApplication.Workspace.Open(info);
                        if (bOpen)
                        {
                            result = OpenWorkspaceResult.Successed;

                            #region 设置只读模式

                            if (dicNeedReadOnlyDatasourceAlias != null && dicNeedReadOnlyDatasourceAlias.Count > 0)
                            {
                                // Each queued datasource is closed by alias and reopened read-only
                                // with an empty password through OpenFileDatasource. The new alias
                                // comes from the file name, with a suffix added if taken, so it
                                // can differ from the alias stored in the workspace.
                                foreach (KeyValuePair<string, string> fileFullNameAndAlias in dicNeedReadOnlyDatasourceAlias)
                                {
                                    Application.ActiveApplication.Workspace.Datasources.Close(fileFullNameAndAlias.Value);
                                    bool passwordWorry = false;

                                    OpenFileDatasource(fileFullNameAndAlias.Key, string.Empty, true, true, out passwordWorry);
                                }
                            }
                            #endregion

                            // Runs backwards because failed in-memory datasources are closed
                            // inside the loop. Removing item i doesn't shift the lower indices
                            // still to be visited.
                            for (int i = Application.ActiveApplication.Workspace.Datasources.Count - 1; i >= 0; i--)
                            {
                                Datasource datasource = Application.ActiveApplication.Workspace.Datasources[i];

                                // A failed file datasource stays in the list and is reported by
                                // alias. A failed in-memory datasource is closed instead.
                                if (!datasource.IsOpened)
                                {
                                    if (!datasource.ConnectionInfo.Server.Contains(":memory:"))
                                    {
                                        //output info
                                        string strMessage = string.Format(Properties.Resources.String_Message_DataSource_Openfail, datasource.Alias);
                                        Application.ActiveApplication.Output.Output(strMessage);
                                    }
                                    else
                                    {
                                        Application.ActiveApplication.Workspace.Datasources.Close(datasource.Alias);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Scans up to five recent errors. The first entry with the password
                            // marker sets Failed_Password_Wrong and stops; each earlier entry is
                            // logged and sets Failed_UnKnow. For example, errors [other, password]
                            // log the first one and end as a wrong password.
                            ErrorInfo[] infos = Toolkit.GetLastErrors(5);
                            for (int i = 0; i < infos.Length; i++)
                            {
                                if (infos[i].Marker.Equals(CoreResources.String_UGS_PASSWORD))
                                {
                                    // On the first attempt the password message is kept quiet,
                                    // because the caller is about to prompt.
                                    if (!first)
                                    {
                                        Application.ActiveApplication.Output.Output(infos[i].Message, InfoType.StatusInfo);
                                    }
                                    result = OpenWorkspaceResult.Failed_Password_Wrong;
                                    break;
                                }
                                else
                                {
                                    Application.ActiveApplication.Output.Output(infos[i].Message, InfoType.StatusInfo);
                                    result = OpenWorkspaceResult.Failed_UnKnow;
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // A license-data error gets its own resource message. The error list isn't
                        // read in that case.
                        if (ex.Message.Equals(@"supermap_license_error_wronglicensedata", StringComparison.OrdinalIgnoreCase))
                        {
                            Application.ActiveApplication.Output.Output(CoreResources.String_Wronglicensedata);
                        }
                        else
                        {
                            ErrorInfo[] infos = Toolkit.GetLastErrors(5);
                            for (int i = 0; i < infos.Length; i++)
                            {
                                if (infos[i].Marker.Equals(CoreResources.String_UGS_PASSWORD))
                                {
                                    if (!first)
                                        Application.ActiveApplication.Output.Output(infos[i].Message, InfoType.StatusInfo);
                                    result = OpenWorkspaceResult.Failed_Password_Wrong;
                                    break;
                                }
                                else
                                {
                                    Application.ActiveApplication.Output.Output(infos[i].Message, InfoType.StatusInfo);
                                    result = OpenWorkspaceResult.Failed_UnKnow;
                                }
                            }
                        }

                        // Exceptions are logged unless the outcome is a wrong password, which the
                        // caller handles by prompting.
                        if (result != OpenWorkspaceResult.Failed_Password_Wrong)
                        {
                            Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.OpenFileWorkspace);
                        }
                    }

                    // Only these four workspace types are added to the recent workspace list, and
                    // only after a successful open.
                    switch (info.Type)
                    {
                        case WorkspaceType.UDD:
                        case WorkspaceType.UDDX:
                        case WorkspaceType.UDB:
                        case WorkspaceType.UDBX:
                            if (result == OpenWorkspaceResult.Successed)
                            {
                                AddWorkspaceFileToRecentFile(info.Server, FunctionID.OpenFileWorkspace);
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    result = OpenWorkspaceResult.Failed_Cancel;
                }
                // Every outcome other than Successed, including a cancel, is reported to
                // UserInfoManage as a failure.
                if (result == OpenWorkspaceResult.Successed)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.OpenFileWorkspace);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.OpenFileWorkspace);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.OpenFileWorkspace);
            }
            finally
            {
                // Runs on every path, so the wait cursor set above is reset even after an
                // exception.
                Cursor.Current = Cursors.Default;
            }
            return result;
        }

        internal static bool AddWorkspaceFileToRecentFile(string filePath, FunctionID funID)
        {
            bool result = false;
            try
            {
                // The recent-workspace group is looked up by its resource name. A missing group
                // makes the calls below throw, and the method then returns false.
                IRecentFileGroup m_RecentFileGroup = Application.ActiveApplication.MainForm.RecentFileManager[CoreResources.String_RecentWorkspace];

                //统一替换路径里的文件分隔符，在在此之前，工作空间路径可能有"\"和"/"混合使用的情况。
                filePath = filePath.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);


                // Removing the path first and reinserting it at index 0 moves an existing entry to
                // the top instead of adding a duplicate. This works because both use the same
                // separator style.
                m_RecentFileGroup.Remove(filePath);
                // Insert at 0 puts the newest entry first. An empty group gets Add instead.
                if (m_RecentFileGroup.Count > 0)
                {
                    m_RecentFileGroup.Insert(0, filePath);
                }
                else
                {
                    m_RecentFileGroup.Add(filePath);
                }
                result = true;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return result;
        }

        /// <summary>
        /// Returns the datasource already open for this file if there is one; otherwise opens it
        /// under a unique alias. It returns null if the open fails. Exceptions other than the
        /// license error are swallowed here, so callers inspect the engine error list to find out
        /// why.
        /// </summary>
        internal static Datasource OpenFileDatasource(string fileName, string passWord, bool isReadOnly)
        {
            Datasource datasource = null;
            Workspace workspace = Application.ActiveApplication.Workspace;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                //打开数据源
                DatasourceConnectionInfo info = new DatasourceConnectionInfo();
                bool isExist = false;
                string tem = string.Empty;

                string aliasNeedDeal = Path.GetFileNameWithoutExtension(fileName);

                // Both sides are lowercased and given the same separators before comparing. For
                // example, "D:/Data/City.udbx" matches an open "d:\data\city.udbx".
                string strFile = fileName.ToLower();

                //统一替换路径里的文件分隔符，在在此之前，工作空间路径可能有"\"和"/"混合使用的情况。
                strFile = strFile.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);

                for (int i = 0; i < workspace.Datasources.Count; i++)
                {
                    tem = workspace.Datasources[i].ConnectionInfo.Server.ToLower();
                    //统一替换路径里的文件分隔符，在在此之前，工作空间路径可能有"\"和"/"混合使用的情况。
                    tem = tem.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);

                    // A datasource also counts as open when its path matches after swapping the
                    // UDD and UDB extension constants, so a file and its companion map to one
                    // datasource.
                    if (tem.CompareTo(strFile) == 0 || tem.Replace(CommonToolkit.DatasourceWrap.UDDExt, CommonToolkit.DatasourceWrap.UDBExt).CompareTo(strFile) == 0 || tem.Replace(CommonToolkit.DatasourceWrap.UDBExt, CommonToolkit.DatasourceWrap.UDDExt).CompareTo(strFile) == 0)
                    {
                        datasource = workspace.Datasources[i];
                        isExist = true;
                        break;
                    }
                }

                if (!isExist)
                {
                    // The alias is the file name without its extension, with _1, _2 and so on
                    // appended until it is free. For example, if "City" and "City_1" are taken,
                    // the result is "City_2".
                    int index = 1;
                    while (workspace.Datasources.Contains(aliasNeedDeal))
                    {
                        aliasNeedDeal = Path.GetFileNameWithoutExtension(fileName) + "_" + index.ToString();
                        index++;
                    }
                    info.Alias = aliasNeedDeal;
                    info.Server = fileName;
                    info.Password = passWord;
                    info.EngineType = CommonToolkit.EngineTypeWrap.GetEngineType(Path.GetExtension(fileName));
                    FileInfo fileInfo = new FileInfo(fileName);
                    // The datasource is opened read-only if the file has the read-only attribute,
                    // the caller asks for it, or the engine is VectorFile.
                    info.IsReadOnly = fileInfo.IsReadOnly || isReadOnly || info.EngineType == EngineType.VectorFile;
                    try
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.OpenFileDatasource);

                        // A null result or an exception leaves datasource null. Only a successful
                        // open is added to the recent datasource list.
                        datasource = workspace.Datasources.Open(info);
                        if (datasource != null)
                        {
                            AddDatasourceToRecentFile(datasource, FunctionID.OpenFileDatasource);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        if (ex.Message.Equals(@"supermap_license_error_wronglicensedata", StringComparison.OrdinalIgnoreCase))
                        {
                            Application.ActiveApplication.Output.Output(CoreResources.String_Wronglicensedata);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.OpenFileDatasource);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return datasource;

        }

        internal static Datasource OpenFileDatasource(string fileName, string passWord, bool isReadOnly, bool first, out bool passwordWorry)
        {

            Datasource datasource = null;
            // Set to true only when one of the recent errors carries a password marker. Callers
            // keep prompting while it is true.
            passwordWorry = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Workspace workspace = Application.ActiveApplication.Workspace;
                // Clearing first makes sure the error scan below only sees errors from this open.
                // The inner overload doesn't clear the list itself.
                Toolkit.ClearErrors();

                // A datasource that is already open comes back as it is from the inner call and
                // counts as a success here.
                datasource = OpenFileDatasource(fileName, passWord, isReadOnly);

                if (datasource == null)
                {
                    ErrorInfo[] infos = Toolkit.GetLastErrors(5);
                    for (int i = 0; i < infos.Length; i++)
                    {
                        // Either password marker, missing or wrong, sets the flag. The first match
                        // ends the scan.
                        if (infos[i].Marker.Equals(CoreResources.String_UGS_PASSWORD) || infos[i].Marker.Equals(CoreResources.String_UGS_PASSWORDError))
                        {
                            passwordWorry = true;
                            break;
                        }
                    }

                    // Retries report the failure: a fixed wrong-password text, or every error
                    // message otherwise. The first attempt stays silent so the caller's prompt
                    // comes first.
                    if (!first)
                    {
                        if (passwordWorry)
                        {
                            Application.ActiveApplication.Output.Output(UI.Properties.ControlsResources.String_CurrentPasswordWrong);
                        }
                        else
                        {
                            for (int i = 0; i < infos.Length; i++)
                            {
                                Application.ActiveApplication.Output.Output(infos[i].Message);
                            }
                        }
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.OpenFileDatasource);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.OpenFileDatasource);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.OpenFileDatasource);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return datasource;

        }

        internal static void CloseDatasources(Datasource[] datasources)
        {
            try
            {
                string strName = string.Empty;
                string strMessage = string.Empty;
                // One datasource is shown as its bare alias. Several are each wrapped in the
                // quote-head and quote-end resources and joined with the interval mark, with no
                // mark after the last. For example, A, B, C become Head A End Mark Head B End Mark
                // Head C End.
                if (datasources.Length == 1)
                {
                    strName = datasources[0].Alias;
                }
                else
                {
                    for (int i = 0; i < datasources.Length; i++)
                    {
                        if (i == datasources.Length - 1)
                        {
                            strName = strName + CoreResources.String_QuotationMarkHead + datasources[i].Alias + CoreResources.String_QuotationMarkEnd;
                        }
                        else
                        {
                            strName += CoreResources.String_QuotationMarkHead + datasources[i].Alias + CoreResources.String_QuotationMarkEnd + CoreResources.String_IntervalMark;
                        }
                    }
                }
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CloseDatasource);
                //是否确定要关闭多个数据源
                strMessage = string.Format(CoreResources.String_MessageBox_CloseDatasource, strName);
                // Nothing closes unless the user confirms with OK. An empty array still shows the
                // prompt, with an empty name.
                if (MessageBox.Show(strMessage, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // Closes in reverse array order. Each close is recorded as its own function
                    // run, and a close that throws is logged without stopping the rest.
                    for (int i = datasources.Length - 1; i >= 0; i--)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CloseDatasource);
                        try
                        {
                            bool bResult = Application.ActiveApplication.Workspace.Datasources.Close(datasources[i].Alias);
                            if (bResult)
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CloseDatasource);
                            }
                            else
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CloseDatasource);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CloseDatasource);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        internal static void AddDatasourceToRecentFile(Datasource datasource, FunctionID funID)
        {
            try
            {
                if (datasource != null)
                {
                    //统一替换路径里的文件分隔符，在在此之前，工作空间路径可能有"\"和"/"混合使用的情况。
                    string server = datasource.ConnectionInfo.Server.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
                    IRecentFileGroup m_RecentFileGroup = Application.ActiveApplication.MainForm.RecentFileManager[CoreResources.String_RecentDatasource];
                    if (m_RecentFileGroup != null)
                    {
                        // The newest entry goes to index 0. No Remove call comes before the insert
                        // here.
                        if (m_RecentFileGroup.Count > 0)
                        {
                            m_RecentFileGroup.Insert(0, server);
                        }
                        else
                        {
                            m_RecentFileGroup.Add(server);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }
        /// <summary>
        /// Recursive search for a free alias. Index 0 tests the alias itself, and index n tests
        /// alias_n built from the original each time. For example, with "Roads" and "Roads_1"
        /// taken, the calls go 0 to 1 to 2 and return "Roads_2".
        /// </summary>
        internal static string GetAvailableDatasourceAlias(string strAlias, int nIndex)
        {
            string strResult = strAlias;
            try
            {
                Datasource datasource = null;
                if (nIndex == 0)
                {
                    datasource = Application.ActiveApplication.Workspace.Datasources[strResult];
                }
                else
                {
                    strResult = strResult + "_" + nIndex.ToString();
                    datasource = Application.ActiveApplication.Workspace.Datasources[strResult];
                }

                // A non-null result means the name is taken, so the next index is tried. If the
                // indexer throws instead, the catch returns strResult, which already holds the
                // candidate being tested.
                if (datasource != null)
                {
                    nIndex++;
                    strResult = GetAvailableDatasourceAlias(strAlias, nIndex);
                }
            }
            catch
            {
                //nothing
            }
            return strResult;
        }

        /// <summary>
        /// Returns the full type name of what lies under a screen point: the ribbon command's
        /// action, a docked panel's hosted control, or the plain child control. It returns an empty
        /// string when nothing is found.
        /// </summary>
        internal static string FindControl(Point point)
        {
            string name = string.Empty;
            try
            {
                FormBase main = Application.ActiveApplication.MainForm as FormBase;
                if (main != null)
                {
                    Point mainPoint = main.PointToClient(point);
                    Control child = main.GetChildAtPoint(mainPoint);

                    if (child is Ribbon)
                    {
                        Ribbon ribbon = child as Ribbon;

                        Point ribbonPoint = ribbon.PointToClient(point);
                        CommandBase commandBase = ribbon.GetCommandAt(ribbonPoint);

                        if (commandBase is IBaseItem && (commandBase as IBaseItem).CtrlAction != null)
                        {
                            name = (commandBase as IBaseItem).CtrlAction.GetType().FullName;
                        }
                    }
                    else if (child is _DockBar)
                    {
                        name = (child as IDockBar).Control.GetType().FullName;
                    }
                    else if (child is UIPanelGroup)
                    {
                        _DockBar dockbar = null;
                        UIPanelGroup group = child as UIPanelGroup;
                        // Descends through nested panel groups. Each step converts the screen
                        // point into the current group's client coordinates, and the loop stops at
                        // a _DockBar, at empty space, or at any other control.
                        do
                        {
                            Point groupPoint = group.PointToClient(point);
                            Control control = group.GetChildAtPoint(groupPoint);
                            if (control == null)
                            {
                                break;
                            }
                            else
                            {
                                if (control is _DockBar)
                                {
                                    dockbar = control as _DockBar;
                                }
                                else if (control is UIPanelGroup)
                                {
                                    group = control as UIPanelGroup;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (dockbar == null);

                        if (dockbar != null)
                        {
                            name = dockbar.Control.GetType().FullName;
                        }
                    }
                    else if (child != null)
                    {
                        name = child.GetType().FullName;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return name;
        }
        /// <summary>
        /// The ribbon is hit-tested at the point first, whatever child lies there. The panel-group
        /// and IHelp branches only run when no ribbon command is found.
        /// </summary>
        internal static HelpInfo GetControlURL(Point point)
        {
            HelpInfo helpInfo = new HelpInfo();

            try
            {
                FormBase main = Application.ActiveApplication.MainForm as FormBase;
                if (main != null)
                {
                    Point mainPoint = main.PointToClient(point);
                    Control child = main.GetChildAtPoint(mainPoint);

                    Ribbon ribbon = main.Ribbon;
                    Point ribbonPoint = ribbon.PointToClient(point);
                    CommandBase commandBase = ribbon.GetCommandAt(ribbonPoint);
                    if (commandBase != null)
                    {
                        // The help path comes from the action's IHelp.HelpURL. The roots come from
                        // the action's plugin, and an empty or missing plugin root falls back to
                        // the relative local help folder and the shared online address.
                        if (commandBase is IBaseItem && (commandBase as IBaseItem).CtrlAction != null)
                        {
                            helpInfo.IndexPath = ((commandBase as IBaseItem).CtrlAction as IHelp).HelpURL;
                            CtrlAction action = (commandBase as IBaseItem).CtrlAction as CtrlAction;
                            PluginInfo info = action.PluginInfo;
                            if (info != null)
                            {
                                if (info.HelpLocalRoot != null && info.HelpLocalRoot.Length != 0)
                                {
                                    helpInfo.LocalRoot = info.HelpLocalRoot;
                                }
                                else
                                {
                                    helpInfo.LocalRoot = "..\\Help\\WebHelp\\";
                                }
                                if (info.HelpOnlineRoot != null && info.HelpOnlineRoot.Length != 0)
                                {
                                    helpInfo.OnlineRoot = info.HelpOnlineRoot;
                                }
                                else
                                {
                                    helpInfo.OnlineRoot = _XMLTag.OnlineHelpAddress;
                                }
                            }
                            else
                            {
                                helpInfo.LocalRoot = "..\\Help\\WebHelp\\";
                                helpInfo.OnlineRoot = _XMLTag.OnlineHelpAddress;
                            }
                        }

                    }
                    else if (child is UIPanelGroup)
                    {
                        // Same descent through nested panel groups as in FindControl.
                        _DockBar dockbar = null;
                        UIPanelGroup group = child as UIPanelGroup;
                        do
                        {
                            Point groupPoint = group.PointToClient(point);
                            Control control = group.GetChildAtPoint(groupPoint);
                            if (control == null)
                            {
                                break;
                            }
                            else
                            {
                                if (control is _DockBar)
                                {
                                    dockbar = control as _DockBar;
                                }
                                else if (control is UIPanelGroup)
                                {
                                    group = control as UIPanelGroup;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (dockbar == null);

                        if (dockbar != null)
                        {
                            helpInfo.IndexPath = (dockbar as IHelp).HelpURL;
                            PluginInfo info = dockbar.PluginInfo;
                            if (info != null)
                            {
                                // Unlike the ribbon branch, the plugin roots are copied as they
                                // are, even when empty. The default roots apply only when the dock
                                // bar has no plugin info.
                                helpInfo.LocalRoot = info.HelpLocalRoot;
                                helpInfo.OnlineRoot = info.HelpOnlineRoot;
                            }
                            else
                            {
                                helpInfo.LocalRoot = "..\\Help\\WebHelp\\";
                                helpInfo.OnlineRoot = @"onlineAddress";
                            }
                        }
                    }
                    else if (child is IHelp)
                    {
                        // Any other control under the point only supplies IndexPath, and the roots
                        // keep their default values.
                        helpInfo.IndexPath = (child as IHelp).HelpURL;
                    }

                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return helpInfo;
        }
        internal static bool IsNumericField(FieldInfo fieldInfo)
        {
            bool bNumeric = false;
            try
            {
                // Double, Single, Int16, Int32, Int64 and Byte count as numeric. Every other field
                // type, and a null fieldInfo through the catch, gives false.
                if (fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int64 || fieldInfo.Type == FieldType.Byte)
                {
                    bNumeric = true;
                }
            }
            catch
            {
                //nothing
            }
            return bNumeric;
        }

        internal static int TypeIndexOfDataset(object dataset)
        {
            int index = -1;
            try
            {
                // Subclasses are tested in order: vector 0, image 1, grid 2, image collection 3,
                // WCS or WMS 4. A Dataset matching none of these, or an object that isn't a
                // dataset or group, stays -1. A DatasetGroup gives 5.
                if (dataset is Dataset)
                {
                    if (dataset is DatasetVector)
                    {
                        index = 0;
                    }
                    else if (dataset is DatasetImage)
                    {
                        index = 1;
                    }
                    else if (dataset is DatasetGrid)
                    {
                        index = 2;
                    }
                    else if (dataset is SuperMap.Data.DatasetImageCollection)
                    {
                        index = 3;
                    }
                    else if (((dataset as Dataset).Type == DatasetType.WCS) || ((dataset as Dataset).Type == DatasetType.WMS))
                    {
                        index = 4;
                    }
                }
                else if (dataset is DatasetGroup)
                {
                    index = 5;
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return index;

        }
        internal static int IndexOfDataset(Dataset dataset)
        {
            int nIndex = -1;
            try
            {
                int i = 0;
                Datasets datasets = dataset.Datasource.Datasets;
                // The position in the owning datasource's Datasets enumeration, compared with ==.
                // It is -1 when no dataset matches or when dataset or its datasource is null.
                foreach (Dataset current in datasets)
                {
                    if (current == dataset)
                    {
                        nIndex = i;
                        break;
                    }
                    i++;
                }
            }
            catch
            {
            }
            return nIndex;
        }
        internal static int IndexOfDatasetGroup(DatasetGroup datasetGroup)
        {
            int nIndex = -1;
            try
            {
                int i = 0;
                DatasetGroup datasetGroupT = datasetGroup.Datasource.RootGroup;
                // Only the direct children of the root group are searched, so a group nested
                // deeper returns -1.
                foreach (DatasetGroup datasetGroup1 in datasetGroupT.ChildGroups)
                {
                    if (datasetGroup1 == datasetGroup)
                    {
                        nIndex = i;
                        break;
                    }
                    i++;
                }
            }
            catch
            {
            }
            return nIndex;
        }
        internal static bool IsMarkerGeometry(Geometry geometry)
        {
            bool bIsMarker = false;
            try
            {
                // Only GeoPoint counts as a marker. A null geometry gives false.
                if (geometry != null && geometry.Type == GeometryType.GeoPoint)
                {
                    bIsMarker = true;
                }
            }
            catch
            {
            }
            return bIsMarker;
        }
        internal static bool IsCompoundContainMarker(GeoCompound geoCompound)
        {
            bool bIs = false;
            try
            {
                if (geoCompound != null)
                {
                    // Only the compound's top-level parts are tested. A marker inside a nested
                    // compound part isn't found, because a compound part itself fails
                    // IsMarkerGeometry.
                    for (int i = 0; i < geoCompound.PartCount; i++)
                    {
                        if (IsMarkerGeometry(geoCompound[i]))
                        {
                            bIs = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return bIs;
        }
        internal static bool IsLineGeometry(Geometry geometry)
        {
            bool bIsLine = false;
            try
            {
                if (geometry != null)
                {
                    // Seven types count as lines, including GeoArc, GeoEllipticArc and GeoChord.
                    // Any other type gives false.
                    if ((geometry.Type == GeometryType.GeoLine) || (geometry.Type == GeometryType.GeoArc) || (geometry.Type == GeometryType.GeoEllipticArc) || (geometry.Type == GeometryType.GeoCurve) || (geometry.Type == GeometryType.GeoBSpline) || (geometry.Type == GeometryType.GeoCardinal) || (geometry.Type == GeometryType.GeoChord))
                    {
                        bIsLine = true;
                    }
                }
            }
            catch
            {
            }
            return bIsLine;
        }
        internal static bool IsCompoundContainLine(GeoCompound geoCompound)
        {
            bool bIs = false;
            try
            {
                if (geoCompound != null)
                {
                    // Top-level parts only, as in IsCompoundContainMarker.
                    for (int i = 0; i < geoCompound.PartCount; i++)
                    {
                        if (IsLineGeometry(geoCompound[i]))
                        {
                            bIs = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return bIs;
        }
        internal static bool IsRegionGeometry(Geometry geometry)
        {
            bool bIsRegion = false;
            try
            {
                if (geometry != null)
                {
                    // These six closed shapes count as regions. GeoChord isn't among them, because
                    // IsLineGeometry claims it.
                    if ((geometry.Type == GeometryType.GeoRegion) || (geometry.Type == GeometryType.GeoRectangle) || (geometry.Type == GeometryType.GeoRoundRectangle) || (geometry.Type == GeometryType.GeoCircle) || (geometry.Type == GeometryType.GeoEllipse) || (geometry.Type == GeometryType.GeoPie))
                    {
                        bIsRegion = true;
                    }
                }
            }
            catch
            {
            }
            return bIsRegion;
        }
        internal static bool IsCompoundContainRegion(GeoCompound geoCompound)
        {
            bool bIs = false;
            try
            {
                if (geoCompound != null)
                {
                    // Top-level parts only, as in IsCompoundContainMarker.
                    for (int i = 0; i < geoCompound.PartCount; i++)
                    {
                        if (IsRegionGeometry(geoCompound[i]))
                        {
                            bIs = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return bIs;
        }
        internal static bool IsMapGeometry(Geometry geometry)
        {
            bool bIsRegion = false;
            try
            {
                if (geometry != null && geometry.Type == GeometryType.GeoMap)
                {
                    bIsRegion = true;
                }
            }
            catch
            {
            }
            return bIsRegion;
        }
        internal static bool IsTextGeometry(Geometry geometry)
        {
            bool bIsText = false;
            try
            {
                if (geometry != null)
                {
                    // Both 2D and 3D text count.
                    if ((geometry.Type == GeometryType.GeoText) || (geometry.Type == GeometryType.GeoText3D))
                    {
                        bIsText = true;
                    }
                }
            }
            catch
            {
            }
            return bIsText;
        }
        internal static bool IsCompoundContainText(GeoCompound geoCompound)
        {
            bool bIs = false;
            try
            {
                if (geoCompound != null)
                {
                    // Top-level parts only, as in IsCompoundContainMarker.
                    for (int i = 0; i < geoCompound.PartCount; i++)
                    {
                        if (IsTextGeometry(geoCompound[i]))
                        {
                            bIs = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return bIs;
        }

        internal static string GetSuitableSymbolStyleName(GeometryType geometryType)
        {
            string styleName = string.Empty;
            try
            {
                // Only the four base types have a style name. Derived shapes such as GeoCircle or
                // GeoArc return an empty string.
                switch (geometryType)
                {
                    case GeometryType.GeoLine:
                        styleName = CoreResources.String_LineStyle;
                        break;
                    case GeometryType.GeoPoint:
                        styleName = CoreResources.String_SymbolStyle;
                        break;
                    case GeometryType.GeoRegion:
                        styleName = CoreResources.String_FillStyle;
                        break;
                    case GeometryType.GeoText:
                        styleName = CoreResources.String_TextStyle;
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return styleName;
        }
        internal static double PixelLength(MapControl mapControl)
        {
            // Maps screen pixels (0,0) and (1,0) to map coordinates and returns the distance
            // between them, so one pixel's map length is correct even when the map is rotated. For
            // example, x values of 100 and 100.5 with equal y give 0.5.
            Point2D pt1 = mapControl.Map.PixelToMap(new Point(1, 0));
            Point2D pt0 = mapControl.Map.PixelToMap(new Point(0, 0));
            double absX = Math.Abs(pt1.X - pt0.X);
            double absY = Math.Abs(pt1.Y - pt0.Y);
            return Math.Sqrt(absX * absX + absY * absY);
        }
        internal static NewWindowType GetWindowType(System.Windows.Forms.Form form)
        {
            // Forms of any other kind report WindowType_Map because of this default.
            NewWindowType winType = NewWindowType.WindowType_Map;
            try
            {
                if (form is IFormMap)
                {
                    winType = NewWindowType.WindowType_Map;
                }
                else if (form is IFormLayout)
                {
                    winType = NewWindowType.WindowType_Layout;
                }
                else if (form is IFormScene)
                {
                    winType = NewWindowType.WindowType_Scene;
                }
                else if (form is IFormTabular || form is IFormSuperTabular)
                {
                    winType = NewWindowType.WindowType_Tabular;
                }
            }
            catch
            {
            }
            return winType;
        }
        internal static System.Windows.Forms.Form GetFormByTitle(string strTitle, NewWindowType WindowType)
        {
            System.Windows.Forms.Form form = null;
            try
            {
                // Returns the first form with an exact, case-sensitive title match and the same
                // window type. form is reset to null after each mismatch, so the method returns
                // null when nothing matches.
                for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                {
                    form = Application.ActiveApplication.MainForm.FormManager[i] as System.Windows.Forms.Form;

                    if (form.Text.Equals(strTitle))
                    {
                        if (WindowType == GetWindowType(form))
                        {
                            break;
                        }
                    }
                    form = null;
                }
            }
            catch (System.Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
            return form;
        }
        internal static bool IsDatasetShowed(Dataset dataset)
        {
            bool bShowed = false;
            try
            {
                IFormManager forms = Application.ActiveApplication.MainForm.FormManager;
                for (int i = 0; i < forms.Count; i++)
                {
                    IForm pForm = forms[i];
                    if (pForm is IFormMap)
                    {
                        IFormMap pFormMap = pForm as IFormMap;
                        // Map layers from CommonToolkit.MapWrap.GetLayers are compared to the
                        // dataset by reference.
                        List<Layer> layers = CommonToolkit.MapWrap.GetLayers(pFormMap.MapControl.Map);

                        foreach (Layer layer in layers)
                        {
                            if (layer.Dataset == dataset)
                            {
                                bShowed = true;
                                break;
                            }
                        }
                    }
                    else if (pForm is IFormScene)
                    {
                        IFormScene pFormScene = pForm as IFormScene;

                        for (int j = 0; j < pFormScene.SceneControl.Scene.TerrainLayers.Count; j++)
                        {
                            //设置相同名称的数据源和数据集也互不干扰
                            string name = pFormScene.SceneControl.Scene.TerrainLayers[j].DataName;
                            // Terrain layer names are split at the first '@' into dataset name and
                            // datasource alias. For example, "DEM@Terrain" gives name "DEM" and
                            // alias "Terrain". Names without '@' are never matched.
                            if (name.Contains("@"))
                            {
                                int nIndex = name.IndexOf('@');
                                string datasourceAlias = name.Substring(nIndex + 1);
                                name = name.Substring(0, nIndex);

                                if (name == dataset.Name && datasourceAlias == dataset.Datasource.Alias)
                                {
                                    bShowed = true;
                                    break;
                                }
                            }
                        }

                        // The scene's other layers count only when they are Layer3DDataset layers
                        // bound to this dataset. The breaks leave only the inner loops, but
                        // bShowed stays true once set.
                        for (int j = 0; j < pFormScene.SceneControl.Scene.Layers.Count; j++)
                        {
                            if (pFormScene.SceneControl.Scene.Layers[j] is Layer3DDataset)
                            {
                                if ((pFormScene.SceneControl.Scene.Layers[j] as Layer3DDataset).Dataset == dataset)
                                {
                                    bShowed = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return bShowed;
        }
        internal static void CommonPrjCoordSys(IBaseItem dropdownButton, string GalleryID, DataType type)
        {
            try
            {
                _ButtonDropdown pButtonDropdown = dropdownButton as _ButtonDropdown;
                _Gallery gallery = pButtonDropdown.SubItems[GalleryID] as _Gallery;
                // The gallery is set to a single 200-wide column with the image on the right and
                // the text on the left.
                gallery.ItemsWidth = 200;
                gallery.MaxGalleryColumns = 1;
                gallery.ItemsImageAlignment = ContentAlignment.MiddleRight;
                gallery.ItemsTextAlignment = ContentAlignment.MiddleLeft;


                if (gallery != null)
                {
                    // The gallery is rebuilt from scratch on every call. A disabled header goes
                    // first, and the favorites read from disk follow in tree order.
                    gallery.GalleryItems.Clear();
                    _ButtonGallery galleryItem = new _ButtonGallery();
                    galleryItem.Text = CoreResources.String_CommonPrjCoordSys;
                    galleryItem.ItemType = GalleryItemType.Header;
                    galleryItem.Enabled = false;
                    gallery.GalleryItems.Insert(0, galleryItem);

                    TreeNode MyFavoriteNode = UI._LoadMyFavoritePrjCoordSys.GetMyFavoritePrjCoordSysListFromDisk();

                    InitializeFavoriteMenuItems(MyFavoriteNode, gallery, type);

                    // The row count equals the item count, header included, so the whole list
                    // shows in one column.
                    gallery.MaxGalleryRows = gallery.GalleryItems.Count;

                }
            }
            catch
            {
            }
        }

        internal static void InitializeFavoriteMenuItems(TreeNode parentNode, _Gallery gallery, DataType type)
        {
            try
            {
                // Depth-first: inner nodes only recurse, and leaves become items in the order they
                // are visited.
                if (parentNode.Nodes.Count > 0)
                {
                    foreach (TreeNode childNode in parentNode.Nodes)
                    {
                        InitializeFavoriteMenuItems(childNode, gallery, type);
                    }
                }
                else
                {
                    // A leaf becomes an item only if its Tag path has an extension. The text is
                    // the file name without extension and the tooltip is the full path. For
                    // example, a tag folder\Name.ext shows as "Name".
                    if (Path.GetExtension(parentNode.Tag.ToString()).Length > 0)
                    {
                        _ButtonGallery itemToolStripMenuItem = new _ButtonGallery();
                        itemToolStripMenuItem.Text = Path.GetFileNameWithoutExtension(parentNode.Tag.ToString());
                        // The DataType passed in is stored on each item, and a new
                        // _CtrlActionCommonPrjCoordSys with the item as Caller handles its click.
                        itemToolStripMenuItem.Tag = type;
                        itemToolStripMenuItem.SuperTipSettings.Text = parentNode.Tag.ToString();

                        _CtrlActionCommonPrjCoordSys ctrl = new _CtrlActionCommonPrjCoordSys();
                        ctrl.Caller = itemToolStripMenuItem;
                        itemToolStripMenuItem.CtrlAction = ctrl;

                        gallery.GalleryItems.Insert(gallery.GalleryItems.Count, itemToolStripMenuItem);
                    }
                }
            }
            catch
            {
            }
        }

        internal static TextStyle GetCurrentTextStyle(IButtonGallery ButtonGallery)
        {
            TextStyle textStyle = null;
            try
            {
                // The button's CustomProperty is resolved to a full path and read as UTF-8 XML. A
                // missing file gives null. If parsing throws after the TextStyle was created, that
                // instance is still returned.
                string fullPathName = CommonToolkit.PathWrap.GetFullPathName(ButtonGallery.CustomProperty);
                if (File.Exists(fullPathName))
                {
                    textStyle = new TextStyle();
                    textStyle.FromXML(File.ReadAllText(fullPathName, Encoding.UTF8));
                }
            }
            catch
            {
            }
            return textStyle;
        }
        internal static void SetLabelStatusBarText(IBaseItem caller, string strLabel)
        {
            try
            {
                // Only a _LabelStatusBar caller gets the text. Any other caller, or null, is left
                // alone.
                _LabelStatusBar label = caller as _LabelStatusBar;
                if (label != null)
                {
                    label.Text = strLabel;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Plain access to the static flag, shared by the whole process.
        /// </summary>
        internal static bool ShowSelectedLayerslegend
        {
            get
            {
                return m_showSelectedLayerslegend;
            }

            set
            {
                m_showSelectedLayerslegend = value;
            }
        }

        /// <summary>
        /// Distance from breakPoint to the nearest point of a polyline, with the foot point and
        /// segment index written back through the ref parameters. With fewer than two points, 0 is
        /// returned and the refs are left unchanged.
        /// </summary>
        internal static double GetMinDistance(Point2D breakPoint, Point2Ds desLinePoints, double tolerance, ref Point2D perpendicularFoot, ref int nSegment)
        {
            double nMinDit = 0;
            try
            {

                if (desLinePoints != null)
                {
                    int nPointCount = desLinePoints.Count;
                    double dis = 0;
                    Point2D point2D = Point2D.Empty;

                    for (int j = 0; j < nPointCount - 1; j++)
                    {
                        try
                        {
                            // The perpendicular foot counts only if it is not Empty and lies
                            // within the segment's bounding box widened by tolerance. Otherwise
                            // the distance to the segment's start vertex is used.
                            point2D = Geometrist.ComputePerpendicularPosition(breakPoint, desLinePoints[j], desLinePoints[j + 1]);
                            if (point2D != Point2D.Empty && IsPointInLineRect(point2D, desLinePoints[j], desLinePoints[j + 1], tolerance))
                            {
                                double x0Ex1 = point2D.X - breakPoint.X;
                                double y0Ey1 = point2D.Y - breakPoint.Y;
                                dis = Math.Sqrt(x0Ex1 * x0Ex1 + y0Ey1 * y0Ey1);
                                // The first segment always sets the starting minimum, so later
                                // segments are compared with a real distance and not with the
                                // initial 0.
                                if (j == 0)
                                {
                                    nMinDit = dis;
                                    perpendicularFoot = point2D;
                                    nSegment = j;
                                }

                            }
                            else
                            {
                                double x0Ex1 = desLinePoints[j].X - breakPoint.X;
                                double y0Ey1 = desLinePoints[j].Y - breakPoint.Y;
                                dis = Math.Sqrt(x0Ex1 * x0Ex1 + y0Ey1 * y0Ey1);
                                //最后一个节点是端点处理
                                point2D = desLinePoints[j];

                                if (j == 0)
                                {
                                    nMinDit = dis;
                                    perpendicularFoot = point2D;
                                    nSegment = j;
                                }

                                // On the last segment the end vertex is also tried. If it is
                                // closer, j++ makes nSegment equal the last vertex index and ends
                                // the loop. For example, points (0,0),(10,0) with breakPoint
                                // (15,4) and tolerance 1: the foot (15,0) is outside the box, the
                                // start gives 15.52 and the end 6.40, so the result is 6.40 with
                                // foot (10,0) and segment 1.
                                if (j == nPointCount - 2)
                                {
                                    x0Ex1 = desLinePoints[j + 1].X - breakPoint.X;
                                    y0Ey1 = desLinePoints[j + 1].Y - breakPoint.Y;
                                    double disN = Math.Sqrt(x0Ex1 * x0Ex1 + y0Ey1 * y0Ey1);
                                    if (dis > disN)
                                    {
                                        dis = disN;
                                        point2D = desLinePoints[j + 1];

                                        j++;
                                    }
                                }
                            }
                            //与前一个垂足比较
                            if (nMinDit > dis)
                            {
                                nMinDit = dis;
                                perpendicularFoot = point2D;
                                nSegment = j;
                            }
                        }
                        catch
                        {
                            //非法的点不做处理，继续向下走
                        }

                    }

                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return nMinDit;
        }
        internal static bool IsPointInLineRect(Point2D point, Point2D pntStart, Point2D pntEnd, double tolerance)
        {
            bool result = false;
            try
            {
                if (point != Point2D.Empty)
                {
                    // Inclusive bounding-box test widened by tolerance on all sides. For segment
                    // (0,0)-(10,0) and tolerance 1, (10.5,-0.5) is inside and (11.5,0) is outside.
                    // An Empty point gives false.
                    if (point.X >= Math.Min(pntStart.X, pntEnd.X) - tolerance && point.X <= Math.Max(pntStart.X, pntEnd.X) + tolerance && point.Y >= Math.Min(pntStart.Y, pntEnd.Y) - tolerance && point.Y <= Math.Max(pntStart.Y, pntEnd.Y) + tolerance)
                    {
                        result = true;
                    }
                }

            }
            catch
            {
            }
            return result;
        }
        internal static bool IsPntLeft(Point2D pntFrom, Point2D pntTo, Point2D pntTest)
        {
            bool bLeft = false;
            try
            {
                // Sign of the cross product of (To-From) and (Test-To). It is true when Test lies
                // to the left of the directed line with y pointing up. For example, From (0,0) and
                // To (1,0) give true for (1,1), false for (1,-1), and false for any collinear
                // point.
                if ((pntTest.Y - pntTo.Y) * (pntTo.X - pntFrom.X) > (pntTo.Y - pntFrom.Y) * (pntTest.X - pntTo.X))
                {
                    bLeft = true;
                }
            }
            catch
            {
            }
            return bLeft;

        }
        internal static string FormatTimeSpan(TimeSpan timeSpan)
        {
            string strBuildTime = string.Empty;
            try
            {
                // Non-zero days, hours and minutes are concatenated, each followed by its unit
                // resource. For example, 1h 2m 3s gives 1, hours, 2, minutes, 3, seconds.
                if (timeSpan.Days > 0)
                {
                    strBuildTime = strBuildTime + timeSpan.Days.ToString() + CoreResources.String_Time_Days;
                }
                if (timeSpan.Hours > 0)
                {
                    strBuildTime = strBuildTime + timeSpan.Hours.ToString() + CoreResources.String_Time_Hours;
                }
                if (timeSpan.Minutes > 0)
                {
                    strBuildTime = strBuildTime + timeSpan.Minutes.ToString() + CoreResources.String_Time_Minutes;
                }
                if (timeSpan.Seconds > 0)
                {
                    // Under a minute, the whole text is replaced by the total seconds with two
                    // decimals. For example, 12.345 s gives "12.35" followed by the seconds unit.
                    if (timeSpan.TotalSeconds >= 60)
                    {
                        strBuildTime = strBuildTime + timeSpan.Seconds.ToString() + CoreResources.String_Time_Seconds;
                    }
                    else
                    {
                        strBuildTime = timeSpan.TotalSeconds.ToString("F02") + CoreResources.String_Time_Seconds;
                    }
                }
                // Under one second, including zero, the result is the two-decimal total, for
                // example "0.50" or "0.00", so the text is never empty.
                if (timeSpan.TotalSeconds < 1)
                {
                    strBuildTime = timeSpan.TotalSeconds.ToString("F02") + CoreResources.String_Time_Seconds;
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strBuildTime;

        }
        internal static bool IsLawName(string name, bool bAllowSpace)
        {
            bool blaw = true;
            try
            {
                // A name fails if it contains any of these nine characters.
                List<char> lstrLaw = new List<char>();
                lstrLaw.Add('/');
                lstrLaw.Add('\\');
                lstrLaw.Add('"');
                lstrLaw.Add(':');
                lstrLaw.Add('?');
                lstrLaw.Add('*');
                lstrLaw.Add('<');
                lstrLaw.Add('>');
                lstrLaw.Add('|');

                if (bAllowSpace == false)
                {
                    // TrimStart with an empty array strips leading white space. A name of only
                    // spaces therefore becomes empty and fails when spaces aren't allowed.
                    // Trailing spaces are kept.
                    name = name.TrimStart(new char[0] { });
                }
                if (name.Length > 0)
                {

                    foreach (char var in lstrLaw)
                    {
                        if (name.Contains(var.ToString()))
                        {
                            blaw = false;
                            break;
                        }
                    }

                }
                else
                {
                    blaw = false;
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return blaw;

        }
        internal static bool IsPathFormatCorrect(string path)
        {
            bool bIsCorrect = false;
            try
            {
                // An empty path fails without running the regex. A null path fails through the
                // catch, because IsMatch throws on null.
                if (path != string.Empty)
                {
                    // Needs a drive letter and colon followed by a backslash, or by one or more
                    // backslash segments that don't start with a space and hold none of the listed
                    // characters. A trailing backslash and trailing white space are allowed. For
                    // example, "C:\" and "C:\Data\Maps\" pass, while "C:", "C:/Data" and "C:\
                    // Data" fail.
                    string strPrimary = @"^[a-zA-Z]:(((\\(?! )[^\\/:*?""<>|]+)+\\?)|(\\))\s*$";
                    Regex r = new Regex(strPrimary);
                    bIsCorrect = r.IsMatch(path);
                }
            }
            catch
            {
            }
            return bIsCorrect;
        }
        internal static bool IsBrowseAction(SuperMap.UI.Action action)
        {
            bool bResult = false;
            // Panning, the four expand directions and diagonal zoom count as browsing actions. Any
            // other action gives false.
            if ((action == SuperMap.UI.Action.Pan) || (action == SuperMap.UI.Action.ExpandRight) || (action == SuperMap.UI.Action.ExpandLeft) || (action == SuperMap.UI.Action.ExpandDown) || (action == SuperMap.UI.Action.ExpandUp) || (action == SuperMap.UI.Action.ZoomDiagonal))
            {
                bResult = true;
            }
            return bResult;
        }
        internal static void ResetLayersControlManagerData()
        {
            // Only acts if a layers panel is docked. Clearing both Map and Scene detaches it from
            // every window.
            IDockBar pDockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(UI.LayersControlManager)];
            if (pDockBar != null)
            {
                UI.LayersControlManager layvatcontrol = pDockBar.Control as UI.LayersControlManager;
                layvatcontrol.Map = null;
                layvatcontrol.Scene = null;
            }
        }
        /// <summary>
        /// Stays null until CopyLayer3DsTreeNodes is first assigned. Reading the property before
        /// that throws.
        /// </summary>
        static List<Layer3DsTreeNodeBase> m_listCopyLayer3DsTreeNode;
        internal static Layer3DsTreeNodeBase[] CopyLayer3DsTreeNodes
        {
            // Returns a new array each time, so callers can't change the stored list through the
            // result.
            get { return m_listCopyLayer3DsTreeNode.ToArray(); }
            set
            {
                // The setter replaces the list with a copy of the array it is given, so later
                // changes to that array don't show up here.
                m_listCopyLayer3DsTreeNode = new List<Layer3DsTreeNodeBase>();
                m_listCopyLayer3DsTreeNode.AddRange(value);
            }
        }
        internal static Encoding GetEncoding(FileStream stream)
        {

            Encoding encoding = null;
            try
            {
                // Streams shorter than two bytes give null. Up to four leading bytes are read, and
                // missing ones stay 0.
                if (stream != null && stream.Length >= 2)
                {
                    byte one = 0;
                    byte two = 0;
                    byte three = 0;
                    byte four = 0;
                    // Seek(0, Begin) returns 0, so the stream is left at its start afterwards, not
                    // at its earlier position.
                    long location = stream.Seek(0, SeekOrigin.Begin);
                    stream.Seek(0, SeekOrigin.Begin);
                    int firstByte = stream.ReadByte();
                    one = Convert.ToByte(firstByte);
                    two = Convert.ToByte(stream.ReadByte());
                    if (stream.Length >= 3)
                        three = Convert.ToByte(stream.ReadByte());
                    if (stream.Length >= 4)
                        four = Convert.ToByte(stream.ReadByte());
                    // Checks the leading byte-order marks for big-endian UTF-16, little-endian
                    // UTF-16 and UTF-8. Any other start gives null.
                    if (one == 0xfe && two == 0xff)
                        encoding = Encoding.BigEndianUnicode;
                    if (one == 0xff && two == 0xfe && three != 0xff)
                        encoding = Encoding.Unicode;
                    if (one == 0xef && two == 0xbb && three == 0xbf)
                        encoding = Encoding.UTF8;
                    stream.Seek(location, SeekOrigin.Begin);
                }
            }
            catch
            {
                //nothing
            }
            return encoding;
        }

        /// <summary>
        /// 获取子节点，不区分大小写
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="childName"></param>
        /// <returns></returns>
        internal static XmlNode GetChildNodeIgnoreCase(XmlNode parentNode, string childName)
        {
            XmlNode childNode = null;
            try
            {
                // Tries the exact name, then all upper case, then all lower case, then lower case
                // with the first letter capitalized. For example, "fileName" is tried as
                // "fileName", "FILENAME", "filename" and "Filename", so an element named
                // "FileName" is found only by an exact match.
                childNode = parentNode[childName];
                if (childNode == null)
                {
                    childName = childName.ToUpper();
                    childNode = parentNode[childName];
                }
                if (childNode == null)
                {
                    childName = childName.ToLower();
                    childNode = parentNode[childName];
                }
                if (childNode == null)
                {
                    // An empty childName throws here, and the catch then returns null.
                    childName = childName[0].ToString().ToUpper() + childName.Remove(0, 1);
                    childNode = parentNode[childName];
                }
            }
            catch
            {
                //nothing
            }
            return childNode;
        }

        internal static bool IsZeroLowPrecision(double value)
        {
            bool bIsZero = false;
            try
            {
                // Values below 1e-10 in magnitude count as zero.
                if (Math.Abs(value) < 0.0000000001)
                {
                    bIsZero = true;
                }
            }
            catch
            {
            }
            return bIsZero;
        }
        internal static bool IsZero(double value)
        {
            bool bIsZero = false;
            try
            {
                // double.Epsilon is the smallest positive double, so only 0 and that single
                // subnormal value pass. This is far stricter than IsZeroLowPrecision.
                if (Math.Abs(value) <= double.Epsilon)
                {
                    bIsZero = true;
                }
            }
            catch
            {
            }
            return bIsZero;

        }
        internal static Tolerance GetDefaultTolerance(DatasetVector dataset)
        {
            Tolerance tolerance = null;
            try
            {
                if (dataset != null)
                {
                    tolerance = new Tolerance();
                    // All tolerances scale with the longer side L of the bounds: NodeSnap L/1e6,
                    // Dangle and Extend L/1e4, Grain L/1e3. For example, 2000x5000 bounds give
                    // 0.005, 0.5, 0.5 and 5.
                    double largerSide = Math.Max(dataset.Bounds.Height, dataset.Bounds.Width);
                    tolerance.NodeSnap = largerSide / 1000000;
                    tolerance.Dangle = largerSide / 10000;
                    tolerance.Extend = largerSide / 10000;
                    tolerance.SmallPolygon = 0;
                    tolerance.Grain = largerSide / 1000;
                    // For region datasets, SmallPolygon is the largest SMAREA value divided by
                    // 1e6. For example, a maximum area of 1e8 gives 100. Without that field it
                    // stays 0.
                    if (dataset.Type == DatasetType.Region)
                    {
                        // The open state is saved before Statistic, so a dataset that was closed
                        // before the call is closed again afterwards.
                        bool isOpen = dataset.IsOpen;
                        int index = dataset.FieldInfos.IndexOf(@"SMAREA");
                        if (index >= 0)
                        {
                            double d = dataset.Statistic(index, StatisticMode.Max);
                            tolerance.SmallPolygon = d / 1000000;
                        }
                        if (!isOpen)
                        {
                            dataset.Close();
                        }
                    }
                }
            }
            catch
            {
                //nothing
            }
            return tolerance;
        }
        internal static void DatasetSort(ref Dataset[] datasets, DatasetSortField field, SortOrder mode)
        {
            try
            {
                int i, j, increment;
                // Shell sort in place with gaps n/2, n/4, ..., 1. For example, five datasets are
                // sorted with gaps 2 and then 1. Equal keys can change order.
                increment = datasets.Length / 2;
                while (increment > 0)
                {
                    for (i = increment; i < datasets.Length; i++)
                    {
                        //比较所有间隔increment的datasets[]
                        Dataset currentDataset = datasets[i];
                        // The key is the Name or the Type enum name compared as text, so types
                        // sort alphabetically by name and not by enum value.
                        string sortKey = (field == DatasetSortField.Name) ? currentDataset.Name : currentDataset.Type.ToString();
                        // Only Ascending and Descending move elements. Any other SortOrder leaves
                        // the array as it was.
                        if (mode == SortOrder.Ascending)
                        {
                            j = i;
                            while ((j >= increment) && (sortKey.CompareTo((field == DatasetSortField.Name) ? datasets[j - increment].Name : datasets[j - increment].Type.ToString())) < 0)
                            {
                                datasets[j] = datasets[j - increment];
                                j = j - increment;
                            }
                            datasets[j] = currentDataset;
                        }
                        else if (mode == SortOrder.Descending)
                        {
                            j = i;
                            while ((j >= increment) && (sortKey.CompareTo((field == DatasetSortField.Name) ? datasets[j - increment].Name : datasets[j - increment].Type.ToString())) > 0)
                            {
                                datasets[j] = datasets[j - increment];
                                j = j - increment;
                            }
                            datasets[j] = currentDataset;
                        }
                    }
                    increment = increment / 2;
                }
            }
            catch
            {
                //nothing
            }

        }

        internal static string GetCaptionByScale(double scale, bool integral)
        {
            string strCaption = string.Empty;
            try
            {
                double dblScaleResult;
                if (integral)
                {
                    // scale is a fraction. The integral form divides in decimal and rounds to an
                    // int, so 0.00003 gives "1:33333". A scale of zero, or one too small for
                    // decimal, throws and returns an empty string.
                    strCaption = "1:" + Convert.ToInt32((decimal)1.0 / (decimal)scale).ToString();
                }
                else
                {
                    dblScaleResult = 1 / scale;
                    // The round-trip "r" format keeps full precision, so 0.0001 gives "1:10000".
                    strCaption = "1:" + dblScaleResult.ToString("r");
                }
            }
            catch
            {
                strCaption = string.Empty;
            }
            return strCaption;
        }

        internal static double GetScaleByCaption(string caption)
        {
            double dblScaleResult = 0;
            double dblScale = 0;
            try
            {
                // If "1:" occurs anywhere, the first two characters are cut off. For example,
                // "1:5000" becomes "5000" and returns 0.0002, the reverse of GetCaptionByScale.
                if (caption.IndexOf("1:") != -1)
                {
                    caption = caption.Substring(2);
                }

                // Text that fails to parse returns 0 through the catch. A zero denominator also
                // returns 0, so 0 means no valid scale.
                dblScale = Convert.ToDouble(caption);

                if (!Toolkit.IsZero(dblScale))
                {
                    dblScaleResult = 1 / dblScale;
                }
            }
            catch
            {
                //nothing
            }
            return dblScaleResult;
        }

        internal static bool IsUnicode()
        {

            // Reports the flag from the data library's Environment class.
            return global::SuperMap.Data.Environment.IsUnicodeVersion;
        }

        /// <summary>
        /// The caller owns the returned GraphicsPath and must dispose it. The four corner arcs have
        /// a diameter of 2 x cornerRadius.
        /// </summary>
        internal static GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            //左上角的弧
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            //上面的线
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            //右上角的弧
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            //右边的线
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            //右下角的弧
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            //下面的线
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            //左下角的弧
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            //左边的线
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);

            // Closes the figure with a final segment back to the start of the top-left arc.
            roundedRect.CloseFigure();
            return roundedRect;
        }

        /// <summary>
        /// Same outline as CreateRoundedRectanglePath, with a triangular pointer cut into the top
        /// edge. Its base is 20 wide, centered on startPoint.X, and its tip is at startPoint. For
        /// example, startPoint (100, Top-8) gives a base from x 90 to 110 and a tip 8 above the
        /// edge.
        /// </summary>
        internal static GraphicsPath CreateRoundedRectanglePathEx(Rectangle rect, int cornerRadius, Point startPoint)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            //左上角的弧
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            //上面的线
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, startPoint.X - 10, rect.Y);
            //Arrow
            roundedRect.AddLine(startPoint.X - 10, rect.Y, startPoint.X, startPoint.Y);
            roundedRect.AddLine(startPoint.X, startPoint.Y, startPoint.X + 10, rect.Y);
            roundedRect.AddLine(startPoint.X + 10, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            //右上角的弧
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            //右边的线
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            //右下角的弧
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            //下面的线
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            //左下角的弧
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            //左边的线
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);

            roundedRect.CloseFigure();
            return roundedRect;
        }

        internal static string GetClippedString(string source, Rectangle cellBounds, float offsetLeft, string replaceEnd, Font font)
        {
            string dest = string.Empty;

            SizeF sizeOfSource = TextRenderer.MeasureText(source, font);
            // Text that fits, counting the left offset, comes back unchanged.
            if (sizeOfSource.Width + offsetLeft <= cellBounds.Width)
            {
                dest = source;
            }
            else
            {
                int sourceLength = source.Length;
                string strDest = source + replaceEnd;
                SizeF sizeOfReplaceEnd = TextRenderer.MeasureText(replaceEnd, font);
                // Characters are removed from the end of the source part only, so replaceEnd stays
                // at the end, and the first version that fits is returned. For example, "Beijing"
                // with "..." can become "Beiji...". If only replaceEnd fits, it is returned alone;
                // if even that is too wide, the result is empty.
                for (int i = sourceLength; i > 0; i--)
                {
                    strDest = strDest.Remove(i - 1, 1);

                    if (TextRenderer.MeasureText(strDest, font).Width + offsetLeft <= cellBounds.Width)
                    {
                        int nIndex = replaceEnd.Length;
                        dest = strDest;
                        break;
                    }

                }
            }
            return dest;
        }
        internal static bool RecordsetBatchEditorBegin(Recordset recordset, EngineType engineType)
        {
            bool result = false;
            try
            {
                Recordset.BatchEditor batchEditor = recordset.Batch;
                // A batch is started only for the UDB engine, with its size set from
                // MaxRecordCount. For any other engine the method returns false and no batch is
                // started.
                if (batchEditor != null && engineType == EngineType.UDB)
                {
                    result = true;
                    batchEditor.MaxRecordCount = MaxRecordCount;
                    batchEditor.Begin();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        internal static int RecorsetSetGeometry(Recordset recordset, Geometry geometry, EditHistory editHistory, bool isCurrentOnly)
        {
            int result = -1;
            try
            {
                if (editHistory != null && recordset != null)
                {
                    // The history entry is added before Edit and SetGeometry, while the record
                    // still holds the old geometry. The entry stays even if the update then fails.
                    editHistory.Add(EditType.Modify, recordset, isCurrentOnly);
                    recordset.Edit();
                    // The record's ID is returned only when both SetGeometry and Update succeed.
                    // Otherwise the result is -1, as it is when the history or recordset is null.
                    if (recordset.SetGeometry(geometry) && recordset.Update())
                    {
                        result = recordset.GetID();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        internal static int RecorsetAddGeometry(Recordset recordset, Geometry geometry, Dictionary<string, object> fieldValues, EditHistory editHistory, bool isBatchEditorEnable, bool isCurrentOnly)
        {
            int nResult = -1;
            try
            {
                if (editHistory != null && recordset != null)
                {
                    bool blnAdd = false;
                    // A field dictionary is stored with the geometry when one is given; otherwise
                    // only the geometry is added.
                    if (fieldValues != null)
                    {
                        blnAdd = recordset.AddNew(geometry, fieldValues);
                    }
                    else
                    {
                        blnAdd = recordset.AddNew(geometry);
                    }
                    if (blnAdd)
                    {
                        //只有不是批量操作的时候才会向编辑历史对象中添加新增的要素ID
                        if (!isBatchEditorEnable)
                        {
                            if (recordset.Update())
                            {
                                editHistory.Add(EditType.AddNew, recordset, true);
                            }
                        }
                        // The ID is returned whenever AddNew succeeded, even if the non-batch
                        // Update returned false.
                        nResult = recordset.GetID();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return nResult;
        }

        internal static void UpdateRecordset(Recordset recordset, List<int> addHistoryIDs, EditHistory editHistory, bool isBatchEditorEnable)
        {
            try
            {
                // Does nothing unless batch mode is on, all objects are non-null and at least one
                // ID was collected. In that case the batch isn't written here either.
                if (isBatchEditorEnable && editHistory != null && recordset != null && addHistoryIDs != null && addHistoryIDs.Count > 0)
                {
                    recordset.Batch.Update();

                    // The new records are queried back by ID so they can be added to the history
                    // as one AddNew entry. The query recordset is released right after.
                    Recordset result = recordset.Dataset.Query(addHistoryIDs.ToArray(), CursorType.Dynamic);
                    editHistory.Add(EditType.AddNew, result, false);
                    CommonToolkit.ReleaseRecordset(ref result);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal static string GetGeoSpheroidTypeName(GeoSpheroidType type)
        {
            // Returns the enum name with every "Wgs" replaced by "WGS". Names without it come back
            // unchanged.
            string typeName = type.ToString();
            typeName = typeName.Replace("Wgs", "WGS");

            return typeName;
        }

        internal static string GetGeoDatumTypeName(GeoDatumType type)
        {
            string typeName = type.ToString();
            typeName = typeName.Replace("Wgs", "WGS");

            return typeName;
        }

        internal static string GetPrjCoordSysName(PrjCoordSysType type)
        {
            string typeName = type.ToString();
            typeName = typeName.Replace("Wgs", "WGS");

            return typeName;
        }

        internal static string GetGeoCoordSysName(GeoCoordSysType type)
        {
            string typeName = type.ToString();
            // Four members get fixed names; note that WGS1972BE becomes "WGS1972Be". All other
            // members keep their enum name.
            switch (type)
            {
                case GeoCoordSysType.WGS1966:
                    typeName = "WGS1966";
                    break;
                case GeoCoordSysType.WGS1972:
                    typeName = "WGS1972";
                    break;
                case GeoCoordSysType.WGS1972BE:
                    typeName = "WGS1972Be";
                    break;
                case GeoCoordSysType.WGS1984:
                    typeName = "WGS1984";
                    break;
                default:
                    break;
            }

            return typeName;
        }

        internal static bool IsDesignTime()
        {
            bool flg = false;
            // True in designer mode, or when the lowercased process name equals the name in the
            // resource string.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || Process.GetCurrentProcess().ProcessName.ToLower().Equals(UI.Properties.ControlsResources.String_VSProcessName))
            {
                flg = true;
            }
            return flg;
        }

        internal static void InvokeGeometryModifiedEvent(MapControl mapControl, GeometryEventArgs args)
        {
            // Raises the control's geometry-modified event. A null control or null args makes it a
            // no-op.
            if (mapControl != null && args != null)
            {
                mapControl.OnGeometryModified(args);
            }
        }

        internal static void InvokeGeometrySelectedEvent(MapControl mapControl, GeometrySelectedEventArgs args)
        {
            // Raises the control's geometry-selected event. A null control or null args makes it a
            // no-op.
            if (mapControl != null && args != null)
            {
                mapControl.OnGeometrySelected(args);
            }
        }
    }
}
