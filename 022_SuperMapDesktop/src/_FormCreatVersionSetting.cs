/*
 * A fixed-size dialog that collects a version name, a parent version and a description, for
 * creating a version or, with CreateVersion false, editing one. Callers must set ParentName before
 * ExsitedVersionName, because the second setter fills the parent list and selects the entry equal
 * to the stored parent name. ExsitedVersionName also supplies the list used to reject a duplicate
 * name while the user types. OK closes the dialog only after the name, and in create mode the
 * parent, are filled in. The results are read back through VersionName, ParentName and
 * Description.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _FormCreatVersionSetting : Form
    {
        /// <summary>
        /// Filled by ExsitedVersionName; until then it is null, and the name-change check throws
        /// inside its catch and shows no error.
        /// </summary>
        List<string> m_listVersionNames;
        ErrorProvider m_errorProvider;
        bool m_bCreateVersion;
        /// <summary>
        /// Stored only for picking the initial combo entry; the ParentName getter reads the combo
        /// text instead.
        /// </summary>
        string m_strParentName;

        private IContainer components;
        private Label m_labelParentVersion;
        private ComboBox m_comboBoxParentVersion;
        private Label m_labelVersionName;
        private TextBox m_textBoxVersionName;
        private Label m_labelDescription;
        private TextBox m_textBoxDescription;
        private Button m_buttonOK;
        private Button m_buttonCancle;

        public _FormCreatVersionSetting()
        {
            InitializeComponent();
            m_errorProvider = new ErrorProvider();
        }

        /// <summary>
        /// False disables the parent choice and switches the caption and parent label to edit
        /// wording; true changes only the enabled state.
        /// </summary>
        public bool CreateVersion
        {
            set
            {
                m_bCreateVersion = value;
                m_comboBoxParentVersion.Enabled = m_bCreateVersion;
                if (!m_bCreateVersion)
                {
                    this.Text = "修改版本信息";
                    m_labelParentVersion.Text = "所属父版本:";
                }
            }
        }


        /// <summary>
        /// The OK button has no DialogResult of its own, so the dialog stays open until this
        /// handler assigns OK.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxVersionName.Text.Length == 0)
                {
                    MessageBox.Show("请输入版本名称。");
                    return;
                }

                // In edit mode an empty parent is allowed, since the parent combo is disabled
                // there.
                if (m_bCreateVersion && m_comboBoxParentVersion.Text.Length == 0)
                {
                    MessageBox.Show("请指定父版本。");
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }

            }
            catch
            {
            }
        }

        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }




        public string VersionName
        {
            get
            {
                return m_textBoxVersionName.Text;
            }
            set
            {
                m_textBoxVersionName.Text = value;
            }
        }

        public string Description
        {
            get
            {
                return m_textBoxDescription.Text;
            }
            set
            {
                m_textBoxDescription.Text = value;
            }
        }

        public string ParentName
        {
            get
            {
                return this.m_comboBoxParentVersion.Text;
            }
            set
            {
                m_strParentName = value;
            }
        }


       
        /// <summary>
        /// Example: names {"A","B"} with parent "B" selects index 1; parent "C" inserts an empty
        /// item at index 0 and selects it. The inserted blank item is never added to the name list.
        /// </summary>
        public string[] ExsitedVersionName
        {
            set
            {
                m_listVersionNames = new List<string>();
                m_listVersionNames.AddRange(value);
                int nIndex = -1;
                m_comboBoxParentVersion.Items.Clear();
                for (int i = 0; i < m_listVersionNames.Count; i++)
                {
                    m_comboBoxParentVersion.Items.Add(m_listVersionNames[i]);
                    // Matching uses string.Equals, so it is case-sensitive and a null parent name
                    // never matches.
                    if (m_listVersionNames[i].Equals(m_strParentName))
                    {
                        nIndex = i;
                    }
                }


                
                if (nIndex == -1)
                {
                    m_comboBoxParentVersion.Items.Insert(0, string.Empty);
                     nIndex = 0;
                }
                m_comboBoxParentVersion.SelectedIndex = nIndex;
            }
        }

        private void m_textBoxVersionName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only edits made while the box has focus are checked, so setting VersionName in
                // code raises no error.
                if (m_textBoxVersionName.Focused)
                {
                    // An exact match with any existing name disables OK, which also applies when
                    // editing and keeping the same name.
                    if (m_listVersionNames.Contains(m_textBoxVersionName.Text))
                    {
                        this.m_errorProvider.SetIconAlignment(m_textBoxVersionName, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(m_textBoxVersionName, "指定的版本名称已经存在。");
                        m_buttonOK.Enabled = false;
                    }
                    else if (m_textBoxVersionName.Text.Length == 0)
                    {
                        this.m_errorProvider.SetIconAlignment(m_textBoxVersionName, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(m_textBoxVersionName, "版本名称不能为空。");
                        m_buttonOK.Enabled = false;
                    }
                    else
                    {
                        m_errorProvider.Clear();
                        m_buttonOK.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only designer-created components are disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelParentVersion = new System.Windows.Forms.Label();
            this.m_comboBoxParentVersion = new System.Windows.Forms.ComboBox();
            this.m_labelVersionName = new System.Windows.Forms.Label();
            this.m_textBoxVersionName = new System.Windows.Forms.TextBox();
            this.m_labelDescription = new System.Windows.Forms.Label();
            this.m_textBoxDescription = new System.Windows.Forms.TextBox();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancle = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_labelParentVersion
            // 
            this.m_labelParentVersion.AutoSize = true;
            this.m_labelParentVersion.Location = new System.Drawing.Point(12, 9);
            this.m_labelParentVersion.Name = "m_labelParentVersion";
            this.m_labelParentVersion.Size = new System.Drawing.Size(71, 12);
            this.m_labelParentVersion.TabIndex = 0;
            this.m_labelParentVersion.Text = "指定父版本:";
            // 
            // m_comboBoxParentVersion
            // 
            this.m_comboBoxParentVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxParentVersion.FormattingEnabled = true;
            this.m_comboBoxParentVersion.Location = new System.Drawing.Point(89, 6);
            this.m_comboBoxParentVersion.Name = "m_comboBoxParentVersion";
            this.m_comboBoxParentVersion.Size = new System.Drawing.Size(154, 20);
            this.m_comboBoxParentVersion.TabIndex = 1;
            // 
            // m_labelVersionName
            // 
            this.m_labelVersionName.AutoSize = true;
            this.m_labelVersionName.Location = new System.Drawing.Point(12, 35);
            this.m_labelVersionName.Name = "m_labelVersionName";
            this.m_labelVersionName.Size = new System.Drawing.Size(59, 12);
            this.m_labelVersionName.TabIndex = 2;
            this.m_labelVersionName.Text = "版本名称:";
            // 
            // m_textBoxVersionName
            // 
            this.m_textBoxVersionName.Location = new System.Drawing.Point(89, 32);
            this.m_textBoxVersionName.Name = "m_textBoxVersionName";
            this.m_textBoxVersionName.Size = new System.Drawing.Size(154, 21);
            this.m_textBoxVersionName.TabIndex = 3;
            this.m_textBoxVersionName.TextChanged += new System.EventHandler(this.m_textBoxVersionName_TextChanged);
            // 
            // m_labelDescription
            // 
            this.m_labelDescription.AutoSize = true;
            this.m_labelDescription.Location = new System.Drawing.Point(12, 62);
            this.m_labelDescription.Name = "m_labelDescription";
            this.m_labelDescription.Size = new System.Drawing.Size(59, 12);
            this.m_labelDescription.TabIndex = 4;
            this.m_labelDescription.Text = "描述信息;";
            // 
            // m_textBoxDescription
            // 
            this.m_textBoxDescription.Location = new System.Drawing.Point(14, 77);
            this.m_textBoxDescription.Multiline = true;
            this.m_textBoxDescription.Name = "m_textBoxDescription";
            this.m_textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_textBoxDescription.Size = new System.Drawing.Size(229, 108);
            this.m_textBoxDescription.TabIndex = 5;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(87, 191);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "确定";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(168, 191);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 6;
            this.m_buttonCancle.Text = "取消";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // _FormCreatVersionSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(255, 219);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxDescription);
            this.Controls.Add(this.m_labelDescription);
            this.Controls.Add(this.m_textBoxVersionName);
            this.Controls.Add(this.m_labelVersionName);
            this.Controls.Add(this.m_comboBoxParentVersion);
            this.Controls.Add(this.m_labelParentVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(261, 251);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(261, 251);
            this.Name = "_FormCreatVersionSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "创建版本设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
