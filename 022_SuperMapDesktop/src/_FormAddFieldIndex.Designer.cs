using System;
namespace SuperMap.Desktop
{
    internal class _FormAddFieldIndex : System.Windows.Forms.Form
    {
        private SuperMap.Data.DatasetVector m_dataset;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label m_labelIndexName;
        private System.Windows.Forms.TextBox m_textBoxIndexname;
        private System.Windows.Forms.Label m_labelFieldNames;
        private System.Windows.Forms.CheckedListBox m_checkedListBoxFileds;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancle;
        private System.Windows.Forms.Button m_buttonSelectAll;
        private System.Windows.Forms.Button m_buttonSelectPrevious;

        public _FormAddFieldIndex()
        {
            InitializeComponent();
        }

        public string IndexName
        {
            set
            {
                if (value != null)
                {
                    this.m_textBoxIndexname.Text = value;
                }
            }
            get
            {
                return this.m_textBoxIndexname.Text;
            }
        }

        public string FiledNames
        {
            get
            {
                string filedNames = string.Empty;
                for (int i = 0; i < this.m_checkedListBoxFileds.Items.Count; i++)
                {
                    if (this.m_checkedListBoxFileds.GetItemChecked(i))
                    {
                        filedNames += this.m_checkedListBoxFileds.Items[i] + ";";
                    }
                }

                if (filedNames.Length > 0)
                {
                    filedNames = filedNames.Substring(0, filedNames.Length - 1);
                }

                return filedNames;
            }
        }

        public SuperMap.Data.DatasetVector Dataset
        {
            set
            {
                this.m_dataset = value;
                if (value != null)
                {
                    this.FillCheckedListBox();
                }
            }
        }

        private void FillCheckedListBox()
        {
            try
            {
                bool bOpened = this.m_dataset.IsOpen;
                foreach (SuperMap.Data.FieldInfo fileInfo in this.m_dataset.FieldInfos)
                {
                    m_checkedListBoxFileds.Items.Add(fileInfo.Name);
                }

                if (!bOpened)
                {
                    this.m_dataset.Close();
                }
            }
            catch
            {
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.m_checkedListBoxFileds.Items.Count; i++)
                {
                    this.m_checkedListBoxFileds.SetItemChecked(i, true);
                }
            }
            catch
            {
            }
        }

        private void m_buttonSelectPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.m_checkedListBoxFileds.Items.Count; i++)
                {
                    this.m_checkedListBoxFileds.SetItemChecked(i, !this.m_checkedListBoxFileds.GetItemChecked(i));
                }
            }
            catch
            {
            }
        }

        #region 窗体设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_labelIndexName = new System.Windows.Forms.Label();
            this.m_textBoxIndexname = new System.Windows.Forms.TextBox();
            this.m_labelFieldNames = new System.Windows.Forms.Label();
            this.m_checkedListBoxFileds = new System.Windows.Forms.CheckedListBox();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancle = new System.Windows.Forms.Button();
            this.m_buttonSelectAll = new System.Windows.Forms.Button();
            this.m_buttonSelectPrevious = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_labelIndexName
            // 
            this.m_labelIndexName.AutoSize = true;
            this.m_labelIndexName.Location = new System.Drawing.Point(5, 9);
            this.m_labelIndexName.Name = "m_labelIndexName";
            this.m_labelIndexName.Size = new System.Drawing.Size(59, 12);
            this.m_labelIndexName.TabIndex = 0;
            this.m_labelIndexName.Text = "索引名称:";
            // 
            // m_textBoxIndexname
            // 
            this.m_textBoxIndexname.Location = new System.Drawing.Point(77, 6);
            this.m_textBoxIndexname.Name = "m_textBoxIndexname";
            this.m_textBoxIndexname.Size = new System.Drawing.Size(118, 21);
            this.m_textBoxIndexname.TabIndex = 1;
            // 
            // m_labelFieldNames
            // 
            this.m_labelFieldNames.AutoSize = true;
            this.m_labelFieldNames.Location = new System.Drawing.Point(5, 33);
            this.m_labelFieldNames.Name = "m_labelFieldNames";
            this.m_labelFieldNames.Size = new System.Drawing.Size(71, 12);
            this.m_labelFieldNames.TabIndex = 2;
            this.m_labelFieldNames.Text = "请选择字段:";
            // 
            // m_checkedListBoxFileds
            // 
            this.m_checkedListBoxFileds.CheckOnClick = true;
            this.m_checkedListBoxFileds.FormattingEnabled = true;
            this.m_checkedListBoxFileds.Location = new System.Drawing.Point(7, 48);
            this.m_checkedListBoxFileds.Name = "m_checkedListBoxFileds";
            this.m_checkedListBoxFileds.Size = new System.Drawing.Size(188, 164);
            this.m_checkedListBoxFileds.TabIndex = 3;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(201, 159);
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
            this.m_buttonCancle.Location = new System.Drawing.Point(201, 188);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 7;
            this.m_buttonCancle.Text = "取消";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // m_buttonSelectAll
            // 
            this.m_buttonSelectAll.Location = new System.Drawing.Point(201, 57);
            this.m_buttonSelectAll.Name = "m_buttonSelectAll";
            this.m_buttonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSelectAll.TabIndex = 4;
            this.m_buttonSelectAll.Text = "全选";
            this.m_buttonSelectAll.UseVisualStyleBackColor = true;
            this.m_buttonSelectAll.Click += new System.EventHandler(this.m_buttonSelectAll_Click);
            // 
            // m_buttonSelectPrevious
            // 
            this.m_buttonSelectPrevious.Location = new System.Drawing.Point(201, 86);
            this.m_buttonSelectPrevious.Name = "m_buttonSelectPrevious";
            this.m_buttonSelectPrevious.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSelectPrevious.TabIndex = 5;
            this.m_buttonSelectPrevious.Text = "反选";
            this.m_buttonSelectPrevious.UseVisualStyleBackColor = true;
            this.m_buttonSelectPrevious.Click += new System.EventHandler(this.m_buttonSelectPrevious_Click);
            // 
            // _FormAddFieldIndex
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(281, 218);
            this.Controls.Add(this.m_buttonSelectPrevious);
            this.Controls.Add(this.m_buttonSelectAll);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_checkedListBoxFileds);
            this.Controls.Add(this.m_textBoxIndexname);
            this.Controls.Add(this.m_labelFieldNames);
            this.Controls.Add(this.m_labelIndexName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormAddFieldIndex";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "索引设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
