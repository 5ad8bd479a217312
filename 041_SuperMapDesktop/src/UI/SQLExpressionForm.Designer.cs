namespace SuperMap.Desktop.UI
{
    partial class SQLExpressionForm
    {
        private System.ComponentModel.IContainer components;
        private UITextBox m_textBoxSQLSentence;
        private System.Windows.Forms.ListView m_listViewFieldInfo;
        private UIGroupBox m_groupBoxCommonOperator;
        private UIButton m_button1Like;
        private UIButton m_buttonRightBracket;
        private UIButton m_button1LeftBracket;
        private UIButton m_buttonLessOrEqual;
        private UIButton m_buttonMoreOrEqual;
        private UIButton m_buttonNot;
        private UIButton m_buttonBracket;
        private UIButton m_buttonEqual;
        private UIButton m_buttonLess;
        private UIButton m_buttonMore;
        private UIButton m_buttonAnd;
        private UIButton m_buttonDivide;
        private UIButton m_buttonMultiply;
        private UIButton m_buttonSubtract;
        private UIButton m_buttonPlus;
        private UIGroupBox m_groupBoxFunction;
        private UIButton m_buttonOr;
        private UIButton m_buttonAndCompute;
        private UIComboBox m_comboBoxTimeFunction;
        private UIComboBox m_comboBoxStringProgress;
        private UIComboBox m_comboBoxMathsOperation;
        private UILabel m_labelTimeFunction;
        private UILabel m_labelStringFunction;
        private UILabel m_labelMathsOperation;
        private UIButton m_buttonCertain;
        private UIButton m_buttonCancel;
        private UIButton m_buttonJoinItems;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLExpressionForm));
            this.m_textBoxSQLSentence = new UITextBox();
            this.m_listViewFieldInfo = new System.Windows.Forms.ListView();
            this.m_groupBoxCommonOperator = new UIGroupBox();
            this.m_buttonOr = new UIButton();
            this.m_buttonAndCompute = new UIButton();
            this.m_button1Like = new UIButton();
            this.m_buttonRightBracket = new UIButton();
            this.m_button1LeftBracket = new UIButton();
            this.m_buttonLessOrEqual = new UIButton();
            this.m_buttonMoreOrEqual = new UIButton();
            this.m_buttonNot = new UIButton();
            this.m_buttonBracket = new UIButton();
            this.m_buttonEqual = new UIButton();
            this.m_buttonLess = new UIButton();
            this.m_buttonMore = new UIButton();
            this.m_buttonAnd = new UIButton();
            this.m_buttonDivide = new UIButton();
            this.m_buttonMultiply = new UIButton();
            this.m_buttonSubtract = new UIButton();
            this.m_buttonPlus = new UIButton();
            this.m_groupBoxFunction = new UIGroupBox();
            this.m_comboBoxTimeFunction = new UIComboBox();
            this.m_comboBoxStringProgress = new UIComboBox();
            this.m_comboBoxMathsOperation = new UIComboBox();
            this.m_labelTimeFunction = new UILabel();
            this.m_labelStringFunction = new UILabel();
            this.m_labelMathsOperation = new UILabel();
            this.m_buttonCertain = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_buttonJoinItems = new UIButton();
            this.m_groupBoxCommonOperator.SuspendLayout();
            this.m_groupBoxFunction.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_textBoxSQLSentence
            // 
            resources.ApplyResources(this.m_textBoxSQLSentence, "m_textBoxSQLSentence");
            this.m_textBoxSQLSentence.Name = "m_textBoxSQLSentence";
            // 
            // m_listViewFieldInfo
            // 
            resources.ApplyResources(this.m_listViewFieldInfo, "m_listViewFieldInfo");
            this.m_listViewFieldInfo.GridLines = true;
            this.m_listViewFieldInfo.MultiSelect = false;
            this.m_listViewFieldInfo.Name = "m_listViewFieldInfo";
            this.m_listViewFieldInfo.UseCompatibleStateImageBehavior = false;
            this.m_listViewFieldInfo.View = System.Windows.Forms.View.Details;
            this.m_listViewFieldInfo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewFieldInfo_MouseDoubleClick);
            // 
            // m_groupBoxCommonOperator
            // 
            resources.ApplyResources(this.m_groupBoxCommonOperator, "m_groupBoxCommonOperator");
            this.m_groupBoxCommonOperator.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonOr);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonAndCompute);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_button1Like);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonRightBracket);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_button1LeftBracket);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonLessOrEqual);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonMoreOrEqual);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonNot);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonBracket);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonEqual);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonLess);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonMore);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonAnd);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonDivide);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonMultiply);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonSubtract);
            this.m_groupBoxCommonOperator.Controls.Add(this.m_buttonPlus);
            this.m_groupBoxCommonOperator.Name = "m_groupBoxCommonOperator";
            this.m_groupBoxCommonOperator.TabStop = false;
            // 
            // m_buttonOr
            // 
            resources.ApplyResources(this.m_buttonOr, "m_buttonOr");
            this.m_buttonOr.Name = "m_buttonOr";
            this.m_buttonOr.UseVisualStyleBackColor = true;
            this.m_buttonOr.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonAndCompute
            // 
            resources.ApplyResources(this.m_buttonAndCompute, "m_buttonAndCompute");
            this.m_buttonAndCompute.Name = "m_buttonAndCompute";
            this.m_buttonAndCompute.UseVisualStyleBackColor = true;
            this.m_buttonAndCompute.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_button1Like
            // 
            resources.ApplyResources(this.m_button1Like, "m_button1Like");
            this.m_button1Like.Name = "m_button1Like";
            this.m_button1Like.UseVisualStyleBackColor = true;
            this.m_button1Like.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonRightBracket
            // 
            resources.ApplyResources(this.m_buttonRightBracket, "m_buttonRightBracket");
            this.m_buttonRightBracket.Name = "m_buttonRightBracket";
            this.m_buttonRightBracket.UseVisualStyleBackColor = true;
            this.m_buttonRightBracket.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_button1LeftBracket
            // 
            resources.ApplyResources(this.m_button1LeftBracket, "m_button1LeftBracket");
            this.m_button1LeftBracket.Name = "m_button1LeftBracket";
            this.m_button1LeftBracket.UseVisualStyleBackColor = true;
            this.m_button1LeftBracket.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonLessOrEqual
            // 
            resources.ApplyResources(this.m_buttonLessOrEqual, "m_buttonLessOrEqual");
            this.m_buttonLessOrEqual.Name = "m_buttonLessOrEqual";
            this.m_buttonLessOrEqual.UseVisualStyleBackColor = true;
            this.m_buttonLessOrEqual.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonMoreOrEqual
            // 
            resources.ApplyResources(this.m_buttonMoreOrEqual, "m_buttonMoreOrEqual");
            this.m_buttonMoreOrEqual.Name = "m_buttonMoreOrEqual";
            this.m_buttonMoreOrEqual.UseVisualStyleBackColor = true;
            this.m_buttonMoreOrEqual.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonNot
            // 
            resources.ApplyResources(this.m_buttonNot, "m_buttonNot");
            this.m_buttonNot.Name = "m_buttonNot";
            this.m_buttonNot.UseVisualStyleBackColor = true;
            this.m_buttonNot.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonBracket
            // 
            resources.ApplyResources(this.m_buttonBracket, "m_buttonBracket");
            this.m_buttonBracket.Name = "m_buttonBracket";
            this.m_buttonBracket.UseVisualStyleBackColor = true;
            this.m_buttonBracket.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonEqual
            // 
            resources.ApplyResources(this.m_buttonEqual, "m_buttonEqual");
            this.m_buttonEqual.Name = "m_buttonEqual";
            this.m_buttonEqual.UseVisualStyleBackColor = true;
            this.m_buttonEqual.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonLess
            // 
            resources.ApplyResources(this.m_buttonLess, "m_buttonLess");
            this.m_buttonLess.Name = "m_buttonLess";
            this.m_buttonLess.UseVisualStyleBackColor = true;
            this.m_buttonLess.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonMore
            // 
            resources.ApplyResources(this.m_buttonMore, "m_buttonMore");
            this.m_buttonMore.Name = "m_buttonMore";
            this.m_buttonMore.UseVisualStyleBackColor = true;
            this.m_buttonMore.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonAnd
            // 
            resources.ApplyResources(this.m_buttonAnd, "m_buttonAnd");
            this.m_buttonAnd.Name = "m_buttonAnd";
            this.m_buttonAnd.UseVisualStyleBackColor = true;
            this.m_buttonAnd.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonDivide
            // 
            resources.ApplyResources(this.m_buttonDivide, "m_buttonDivide");
            this.m_buttonDivide.Name = "m_buttonDivide";
            this.m_buttonDivide.UseVisualStyleBackColor = true;
            this.m_buttonDivide.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonMultiply
            // 
            resources.ApplyResources(this.m_buttonMultiply, "m_buttonMultiply");
            this.m_buttonMultiply.Name = "m_buttonMultiply";
            this.m_buttonMultiply.UseVisualStyleBackColor = true;
            this.m_buttonMultiply.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonSubtract
            // 
            resources.ApplyResources(this.m_buttonSubtract, "m_buttonSubtract");
            this.m_buttonSubtract.Name = "m_buttonSubtract";
            this.m_buttonSubtract.UseVisualStyleBackColor = true;
            this.m_buttonSubtract.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_buttonPlus
            // 
            resources.ApplyResources(this.m_buttonPlus, "m_buttonPlus");
            this.m_buttonPlus.Name = "m_buttonPlus";
            this.m_buttonPlus.UseVisualStyleBackColor = true;
            this.m_buttonPlus.Click += new System.EventHandler(this.ButtonOperator_Click);
            // 
            // m_groupBoxFunction
            // 
            resources.ApplyResources(this.m_groupBoxFunction, "m_groupBoxFunction");
            this.m_groupBoxFunction.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFunction.Controls.Add(this.m_comboBoxTimeFunction);
            this.m_groupBoxFunction.Controls.Add(this.m_comboBoxStringProgress);
            this.m_groupBoxFunction.Controls.Add(this.m_comboBoxMathsOperation);
            this.m_groupBoxFunction.Controls.Add(this.m_labelTimeFunction);
            this.m_groupBoxFunction.Controls.Add(this.m_labelStringFunction);
            this.m_groupBoxFunction.Controls.Add(this.m_labelMathsOperation);
            this.m_groupBoxFunction.Name = "m_groupBoxFunction";
            this.m_groupBoxFunction.TabStop = false;
            // 
            // m_comboBoxTimeFunction
            // 
            this.m_comboBoxTimeFunction.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTimeFunction.FormattingEnabled = true;
            this.m_comboBoxTimeFunction.Items.AddRange(new object[] {
            resources.GetString("m_comboBoxTimeFunction.Items"),
            resources.GetString("m_comboBoxTimeFunction.Items1"),
            resources.GetString("m_comboBoxTimeFunction.Items2"),
            resources.GetString("m_comboBoxTimeFunction.Items3"),
            resources.GetString("m_comboBoxTimeFunction.Items4"),
            resources.GetString("m_comboBoxTimeFunction.Items5"),
            resources.GetString("m_comboBoxTimeFunction.Items6"),
            resources.GetString("m_comboBoxTimeFunction.Items7"),
            resources.GetString("m_comboBoxTimeFunction.Items8"),
            resources.GetString("m_comboBoxTimeFunction.Items9")});
            resources.ApplyResources(this.m_comboBoxTimeFunction, "m_comboBoxTimeFunction");
            this.m_comboBoxTimeFunction.Name = "m_comboBoxTimeFunction";
            this.m_comboBoxTimeFunction.SelectedIndexChanged += new System.EventHandler(this.comboBoxFunction_SelectedIndexChanged);
            // 
            // m_comboBoxStringProgress
            // 
            this.m_comboBoxStringProgress.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStringProgress.FormattingEnabled = true;
            this.m_comboBoxStringProgress.Items.AddRange(new object[] {
            resources.GetString("m_comboBoxStringProgress.Items"),
            resources.GetString("m_comboBoxStringProgress.Items1"),
            resources.GetString("m_comboBoxStringProgress.Items2"),
            resources.GetString("m_comboBoxStringProgress.Items3"),
            resources.GetString("m_comboBoxStringProgress.Items4"),
            resources.GetString("m_comboBoxStringProgress.Items5"),
            resources.GetString("m_comboBoxStringProgress.Items6"),
            resources.GetString("m_comboBoxStringProgress.Items7"),
            resources.GetString("m_comboBoxStringProgress.Items8"),
            resources.GetString("m_comboBoxStringProgress.Items9"),
            resources.GetString("m_comboBoxStringProgress.Items10"),
            resources.GetString("m_comboBoxStringProgress.Items11"),
            resources.GetString("m_comboBoxStringProgress.Items12"),
            resources.GetString("m_comboBoxStringProgress.Items13"),
            resources.GetString("m_comboBoxStringProgress.Items14"),
            resources.GetString("m_comboBoxStringProgress.Items15"),
            resources.GetString("m_comboBoxStringProgress.Items16"),
            resources.GetString("m_comboBoxStringProgress.Items17"),
            resources.GetString("m_comboBoxStringProgress.Items18"),
            resources.GetString("m_comboBoxStringProgress.Items19"),
            resources.GetString("m_comboBoxStringProgress.Items20"),
            resources.GetString("m_comboBoxStringProgress.Items21"),
            resources.GetString("m_comboBoxStringProgress.Items22"),
            resources.GetString("m_comboBoxStringProgress.Items23")});
            resources.ApplyResources(this.m_comboBoxStringProgress, "m_comboBoxStringProgress");
            this.m_comboBoxStringProgress.Name = "m_comboBoxStringProgress";
            this.m_comboBoxStringProgress.SelectedIndexChanged += new System.EventHandler(this.comboBoxFunction_SelectedIndexChanged);
            // 
            // m_comboBoxMathsOperation
            // 
            this.m_comboBoxMathsOperation.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMathsOperation.FormattingEnabled = true;
            this.m_comboBoxMathsOperation.Items.AddRange(new object[] {
            resources.GetString("m_comboBoxMathsOperation.Items"),
            resources.GetString("m_comboBoxMathsOperation.Items1"),
            resources.GetString("m_comboBoxMathsOperation.Items2"),
            resources.GetString("m_comboBoxMathsOperation.Items3"),
            resources.GetString("m_comboBoxMathsOperation.Items4"),
            resources.GetString("m_comboBoxMathsOperation.Items5"),
            resources.GetString("m_comboBoxMathsOperation.Items6"),
            resources.GetString("m_comboBoxMathsOperation.Items7"),
            resources.GetString("m_comboBoxMathsOperation.Items8"),
            resources.GetString("m_comboBoxMathsOperation.Items9"),
            resources.GetString("m_comboBoxMathsOperation.Items10"),
            resources.GetString("m_comboBoxMathsOperation.Items11"),
            resources.GetString("m_comboBoxMathsOperation.Items12"),
            resources.GetString("m_comboBoxMathsOperation.Items13"),
            resources.GetString("m_comboBoxMathsOperation.Items14"),
            resources.GetString("m_comboBoxMathsOperation.Items15"),
            resources.GetString("m_comboBoxMathsOperation.Items16"),
            resources.GetString("m_comboBoxMathsOperation.Items17"),
            resources.GetString("m_comboBoxMathsOperation.Items18"),
            resources.GetString("m_comboBoxMathsOperation.Items19"),
            resources.GetString("m_comboBoxMathsOperation.Items20"),
            resources.GetString("m_comboBoxMathsOperation.Items21"),
            resources.GetString("m_comboBoxMathsOperation.Items22"),
            resources.GetString("m_comboBoxMathsOperation.Items23"),
            resources.GetString("m_comboBoxMathsOperation.Items24"),
            resources.GetString("m_comboBoxMathsOperation.Items25"),
            resources.GetString("m_comboBoxMathsOperation.Items26"),
            resources.GetString("m_comboBoxMathsOperation.Items27"),
            resources.GetString("m_comboBoxMathsOperation.Items28"),
            resources.GetString("m_comboBoxMathsOperation.Items29"),
            resources.GetString("m_comboBoxMathsOperation.Items30"),
            resources.GetString("m_comboBoxMathsOperation.Items31"),
            resources.GetString("m_comboBoxMathsOperation.Items32"),
            resources.GetString("m_comboBoxMathsOperation.Items33"),
            resources.GetString("m_comboBoxMathsOperation.Items34")});
            resources.ApplyResources(this.m_comboBoxMathsOperation, "m_comboBoxMathsOperation");
            this.m_comboBoxMathsOperation.Name = "m_comboBoxMathsOperation";
            this.m_comboBoxMathsOperation.SelectedIndexChanged += new System.EventHandler(this.comboBoxFunction_SelectedIndexChanged);
            // 
            // m_labelTimeFunction
            // 
            resources.ApplyResources(this.m_labelTimeFunction, "m_labelTimeFunction");
            this.m_labelTimeFunction.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTimeFunction.Name = "m_labelTimeFunction";
            // 
            // m_labelStringFunction
            // 
            resources.ApplyResources(this.m_labelStringFunction, "m_labelStringFunction");
            this.m_labelStringFunction.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStringFunction.Name = "m_labelStringFunction";
            // 
            // m_labelMathsOperation
            // 
            resources.ApplyResources(this.m_labelMathsOperation, "m_labelMathsOperation");
            this.m_labelMathsOperation.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMathsOperation.Name = "m_labelMathsOperation";
            // 
            // m_buttonCertain
            // 
            resources.ApplyResources(this.m_buttonCertain, "m_buttonCertain");
            this.m_buttonCertain.Name = "m_buttonCertain";
            this.m_buttonCertain.UseVisualStyleBackColor = true;
            this.m_buttonCertain.Click += new System.EventHandler(this.ButtonCertain_Click);
            // 
            // m_buttonCancel
            // 
            resources.ApplyResources(this.m_buttonCancel, "m_buttonCancel");
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // m_buttonJoinItems
            // 
            resources.ApplyResources(this.m_buttonJoinItems, "m_buttonJoinItems");
            this.m_buttonJoinItems.Name = "m_buttonJoinItems";
            this.m_buttonJoinItems.UseVisualStyleBackColor = true;
            this.m_buttonJoinItems.Click += new System.EventHandler(this.m_buttonJoinItems_Click);
            // 
            // SQLExpressionForm
            // 
            this.AcceptButton = this.m_buttonCertain;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.Controls.Add(this.m_buttonJoinItems);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonCertain);
            this.Controls.Add(this.m_groupBoxFunction);
            this.Controls.Add(this.m_groupBoxCommonOperator);
            this.Controls.Add(this.m_listViewFieldInfo);
            this.Controls.Add(this.m_textBoxSQLSentence);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SQLExpressionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.SQLExpressionForm_Load);
            this.m_groupBoxCommonOperator.ResumeLayout(false);
            this.m_groupBoxFunction.ResumeLayout(false);
            this.m_groupBoxFunction.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
