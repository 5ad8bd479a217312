using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The spatial query window that the spatial query command shows beside the active map or scene window: it holds
    /// the spatial query control, bound to the form set as CurrentForm; OK runs the query while the control allows it.
    /// IsQuery is true while a query runs, so that the command does not show the window again meanwhile.
    /// </summary>
    internal class _FormSpatialQuery : Form
    {
        private SpatialQueryControl m_spatialQueryControl;
        private Button m_buttonOK;

        public _FormSpatialQuery()
        {
            Text = AssistanceResources.String_SpatialQuery;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new Size(560, 600);
            m_spatialQueryControl = new SpatialQueryControl { Dock = DockStyle.Fill };
            m_spatialQueryControl.EnableButtonOK += new EventHandler(m_spatialQueryControl_EnableButtonOK);
            m_buttonOK = new Button { Name = "m_buttonOK", Text = Resources.String_Button_OK, Enabled = false, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(388, 8) };
            m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            Button buttonClose = new Button { Name = "m_buttonClose", Text = Resources.String_Button_Close, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(472, 8) };
            buttonClose.Click += delegate { Close(); };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 38, Width = ClientSize.Width };
            buttons.Controls.Add(m_buttonOK);
            buttons.Controls.Add(buttonClose);
            Controls.Add(m_spatialQueryControl);
            Controls.Add(buttons);
            CancelButton = buttonClose;
        }

        public IForm CurrentForm
        {
            get { return m_spatialQueryControl.CurrentForm; }
            set { m_spatialQueryControl.CurrentForm = value; }
        }

        public bool IsQuery { get; private set; }

        private void m_spatialQueryControl_EnableButtonOK(object sender, EventArgs e)
        {
            m_buttonOK.Enabled = m_spatialQueryControl.ButtonOK;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                IsQuery = true;
                m_spatialQueryControl.Query();
            }
            finally
            {
                IsQuery = false;
            }
        }
    }
}
