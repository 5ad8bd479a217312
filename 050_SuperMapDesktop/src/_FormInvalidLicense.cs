/*
 * Shows a license-error dialog. OK starts the license tool executable if it exists under the
 * application folder and then closes the form; Cancel only closes it. After starting the tool, the
 * form keeps the Process in m_process and attaches Exited and Disposed handlers through
 * WeakEventHandler wrappers. Either handler clears m_process through ProcessExit.
 */
using SuperMap.Data;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using SuperMap.Desktop.Properties;
using System.IO;
using System.Security.Permissions;
using System.Security;
namespace SuperMap.Desktop
{
    internal partial class _FormInvalidLicense : Form
    {
        /// <summary>
        /// Combined with AppDomain.CurrentDomain.BaseDirectory. Path.Combine keeps the ../ segment,
        /// and the file system resolves it to a folder beside the application folder.
        /// </summary>
        private static string m_licenseToolPath = @"../Tools/SuperMapLicenseCenter/SuperMap.LicenseCenter.exe";

        private Process m_process;
        /// <summary>
        /// The wrapped delegates are also stored in fields, which keeps them referenced for as long
        /// as the form is.
        /// </summary>
        private EventHandler WeakExitEventDelegate;
        private EventHandler WeakDisposedEventDelegate;

        public _FormInvalidLicense()
        {
            InitializeComponent();
            // Has to run after InitializeComponent, because it sets text on controls that
            // InitializeComponent creates.
            InitializeResources();
        }

        private void InitializeResources()
        {
            // Any failure to read resources is swallowed, which leaves the English texts set in
            // the designer file.
            try
            {
                this.Text = SuperMap.Desktop.Properties.CoreResources.String_LicenseErrorTitle;
                this.m_label.Text = SuperMap.Desktop.Properties.CoreResources.String_LicenseError;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch
            {
            }
        }

        private void m_buttonOpenLicenseTool_Click(object sender, EventArgs e)
        {
            try
            {
                OpenLicenseTool();
            }
            catch
            {
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The form closes whether or not the tool was found, because OpenLicenseTool
                // catches and logs its own errors.
                OpenLicenseTool();
                this.Close();
            }
            catch
            {
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        internal bool OpenLicenseTool()
        {
            bool retvalue = false;
            try
            {
                string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_licenseToolPath);
                // When the executable is missing, nothing is started and no handler is attached.
                if (File.Exists(fileName))
                {
                    m_process = Process.Start(fileName);

                    this.WeakExitEventDelegate = new EventHandler(m_process_Exited);
                    WeakEventHandler weakExitHandler = new WeakEventHandler(this.WeakExitEventDelegate);
                    // Each wrapper gets a RemoveDelegateCode lambda that detaches it from
                    // m_process. The lambda reads the field when it runs, not when it is created.
                    weakExitHandler.RemoveDelegateCode = weakEventHandler => m_process.Exited -= weakEventHandler;
                    m_process.Exited += (EventHandler)weakExitHandler;

                    this.WeakDisposedEventDelegate = new EventHandler(m_process_Disposed);
                    WeakEventHandler weakDisposedHandler = new WeakEventHandler(this.WeakDisposedEventDelegate);
                    weakDisposedHandler.RemoveDelegateCode = weakEventHandler => m_process.Disposed -= weakEventHandler;
                    m_process.Disposed += (EventHandler)weakDisposedHandler;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retvalue;
        }

        private void m_process_Exited(object sender, EventArgs e)
        {
            try
            {
                ProcessExit(sender as Process);
            }
            catch { }
        }

        private void m_process_Disposed(object sender, EventArgs e)
        {
            try
            {
                ProcessExit(sender as Process);
            }
            catch { }
        }

        private void ProcessExit(Process process)
        {
            try
            {
                // Unsubscribes using new delegates for the same methods, then clears m_process so
                // the form drops its reference to the process. Any error is swallowed.
                process.Exited -= new EventHandler(m_process_Exited);
                process.Disposed -= new EventHandler(m_process_Disposed);
                m_process = null;
            }
            catch
            {
            }
        }
    }
}
