/*
 * Provides a combo box that filters its own items as the user types. OnEnter saves a copy of the
 * full item list, and OnTextUpdate rebuilds Items from that copy, keeping the entries whose letter
 * string contains the typed text. OnLeave puts the full list back. The Enter key sets a flag
 * between KeyDown and KeyUp so that text updates in that window do not filter, and the drop-down
 * is closed on both events. GetSpell maps each double-byte character to a letter through a table
 * of code ranges.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 可搜索的ComboBox(下拉框),输入搜索文字之后,下拉框会提示符合搜索结果的项
    /// 说明: 1.因为此控件在不输入任何文字和按回车键时,状态才会还原,在下拉显示提示项时无法用单击其它非控件地方来使其还原状态
    ///       2.因为1,以下属性或方法无法使用
    ///         SelectedIndex: 因为 成功搜索之后,原来对应的索引位置已经不同,所以暂时不支持,况且也不建议使用此属性
    ///         SelectedText:同SelectedIndex
    /// </summary>
    internal class ComboBoxSearch : UIComboBox
    {
        #region 构造函数

        /// <summary>
        /// 初始化
        /// </summary>
        public ComboBoxSearch()
            : base()
        {
        }

        #endregion 构造函数

        #region 属性设置

        /// <summary>
        /// True only from an Enter KeyDown until the next KeyUp; while it is set, OnTextUpdate
        /// skips filtering.
        /// </summary>
        private bool m_bEnterKeyDown = false;    //用于判断Enter键是否按下

        /// <summary>
        /// Holds the full item list from the last focus entry, and is the source for both filtering
        /// and the restore on leave.
        /// </summary>
        private ArrayList m_list = new ArrayList();       

        #endregion 属性设置

        #region 逻辑处理

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    m_bEnterKeyDown = true;
                    string strText = this.Text;
                    int selectionStart = this.SelectionStart;
                    int selectionLength = this.SelectionLength;
                    this.DroppedDown = false;
                    // If closing the list changed Text, the typed text is put back, and the
                    // selection is restored only when the old start still lies within the text.
                    if (this.Text != strText)
                    {
                        this.Text = strText;
                        if (this.Text.Length >= selectionStart)
                        {
                            this.SelectionStart = selectionStart;
                            this.SelectionLength = selectionLength;
                        }
                    }                    
                }
            }
            catch { }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (m_bEnterKeyDown)
            {
                m_bEnterKeyDown = false;
                // The list is closed again on release in case it is still dropped down after
                // KeyDown.
                if (this.DroppedDown == true)
                {
                    this.DroppedDown = false;
                }
            }

            base.OnKeyUp(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            try
            {
                m_list.Clear();
                m_list.AddRange(this.Items);
            }
            catch { }
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            try
            {
                this.Items.Clear();
                this.Items.AddRange(m_list.ToArray());
            }
            catch { }
            base.OnLeave(e);
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            try
            {
                // Filtering runs only for the focused control, and not while Enter is held.
                if (m_bEnterKeyDown == false && this.Focused)
                {
                    string strText = this.Text;
                    int selectionStart = this.SelectionStart;
                    int selectionLength = this.SelectionLength;

                    this.DroppedDown = true;
                    while (this.Items.Count > 0)
                    {
                        this.Items.RemoveAt(0);
                    }

                    foreach (object ob in m_list)
                    {
                        // The comparison ignores case and works on the letter string of each item.
                        // For example, "Map1" keeps its single-byte characters, so typing "ap"
                        // matches it.
                        if (GetChineseSpell(ob.ToString()).ToLower().Contains(strText.ToLower()))
                        {
                            this.Items.Add(ob);
                        }
                    }

                    // Dropping down and rebuilding Items can change Text; if it did, the typed
                    // text and caret are restored, as in OnKeyDown.
                    if (this.Text != strText)
                    {
                        this.Text = strText;
                        if (this.Text.Length >= selectionStart)
                        {
                            this.SelectionStart = selectionStart;
                            this.SelectionLength = selectionLength;
                        }
                    }
                }

                // Runs on every text update, whether or not filtering took place.
                this.Cursor = Cursors.Default;
            }
            catch
            { }
            base.OnTextUpdate(e);
        }

        /// <summary>
        /// 获取中文得首字母 support GB2312,GBK
        /// </summary>
        /// <param name="strText">汉字开头的字符串</param>
        /// <returns></returns>
        public static string GetChineseSpell(string strText)
        {
            string myStr = string.Empty;

            try
            {
                // A null input throws here and is caught, so the result is an empty string; an
                // exception part-way returns the letters built so far.
                int len = strText.Length;
                for (int i = 0; i < len; i++)
                {
                    myStr += GetSpell(strText.Substring(i, 1));
                }
            }
            catch { }

            return myStr;
        }

        /// <summary>
        /// 获取一个汉字的首字母
        /// </summary>
        /// <param name="cnChar">汉字</param>
        /// <returns></returns>
        public static string GetSpell(string cnChar)
        {
            try
            {
                byte[] arrCN = Encoding.Default.GetBytes(cnChar);
                // A character that encodes to one byte is returned unchanged, so ASCII text passes
                // through as is.
                if (arrCN.Length > 1)
                {
                    int area = (short)arrCN[0];
                    int pos = (short)arrCN[1];
                    // The two bytes form one number, first byte high; for example, bytes 0xB0 and
                    // 0xA1 give 45217.
                    int code = (area << 8) + pos;
                    int[] areacode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52698, 52698, 52980, 53689, 54481 };

                    // The code finds the index i where areacode[i] <= code < areacode[i+1], using
                    // 55290 as the upper bound for the last entry, and returns the letter 'A' + i.
                    // For example, 45300 lies in [45253, 45761), so i is 1 and the result is "B".
                    // Where two bounds are equal the range is empty, so that letter is never
                    // returned.
                    for (int i = 0; i < 26; i++)
                    {
                        int max = 55290;
                        if (i != 25)
                        {
                            max = areacode[i + 1];
                        }

                        if (areacode[i] <= code && code < max)
                        {
                            cnChar = Encoding.Default.GetString(new byte[] { (byte)(65 + i) });
                            return cnChar;
                        }
                    }
                    // A double-byte character outside every range becomes "*".
                    cnChar = "*";
                }
            }
            catch { }
            return cnChar;
        }

        #endregion 逻辑处理

    }
}
