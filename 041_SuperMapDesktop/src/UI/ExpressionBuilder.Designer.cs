namespace SuperMap.Desktop.UI
{
	partial class ExpressionBuilder
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
            this.m_richTextBoxDisplay = new System.Windows.Forms.RichTextBox();
            this.m_groupBoxFunction = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelFunctionOther = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFunctionExAndLog = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFunctionTriangle = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFunctionMath = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFunctionOther = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxFunctionExAndLog = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxFunctionTriangle = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxFunctionMath = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxOperationSymbol = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonNot = new UIButton();
            this.uiButton2 = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonEqual = new SuperMap.Desktop.UI.UIButton();
            this.uiButton1 = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonNotEqual = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonNotGreater = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonLess = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonNotLess = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonGreater = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOr = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonAnd = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonXor = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonDivide = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonMultiply = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonReduction = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonPlus = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxFunction.SuspendLayout();
            this.m_groupBoxOperationSymbol.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_richTextBoxDisplay
            // 
            this.m_richTextBoxDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_richTextBoxDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_richTextBoxDisplay.Location = new System.Drawing.Point(3, 2);
            this.m_richTextBoxDisplay.Name = "m_richTextBoxDisplay";
            this.m_richTextBoxDisplay.Size = new System.Drawing.Size(377, 107);
            this.m_richTextBoxDisplay.TabIndex = 19;
            this.m_richTextBoxDisplay.Text = "";
            this.m_richTextBoxDisplay.TextChanged += new System.EventHandler(this.m_richTextBoxDisplay_TextChanged);
            this.m_richTextBoxDisplay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_richTextBoxDisplay_KeyDown);
            this.m_richTextBoxDisplay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_richTextBoxDisplay_KeyPress);
            // 
            // m_groupBoxFunction
            // 
            this.m_groupBoxFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFunction.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFunction.Controls.Add(this.m_labelFunctionOther);
            this.m_groupBoxFunction.Controls.Add(this.m_labelFunctionExAndLog);
            this.m_groupBoxFunction.Controls.Add(this.m_labelFunctionTriangle);
            this.m_groupBoxFunction.Controls.Add(this.m_labelFunctionMath);
            this.m_groupBoxFunction.Controls.Add(this.m_comboBoxFunctionOther);
            this.m_groupBoxFunction.Controls.Add(this.m_comboBoxFunctionExAndLog);
            this.m_groupBoxFunction.Controls.Add(this.m_comboBoxFunctionTriangle);
            this.m_groupBoxFunction.Controls.Add(this.m_comboBoxFunctionMath);
            this.m_groupBoxFunction.Location = new System.Drawing.Point(3, 117);
            this.m_groupBoxFunction.Name = "m_groupBoxFunction";
            this.m_groupBoxFunction.Size = new System.Drawing.Size(234, 140);
            this.m_groupBoxFunction.TabIndex = 17;
            this.m_groupBoxFunction.TabStop = false;
            this.m_groupBoxFunction.Text = "Function";
            // 
            // m_labelFunctionOther
            // 
            this.m_labelFunctionOther.AutoSize = true;
            this.m_labelFunctionOther.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFunctionOther.Location = new System.Drawing.Point(11, 107);
            this.m_labelFunctionOther.Name = "m_labelFunctionOther";
            this.m_labelFunctionOther.Size = new System.Drawing.Size(41, 12);
            this.m_labelFunctionOther.TabIndex = 6;
            this.m_labelFunctionOther.Text = "Other:";
            // 
            // m_labelFunctionExAndLog
            // 
            this.m_labelFunctionExAndLog.AutoSize = true;
            this.m_labelFunctionExAndLog.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFunctionExAndLog.Location = new System.Drawing.Point(11, 81);
            this.m_labelFunctionExAndLog.Name = "m_labelFunctionExAndLog";
            this.m_labelFunctionExAndLog.Size = new System.Drawing.Size(59, 12);
            this.m_labelFunctionExAndLog.TabIndex = 4;
            this.m_labelFunctionExAndLog.Text = "ExAndLog:";
            // 
            // m_labelFunctionTriangle
            // 
            this.m_labelFunctionTriangle.AutoSize = true;
            this.m_labelFunctionTriangle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFunctionTriangle.Location = new System.Drawing.Point(11, 55);
            this.m_labelFunctionTriangle.Name = "m_labelFunctionTriangle";
            this.m_labelFunctionTriangle.Size = new System.Drawing.Size(59, 12);
            this.m_labelFunctionTriangle.TabIndex = 2;
            this.m_labelFunctionTriangle.Text = "Triangle:";
            // 
            // m_labelFunctionMath
            // 
            this.m_labelFunctionMath.AutoSize = true;
            this.m_labelFunctionMath.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFunctionMath.Location = new System.Drawing.Point(11, 29);
            this.m_labelFunctionMath.Name = "m_labelFunctionMath";
            this.m_labelFunctionMath.Size = new System.Drawing.Size(35, 12);
            this.m_labelFunctionMath.TabIndex = 0;
            this.m_labelFunctionMath.Text = "Math:";
            // 
            // m_comboBoxFunctionOther
            // 
            this.m_comboBoxFunctionOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFunctionOther.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFunctionOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFunctionOther.FormattingEnabled = true;
            this.m_comboBoxFunctionOther.Location = new System.Drawing.Point(95, 104);
            this.m_comboBoxFunctionOther.Name = "m_comboBoxFunctionOther";
            this.m_comboBoxFunctionOther.Size = new System.Drawing.Size(133, 20);
            this.m_comboBoxFunctionOther.TabIndex = 7;
            this.m_comboBoxFunctionOther.Tag = "function";
            this.m_comboBoxFunctionOther.SelectionChangeCommitted += new System.EventHandler(this.m_comboBoxUsuallyFunction_SelectionChangeCommitted);
            // 
            // m_comboBoxFunctionExAndLog
            // 
            this.m_comboBoxFunctionExAndLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFunctionExAndLog.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFunctionExAndLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFunctionExAndLog.FormattingEnabled = true;
            this.m_comboBoxFunctionExAndLog.Location = new System.Drawing.Point(95, 78);
            this.m_comboBoxFunctionExAndLog.Name = "m_comboBoxFunctionExAndLog";
            this.m_comboBoxFunctionExAndLog.Size = new System.Drawing.Size(133, 20);
            this.m_comboBoxFunctionExAndLog.TabIndex = 5;
            this.m_comboBoxFunctionExAndLog.Tag = "function";
            this.m_comboBoxFunctionExAndLog.SelectionChangeCommitted += new System.EventHandler(this.m_comboBoxUsuallyFunction_SelectionChangeCommitted);
            // 
            // m_comboBoxFunctionTriangle
            // 
            this.m_comboBoxFunctionTriangle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFunctionTriangle.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFunctionTriangle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFunctionTriangle.FormattingEnabled = true;
            this.m_comboBoxFunctionTriangle.Location = new System.Drawing.Point(95, 52);
            this.m_comboBoxFunctionTriangle.Name = "m_comboBoxFunctionTriangle";
            this.m_comboBoxFunctionTriangle.Size = new System.Drawing.Size(133, 20);
            this.m_comboBoxFunctionTriangle.TabIndex = 3;
            this.m_comboBoxFunctionTriangle.Tag = "function";
            this.m_comboBoxFunctionTriangle.SelectionChangeCommitted += new System.EventHandler(this.m_comboBoxUsuallyFunction_SelectionChangeCommitted);
            // 
            // m_comboBoxFunctionMath
            // 
            this.m_comboBoxFunctionMath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFunctionMath.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFunctionMath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFunctionMath.FormattingEnabled = true;
            this.m_comboBoxFunctionMath.Location = new System.Drawing.Point(95, 26);
            this.m_comboBoxFunctionMath.Name = "m_comboBoxFunctionMath";
            this.m_comboBoxFunctionMath.Size = new System.Drawing.Size(133, 20);
            this.m_comboBoxFunctionMath.TabIndex = 1;
            this.m_comboBoxFunctionMath.Tag = "function";
            this.m_comboBoxFunctionMath.SelectionChangeCommitted += new System.EventHandler(this.m_comboBoxUsuallyFunction_SelectionChangeCommitted);
            // 
            // m_groupBoxOperationSymbol
            // 
            this.m_groupBoxOperationSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxOperationSymbol.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonNot);
            this.m_groupBoxOperationSymbol.Controls.Add(this.uiButton2);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonEqual);
            this.m_groupBoxOperationSymbol.Controls.Add(this.uiButton1);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonNotEqual);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonNotGreater);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonLess);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonNotLess);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonGreater);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonOr);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonAnd);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonXor);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonDivide);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonMultiply);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonReduction);
            this.m_groupBoxOperationSymbol.Controls.Add(this.m_buttonPlus);
            this.m_groupBoxOperationSymbol.Location = new System.Drawing.Point(243, 117);
            this.m_groupBoxOperationSymbol.Name = "m_groupBoxOperationSymbol";
            this.m_groupBoxOperationSymbol.Size = new System.Drawing.Size(137, 140);
            this.m_groupBoxOperationSymbol.TabIndex = 18;
            this.m_groupBoxOperationSymbol.TabStop = false;
            this.m_groupBoxOperationSymbol.Text = "Operator";
            // 
            // m_buttonNot
            // 
            this.m_buttonNot.Location = new System.Drawing.Point(69, 101);
            this.m_buttonNot.Name = "m_buttonNot";
            this.m_buttonNot.Size = new System.Drawing.Size(29, 25);
            this.m_buttonNot.TabIndex = 14;
            this.m_buttonNot.Tag = "operator,^";
            this.m_buttonNot.Text = "Xor";
            this.m_buttonNot.UseVisualStyleBackColor = true;
            this.m_buttonNot.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // uiButton2
            // 
            this.uiButton2.Location = new System.Drawing.Point(69, 75);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(29, 25);
            this.uiButton2.TabIndex = 10;
            this.uiButton2.Tag = "operator,(";
            this.uiButton2.Text = "(";
            this.uiButton2.UseVisualStyleBackColor = true;
            this.uiButton2.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonEqual
            // 
            this.m_buttonEqual.Location = new System.Drawing.Point(9, 75);
            this.m_buttonEqual.Name = "m_buttonEqual";
            this.m_buttonEqual.Size = new System.Drawing.Size(29, 25);
            this.m_buttonEqual.TabIndex = 8;
            this.m_buttonEqual.Tag = "operator,==";
            this.m_buttonEqual.Text = "==";
            this.m_buttonEqual.UseVisualStyleBackColor = true;
            this.m_buttonEqual.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // uiButton1
            // 
            this.uiButton1.Location = new System.Drawing.Point(99, 75);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new System.Drawing.Size(29, 25);
            this.uiButton1.TabIndex = 11;
            this.uiButton1.Tag = "operator,)";
            this.uiButton1.Text = ")";
            this.uiButton1.UseVisualStyleBackColor = true;
            this.uiButton1.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonNotEqual
            // 
            this.m_buttonNotEqual.Location = new System.Drawing.Point(39, 75);
            this.m_buttonNotEqual.Name = "m_buttonNotEqual";
            this.m_buttonNotEqual.Size = new System.Drawing.Size(29, 25);
            this.m_buttonNotEqual.TabIndex = 9;
            this.m_buttonNotEqual.Tag = "operator,<>";
            this.m_buttonNotEqual.Text = "<>";
            this.m_buttonNotEqual.UseVisualStyleBackColor = true;
            this.m_buttonNotEqual.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonNotGreater
            // 
            this.m_buttonNotGreater.Location = new System.Drawing.Point(99, 49);
            this.m_buttonNotGreater.Name = "m_buttonNotGreater";
            this.m_buttonNotGreater.Size = new System.Drawing.Size(29, 25);
            this.m_buttonNotGreater.TabIndex = 7;
            this.m_buttonNotGreater.Tag = "operator,<=";
            this.m_buttonNotGreater.Text = "<=";
            this.m_buttonNotGreater.UseVisualStyleBackColor = true;
            this.m_buttonNotGreater.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonLess
            // 
            this.m_buttonLess.Location = new System.Drawing.Point(69, 49);
            this.m_buttonLess.Name = "m_buttonLess";
            this.m_buttonLess.Size = new System.Drawing.Size(29, 25);
            this.m_buttonLess.TabIndex = 6;
            this.m_buttonLess.Tag = "operator,<";
            this.m_buttonLess.Text = "<";
            this.m_buttonLess.UseVisualStyleBackColor = true;
            this.m_buttonLess.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonNotLess
            // 
            this.m_buttonNotLess.Location = new System.Drawing.Point(39, 49);
            this.m_buttonNotLess.Name = "m_buttonNotLess";
            this.m_buttonNotLess.Size = new System.Drawing.Size(29, 25);
            this.m_buttonNotLess.TabIndex = 5;
            this.m_buttonNotLess.Tag = "operator,>=";
            this.m_buttonNotLess.Text = ">=";
            this.m_buttonNotLess.UseVisualStyleBackColor = true;
            this.m_buttonNotLess.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonGreater
            // 
            this.m_buttonGreater.Location = new System.Drawing.Point(9, 49);
            this.m_buttonGreater.Name = "m_buttonGreater";
            this.m_buttonGreater.Size = new System.Drawing.Size(29, 25);
            this.m_buttonGreater.TabIndex = 4;
            this.m_buttonGreater.Tag = "operator,>";
            this.m_buttonGreater.Text = ">";
            this.m_buttonGreater.UseVisualStyleBackColor = true;
            this.m_buttonGreater.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonOr
            // 
            this.m_buttonOr.Location = new System.Drawing.Point(39, 101);
            this.m_buttonOr.Name = "m_buttonOr";
            this.m_buttonOr.Size = new System.Drawing.Size(29, 25);
            this.m_buttonOr.TabIndex = 13;
            this.m_buttonOr.Tag = "operator,|";
            this.m_buttonOr.Text = "Or";
            this.m_buttonOr.UseVisualStyleBackColor = true;
            this.m_buttonOr.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonAnd
            // 
            this.m_buttonAnd.Location = new System.Drawing.Point(9, 101);
            this.m_buttonAnd.Name = "m_buttonAnd";
            this.m_buttonAnd.Size = new System.Drawing.Size(29, 25);
            this.m_buttonAnd.TabIndex = 12;
            this.m_buttonAnd.Tag = "operator,&";
            this.m_buttonAnd.Text = "And";
            this.m_buttonAnd.UseVisualStyleBackColor = true;
            this.m_buttonAnd.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonXor
            // 
            this.m_buttonXor.Location = new System.Drawing.Point(99, 101);
            this.m_buttonXor.Name = "m_buttonXor";
            this.m_buttonXor.Size = new System.Drawing.Size(29, 25);
            this.m_buttonXor.TabIndex = 15;
            this.m_buttonXor.Tag = "operator,Not()";
            this.m_buttonXor.Text = "Not";
            this.m_buttonXor.UseVisualStyleBackColor = true;
            this.m_buttonXor.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonDivide
            // 
            this.m_buttonDivide.Location = new System.Drawing.Point(99, 23);
            this.m_buttonDivide.Name = "m_buttonDivide";
            this.m_buttonDivide.Size = new System.Drawing.Size(29, 25);
            this.m_buttonDivide.TabIndex = 3;
            this.m_buttonDivide.Tag = "operator,/";
            this.m_buttonDivide.Text = "/";
            this.m_buttonDivide.UseVisualStyleBackColor = true;
            this.m_buttonDivide.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonMultiply
            // 
            this.m_buttonMultiply.Location = new System.Drawing.Point(69, 23);
            this.m_buttonMultiply.Name = "m_buttonMultiply";
            this.m_buttonMultiply.Size = new System.Drawing.Size(29, 25);
            this.m_buttonMultiply.TabIndex = 2;
            this.m_buttonMultiply.Tag = "operator,*";
            this.m_buttonMultiply.Text = "*";
            this.m_buttonMultiply.UseVisualStyleBackColor = true;
            this.m_buttonMultiply.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonReduction
            // 
            this.m_buttonReduction.Location = new System.Drawing.Point(39, 23);
            this.m_buttonReduction.Name = "m_buttonReduction";
            this.m_buttonReduction.Size = new System.Drawing.Size(29, 25);
            this.m_buttonReduction.TabIndex = 1;
            this.m_buttonReduction.Tag = "operator,-";
            this.m_buttonReduction.Text = "-";
            this.m_buttonReduction.UseVisualStyleBackColor = true;
            this.m_buttonReduction.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // m_buttonPlus
            // 
            this.m_buttonPlus.Location = new System.Drawing.Point(9, 23);
            this.m_buttonPlus.Name = "m_buttonPlus";
            this.m_buttonPlus.Size = new System.Drawing.Size(29, 25);
            this.m_buttonPlus.TabIndex = 0;
            this.m_buttonPlus.Tag = "operator,+";
            this.m_buttonPlus.Text = "+";
            this.m_buttonPlus.UseVisualStyleBackColor = true;
            this.m_buttonPlus.Click += new System.EventHandler(this.OperatorButton_Click);
            // 
            // ExpressionBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_richTextBoxDisplay);
            this.Controls.Add(this.m_groupBoxFunction);
            this.Controls.Add(this.m_groupBoxOperationSymbol);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ExpressionBuilder";
            this.Size = new System.Drawing.Size(383, 262);
            this.Load += new System.EventHandler(this.ExpressionBuilder_Load);
            this.m_groupBoxFunction.ResumeLayout(false);
            this.m_groupBoxFunction.PerformLayout();
            this.m_groupBoxOperationSymbol.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
        private System.Windows.Forms.RichTextBox m_richTextBoxDisplay;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxFunction;
        private SuperMap.Desktop.UI.UILabel m_labelFunctionOther;
        private SuperMap.Desktop.UI.UILabel m_labelFunctionExAndLog;
        private SuperMap.Desktop.UI.UILabel m_labelFunctionTriangle;
        private SuperMap.Desktop.UI.UILabel m_labelFunctionMath;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFunctionOther;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFunctionExAndLog;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFunctionTriangle;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFunctionMath;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOperationSymbol;
        private UIButton m_buttonNot;
        private UIButton uiButton2;
        private UIButton m_buttonEqual;
        private UIButton uiButton1;
        private UIButton m_buttonNotEqual;
        private UIButton m_buttonNotGreater;
        private UIButton m_buttonLess;
        private UIButton m_buttonNotLess;
        private UIButton m_buttonGreater;
        private UIButton m_buttonOr;
        private UIButton m_buttonAnd;
        private UIButton m_buttonXor;
        private UIButton m_buttonDivide;
        private UIButton m_buttonMultiply;
        private UIButton m_buttonReduction;
        private UIButton m_buttonPlus;
    }
}
