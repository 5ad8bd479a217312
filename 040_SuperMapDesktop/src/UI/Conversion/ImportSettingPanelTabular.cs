/*
 * An import settings panel for tabular files that adds no controls of its own. The constructor
 * builds the designer layout, then sets the header caption, then registers the event handlers.
 */
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI.Conversion
{
    public class ImportSettingPanelTabular:ImportSettingPanelSpecialFileBase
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
            this.SuspendLayout();
            // 
            // ImportSettingPanelTabular
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ImportSettingPanelTabular";
            this.Size = new System.Drawing.Size(540, 61);
            this.ResumeLayout(false);

        }

        #endregion
        public ImportSettingPanelTabular()
        {
            // InitializeComponent must run first so the panel's size and scaling are in place
            // before the caption is applied and handlers are attached.
            InitializeComponent();
            ProcessUIString(ConversionResources.String_FormImportTabular_Text);
            RegistEvent();
        }
    }
}
