/*
 * Runs an external license tool with the "-i" argument in a hidden window, and shows a small
 * topmost status window on its own thread until the tool exits. Main first applies the UI culture
 * from a startup XML file. It then reads a setting file next to the executable, and that file
 * names the tool relative to the executable's directory. The static m_form links the two threads:
 * StartShow runs it on a new thread, and StartClose closes it through Invoke. Most failures are
 * swallowed, so a missing file or a bad entry skips the later steps.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Threading;

namespace SuperMap.Desktop
{
    static class Program
    {
        /// <summary>
        /// 授权工具配置文件路径
        /// </summary>
        private const string SETTING_FILE_PATH = "SuperMap.Tools.LicenseToolSetting.xml";

        // form状态显示
        private static Form m_form;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The culture is set before any form exists, so the status form loads its resource
            // text and image in that culture.
            SetCurrentUICulture();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                // 1.获取授权工具配置文件
                string settingXmlPath = Path.Combine(Path.GetDirectoryName((Assembly.GetExecutingAssembly().Location)), SETTING_FILE_PATH);
                // Without the setting file, nothing is launched and Main returns at once.
                if (File.Exists(settingXmlPath))
                {
                    // 2.获取授权工具路径
                    string licenseToolPath = Program.GetLicenseToolPath(settingXmlPath);
                    // GetLicenseToolPath returns an empty string on any failure, and File.Exists
                    // on that is false, so no tool and no status window appear.
                    if (File.Exists(licenseToolPath))
                    {
                        // 构建状态界面
                        m_form = new _FormStatus();
                        
                        // 启动参数 - "-i"
                        ProcessStartInfo info = new ProcessStartInfo(licenseToolPath, "-i");
                        
                        // 显示状态界面
                        StartShow();

                        // 3.设置license
                        // 隐藏
                        info.WindowStyle = ProcessWindowStyle.Hidden;
                        // StartShow has already paused 3 seconds here, so the status window is
                        // visible before the tool starts and Main blocks on WaitForExit.
                        Process licenseToolPro = Process.Start(info);

                        // 等待工具执行完成
                        licenseToolPro.WaitForExit();

                        // 工具执行完成关闭状态界面
                        StartClose();
                    }
                }
            }
            catch
            {
                // A tool that fails to start would leave the status window's thread running.
                StartClose();
            }
        }

        /// <summary>
        /// 设置当前程序的语言为启动加载所传递的语言
        /// </summary>
        internal static void SetCurrentUICulture()
        {
            // Every failure is swallowed, so a missing or malformed startup file leaves the
            // default UI culture.
            try
            {
                string fileStartupXML = GetFullPathName(g_FileStartupXML);
                XmlNode rootNode = GetRootNode(fileStartupXML);
                string value = string.Empty;
                // When GetRootNode returns null, reading ChildNodes throws and the outer catch
                // ends the method.
                foreach (XmlNode item in rootNode.ChildNodes)
                {
                    try
                    {
                        // Names are compared case-insensitively, and every matching child is
                        // applied, so the last valid culture wins.
                        if (item.Name.ToLower().Equals(g_NodeCulture.ToLower()))
                        {
                            // A culture element without the attribute throws here, and only that
                            // element is skipped.
                            value = item.Attributes[g_AttributionCurrentUICulture].Value;
                            if (value.Length > 0)
                            {
                                try
                                {
                                    // An unknown culture name makes the CultureInfo constructor
                                    // throw, and the current culture is kept.
                                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(value);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 返回一个路径的绝对路径
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        internal static string GetFullPathName(string pathName)
        {
            // Resolves against the application base directory. For a base of X\Bin,
            // g_FileStartupXML gives X\Configuration\SuperMap.Desktop.Startup.xml.
            return GetFullPathName(AppDomain.CurrentDomain.BaseDirectory, pathName);
        }

        /// <summary>
        /// 求相对rootpath所在目录的相对路径
        /// </summary>
        /// <param name="rootPath">相对路径所基于的目录</param>
        /// <param name="pathName"></param>
        /// <returns></returns>
        internal static string GetFullPathName(string rootPath, string pathName)
        {
            // An empty pathName, or any failure, returns pathName unchanged.
            string result = pathName;
            try
            {
                if (pathName != string.Empty)
                {
                    // The current directory is process-wide, so it is saved before being pointed
                    // at rootPath, where GetFullPath resolves relative names, and then put back.
                    string currentDirectory = Environment.CurrentDirectory;
                    Environment.CurrentDirectory = rootPath;
                    result = Path.GetFullPath(pathName);
                    Environment.CurrentDirectory = currentDirectory;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 获取根节点
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <returns></returns>
        internal static XmlNode GetRootNode(string xmlFile)
        {
            XmlNode rootNode = null;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Callers may pass an already absolute path; GetFullPath returns such a path as it
                // is.
                string path = GetFullPathName(xmlFile);
                xmlDoc.Load(path);
                // Takes the second child of the document, which assumes the first is the XML
                // declaration and the second is the root element.
                rootNode = xmlDoc.ChildNodes[1];
                string xmlns = rootNode.Attributes[g_AttributionXMLNamespace].Value;
                // The root is accepted only if its xmlns, lowercased, equals g_ValueXMLNamespace;
                // a missing xmlns throws, and null is returned.
                if (!xmlns.ToLower().Equals(g_ValueXMLNamespace))
                {
                    rootNode = null;
                }
            }
            catch
            {
                rootNode = null;
            }
            return rootNode;
        }

        public const string g_FileStartupXML = @"../Configuration/SuperMap.Desktop.Startup.xml";
        public const string g_NodeCulture = "culture";
        public const string g_AttributionCurrentCulture = "currentCulture";
        public const string g_AttributionCurrentUICulture = "currentUICulture";
        public const string g_AttributionXMLNamespace = "xmlns";
        public const string g_ValueXMLNamespace = "http://www.supermap.com.cn/desktop";

        /// <summary>
        /// The form gets its own thread and message loop so Main can block in WaitForExit. The
        /// thread is not a background thread, so the process lives until the form closes.
        /// </summary>
        private static void StartShow()
        {
            try
            {
                Thread th = new Thread(Show);
                th.Start();
                Thread.Sleep(3000);
            }
            catch
            { }
        }

        private static void Show()
        {
            try
            {
                // The window handle is created on this thread when Run shows the form, which is
                // why calls from the main thread need Invoke.
                Application.Run(m_form);
            }
            catch
            { }
        }

        /// <summary>
        /// Invoke runs Close on the form's thread. If the handle does not exist yet, InvokeRequired
        /// is false and Close runs directly.
        /// </summary>
        private static void StartClose()
        {
            try
            {
                if (m_form != null)
                {
                    if (m_form.InvokeRequired)
                    {
                        m_form.Invoke(new ThreadStart(Close));
                    }
                    else
                    {
                        Close();
                    }
                }
            }
            catch
            { }
        }

        private static void Close()
        {
            try
            {
                if (m_form != null)
                {
                    // Closing the form passed to Application.Run ends that message loop and lets
                    // its thread finish.
                    m_form.Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 通过借助授权工具配置文件获取授权工具路径.
        /// </summary>
        /// <param name="settingXmlPath">授权工具配置文件路径</param>
        /// <returns></returns>
        internal static string GetLicenseToolPath(string settingXmlPath)
        {
            // Stays empty when no "assembly" element exists or the file cannot be loaded.
            string path = string.Empty;
            try
            {
                XmlDocument xdDoc = new XmlDocument();
                xdDoc.Load(settingXmlPath);
                
                // 查找节点
                XmlNodeList items = xdDoc.GetElementsByTagName("assembly");
                if (items != null && items.Count > 0)
                {
                    // Only the first "assembly" element in the document is used. Its text is
                    // combined with the executable's directory, and Path.Combine returns an
                    // absolute text unchanged.
                    path = Path.Combine(Path.GetDirectoryName((Assembly.GetExecutingAssembly().Location)), items[0].InnerText);
                }
            }
            catch
            {
            }
            return path;
        }
    }

    /// <summary>
    /// 做运行状态指示
    /// </summary>
    public class _FormStatus : System.Windows.Forms.Form
    {
        #region 设计器字段
        private System.ComponentModel.IContainer components;
        #endregion

        private System.Windows.Forms.Label m_labelMessage;

        private System.Windows.Forms.PictureBox m_pictureBox;

        private System.Windows.Forms.Timer m_timer;

        /// <summary>
        /// The base status text that the dot animation resets to.
        /// </summary>
        private string m_statuMSG;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_labelMessage = new System.Windows.Forms.Label();
            this.m_pictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelMessage
            // 
            this.m_labelMessage.AutoSize = true;
            this.m_labelMessage.Location = new System.Drawing.Point(55, 24);
            this.m_labelMessage.Name = "m_labelMessage";
            this.m_labelMessage.Size = new System.Drawing.Size(47, 12);
            this.m_labelMessage.TabIndex = 0;
            this.m_labelMessage.Text = "Message";
            // 
            // m_pictureBox
            // 
            this.m_pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_pictureBox.Location = new System.Drawing.Point(24, 22);
            this.m_pictureBox.Name = "m_pictureBox";
            this.m_pictureBox.Size = new System.Drawing.Size(25, 25);
            this.m_pictureBox.TabIndex = 1;
            this.m_pictureBox.TabStop = false;
            // 
            // FormStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 61);
            this.Controls.Add(this.m_pictureBox);
            this.Controls.Add(this.m_labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "_FormStatus";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormStatus";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The timer is created here rather than added to components, so Dispose does not release
        /// it; OnClosing does.
        /// </summary>
        public _FormStatus()
        {
            InitializeComponent();
            this.Text = Properties.LicenseInstallerResources.String_Form_SettingLicense;
            m_statuMSG = Properties.LicenseInstallerResources.String_Msg_SettingLicense;
            
            m_pictureBox.Image = Properties.LicenseInstallerResources.Image_Running;

            m_labelMessage.Text = m_statuMSG;

            m_timer = new System.Windows.Forms.Timer();
            m_timer.Interval = 1000;
            m_timer.Tick += new EventHandler(m_timer_Tick);
        }

        /// <summary>
        /// Starting the timer on load makes the ticks run on the form's own thread.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            m_timer.Start();
            base.OnLoad(e);
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // With a base text of "M", the ticks go "M.", "M..", "M..." and then back to "M",
                // a four-second cycle.
                if (m_labelMessage.Text.Contains("..."))
                {
                    m_labelMessage.Text = m_statuMSG;
                }
                else
                {
                    m_labelMessage.Text = m_labelMessage.Text + ".";
                    this.Invalidate();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The timer is stopped, disposed and set to null, so a second close skips this block.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer.Dispose();
                m_timer = null;
            }
            base.OnClosing(e);
        }
    }
}
