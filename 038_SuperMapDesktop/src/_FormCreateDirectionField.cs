/*
 * An empty fixed-size dialog with only designer layout and no controls or behaviour.
 */
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public class _FormCreateDirectionField : UIForm
    {
        private System.ComponentModel.IContainer components;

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
            this.SuspendLayout();
            // 
            // FormCreateDirectionField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCreateDirectionField";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "_FormCreateDirectionField";
            this.ResumeLayout(false);
        }

        public _FormCreateDirectionField()
        {
            InitializeComponent();
        }
    }
}
