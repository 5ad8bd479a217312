/*
 * User control that edits a TabularEditHistory's settings: a history limit and a per-operation
 * record limit, each with a check box that switches its numeric box on or off, plus a warning
 * check box. Assigning TabularEditHistory turns negative counts into defaults and copies all five
 * values into the controls; from then on each control event writes its change straight back into
 * that same object. The constructor builds the controls and their resource texts before setting
 * ranges, and the property has to be assigned before the user edits anything, or the handlers meet
 * a null field.
 */
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    public class _EditHistorySetting : UIUserControl
    {
        #region 变量
        /// <summary>
        /// 维护对象的实例
        /// </summary>
        private TabularEditHistory m_tabularEditHistory = null;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each of the first two check boxes gates the numeric box beside it; the warning check box
        /// has no box of its own.
        /// </summary>
        private UI.UICheckBox m_checkBoxMaxHistoryCount;
        private UI.UICheckBox m_checkBoxMaxRecordCountOneTime;
        private UI.UICheckBox m_checkBoxShowWarning;
        private UI.TextBoxNumeric m_textBoxMaxHistoryCount;
        private UI.TextBoxNumeric m_textBoxMaxRecordCountOneTime;
        private SuperMap.Desktop.UI.TextBoxNumeric numericTextBox2;
        #endregion

        #region 构造函数
        /// <summary>
        /// 属性表编辑历史记录设置窗口的默认构造函数
        /// </summary>
        public _EditHistorySetting()
        {
            // The controls must exist before InitializeResources assigns their texts.
            this.InitializeComponent();
            this.InitializeResources();

            // Runs after InitializeComponent has created the boxes; values from 0 up are accepted
            // here, though the handlers still parse them as int.
            this.m_textBoxMaxHistoryCount.MinValue = 0;
            this.m_textBoxMaxHistoryCount.MaxValue = Double.MaxValue;
            this.m_textBoxMaxRecordCountOneTime.MinValue = 0;
            this.m_textBoxMaxRecordCountOneTime.MaxValue = Double.MaxValue;
        }
        #endregion

        #region 方法

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.m_checkBoxMaxHistoryCount.Text = TabularViewResources.String_EditHistorySetting_labelMaxHistoryCount;
                this.m_checkBoxMaxRecordCountOneTime.Text = TabularViewResources.String_EditHistorySetting_labelMaxRecordCountOneTime;
                this.m_checkBoxShowWarning.Text = TabularViewResources.String_EditHistorySetting_checkBoxShowWarning;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }
        #endregion

        #region 属性

        /// <summary>
        /// 获取或者设置历史编辑对象
        /// </summary>
        internal TabularEditHistory TabularEditHistory
        {
            get
            {
                return this.m_tabularEditHistory;
            }
            set
            {
                // A null value throws on the next line, since this setter has no catch.
                this.m_tabularEditHistory = value;

                // 验证值
                this.m_tabularEditHistory.MaxHistoryCount = this.m_tabularEditHistory.MaxHistoryCount < 0 ? TabularEditHistory.DefaultMaxHistoryCount : this.m_tabularEditHistory.MaxHistoryCount;
                // A negative record limit such as -1 becomes the default, while 0 and above are
                // kept.
                this.m_tabularEditHistory.MaxRecordCountOneTime = this.m_tabularEditHistory.MaxRecordCountOneTime < 0 ? TabularEditHistory.DefaultRecordCountOneTime : this.m_tabularEditHistory.MaxRecordCountOneTime;

                // Setting Text can raise TextChanged, whose handler parses the same value back
                // into the object, leaving it unchanged.
                this.m_textBoxMaxHistoryCount.Text = this.m_tabularEditHistory.MaxHistoryCount.ToString();
                this.m_textBoxMaxRecordCountOneTime.Text = this.m_tabularEditHistory.MaxRecordCountOneTime.ToString();
                // A change of Checked runs the CheckedChanged handlers, which enable or disable
                // the matching numeric box and write the flag back.
                this.m_checkBoxMaxHistoryCount.Checked = this.m_tabularEditHistory.UseMaxHistoryCount;
                this.m_checkBoxMaxRecordCountOneTime.Checked = this.m_tabularEditHistory.UseMaxRecordCountOneTime;
                this.m_checkBoxShowWarning.Checked = this.m_tabularEditHistory.ShowWarning;
            }
        }


        #endregion

        #region 事件处理函数

        /// <summary>
        /// 允许编辑历史记录的最大数量值发生变化
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">触发时传递的参数</param>
        private void m_textBoxMaxHistoryCount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that is not a whole number in Int32 range, e.g. 12.5 or 3000000000, throws
                // and is silently dropped, so the previous count stays; a null history field is
                // dropped the same way.
                this.m_tabularEditHistory.MaxHistoryCount = Convert.ToInt32(this.m_textBoxMaxHistoryCount.Text);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 允许编辑历史记录的每次更新最大数量发生变化
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">触发时传递的参数</param>
        private void m_textBoxMaxRecordCountOneTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Parsed the same way as the history count: a failed parse or a null history
                // leaves the stored limit untouched.
                this.m_tabularEditHistory.MaxRecordCountOneTime = Convert.ToInt32(this.m_textBoxMaxRecordCountOneTime.Text);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 允许编辑历史记录的最大数量被被选择或取消选择
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">触发时传递的参数</param>
        private void m_checkBoxMaxHistoryCount_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The numeric box is editable only while its check box is ticked.
                if (this.m_checkBoxMaxHistoryCount.Checked)
                {
                    this.m_textBoxMaxHistoryCount.Enabled = true;
                }
                else
                {
                    this.m_textBoxMaxHistoryCount.Enabled = false;
                }
                // If no history object is assigned yet, this throws after the box state has
                // already changed, and the exception is logged.
                this.m_tabularEditHistory.UseMaxHistoryCount = this.m_checkBoxMaxHistoryCount.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }
        /// <summary>
        /// 允许编辑历史记录的每次更新最大数量被选择或取消选择
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">触发时传递的参数</param>
        private void m_checkBoxMaxRecordCountOneTime_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxMaxRecordCountOneTime.Checked)
                {
                    this.m_textBoxMaxRecordCountOneTime.Enabled = true;
                }
                else
                {
                    this.m_textBoxMaxRecordCountOneTime.Enabled = false;
                }
                // Mirrors the history-count handler for the per-operation limit.
                this.m_tabularEditHistory.UseMaxRecordCountOneTime = this.m_checkBoxMaxRecordCountOneTime.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }
        /// <summary>
        /// 编辑历史记录最大数量超出时警告消息被选择或取消选择
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">触发时传递的参数</param>
        private void m_checkBoxShowWarning_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_tabularEditHistory.ShowWarning = this.m_checkBoxShowWarning.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxMaxHistoryCount = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMaxRecordCountOneTime = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowWarning = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxMaxHistoryCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMaxRecordCountOneTime = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.numericTextBox2 = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.SuspendLayout();
            // 
            // m_checkBoxMaxHistoryCount
            // 
            this.m_checkBoxMaxHistoryCount.AutoSize = true;
            this.m_checkBoxMaxHistoryCount.Checked = true;
            this.m_checkBoxMaxHistoryCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxMaxHistoryCount.Location = new System.Drawing.Point(3, 5);
            this.m_checkBoxMaxHistoryCount.Name = "m_checkBoxMaxHistoryCount";
            this.m_checkBoxMaxHistoryCount.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxMaxHistoryCount.TabIndex = 0;
            this.m_checkBoxMaxHistoryCount.Text = "MaxHistoryCount";
            this.m_checkBoxMaxHistoryCount.UseVisualStyleBackColor = true;
            this.m_checkBoxMaxHistoryCount.CheckedChanged += new System.EventHandler(this.m_checkBoxMaxHistoryCount_CheckedChanged);
            // 
            // m_checkBoxMaxRecordCountOneTime
            // 
            this.m_checkBoxMaxRecordCountOneTime.AutoSize = true;
            this.m_checkBoxMaxRecordCountOneTime.Checked = true;
            this.m_checkBoxMaxRecordCountOneTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxMaxRecordCountOneTime.Location = new System.Drawing.Point(3, 32);
            this.m_checkBoxMaxRecordCountOneTime.Name = "m_checkBoxMaxRecordCountOneTime";
            this.m_checkBoxMaxRecordCountOneTime.Size = new System.Drawing.Size(150, 16);
            this.m_checkBoxMaxRecordCountOneTime.TabIndex = 2;
            this.m_checkBoxMaxRecordCountOneTime.Text = "MaxRecordCountOneTime";
            this.m_checkBoxMaxRecordCountOneTime.UseVisualStyleBackColor = true;
            this.m_checkBoxMaxRecordCountOneTime.CheckedChanged += new System.EventHandler(this.m_checkBoxMaxRecordCountOneTime_CheckedChanged);
            // 
            // m_checkBoxShowWarning
            // 
            this.m_checkBoxShowWarning.AutoSize = true;
            this.m_checkBoxShowWarning.Checked = true;
            this.m_checkBoxShowWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxShowWarning.Location = new System.Drawing.Point(3, 58);
            this.m_checkBoxShowWarning.Name = "m_checkBoxShowWarning";
            this.m_checkBoxShowWarning.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxShowWarning.TabIndex = 4;
            this.m_checkBoxShowWarning.Text = "ShowWarning";
            this.m_checkBoxShowWarning.UseVisualStyleBackColor = true;
            this.m_checkBoxShowWarning.CheckedChanged += new System.EventHandler(this.m_checkBoxShowWarning_CheckedChanged);
            // 
            // m_textBoxMaxHistoryCount
            // 
            this.m_textBoxMaxHistoryCount.Location = new System.Drawing.Point(164, 3);
            this.m_textBoxMaxHistoryCount.Name = "m_textBoxMaxHistoryCount";
            this.m_textBoxMaxHistoryCount.Size = new System.Drawing.Size(132, 21);
            this.m_textBoxMaxHistoryCount.TabIndex = 1;
            this.m_textBoxMaxHistoryCount.Text = "0";
            this.m_textBoxMaxHistoryCount.TextChanged += new System.EventHandler(this.m_textBoxMaxHistoryCount_TextChanged);
            this.m_textBoxMaxHistoryCount.Value = 0D;
            // 
            // m_textBoxMaxRecordCountOneTime
            // 
            this.m_textBoxMaxRecordCountOneTime.Location = new System.Drawing.Point(164, 30);
            this.m_textBoxMaxRecordCountOneTime.Name = "m_textBoxMaxRecordCountOneTime";
            this.m_textBoxMaxRecordCountOneTime.Size = new System.Drawing.Size(132, 21);
            this.m_textBoxMaxRecordCountOneTime.TabIndex = 3;
            this.m_textBoxMaxRecordCountOneTime.Text = "0";
            this.m_textBoxMaxRecordCountOneTime.TextChanged += new System.EventHandler(this.m_textBoxMaxRecordCountOneTime_TextChanged);
            this.m_textBoxMaxRecordCountOneTime.Value = 0D;
            // 
            // numericTextBox2
            // 
            this.numericTextBox2.Location = new System.Drawing.Point(133, 30);
            this.numericTextBox2.Name = "numericTextBox2";
            this.numericTextBox2.Size = new System.Drawing.Size(139, 21);
            this.numericTextBox2.TabIndex = 7;
            this.numericTextBox2.Text = "0";
            this.numericTextBox2.Value = 0D;
            // 
            // _EditHistorySetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.Controls.Add(this.m_textBoxMaxRecordCountOneTime);
            this.Controls.Add(this.m_textBoxMaxHistoryCount);
            this.Controls.Add(this.m_checkBoxShowWarning);
            this.Controls.Add(this.m_checkBoxMaxRecordCountOneTime);
            this.Controls.Add(this.m_checkBoxMaxHistoryCount);
            this.Name = "_EditHistorySetting";
            this.Size = new System.Drawing.Size(299, 83);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
