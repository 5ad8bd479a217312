using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 复选框列头的勾选状态或文字改变后的事件参数
    /// </summary>
    public class DataGridViewCheckBoxColumnHeaderCellChangedArgs : EventArgs
    {
        private bool m_checked;
        private string m_text;

        public DataGridViewCheckBoxColumnHeaderCellChangedArgs(bool isChecked, string text)
        {
            this.m_checked = isChecked;
            this.m_text = text;
        }

        public bool Checked
        {
            get
            {
                return this.m_checked;
            }
        }

        public string Text
        {
            get
            {
                return this.m_text;
            }
        }
    }
}
