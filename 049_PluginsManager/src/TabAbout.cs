/*
 * Shows the running program's version on the About tab. When the check-update text is clicked, it
 * fetches a version document from the web API and compares its manager version with the local one.
 * It then either starts an update through ManagerApp.UpdateProgram or reports that no newer
 * version exists.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using winforms = System.Windows.Forms;
using System.Xml;

namespace PluginsManager
{
    /// <summary>
    /// TabAbout.xaml 的交互逻辑
    /// </summary>
    public partial class TabAbout : UserControl
    {
        public TabAbout()
        {
            InitializeComponent();
        }

        #region 内部函数及事件

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                m_textVersion.Text = string.Format(
                    PluginsManager.Properties.Resources.String_CurrentVersionString,
                    winforms.Application.ProductVersion);
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_textCheckUpdate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Cursor = Cursors.Wait;
                Version currentversion = new Version(winforms.Application.ProductVersion);
                string remote = _Toolkit.GetWebContent(_WebAPIs.GetProgramVersionUrl(), false);
                // An empty response ends the check with no message.
                if (remote.Length > 0)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.InnerXml = remote;
                    // ChildNodes[1] is the second top-level node, which is the root element when
                    // the response begins with an XML declaration; if the node is absent, the
                    // resulting exception is logged.
                    XmlNode node = doc.ChildNodes[1]["manager"];
                    Version newversion = new Version(node.InnerText);
                    Cursor = Cursors.Arrow;
                    if (newversion > currentversion)
                    {
                        XmlNode nodeUpdateUrl = doc.ChildNodes[1]["update"];
                        Version urlversion = new Version(nodeUpdateUrl.InnerText);
                        ManagerApp.UpdateProgram(urlversion);
                    }
                    else
                    {
                        MessageBox.Show(
                            PluginsManager.Properties.Resources.String_AboutNoNewVersion,
                            PluginsManager.Properties.Resources.String_Title);
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            finally
            {
                // Restores the cursor on every path, including an empty response and any exception
                // thrown before the earlier reset.
                Cursor = Cursors.Arrow;
            }

        }

        #endregion
    }
}
