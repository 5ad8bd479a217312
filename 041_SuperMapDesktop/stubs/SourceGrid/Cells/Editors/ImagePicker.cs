// Stands in for SourceGrid.Cells.Editors.ImagePicker (grid library not available): picks a picture file for a cell.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid.Cells.Editors
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class ImagePicker : EditorControlBase
    {
        private object m_value;

        public ImagePicker()
            : base(typeof(System.Drawing.Image))
        {
        }

        protected override System.Windows.Forms.Control CreateControl()
        {
            System.Windows.Forms.Button button = new System.Windows.Forms.Button();
            button.Text = "...";
            button.Click += new EventHandler(Button_Click);
            return button;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico|*.*|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                    m_value = System.Drawing.Image.FromFile(dialog.FileName);
            }
            InternalEndEdit(false);
        }

        public override void SetEditValue(object editValue)
        {
            m_value = editValue;
        }

        public override object GetEditedValue()
        {
            return m_value;
        }
    }
}
