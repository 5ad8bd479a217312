/*
 * Two-tab dialog for the current layout's paper. The first tab hosts a _PaperSize control and the
 * second a _PaperMargin control, both seeded with the same paper size, orientation, margin, width
 * and height. Each control keeps its own copy, so switching tabs copies shared values from the tab
 * being left into the tab being shown and redraws its preview. OK writes the values back to the
 * layout and refreshes it. The dialog then closes only if the margin control permits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    public partial class _FormPaperSetting : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Both are created in InitControls; they stay null if that step fails.
        /// </summary>
        private _PaperSize m_userControlPaperSize;
        private _PaperMargin m_userControlPaperMargin;
        /// <summary>
        /// nActive is the tab index to open: 0 is paper and 1 is margin. An out-of-range index
        /// makes SelectTab throw, and InitControls swallows that.
        /// </summary>
        public _FormPaperSetting(int nActive)
        {
            InitializeComponent();
            this.Load += new EventHandler(this._FormPaperSetting_Load);
            this.m_tabControl.SelectedIndexChanged += new EventHandler(m_tabControl_SelectedIndexChanged);
            // Must follow InitializeComponent, because it adds controls into the designer's tab
            // pages.
            InitControls(nActive);
        }
        private void _FormPaperSetting_Load(object sender, EventArgs e)
        {
            this.ProcessUIString();
        }
        private void ProcessUIString()
        {
            try
            {
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_tabPagePaper.Text = LayoutViewResources.String_TabPagePaper;
                this.m_tabPagePaperMargin.Text = LayoutViewResources.String_TabPageMargin;
                this.Text = LayoutViewResources.String_FormPaperSetting_FormText;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
        
        /// <summary>
        /// Both controls receive identical starting values from mapLayout.Paper. Any exception,
        /// such as no current layout, is swallowed silently.
        /// </summary>
        private void InitControls(int nActive)
        {
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                MapLayout mapLayout = formLayout.MapLayoutControl.MapLayout;
                m_userControlPaperSize = new _PaperSize(mapLayout.Paper.Size,
                                                           mapLayout.Paper.Orientation,
                                                           mapLayout.Paper.Margin,
                                                           mapLayout.Paper.Width,
                                                           mapLayout.Paper.Height);

                m_userControlPaperMargin = new _PaperMargin(mapLayout.Paper.Size,
                                                               mapLayout.Paper.Orientation,
                                                               mapLayout.Paper.Margin,
                                                               mapLayout.Paper.Width,
                                                               mapLayout.Paper.Height);
                // Page 0 hosts the size control and page 1 the margin control; Dock.Fill makes
                // each fill its page.
                this.m_tabControl.TabPages[0].Controls.Add(m_userControlPaperSize);
                m_userControlPaperSize.Dock = DockStyle.Fill;
                this.m_tabControl.TabPages[1].Controls.Add(m_userControlPaperMargin);
                m_userControlPaperMargin.Dock = DockStyle.Fill;

                // Selects the requested page once both pages are populated.
                this.m_tabControl.SelectTab(nActive);

            }
            catch
            {
            }
        }

        private void m_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With only two tabs, index 0 means the margin tab was just left. It supplies only
            // orientation and margin, because size and custom dimensions are edited only on the
            // size tab.
            if (this.m_tabControl.SelectedIndex == 0)
            {
                m_userControlPaperSize.PaperOrientation = m_userControlPaperMargin.PaperOrientation;
                m_userControlPaperSize.PaperMargin = m_userControlPaperMargin.PaperMargin;
                m_userControlPaperSize.UpdatePriviewImage();
            }
            else
            {
                // The margin tab gets all four values, including SizeValue, so its preview matches
                // custom dimensions.
                m_userControlPaperMargin.PaperOrientation = m_userControlPaperSize.PaperOrientation;
                m_userControlPaperMargin.PaperSize = m_userControlPaperSize.PaperSize;
                m_userControlPaperMargin.PaperMargin = m_userControlPaperSize.PaperMargin;
                m_userControlPaperMargin.SizeValue = m_userControlPaperSize.SizeValue;
                m_userControlPaperMargin.UpdatePriviewImage();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                MapLayout mapLayout = formLayout.MapLayoutControl.MapLayout;

                // Paper values are written only once the size control reports itself initialized;
                // the refresh below runs either way.
                if (m_userControlPaperSize.UserControlInited)
                {
                    // Orientation is taken from the visible tab, since the hidden one is only
                    // updated on the next tab switch. For example, if orientation is changed on
                    // the margin tab and OK is pressed there, the margin control's value is used.
                    mapLayout.Paper.Orientation = this.m_tabControl.SelectedIndex == 1 ? m_userControlPaperMargin.PaperOrientation : m_userControlPaperSize.PaperOrientation;
                    mapLayout.Paper.Size = m_userControlPaperSize.PaperSize;

                    // Width and height are copied only for UserDefined; for other sizes only the
                    // Size value is assigned.
                    if (mapLayout.Paper.Size == PaperSize.UserDefined)
                    {
                        mapLayout.Paper.Width = m_userControlPaperSize.SizeValue.Width;
                        mapLayout.Paper.Height = m_userControlPaperSize.SizeValue.Height;
                    }

                    // The margin always comes from the margin control, whichever tab is visible.
                    mapLayout.Paper.Margin = m_userControlPaperMargin.PaperMargin;
                }
                mapLayout.Refresh();
                // The dialog closes with OK if the margin control is uninitialized or reports
                // PaperMarginEnable. Otherwise it stays open, although the paper values above have
                // already been applied.
                if ((m_userControlPaperMargin.UserControlInited && m_userControlPaperMargin.PaperMarginEnable) || !m_userControlPaperMargin.UserControlInited)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // Any failure while applying is logged, and the dialog closes as cancelled.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also gives this button DialogResult.Cancel, so the result is Cancel
                // either way.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                this.DialogResult = DialogResult.Cancel;
            }
        }


    }
}
