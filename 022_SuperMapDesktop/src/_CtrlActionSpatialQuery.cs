/*
 * Keeps one modeless _FormSpatialQuery, owned by the main form, and points it at whichever form is
 * active. Run records the function use, discards a query window that still exists but is hidden,
 * and creates and shows a new one when none exists. The FormClosed handler disposes the window and
 * clears the field, so the next Run builds a fresh one. Activated retargets CurrentForm when the
 * active form changes, and Deactivate clears it when the form being left is the one tracked.
 * Enable requires at least one workspace datasource and an active map or scene form.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionSpatialQuery : CtrlAction
    {
        /// <summary>
        /// Null while no query window exists; it is set back to null on close and on discard, which
        /// tells Run to build a new one.
        /// </summary>
        private _FormSpatialQuery m_formSpatialQuery;
        private IForm m_form;

        public _CtrlActionSpatialQuery()
        {
        }

        public _CtrlActionSpatialQuery(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Activated(object sender, EventArgs e)
        {
            // Reassigns only when the target differs; for example, switching from one map window
            // to another updates the query window's target.
            if (m_formSpatialQuery != null && m_formSpatialQuery.CurrentForm != Application.ActiveForm)
            {
                m_formSpatialQuery.CurrentForm = Application.ActiveForm;
            }
        }

        public override void Deactivate(object sender, EventArgs e)
        {
            // Compared with sender, so deactivating any other form leaves the target unchanged.
            if (m_formSpatialQuery != null && m_formSpatialQuery.CurrentForm == sender)
            {
                m_formSpatialQuery.CurrentForm = null;
            }
        }

        private void m_formSpatialQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_formSpatialQuery.Dispose();
                m_formSpatialQuery = null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        public override void Run()
        {
            try
            {
                // The function use is recorded before any window check, so every invocation
                // counts, even when the existing window is kept.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.EDITOR_RULER);
                IForm mForm = Application.ActiveForm;

                    // A window that exists but is hidden is closed and dropped so that a new one
                    // is made below; a visible window is left as it is, and Run does nothing more.
                    if (m_formSpatialQuery != null && !m_formSpatialQuery.IsDisposed && !m_formSpatialQuery.Visible)
                    {
                        m_formSpatialQuery.Close();
                        m_formSpatialQuery = null;
                    }
                    if (m_formSpatialQuery == null)
                    {
                        m_formSpatialQuery = new _FormSpatialQuery();
                        m_formSpatialQuery.FormClosed += new FormClosedEventHandler(m_formSpatialQuery_FormClosed);
                        Form mainForm = Application.ActiveForm as Form;
                        // A minimized owner is restored first; otherwise the owned window would
                        // stay hidden along with it.
                        if (mainForm.WindowState == FormWindowState.Minimized)
                        {
                            mainForm.WindowState = FormWindowState.Normal;
                        }
                        m_formSpatialQuery.CurrentForm = Application.ActiveForm;
			            m_formSpatialQuery.Show(mainForm);
                    }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        private void form_Activated(object sender, EventArgs e)
        {
            try
            {
                if (m_formSpatialQuery != null && !m_formSpatialQuery.IsDisposed && !m_formSpatialQuery.Visible && !m_formSpatialQuery.IsQuery)
                {
                    m_formSpatialQuery.Visible = true;
                }
            }
            catch
            { }
        }

        private void form_Deactivate(object sender, EventArgs e)
        {
            try
            {
                Form f = Application.ActiveForm as Form;
                if (f == null || f != this.m_form)
                {
                    if (m_formSpatialQuery != null && !m_formSpatialQuery.IsDisposed && m_formSpatialQuery.Visible)
                    {
                        m_formSpatialQuery.Visible = false;
                    }
                }
            }
            catch
            { }
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (m_formSpatialQuery != null)
                {
                    m_formSpatialQuery.Close();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        public override bool Enable()
        {
            return Application.ActiveApplication.Workspace.Datasources.Count > 0 && ((Application.ActiveForm as IFormMap) != null || (Application.ActiveForm as IFormScene) != null);
        }
    }
}
