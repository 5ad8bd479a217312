/*
 * Loads candidate integer map IDs for a coverage dataset, lets the user move them between an
 * available list and a chosen list, and returns the chosen IDs. When the form loads, a cancellable
 * progress form runs a DataCompiler's CompileMapID. The result fills m_optionValues, which then
 * feeds the available list, minus any IDs already in m_selectedValues. The four move buttons shift
 * items between the two ListBoxes, and the search box rebuilds the available list from
 * m_optionValues. OK copies the chosen list into SelectedValues and is enabled only while that
 * list is non-empty. Exceptions in handlers are logged to the application output as stack traces
 * and not rethrown.
 */
using SuperMap.Data;
using SuperMap.Analyst.Navigation;
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Linq;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 选择输出地图ID的属性字段
    /// </summary>
    partial class _FormMapIDSelect : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Every ID returned by the compile step, kept as the source from which each search
        /// rebuilds the available list.
        /// </summary>
        private List<int> m_optionValues;
        /// <summary>
        /// Null until OK is first clicked; after that it holds the chosen list's items as they were
        /// at that click.
        /// </summary>
        private List<int> m_selectedValues;
        private CompilerParameter m_compilerParameter;
        private string m_covageDatasetName;

        /// <summary>
        /// Shared by Load, which runs the work through it, and by the Stepped handler, which
        /// reports progress to it and reads its cancel state.
        /// </summary>
        private UI.FormProgressAsyn<int[]> m_formProgress;

        /// <summary>
        /// 设置可选属性值
        /// </summary>
        public List<int> OptionValues
        {
            get
            {
                return m_optionValues;
            }
            // A value set here before the form is shown is replaced in Load unless the read is
            // cancelled, because Load assigns m_optionValues from the compile result.
            set
            {
                m_optionValues = value;
            }
        }

        /// <summary>
        /// 获取选择的属性值
        /// </summary>
        public List<int> SelectedValues
        {
            get
            {
                // Returns null if OK has never been clicked.
                return m_selectedValues;
            }
        }

        public _FormMapIDSelect(CompilerParameter compilerParameter, string covageDatasetName)
        {
            // Must run first, because InitResources and the search box setup below use controls
            // created here.
            InitializeComponent();
            InitResources();

            this.m_toolStripTextBoxSearch.IconDockStyle = System.Windows.Forms.DockStyle.Right;
            this.m_toolStripTextBoxSearch.ImageFile = CoreResources.Image_FindFiles;
            this.m_toolStripTextBoxSearch.DrawIconInTextBox();
            RegisterEvents();
            this.m_compilerParameter = compilerParameter;
            this.m_covageDatasetName = covageDatasetName;
            // The parameter and dataset name are stored before Load is subscribed, because the
            // Load handler reads both when the form is shown.
            this.Load += new EventHandler(_FormMapIDSelect_Load);
        }
        
        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitResources()
        {
            this.Text = AssistanceResources.String_FormDataCompiler_FormMapIDSelect;
            this.m_buttonOK.Text = AssistanceResources.String_FormDataCompiler_ButtonOK;
            this.m_buttonCancel.Text = AssistanceResources.String_buttonCanel_Text;
            this.m_toolStripTextBoxSearch.ToolTipText = SuperMap.Desktop.Properties.CoreResources.String_FormDatasetBrowse_ToolTipSearch;
        }

        private void RegisterEvents()
        {
            this.m_buttonAdd.Click += new EventHandler(m_buttonAdd_Click);
            this.m_buttonAddAll.Click += new EventHandler(m_buttonAddAll_Click);
            this.m_buttonRemove.Click += new EventHandler(m_buttonRemove_Click);
            this.m_buttonRemoveAll.Click += new EventHandler(m_buttonRemoveAll_Click);
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            this.m_toolStripTextBoxSearch.TextChanged += new EventHandler(m_toolStripTextBoxSearch_TextChanged);
        }

        void m_toolStripTextBoxSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Each text change rebuilds the whole available list, which also puts items moved
                // back by the remove buttons into their original m_optionValues order again.
                ReFillOptionValueListbox(this.m_toolStripTextBoxSearch.Text);
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged and the handler returns normally, so the lists
                // may be left partly filled.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The existing list instance is reused, so a caller holding the reference from
                // SelectedValues sees the new contents.
                if (m_selectedValues != null)
                {
                    m_selectedValues.Clear();
                }
                else
                {
                    m_selectedValues = new List<int>();
                }
                // The cast to int holds because this form only ever adds boxed int values to the
                // lists.
                foreach (int item in m_listBoxValues.Items)
                {
                    m_selectedValues.Add(item);
                }
                // The OK button has no DialogResult of its own, so this assignment is what closes
                // the dialog with OK; if the copy throws, the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Items are appended to the end of the available list regardless of the current
                // search text, so non-matching IDs can show until the text changes again.
                MoveAllItems(this.m_listBoxValues, this.m_listBoxOptionValues);
                CheckButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                MoveSelectedItems(this.m_listBoxValues, this.m_listBoxOptionValues);
                CheckButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonAddAll_Click(object sender, EventArgs e)
        {
            try
            {
                MoveAllItems(this.m_listBoxOptionValues, this.m_listBoxValues);
                CheckButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves only the highlighted items; CheckButtonEnable then enables OK because the
                // chosen list is no longer empty.
                MoveSelectedItems(this.m_listBoxOptionValues, this.m_listBoxValues);
                CheckButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _FormMapIDSelect_Load(object sender, EventArgs e)
        {
            try
            {
                this.m_formProgress = UI.CommonToolkit.CreateProgressForm<int[]>(AssistanceResources.String_FormDataCompiler_FormMapIDRead, true);
                // DoWork returns the array produced by DoLoadMapIDs, and the lists are filled only
                // after it returns.
                var values = m_formProgress.DoWork(DoLoadMapIDs);
                // On cancel the lists stay empty and setting DialogResult closes the dialog as
                // Cancel.
                if (!this.m_formProgress.IsCancel)
                {
                    this.m_optionValues = values.ToList();

                    var datasetVector = this.m_compilerParameter.Datasource.Datasets[this.m_covageDatasetName];
                    // The available list is built first, because it excludes whatever is already
                    // in m_selectedValues; the chosen list and the OK state follow.
                    InitializeOptionValueListbox();
                    InitializeValueListbox();
                    CheckButtonEnable();
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private int[] DoLoadMapIDs()
        {
            var datacompiler = new DataCompiler();
            // Stepped is attached only for the duration of CompileMapID, so progress and cancel
            // requests reach this form only during that call.
            datacompiler.Stepped += datacompiler_Stepped;
            int[] values = datacompiler.CompileMapID(this.m_compilerParameter, this.m_covageDatasetName);
            datacompiler.Stepped -= datacompiler_Stepped;
            datacompiler.Dispose();

            return values;
        }

        void datacompiler_Stepped(object sender, SteppedEventArgs e)
        {
            if (m_formProgress != null)
            {
                // Passes the compiler's message, percent and remaining time through to the
                // progress form.
                m_formProgress.UpdateProgress(AssistanceResources.String_FormDataCompiler_FormMapIDRead, e.Message, e.Percent, e.RemainTime);
            }
            // Setting e.Cancel asks the compiler to stop, both when the user cancelled and when no
            // progress form exists.
            if (m_formProgress == null || m_formProgress.IsCancel)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 开始界面加载后，读取可选属性值并显示到界面
        /// </summary>
        private void InitializeOptionValueListbox()
        {
            if (this.m_optionValues != null)
            {
                // Excludes IDs already chosen: options [1,2,3] with selected [2] gives an
                // available list of 1, 3.
                if (this.m_selectedValues != null && this.m_selectedValues.Count > 0)
                {
                    foreach (int optionValue in m_optionValues)
                    {
                        object item = optionValue;
                        bool find = false;
                        foreach (int selectedValue in m_selectedValues)
                        {
                            object comparedItem = selectedValue;
                            // The inner loop keeps scanning after a match; the outcome is the same
                            // because find only goes from false to true.
                            if ((int)comparedItem == (int)item)
                            {
                                find = true;
                            }
                        }
                        if (!find)
                        {
                            this.m_listBoxOptionValues.Items.Add(item);
                        }
                    }
                }
                else
                {
                    foreach (int optionValue in m_optionValues)
                    {
                        object item = optionValue;
                        this.m_listBoxOptionValues.Items.Add(item);
                    }
                }
            }
        }

        private void ReFillOptionValueListbox(string strText)
        {
            // Cleared first, so the list always shows exactly the filtered subset of
            // m_optionValues.
            this.m_listBoxOptionValues.Items.Clear();
            if (this.m_optionValues != null)
            {
                bool isEqual;
                foreach (int optionValue in m_optionValues)
                {
                    isEqual = false;
                    // An ID is hidden when its text does not contain the search text or it is already selected.
                    if (!optionValue.ToString().Contains(strText) || this.m_listBoxValues.Items.Contains(optionValue))
                    {
                        isEqual = true;
                    }
                    if (!isEqual)
                    {
                        m_listBoxOptionValues.Items.Add(optionValue);
                    }
                }
            }
        }

        /// <summary>
        /// 如果已经选择的数值不为空，则显示到界面
        /// </summary>
        private void InitializeValueListbox()
        {
            // Adds the chosen IDs in their stored order; nothing is added when m_selectedValues is
            // null or empty.
            if (this.m_selectedValues != null && this.m_selectedValues.Count > 0)
            {
                foreach (int selectedValue in m_selectedValues)
                {
                    object item = selectedValue;
                    this.m_listBoxValues.Items.Add(item);
                }
            }
        }

        #region 调整界面相关控件状态
        /// <summary>
        /// 移动所有元素
        /// </summary>
        /// <param name="source">源集合控件</param>
        /// <param name="target">目标集合控件</param>
        private void MoveAllItems(ListBox source, ListBox target)
        {
            if (source != null && source.Items.Count > 0 && target != null)
            {
                //先放到其他列表应该放的位置，然后从原列表删除
                target.Items.AddRange(source.Items);
                source.Items.Clear();
            }
        }

        /// <summary>
        /// 移动所选元素
        /// </summary>
        /// <param name="source">源集合控件</param>
        /// <param name="target">目标集合控件</param>
        private void MoveSelectedItems(ListBox source, ListBox target)
        {
            if (source != null && source.SelectedItems.Count > 0 && target != null)
            {
                // The indices are copied because removing items changes source.SelectedIndices
                // while the loop runs.
                List<int> selectedIndices = new List<int>();
                foreach (int item in source.SelectedIndices)
                {
                    selectedIndices.Add(item);
                }

                // Sorting ascending lets the loop below remove from the highest index down, so
                // lower indices stay valid after each removal.
                selectedIndices.Sort();

                System.Collections.ArrayList valueArray = new System.Collections.ArrayList();
                // The start value is read once, before any removal changes the selection.
                for (int index = source.SelectedItems.Count - 1; index >= 0; index--)
                {
                    object item = source.Items[selectedIndices[index]];

                    // Inserting at the front restores the original top-to-bottom order: selected
                    // indices 4 and 1 yield [item1, item4].
                    valueArray.Insert(0, item);
                    source.Items.Remove(item);
                }
                // Moved items are appended after the target's existing items, without sorting.
                target.Items.AddRange(valueArray.ToArray());
            }
        }

        /// <summary>
        /// 插入一个新的整型数据集合
        /// </summary>
        /// <param name="list"></param>
        /// <param name="listBox"></param>
        private int InsertInt32Range(System.Collections.ArrayList list, ListBox listBox)
        {
            int result = 0;
            if (list != null && listBox != null && list.Count > 0)
            {
                if (listBox.Items.Count > 0)
                {
                    // i is not reset between values, so each value is searched for only after the
                    // previous insertion point.
                    int i = 0;
                    foreach (int forInt in list)
                    {
                        // The bound is inclusive so that i == Count reaches the append branch
                        // below.
                        for (; i <= listBox.Items.Count; i++)
                        {
                            if (i >= listBox.Items.Count)
                            {
                                listBox.Items.Add(forInt);
                                // Moves i past the item just added, so the next value is compared
                                // with the items after it.
                                i++;
                                break;
                            }
                            else if ((int)listBox.Items[i] >= forInt)
                            {
                                listBox.Items.Insert(i, forInt);
                                i++;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    listBox.Items.AddRange(list.ToArray());
                }
            }

            // result is never changed, so the return value is 0 in every path.
            return result;
        }
        #endregion
 
        /// <summary>
        /// 检查添加/删除控件，并决定是否启动OK按钮
        /// </summary>
        private void CheckButtonEnable()
        {
            try
            {
                // OK is enabled exactly while at least one ID is chosen. This check runs after
                // each move and after Load.
                if (this.m_listBoxValues.Items.Count > 0)
                {
                    m_buttonOK.Enabled = true;
                }
                else
                {
                    m_buttonOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
