/*
 * Lets the user pick fields of a layer, or SQL expressions built for it, as checked items in a
 * list, for use as items of a graph theme. A caller first calls Initialize with the layer, the
 * allowed field types and the fields to leave out; RebuildListView then lists the layer's joined
 * fields that pass both filters. The expression button opens SQLExpressionForm on a recordset of
 * the layer and adds a non-empty result as a checked item. OK and Cancel only raise ApplySelection
 * and CancelSelection, and the caller then reads SelectedExpressions, whose tags are FieldInfoEx
 * objects for fields and strings for expressions. Most steps swallow exceptions, so failures leave
 * the list partly filled instead of surfacing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 专题图项类型表达式选择控件
    /// </summary>
    internal partial class _ThemeGraphItemExpressionPicker : UIUserControl  
    {
        /// <summary>
        /// 选择结束
        /// </summary>
        public event EventHandler ApplySelection;
        /// <summary>
        /// 取消选择
        /// </summary>
        public event EventHandler CancelSelection;
        /// <summary>
        /// 支持的字段类型
        /// </summary>
        List<FieldType> m_filterFieldTypes = null;
        /// <summary>
        /// 应该过滤的字段信息集合
        /// </summary>
        FieldInfoExCollection m_filterFieldInfos;
        /// <summary>
        /// 图层或者其他的对象
        /// </summary>
        object m_layer;

        /// <summary>
        /// 构造
        /// </summary>
        public _ThemeGraphItemExpressionPicker()
        {
            InitializeComponent();
            // Marks the control as hosted for the UIUserControl base; the list of allowed types
            // starts empty, so nothing is listed until SupportFieldTypes is set.
            this.IsInHost = true;
            m_filterFieldTypes = new List<FieldType>();
            m_layer = null;

            // The buttons are wired here rather than in InitializeComponent, which sets only their
            // layout.
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 打开SQL表达式构造器
            this.m_buttonExpressiion.Click += new System.EventHandler(this.m_buttonExpressiion_Click);

            // Localized texts are applied on Load, after the control is created and before it is
            // first shown.
            this.Load += new EventHandler(_ThemeGraphItemExpressionPicker_Load);
        }   

        /// <summary>
        /// 处理界面字符串
        /// </summary>
        private void _ThemeGraphItemExpressionPicker_Load(object sender, EventArgs e)
        {
            this.ProcessUIString();
        }

        /// <summary>
        /// 处理界面字符串
        /// </summary>
        private void ProcessUIString()
        {
            // A failed resource lookup is ignored, leaving the designer's default button texts.
            try
            {
                this.m_buttonCancel.Text = Desktop.Properties.Resources.String_Button_Cancel;
                this.m_buttonExpressiion.Text = Desktop.Properties.CoreResources.String_ThemeGraphItemExpressionPicker_ButtonExpression;
                this.m_buttonOK.Text = Desktop.Properties.Resources.String_Button_OK;
            }
            catch
            {}
        }

        /// <summary>
        /// 支持的字段类型
        /// </summary>
        public FieldType[] SupportFieldTypes
        {
            get
            {
                // Returns a new array, so changing it does not change the filter.
                return this.m_filterFieldTypes.ToArray();
            }
            set
            {
                // Setting null leaves the list empty, so RebuildListView then lists no fields.
                this.m_filterFieldTypes.Clear();
                if (value != null)
                {
                    this.m_filterFieldTypes.AddRange(value);
                }
            }
        }

        /// <summary>
        /// 应该过滤的字段信息集合
        /// </summary>
        public FieldInfoExCollection FilterFieldInfos
        {
            get
            {
                // Stored by reference; RebuildListView reads it only for fields whose type already
                // passed the type filter.
                return this.m_filterFieldInfos;
            }
            set
            {
                this.m_filterFieldInfos = value;
            }
        }

        /// <summary>
        /// 图层或者其他的对象
        /// </summary>
        public object Layer
        {
            get
            {
                return this.m_layer;
            }
            set
            {
                this.m_layer = value;
            }
        }

        /// <summary>
        /// 已选择的表达式
        /// </summary>
        public object[] SelectedExpressions
        {
            get
            {
                // Collects the Tag of each checked item in list order: a FieldInfoEx for a listed
                // field or the SQL string for an added expression.
                List<object> checkedTags = new List<object>();
                try
                {
                    foreach (ListViewItem item in this.m_listViewExpression.Items)
                    {
                        if (item.Checked)
                        {
                            checkedTags.Add(item.Tag);
                        }
                    }
                }
                catch
                {}
                return checkedTags.ToArray();
            }
        }

        /// <summary>
        /// 确定按钮的响应事件
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The event carries no data; the handler reads SelectedExpressions to get the choice.
            if (this.ApplySelection != null)
            {
                this.ApplySelection(this, new EventArgs());
            }
        }

        /// <summary>
        /// 取消按钮的响应事件
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            if (this.CancelSelection != null)
            {
                this.CancelSelection(this, new EventArgs());
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize(object layer, FieldType[] supportFieldTypes, FieldInfoExCollection filterFieldInfos,bool isShowDatasetName)
        {
            // The three properties are set before RebuildListView because it reads them; any
            // exception is swallowed, leaving the list as far as it got.
            try
            {
                this.Layer = layer;
                this.SupportFieldTypes = supportFieldTypes;
                this.FilterFieldInfos = filterFieldInfos;

                this.RebuildListView(isShowDatasetName);
            }
            catch
            {}
        }
        /// <summary>
        /// 重新构建列表控件上显示的项
        /// </summary>
        private void RebuildListView(bool isShowDatasetName)
        {
            try
            {
                // Clearing first means each Initialize drops every earlier item, including
                // expressions added through the builder.
                this.m_listViewExpression.Items.Clear();


                // 获取所有的字段
                FieldInfoExCollection fieldInfoExs = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinFieldInfoExCollection(this.m_layer);

                //获取与数据集字段相关联的所有的关联字段
                for (int i = 0; fieldInfoExs != null && i < fieldInfoExs.Count; i++)
                {
                    // Becomes true only when the field's type is among SupportFieldTypes; the
                    // exclusion check below can reset it.
                    bool containField = false;
                    FieldInfoEx fieldInfoEx = fieldInfoExs[i];

                    foreach (FieldType fieldType in this.SupportFieldTypes)
                    {
                        if (fieldType == fieldInfoEx.Type)
                        {
                            containField = true;
                            break;
                        }
                    }

                    if (containField)
                    {
                        // 过滤
                        for (int j = 0; j < this.FilterFieldInfos.Count; j++)
                        {
                            FieldInfoEx filterFieldInfoEx = this.FilterFieldInfos[j];
                            // A field is left out only when both its full name, ignoring case, and
                            // its type match an excluded entry; e.g. "Pop" against "POP" of the
                            // same type is dropped, but a field with the same name and a different
                            // type stays.
                            if (fieldInfoEx.FullName.Equals(filterFieldInfoEx.FullName, StringComparison.OrdinalIgnoreCase) && fieldInfoEx.Type == filterFieldInfoEx.Type)
                            {
                                containField = false;
                                break;
                            }
                        }
                        // 添加到列表框
                        if (containField)
                        {
                            ListViewItem item = null;
                            // The flag picks FullCaption or the plain Caption as the visible text;
                            // the stored tag is the same either way.
                            if (isShowDatasetName)
                            {
                                item = new ListViewItem(fieldInfoEx.FullCaption);
                            }
                            else
                            {
                                item = new ListViewItem(fieldInfoEx.Caption);   
                            }                            
                            // The tag keeps the whole FieldInfoEx so SelectedExpressions can hand
                            // it back.
                            item.Tag = fieldInfoEx;
                            this.m_listViewExpression.Items.Add(item);
                        }
                    }
                } // for
            }
            catch
            {}
        }

        /// <summary>
        /// 调用表达式构造器页面显示之前的事件
        /// </summary>
        public event EventHandler SQLExpressionFormOpening;

        /// <summary>
        /// 调用表达式构造器页面关闭后的事件
        /// </summary>
        public event EventHandler SQLExpressionFormClosed;

        /// <summary>
        /// 打开表达式构造器的响应事件
        /// </summary>
        private void m_buttonExpressiion_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can dispose it if anything fails after
            // it is opened.
            Recordset recordset = null;
            // Marks that SQLExpressionFormOpening has been raised without a matching
            // SQLExpressionFormClosed, so the finally block can raise the closing event on an
            // exception.
            bool isFormOpening = false;
            try
            {
                SQLExpressionForm expression = null;

                // A 2D Layer gets a joined recordset built from its join items, whose join names
                // are passed to the dialog; a Layer3DDataset gets a recordset from the layer alone
                // and no names.
                if (this.m_layer is Layer)
                {
                    DatasetVector datasetVector = (this.m_layer as Layer).Dataset as DatasetVector;
                    JoinItems joinItems = global::SuperMap.Desktop.CommonToolkit.LayerWrap.GetJoinItems(this.m_layer);

                    List<string> joinNames = null;
                    recordset = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinRecordset(datasetVector, true, joinItems, out joinNames);

                    // 创建表达式对话框
                    expression = new SQLExpressionForm(recordset, m_filterFieldTypes, joinNames);

                }
                else if (this.m_layer is Realspace.Layer3DDataset)
                {
                    DatasetVector datasetVector = (this.m_layer as Realspace.Layer3DDataset).Dataset as DatasetVector;

                    recordset = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinRecordset(this.m_layer, true);

                    // 创建表达式对话框
                    expression = new SQLExpressionForm(recordset, m_filterFieldTypes);
                }

                // 每次调用SQL表达式构造器的时候主图控件弹出提示窗口
                if (this.SQLExpressionFormOpening != null)
                {
                    // Raised before the dialog is shown, so subscribers can react to the modal
                    // dialog opening.
                    this.SQLExpressionFormOpening(this, new EventArgs());
                }
                isFormOpening = true;
                // 重复打开表达式构造器时窗口可能被主页面遮挡，所以设为TopMost
                expression.TopMost = true;
                // Only an OK result with a non-empty SQL sentence adds an item; it is checked,
                // tagged with the sentence string and scrolled into view.
                if (expression.ShowDialog() == DialogResult.OK && expression.SQLSentence != null && expression.SQLSentence.Length > 0)
                {
                    ListViewItem item = this.m_listViewExpression.Items.Add(expression.SQLSentence);
                    item.Checked = true;
                    item.Tag = expression.SQLSentence;
                    this.m_listViewExpression.EnsureVisible(item.Index);
                }
                
                // Disposed and cleared here so the finally block does not dispose it a second
                // time.
                recordset.Dispose();
                recordset = null;
                // 关闭了SQL表达式构造器后让主图开始刷新
                isFormOpening = false;
                // The flag was cleared just above so the finally block does not raise the closing
                // event again after this normal path.
                if (this.SQLExpressionFormClosed != null)
                {
                    this.SQLExpressionFormClosed(this, new EventArgs());
                }
            }
            catch
            {
            }
            finally
            {
                if (recordset != null)
                {
                    recordset.Dispose();
                }
                // On the exception path this raises the closing event once, matching the opening
                // event that had already fired.
                if (isFormOpening && this.SQLExpressionFormClosed != null)
                {
                    this.SQLExpressionFormClosed(this, new EventArgs());
                }
            }
        }
    }
}
