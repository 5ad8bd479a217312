/*
 * Dialog that shows two process nodes, the output node at the left and the input node at the
 * right, each with its image and text. It closes with OK or Cancel through the buttons' preset
 * DialogResult values. The nodes come from the constructor or from the OutPutNode and InPutNode
 * properties. They must be set before the form loads, because only the Load handler copies them
 * into the controls.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SuperMap.Desktop
{
	/// <summary>
	/// LinkParameters 参数设置类
	/// </summary>
	internal class _FormLinkParameters : UIForm
	{
        private IProcess m_outPutNode;
        private IProcess m_inPutNode;
        private System.ComponentModel.IContainer components;
        private UIButton m_ButtonOK;
        private UIButton m_ButtonCancel;
        private PictureBox m_pictureBoxOutput;
        private PictureBox m_pictureBoxInPut;
        private UILabel uiLabel1;
        private UILabel uiLabel2;
        private UILabel uiLabel3;
        private UILabel uiLabel4;
        private UILabel uiLabel5;
        private UILabel uiLabel6;
        private UILabel uiLabel7;
        private UILabel uiLabel8;
        private UILabel m_LabelOutputName;
        private UILabel m_LabelInputName;
        private UIGroupBox uiGroupBox1;

       public _FormLinkParameters()
       {
           this.InitializeComponent();
           // The parameterless form shows only designer defaults unless both properties are
           // assigned before it is shown.
           this.m_outPutNode = null;
           this.m_inPutNode = null;
           
       }
       public _FormLinkParameters(IProcess outPutNode ,IProcess inPutNode)
       {
           this.InitializeComponent();
           this.m_outPutNode = outPutNode;
           this.m_inPutNode = inPutNode;
       }
        /// <summary>
        /// OutPutNode属性
        /// </summary>
        public IProcess OutPutNode
        {
            get
            {
                return this.m_outPutNode;
            }
            set
            {
                this.m_outPutNode = value;
            }
        }
        /// <summary>
        /// InPutNode属性
        /// </summary>
        public IProcess InPutNode
        {
            get
            {
                return this.m_inPutNode;
            }
            set
            {
                this.m_inPutNode = value;
            }
        }

        /// <summary>
        /// form的load事件
        /// </summary>
        private void _FormLinkParameters_Load(object sender, System.EventArgs e)
        {
            // If either node is missing, the whole layout step is skipped and the designer
            // defaults remain.
            if (this.m_inPutNode == null || this.m_outPutNode == null)
            {
                return;
            }
            // The old sizes are read before the resize because the position shifts below depend on
            // them.
            int iTempOutPutImageHeight = this.m_pictureBoxOutput.Height;
            int iTempInPutImageWidth = this.m_pictureBoxInPut.Width;

            m_pictureBoxOutput.Size = this.m_outPutNode.NodeSize;
            m_pictureBoxInPut.Size = this.m_inPutNode.NodeSize;
            // Moves the box down by the height it lost, so its bottom edge stays put. Example: old
            // height 60 and node height 40 move Y from 137 to 157, and the bottom stays at 197.
            m_pictureBoxOutput.Location = new Point(this.m_pictureBoxOutput.Location.X, this.m_pictureBoxOutput.Location.Y + (iTempOutPutImageHeight - this.m_pictureBoxOutput.Height));
            // Shifts the box right by the width it lost so its right edge stays put (old width 60,
            // node width 50: X 254 becomes 264, right edge 314); its vertical shift reuses the
            // output box's height change.
            m_pictureBoxInPut.Location = new Point(this.m_pictureBoxInPut.Location.X + (iTempInPutImageWidth - this.m_pictureBoxInPut.Width), this.m_pictureBoxInPut.Location.Y + (iTempOutPutImageHeight - this.m_pictureBoxOutput.Height));

            this.m_LabelOutputName.Text = this.m_outPutNode.NodeText;
            this.m_LabelInputName.Text = this.m_inPutNode.NodeText;

            Size tempSizeForm = new Size(this.Size.Width,this.Size.Height);
            this.Size = tempSizeForm;
            // Images are assigned after the resize, so StretchImage scales them to each node's
            // NodeSize.
            this.m_pictureBoxOutput.Image = this.m_outPutNode.FillImage;
            this.m_pictureBoxInPut.Image = this.m_inPutNode.FillImage;
        }

        #region WindowsDemo生成的代码

        protected override void Dispose( bool disposing )
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_pictureBoxOutput = new System.Windows.Forms.PictureBox();
            this.m_pictureBoxInPut = new System.Windows.Forms.PictureBox();
            this.uiLabel1 = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel2 = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel3 = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel4 = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel5 = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel6 = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel7 = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel8 = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelOutputName = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelInputName = new SuperMap.Desktop.UI.UILabel();
            this.uiGroupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxInPut)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_ButtonOK.Location = new System.Drawing.Point(159, 229);
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonOK.TabIndex = 0;
            this.m_ButtonOK.Text = "OK";
            this.m_ButtonOK.UseVisualStyleBackColor = true;
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonCancel.Location = new System.Drawing.Point(240, 229);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonCancel.TabIndex = 0;
            this.m_ButtonCancel.Text = "Cancel";
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_pictureBoxOutput
            // 
            this.m_pictureBoxOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.m_pictureBoxOutput.Location = new System.Drawing.Point(12, 137);
            this.m_pictureBoxOutput.Name = "m_pictureBoxOutput";
            this.m_pictureBoxOutput.Size = new System.Drawing.Size(60, 60);
            this.m_pictureBoxOutput.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pictureBoxOutput.TabIndex = 1;
            this.m_pictureBoxOutput.TabStop = false;
            // 
            // m_pictureBoxInPut
            // 
            this.m_pictureBoxInPut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.m_pictureBoxInPut.Location = new System.Drawing.Point(254, 137);
            this.m_pictureBoxInPut.Name = "m_pictureBoxInPut";
            this.m_pictureBoxInPut.Size = new System.Drawing.Size(60, 60);
            this.m_pictureBoxInPut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pictureBoxInPut.TabIndex = 1;
            this.m_pictureBoxInPut.TabStop = false;
            // 
            // uiLabel1
            // 
            this.uiLabel1.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiLabel1.Location = new System.Drawing.Point(12, 42);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.uiLabel1.Size = new System.Drawing.Size(110, 18);
            this.uiLabel1.TabIndex = 2;
            this.uiLabel1.Text = "uiLabel1";
            // 
            // uiLabel2
            // 
            this.uiLabel2.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiLabel2.Location = new System.Drawing.Point(12, 67);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.uiLabel2.Size = new System.Drawing.Size(110, 18);
            this.uiLabel2.TabIndex = 2;
            this.uiLabel2.Text = "uiLabel1";
            // 
            // uiLabel3
            // 
            this.uiLabel3.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiLabel3.Location = new System.Drawing.Point(12, 92);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.uiLabel3.Size = new System.Drawing.Size(110, 18);
            this.uiLabel3.TabIndex = 2;
            this.uiLabel3.Text = "uiLabel1";
            // 
            // uiLabel4
            // 
            this.uiLabel4.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiLabel4.Location = new System.Drawing.Point(12, 117);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.uiLabel4.Size = new System.Drawing.Size(110, 18);
            this.uiLabel4.TabIndex = 2;
            this.uiLabel4.Text = "uiLabel1";
            // 
            // uiLabel5
            // 
            this.uiLabel5.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiLabel5.Location = new System.Drawing.Point(204, 42);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(110, 18);
            this.uiLabel5.TabIndex = 2;
            this.uiLabel5.Text = "uiLabel1";
            // 
            // uiLabel6
            // 
            this.uiLabel6.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiLabel6.Location = new System.Drawing.Point(204, 67);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(110, 18);
            this.uiLabel6.TabIndex = 2;
            this.uiLabel6.Text = "uiLabel1";
            // 
            // uiLabel7
            // 
            this.uiLabel7.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiLabel7.Location = new System.Drawing.Point(204, 92);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(110, 18);
            this.uiLabel7.TabIndex = 2;
            this.uiLabel7.Text = "uiLabel1";
            // 
            // uiLabel8
            // 
            this.uiLabel8.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiLabel8.Location = new System.Drawing.Point(204, 117);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(110, 18);
            this.uiLabel8.TabIndex = 2;
            this.uiLabel8.Text = "uiLabel1";
            // 
            // m_LabelOutputName
            // 
            this.m_LabelOutputName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.m_LabelOutputName.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelOutputName.Location = new System.Drawing.Point(12, 200);
            this.m_LabelOutputName.Name = "m_LabelOutputName";
            this.m_LabelOutputName.Size = new System.Drawing.Size(132, 19);
            this.m_LabelOutputName.TabIndex = 3;
            this.m_LabelOutputName.Text = "OutPutNode";
            // 
            // m_LabelInputName
            // 
            this.m_LabelInputName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.m_LabelInputName.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelInputName.Location = new System.Drawing.Point(159, 200);
            this.m_LabelInputName.Name = "m_LabelInputName";
            this.m_LabelInputName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_LabelInputName.Size = new System.Drawing.Size(156, 19);
            this.m_LabelInputName.TabIndex = 3;
            this.m_LabelInputName.Text = "InPutNode";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Location = new System.Drawing.Point(14, 217);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(300, 2);
            this.uiGroupBox1.TabIndex = 4;
            this.uiGroupBox1.TabStop = false;
            // 
            // _FormLinkParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(327, 264);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.m_LabelInputName);
            this.Controls.Add(this.m_LabelOutputName);
            this.Controls.Add(this.uiLabel8);
            this.Controls.Add(this.uiLabel7);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.m_pictureBoxInPut);
            this.Controls.Add(this.m_pictureBoxOutput);
            this.Controls.Add(this.m_ButtonCancel);
            this.Controls.Add(this.m_ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormLinkParameters";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "_FormLinkParameters";
            this.Load += new System.EventHandler(this._FormLinkParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxInPut)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

	}
}
