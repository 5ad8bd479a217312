/*
 * Edits a grid cell that holds binary data by loading it from a file the user picks. The editor
 * shows a read-only text box with a button, and clicking the button opens a file dialog. A
 * confirmed choice stores the path, sets a flag and shows a placeholder in place of the bytes.
 * When editing ends, GetEditedValue reads that file through ReadFileToBinary, which clears the
 * path. If nothing was picked or nothing could be read, it returns the cell's current value
 * instead.
 */
using System;
using System.Windows.Forms;
using DevAge.Windows.Forms;
using System.ComponentModel;


namespace SourceGrid.Cells.Editors
{
    /// <summary>
    /// ToolBoxItem=false表示在工具箱中不出现
    /// </summary>
    [ToolboxItem(false)]
    internal class TextBoxButtonLongBinary : EditorControlBase
    {
        public TextBoxButtonLongBinary(Type p_type) : base(p_type) { }

        private string m_filePath;
        /// <summary>
        /// Set true by a confirmed file pick and false by a cancelled one. It is never reset after
        /// reading, but the path is cleared, so a later read yields null and falls back to the
        /// stored value.
        /// </summary>
        private bool m_canEditValueChange = false;

        /// <summary>
        /// Return a new instance of the Control. Called just one time in the Control property
        /// </summary>
        /// <returns></returns>
        protected override Control CreateControl()
        {
            DevAgeTextBoxButton textBoxButton = new DevAgeTextBoxButton();
            textBoxButton.BorderStyle = DevAge.Drawing.BorderStyle.None;
            // Read-only and disabled, so the value can change only through the button's file
            // dialog.
            textBoxButton.TextBox.ReadOnly = true;
            textBoxButton.TextBox.Enabled = false;
            textBoxButton.Validator = this;
            textBoxButton.Button.Click += new EventHandler(this.Button_Click);
            return textBoxButton;
        }

        private void Button_Click(Object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Filter = "(*.*)|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.m_canEditValueChange = true;
                this.m_filePath = openFileDialog.FileName;
                // Only a placeholder is shown here; the bytes are read later, when GetEditedValue
                // is called.
                this.Control.Value = "BinaryData";
            }
            else
            {
                this.m_canEditValueChange = false;
            }
        }

        protected override void OnStartingEdit(CellContext cellContext, Control editorControl)
        {
            base.OnStartingEdit(cellContext, editorControl);

            DevAgeTextBoxButton c = (DevAgeTextBoxButton)editorControl;
            c.TextBox.TextAlign = DevAge.Windows.Forms.Utilities.ContentToHorizontalAlignment(cellContext.Cell.View.TextAlignment);

            // Puts the caret at the start with nothing selected.
            c.TextBox.SelectionStart = 0;
            c.TextBox.SelectionLength = 0;
        }

        public DevAgeTextBoxButton Control
        {
            get { return (DevAgeTextBoxButton)base.Control; }
        }

        public override void SetEditValue(object editValue)
        {
            this.Control.Value = editValue;
            this.Control.TextBox.SelectAll();
        }

        public override object GetEditedValue()
        {
            if (this.m_canEditValueChange)
            {
                // If the file is missing, unreadable or empty, this is null and the cell keeps its
                // current value.
                object value = ReadFileToBinary(this.m_filePath);
                if (value == null)
                {
                    return this.EditCell.Model.ValueModel.GetValue(this.EditCellContext);
                }
                else
                {
                    if (value is byte[])
                    {
                        return value;
                    }
                    else
                    {
                        throw new SourceGridException("Invalid edited value, expected byte[]");
                    }
                }
            }
            else
            {
                // Without a confirmed file pick, the edit leaves the stored value unchanged.
                return this.EditCell.Model.ValueModel.GetValue(this.EditCellContext);
            }
        }

        public override string ValueToDisplayString(object p_Value)
        {
            // A null value shows nothing, and any other value shows the placeholder rather than
            // its contents.
            if (p_Value == null)
                return null;
            return "BinaryData";
        }

        /// <summary>
        /// 把指定的文件转成二进制流返回
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private byte[] ReadFileToBinary(string filePath)
        {
            byte[] fileBinaryData = null;
            try
            {
                if (!string.IsNullOrEmpty(filePath))
                {
                    using (System.IO.FileStream fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(fileStream);
                        // 读取文件
                        int length = (int)binaryReader.BaseStream.Length;
                        // A zero-length file leaves the result null, so the old value is kept.
                        if (length > 0)
                        {
                            fileBinaryData = binaryReader.ReadBytes(length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported to the application output and not rethrown, and the result
                // stays null.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.Message);
            }
            //读取一次就置空
            this.m_filePath = string.Empty;
            return fileBinaryData;
        }

        /// <summary>
        /// Typed characters are ignored because the text box accepts no input.
        /// </summary>
        protected override void OnSendCharToEditor(char key)
        {

        }
    }
}
