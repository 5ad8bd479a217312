/*
 * A login dialog that sends the user name and password to a web login URL and reads an XML reply.
 * On success it stores the user ID and session cookie in the shared _Config.User. It closes with
 * true only when a cookie was obtained. On load it fills in the saved name and password from
 * _Config. Checking auto-login also checks keep-password, and the settings are saved when the
 * window closes.
 */
using System;
using System.Windows;
using System.Xml;
using System.Windows.Input;

namespace PluginsManager 
{
    /// <summary>
    /// WindowLogin.xaml 的交互逻辑
    /// </summary>
    public partial class WindowLogin : WindowNoBorder
    {
        public string UserName
        {
            get { return m_textboxUserName.Text; }
            set { m_textboxUserName.Text = value; }
        }
        public WindowLogin()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(WindowLogin_Loaded);

            DragMoveHeight = 50;
        }

        private void WindowLogin_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //初始化控件值
                if (_Config.User != null)
                {
                    if (_Config.User.Name.Length > 0)
                    {
                        this.m_textboxUserName.Text = _Config.User.Name;
                    }
                    // The saved password is shown only when the setting to save passwords is on as
                    // well.
                    if (_Config.User.PassWord.Length > 0 && _Config.Setting.IsSavePassword)
                    {
                        this.m_textboxPassWS.Password = _Config.User.PassWord;
                        this.m_checkBoxKeepPassWD.IsChecked = true;
                    }
                }
                if (_Config.Setting.IsAutoLogin)
                {
                    this.m_checkBoxAutoLogin.IsChecked = true;
                }
                this.m_textboxUserName.Focus();
                CheckEnabled();
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_buttonLogin_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;
            try
            {
                //得到Url
                string loginUrl = _WebAPIs.GetLoginUrl(m_textboxUserName.Text, m_textboxPassWS.Password);
                //获取XML
                string userDataXml = _Toolkit.GetWebContent(loginUrl);
                //如果此处验证失败，则User的属性全是Empty
                _Config.User = new User();
                _Config.User.Name = m_textboxUserName.Text;
                if (userDataXml.Length > 0)
                {
                    XmlDocument document = new XmlDocument();
                    // With no resolver, external resources named in the reply are not fetched.
                    document.XmlResolver = null;
                    document.InnerXml = userDataXml;
                    // The second child node is taken as the root element, so the reply is expected
                    // to have another node, such as an XML declaration, in front of it.
                    XmlNode xmlNode = document.ChildNodes[1];
                    string check = xmlNode["check"].InnerText;
                    // bool.Parse throws on anything other than true or false, ignoring case; the
                    // catch below logs it and the login counts as failed.
                    if (bool.Parse(check))
                    {
                        _Config.User.ID = xmlNode["message"].InnerText;//UserID
                        // This tests the raw reply text, not the element. When no cookie is
                        // present, the same URL is requested again and the cookie is read from the
                        // second reply.
                        if (userDataXml.Contains("cookie"))//已包含cookie
                        {
                            _Config.User.Cookie = xmlNode["cookie"].InnerText;
                        }
                        else//未包含cookie，执行刷新操作
                        {
                            string sendRequestAfter = _Toolkit.GetWebContent(loginUrl);
                            if (sendRequestAfter.Length > 0)
                            {
                                XmlDocument docAfter = new XmlDocument();
                                docAfter.XmlResolver = null;
                                docAfter.InnerXml = sendRequestAfter;
                                XmlNode xmlNodeAfter = docAfter.ChildNodes[1];
                                _Config.User.Cookie = xmlNodeAfter["cookie"].InnerText;
                            }
                        }
                    }
                }
                if (m_checkBoxKeepPassWD.IsChecked == true)
                {
                    _Config.User.PassWord = this.m_textboxPassWS.Password;
                }
                else
                {
                    _Config.User.PassWord = string.Empty;
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            // The cursor is reset after the try and catch, so it comes back even when the login
            // throws.
            this.Cursor = System.Windows.Input.Cursors.Arrow;
            //登陆是否成功
            if (_Config.User.Cookie.Length > 0)
            {
                this.DialogResult = true;
            }
            else
            {
                this.DialogResult = null;
            }
        }

        private void m_buttonClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = false;
            }
            catch (Exception ex)
            {
            }
        }

        private void m_textboxUserName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                CheckEnabled();
            }
            catch (Exception ex)
            {
            }
        }
        private void m_textboxPassWS_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
        }
        private void CheckEnabled()
        {
        }

        private void m_labelRegister_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _Toolkit.OpenInBrowser(_WebAPIs.WebRegisterUrl);
        }

        /// <summary>
        /// Only a check the user makes, while the checkbox has focus, also turns on keep-password.
        /// The check set in the Loaded handler does not force it.
        /// </summary>
        private void m_checkBoxAutoLogin_Checked(object sender, RoutedEventArgs e)
        {
            if (m_checkBoxAutoLogin.IsFocused)
            {
                m_checkBoxKeepPassWD.IsChecked = true;
            }
        }

        private void m_checkBoxKeepPassWD_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking clears the stored password right away, before any login is tried.
            _Config.User.PassWord = string.Empty;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _Config.Setting.Save();
        }

        private void m_panelBody_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _Toolkit.OpenInBrowser(_WebAPIs.WebRegisterUrl);
        }

        private void m_labelFindPassWD_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _Toolkit.OpenInBrowser(_WebAPIs.WebForgetPasswordrUrl);
        }
    }
}
