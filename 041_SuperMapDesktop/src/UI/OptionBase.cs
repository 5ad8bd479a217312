/*
 * A user control that fills its parent with a white one-column table layout and puts an
 * OptionHeader in its first cell. It also carries a name, a key and an item collection that is
 * given this control as its owner.
 */
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    internal class OptionBase:UIUserControl
    {
        internal TableLayoutPanel m_tableLayoutPanel;
        private string m_name;
        private string m_key;
        private OptionHeader m_optionHeader;
        private OptionItemCollection m_items;

        public OptionBase()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            m_items = new OptionItemCollection(this);
            m_optionHeader = new OptionHeader();
            // InitializeComponent must run first because it creates the table panel. The header
            // always sits in column 0, row 0.
            m_tableLayoutPanel.Controls.Add(m_optionHeader, 0, 0);
        }

        public override string ToString()
        {
            // Returns OptionName, which is null until it is set.
            return m_name;
        }

        public string OptionName
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        public string Key
        {
            get
            {
                return m_key;
            }
            set
            {
                m_key = value;
            }
        }

        public OptionHeader Header
        {
            get
            {
                return m_optionHeader;
            }
        }

        public OptionItemCollection Items
        {
            get
            {
                return m_items;
            }
        }

        private void InitializeComponent()
        {
            this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            //
            // m_tableLayoutPanel
            //
            this.m_tableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.m_tableLayoutPanel.ColumnCount = 1;
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.RowCount = 1;
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.Size = new System.Drawing.Size(433, 360);
            this.m_tableLayoutPanel.TabIndex = 0;
            //
            // OptionBase
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.m_tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OptionBase";
            this.Size = new System.Drawing.Size(433, 360);
            this.ResumeLayout(false);

        }
    }
}
