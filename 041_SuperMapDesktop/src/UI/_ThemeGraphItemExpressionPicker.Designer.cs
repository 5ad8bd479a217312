namespace SuperMap.Desktop.UI
{
    partial class _ThemeGraphItemExpressionPicker
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonExpressiion = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_listViewExpression = new System.Windows.Forms.ListView();
            this.m_columnHeaderFiled = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // m_buttonExpressiion
            // 
            this.m_buttonExpressiion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonExpressiion.Location = new System.Drawing.Point(18, 304);
            this.m_buttonExpressiion.Name = "m_buttonExpressiion";
            this.m_buttonExpressiion.Size = new System.Drawing.Size(104, 21);
            this.m_buttonExpressiion.TabIndex = 5;
            this.m_buttonExpressiion.Text = "Expressiion...";
            this.m_buttonExpressiion.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(194, 304);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(57, 21);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(131, 304);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(57, 21);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_listViewExpression
            // 
            this.m_listViewExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listViewExpression.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_listViewExpression.CheckBoxes = true;
            this.m_listViewExpression.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_columnHeaderFiled});
            this.m_listViewExpression.FullRowSelect = true;
            this.m_listViewExpression.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_listViewExpression.HideSelection = false;
            this.m_listViewExpression.Location = new System.Drawing.Point(18, 4);
            this.m_listViewExpression.Name = "m_listViewExpression";
            this.m_listViewExpression.Size = new System.Drawing.Size(233, 294);
            this.m_listViewExpression.TabIndex = 4;
            this.m_listViewExpression.UseCompatibleStateImageBehavior = false;
            this.m_listViewExpression.View = System.Windows.Forms.View.Details;
            // 
            // m_columnHeaderFiled
            // 
            this.m_columnHeaderFiled.Width = 300;
            // 
            // _ThemeGraphItemExpressionPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_buttonExpressiion);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_listViewExpression);
            this.Name = "_ThemeGraphItemExpressionPicker";
            this.Size = new System.Drawing.Size(268, 329);
            this.ResumeLayout(false);
        }

        #endregion

        private UIButton m_buttonExpressiion;
        private UIButton m_buttonCancel;
        private UIButton m_buttonOK;
        private System.Windows.Forms.ListView m_listViewExpression;
        private System.Windows.Forms.ColumnHeader m_columnHeaderFiled;

    }
}
