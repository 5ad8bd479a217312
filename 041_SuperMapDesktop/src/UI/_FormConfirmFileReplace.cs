/*
 * Presents a modal dialog that asks how to resolve a file name conflict. Each button first copies
 * the "apply to all" check box into `m_bAll`, then sets `DialogResult`, which closes the modal
 * form. Replace maps to `Retry`, Save Both to `Yes`, Undo and Jump Over both to `No`, and Cancel
 * to `Cancel`. The caller sets `Description` before showing the dialog, then reads the result and
 * `BAll` to decide whether the same choice covers the remaining conflicts.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI.Properties;
    using SuperMap.Desktop.UI;

    internal class _FormConfirmFileReplace : UIForm
    {
        /// <summary>
        /// Holds the "apply to all" choice. It is captured when a button closes the dialog, so the
        /// caller can still read it after the form has closed.
        /// </summary>
        private bool m_bAll;
        private UIButton m_buttonCancel;
        private UIButton m_buttonJumpOver;
        private UIButton m_buttonReplace;
        private UIButton m_buttonSaveBoth;
        private UIButton m_buttonUndo;
        private UICheckBox m_checkBoxAll;
        private UILabel m_labelMessageInfo;
        private UILabel m_labelReplace;
        private UILabel m_labelSaveBoth;
        private UILabel m_labelUndo;
        private string m_strTile;
        private IContainer components = null;

        public _FormConfirmFileReplace()
        {
            this.InitializeComponent();
            this.InitializeResources();
        }

        private void InitializeResources()
        {
            try
            {
                base.Text = ControlsResources.String_ConfirmFileReplace;
                this.m_buttonReplace.Text = ControlsResources.String_Button_Replace;
                this.m_buttonUndo.Text = ControlsResources.String_Button_Undo;
                this.m_buttonSaveBoth.Text = ControlsResources.String_Button_SaveBoth;
                this.m_labelReplace.Text = ControlsResources.String_Label_Replace;
                this.m_labelUndo.Text = ControlsResources.String_Label_Undo;
                this.m_labelSaveBoth.Text = ControlsResources.String_Label_SaveBoth;
                this.m_checkBoxAll.Text = ControlsResources.String_CheckBox_All;
                this.m_buttonJumpOver.Text = ControlsResources.String_Button_JumpOver;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch
            {
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The check box is read before `DialogResult` is set, because setting it ends the
            // modal loop.
            this.m_bAll = this.m_checkBoxAll.Checked;
            base.DialogResult = DialogResult.Cancel;
        }

        private void m_buttonJumpOver_Click(object sender, EventArgs e)
        {
            this.m_bAll = this.m_checkBoxAll.Checked;
            base.DialogResult = DialogResult.No;
        }

        private void m_buttonReplace_Click(object sender, EventArgs e)
        {
            this.m_bAll = this.m_checkBoxAll.Checked;
            // Replace is reported as `Retry`, so callers must map `Retry` back to "overwrite the
            // existing file".
            base.DialogResult = DialogResult.Retry;
        }

        private void m_buttonSaveBoth_Click(object sender, EventArgs e)
        {
            this.m_bAll = this.m_checkBoxAll.Checked;
            // Save Both is reported as `Yes`.
            base.DialogResult = DialogResult.Yes;
        }

        private void m_buttonUndo_Click(object sender, EventArgs e)
        {
            this.m_bAll = this.m_checkBoxAll.Checked;
            // Undo reports the same `No` as Jump Over, so the caller cannot tell these two buttons
            // apart from the result.
            base.DialogResult = DialogResult.No;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_labelMessageInfo = new UILabel();
            this.m_buttonSaveBoth = new UIButton();
            this.m_buttonUndo = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_buttonReplace = new UIButton();
            this.m_buttonJumpOver = new UIButton();
            this.m_checkBoxAll = new UICheckBox();
            this.m_labelReplace = new UILabel();
            this.m_labelUndo = new UILabel();
            this.m_labelSaveBoth = new UILabel();
            base.SuspendLayout();
            this.m_labelMessageInfo.Location = new System.Drawing.Point(13, 8);
            this.m_labelMessageInfo.Name = "m_labelMessageInfo";
            this.m_labelMessageInfo.Size = new System.Drawing.Size(404, 0x1d);
            this.m_labelMessageInfo.TabIndex = 5;
            this.m_buttonSaveBoth.Location = new System.Drawing.Point(15, 0x62);
            this.m_buttonSaveBoth.Name = "m_buttonSaveBoth";
            this.m_buttonSaveBoth.Size = new System.Drawing.Size(0x6a, 0x17);
            this.m_buttonSaveBoth.TabIndex = 1;
            this.m_buttonSaveBoth.Text = "SaveBoth";
            this.m_buttonSaveBoth.UseVisualStyleBackColor = true;
            this.m_buttonSaveBoth.Click += new EventHandler(this.m_buttonSaveBoth_Click);
            this.m_buttonUndo.Location = new System.Drawing.Point(15, 0x45);
            this.m_buttonUndo.Name = "m_buttonUndo";
            this.m_buttonUndo.Size = new System.Drawing.Size(0x6a, 0x17);
            this.m_buttonUndo.TabIndex = 3;
            this.m_buttonUndo.Text = "Undo";
            this.m_buttonUndo.UseVisualStyleBackColor = true;
            this.m_buttonUndo.Click += new EventHandler(this.m_buttonUndo_Click);
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(350, 0x8a);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            this.m_buttonReplace.Location = new System.Drawing.Point(15, 40);
            this.m_buttonReplace.Name = "m_buttonReplace";
            this.m_buttonReplace.Size = new System.Drawing.Size(0x6a, 0x17);
            this.m_buttonReplace.TabIndex = 6;
            this.m_buttonReplace.Text = "Replace";
            this.m_buttonReplace.UseVisualStyleBackColor = true;
            this.m_buttonReplace.Click += new EventHandler(this.m_buttonReplace_Click);
            this.m_buttonJumpOver.Location = new System.Drawing.Point(0x10d, 0x8a);
            this.m_buttonJumpOver.Name = "m_buttonJumpOver";
            this.m_buttonJumpOver.Size = new System.Drawing.Size(0x4b, 0x17);
            this.m_buttonJumpOver.TabIndex = 7;
            this.m_buttonJumpOver.Text = "jumpover";
            this.m_buttonJumpOver.UseVisualStyleBackColor = true;
            this.m_buttonJumpOver.Click += new EventHandler(this.m_buttonJumpOver_Click);
            this.m_checkBoxAll.AutoSize = true;
            this.m_checkBoxAll.Location = new System.Drawing.Point(12, 0x8e);
            this.m_checkBoxAll.Name = "m_checkBoxAll";
            this.m_checkBoxAll.Size = new System.Drawing.Size(240, 0x10);
            this.m_checkBoxAll.TabIndex = 8;
            this.m_checkBoxAll.Text = "Do the same action to all conflicts.";
            this.m_checkBoxAll.UseVisualStyleBackColor = true;
            this.m_labelReplace.Location = new System.Drawing.Point(0x88, 0x2d);
            this.m_labelReplace.Name = "m_labelReplace";
            this.m_labelReplace.Size = new System.Drawing.Size(0x116, 0x17);
            this.m_labelReplace.TabIndex = 9;
            this.m_labelReplace.Text = "Replace current file with the coping file.";
            this.m_labelUndo.Location = new System.Drawing.Point(0x87, 0x4a);
            this.m_labelUndo.Name = "m_labelUndo";
            this.m_labelUndo.Size = new System.Drawing.Size(290, 0x17);
            this.m_labelUndo.TabIndex = 10;
            this.m_labelUndo.Text = "The action will not change any files.";
            this.m_labelSaveBoth.Location = new System.Drawing.Point(0x88, 0x67);
            this.m_labelSaveBoth.Name = "m_labelSaveBoth";
            this.m_labelSaveBoth.Size = new System.Drawing.Size(240, 0x17);
            this.m_labelSaveBoth.TabIndex = 11;
            this.m_labelSaveBoth.Text = "Save the current file and coping file.";
            base.AcceptButton = this.m_buttonUndo;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.m_buttonCancel;
            base.ClientSize = new System.Drawing.Size(0x1ad, 0xa5);
            base.Controls.Add(this.m_labelSaveBoth);
            base.Controls.Add(this.m_labelUndo);
            base.Controls.Add(this.m_labelReplace);
            base.Controls.Add(this.m_checkBoxAll);
            base.Controls.Add(this.m_buttonJumpOver);
            base.Controls.Add(this.m_buttonReplace);
            base.Controls.Add(this.m_labelMessageInfo);
            base.Controls.Add(this.m_buttonCancel);
            base.Controls.Add(this.m_buttonUndo);
            base.Controls.Add(this.m_buttonSaveBoth);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.MinimumSize = new System.Drawing.Size(0x1b3, 0xc5);
            base.Name = "_FormConfirmFileReplace";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ConfirmFileReplace";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The getter returns the stored string, while the setter also pushes the text into the
        /// message label at the top of the dialog.
        /// </summary>
        public string Description
        {
            get
            {
                return this.m_strTile;
            }
            set
            {
                this.m_strTile = value;
                this.m_labelMessageInfo.Text = this.m_strTile;
            }
        }

        /// <summary>
        /// Meaningful only after the dialog closes through one of the buttons. It mirrors the check
        /// box state at that moment.
        /// </summary>
        public bool BAll
        {
            get
            {
                return this.m_bAll;
            }
            set
            {
                this.m_bAll = value;
            }
        }
    }
}
