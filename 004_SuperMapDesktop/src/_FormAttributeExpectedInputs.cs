/*
 * Dialog for picking expected input values of a chart attribute identified by an acronym. On Load
 * it lists the attribute's expected inputs from DictionaryManagerChart as "ID:Meaning" entries on
 * the left. It also splits the semicolon-delimited AttributeResults into the right-hand list.
 * Buttons, double clicks and keys then move entries between the lists, and OK joins the right-hand
 * list back into AttributeResults. The caller must set AttributeResults before the form loads and
 * read it after OK, since Load consumes the string and OK rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Chart;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public partial class _FormAttributeExpectedInputs : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Controls built in InitializeComponent. Both list boxes allow multi-extended selection.
        /// </summary>
        private ListBox m_listBoxAttributeExpected;
        private ListBox m_listBoxAttributeResulted;
        private UIButton m_ButtonAddInfosCancle;
        private UIButton m_ButtonAddInfosOK;
        private UIButton m_ButtonAddInfo;
        private UIButton m_ButtonRemoveInfo;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private UIGroupBox uiGroupBox1;

        /// <summary>
        /// Attribute acronym used as the lookup key on Load. The parameterless constructor leaves
        /// it empty.
        /// </summary>
        private string m_acronym = string.Empty;

        #region 设置获取属性
        /// <summary>
        /// Semicolon-delimited selection passed into and out of the dialog, for example "1:a;2:b;".
        /// </summary>
        public string AttributeResults
        {
            get
            {
                return m_AttributeResults;
            }
            set
            {
                m_AttributeResults = value;
            }
        }
        #endregion 设置获取属性

        #region 变量

        private string m_AttributeResults = string.Empty;
       
        #endregion 变量

        #region 构造函数
        public _FormAttributeExpectedInputs()
        {
            InitializeComponent();
        }
        public _FormAttributeExpectedInputs(string acronym)
        {
            InitializeComponent();
            this.m_acronym = acronym;
        }
        #endregion 构造函数

        #region 事件响应

        #region 按钮响应事件
        private void m_ButtonAddInfo_Click(object sender, EventArgs e)
        {
            // Adding to the other list does not change this list's selection, so a plain indexed
            // loop sees every selected item. Contains compares the item strings, so entries
            // already present are skipped.
            for (int i = 0; i < m_listBoxAttributeExpected.SelectedItems.Count; i++)
            {
                Object selectedItem = m_listBoxAttributeExpected.SelectedItems[i];
                if (!m_listBoxAttributeResulted.Items.Contains(selectedItem))
                {
                    this.m_listBoxAttributeResulted.Items.Add(selectedItem);
                }
            }
        }

        private void m_ButtonRemoveInfo_Click(object sender, EventArgs e)
        {
            // Removing an item also drops it from SelectedItems and shifts later indices, so the
            // inner loop skips entries. The outer loop repeats until nothing stays selected. For
            // example, with A, B and C selected, the first pass removes A and C, and the second
            // pass removes B.
            while (m_listBoxAttributeResulted.SelectedItems.Count > 0)
            {
                for (int i = 0; i < m_listBoxAttributeResulted.SelectedItems.Count; i++)
                {
                    Object selectedItem = m_listBoxAttributeResulted.SelectedItems[i];
                    m_listBoxAttributeResulted.Items.Remove(selectedItem);
                }
            }
        } 
        #endregion 按钮响应事件

        private void _FormAttributeExpectedInputs_Load(object sender, EventArgs e)
        {
            // 获取该属性的所有预期输入内容，初始化到左边的集合中
            AttributeS57 attributeS57 = DictionaryManagerChart.GetAttributeS57(m_acronym);
            // Each expected input becomes one "ID:Meaning" string, the same form that OK writes
            // back.
            for (int i = 0; i < attributeS57.AttributeExpectedInputs.Length; i++)
            {
                string itemText = attributeS57.AttributeExpectedInputs[i].ID + ":" + attributeS57.AttributeExpectedInputs[i].Meaning;
                this.m_listBoxAttributeExpected.Items.Add(itemText);
            }

            int j = 0;
            // Each pass adds the text before the first ';' and keeps the rest. For example,
            // "1:a;2:b;" adds "1:a" and "2:b" and ends empty. Text after the last ';' is not added
            // to the list.
            while ((j = AttributeResults.IndexOf(";")) != -1)
            {
                AttributeResults.Trim();
                // 递归显示已有的预期输入内容
                this.m_listBoxAttributeResulted.Items.Add(m_AttributeResults.Substring(0, j));
                AttributeResults = AttributeResults.Substring(j + 1, AttributeResults.Length - j - 1);
            }
            
            //本地化
            this.InitializeResources();
        }

        //本地化
        private void InitializeResources()
        {
            //设置整个对话框的标题
            this.Text = ChartModuleResources.String_AttributeExpectedInputs;
            // Resource strings replace the designer's placeholder captions. This runs at the end
            // of Load, after both lists are filled.
            this.groupBox1.Text = ChartModuleResources.String_Attribute_Exist;
            this.groupBox2.Text = ChartModuleResources.String_Attribute_Result;
            this.m_ButtonAddInfo.Text = ChartModuleResources.String_Attribute_Add;
            this.m_ButtonRemoveInfo.Text = ChartModuleResources.String_Attribute_Remove;
            this.m_ButtonAddInfosOK.Text = Resources.String_Button_OK;
            this.m_ButtonAddInfosCancle.Text = Resources.String_Button_Cancel;
        }

        private void m_ButtonAddInfosOK_Click(object sender, EventArgs e)
        {
            // Cleared first so the result holds only the right-hand list, with each entry followed
            // by ';', for example "1:a;2:b;". An empty list gives an empty string.
            this.m_AttributeResults = string.Empty;
         
            for (int i = 0; i < m_listBoxAttributeResulted.Items.Count; i++)
            {
                string itemText = m_listBoxAttributeResulted.Items[i].ToString();
                m_AttributeResults += itemText + ";";
            }
            m_AttributeResults.TrimEnd(';'); 
        }

        // 左边双击添加到右边集合中
        private void m_listBoxAttributeExpected_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_listBoxAttributeExpected.SelectedItems.Count == 0)
            {
                return;
            }
            // Only the first selected item is moved, and duplicates are skipped as with the Add
            // button.
            Object selectedItem = m_listBoxAttributeExpected.SelectedItems[0];
            if (!m_listBoxAttributeResulted.Items.Contains(selectedItem))
            {
                this.m_listBoxAttributeResulted.Items.Add(selectedItem);
            }
        }

        // 右边双击将选中移除
        private void m_listBoxAttributeResulted_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Each pass removes the first remaining selected item, while the loop index counts up
            // against the shrinking selection.
            for (int i = 0; i < m_listBoxAttributeResulted.SelectedItems.Count; i++)
            {
                Object selectedItem = m_listBoxAttributeResulted.SelectedItems[0];
                m_listBoxAttributeResulted.Items.Remove(selectedItem);
            }
        }

        // 右边 ctrl +A 全选
        private void m_listBoxAttributeResulted_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the selection with the same repeat-until-empty loop as the Remove
            // button.
            if (e.KeyCode == Keys.Delete)
            {
                while (m_listBoxAttributeResulted.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < m_listBoxAttributeResulted.SelectedItems.Count; i++)
                    {
                        Object selectedItem = m_listBoxAttributeResulted.SelectedItems[i];
                        m_listBoxAttributeResulted.Items.Remove(selectedItem);
                    } 
                }
            }
            if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
            {
                // Selecting each index in turn works because the list box allows multi-extended
                // selection.
                for (int i = 0; i < m_listBoxAttributeResulted.Items.Count; i++)
                {
                    m_listBoxAttributeResulted.SetSelected(i, true);
                }
            }
        }

        //左边 ctrl +A 全选
        private void m_listBoxAttributeExpected_KeyDown(object sender, KeyEventArgs e)
        {
            // Selecting every entry here lets the Add button move the whole list at once.
            if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
            {
                for (int i = 0; i < m_listBoxAttributeExpected.Items.Count; i++)
                {
                    m_listBoxAttributeExpected.SetSelected(i, true);
                }
            }
        }
        #endregion 事件响应
    }
}
