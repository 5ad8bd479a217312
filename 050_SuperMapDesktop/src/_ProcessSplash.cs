/*
 * Builds the startup splash screen. SplashFormShowing reads the splash section of the startup
 * configuration file, hands its script and image children to Application, and then either runs a
 * configured control action or falls back to a config-driven or default layout. The layout helpers
 * load images through GetImageByPath and add pictures and labels to the application's splash form.
 * Only InitializeSplashDefault records the message label that OutputMessage updates, so that
 * method must have run before OutputMessage is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;
using SuperMap;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _ProcessSplash
    {
        /// <summary>
        /// Signature used to marshal a text update onto the label's UI thread through BeginInvoke.
        /// </summary>
        internal delegate bool _OutputMessage(string message);

        internal static Point g_CompanyLocation = new Point(379, 243);
        internal static Point g_UserLocation = new Point(379, 259);
        /// <summary>
        /// Position given to the seeded default text when the configuration supplies no texts.
        /// </summary>
        internal static Point g_MessageLocation = new Point(12, 251);
        /// <summary>
        /// Color given to that seeded default text.
        /// </summary>
        internal static Color g_DefaultForeColor = Color.FromArgb(255, 1, 120, 210);

        /// <summary>
        /// Set only by InitializeSplashDefault; it stays null on the script and config paths.
        /// </summary>
        private static System.Windows.Forms.Label g_MessageLabel = null;

        private static bool MessageLabelOutputMessage(string message)
        {
            // Runs on the thread that owns the label, queued there by OutputMessage.
            g_MessageLabel.Text = message;
            return true;
        }
        public static bool OutputMessage(string message)
        {
            _OutputMessage delegateOutput = new _OutputMessage(MessageLabelOutputMessage);
            // BeginInvoke queues the update on the label's owning thread and returns at once, so
            // true comes back before the text changes. The label must exist and have a window
            // handle.
            g_MessageLabel.BeginInvoke(delegateOutput, new object[] { message });
            return true;
        }

        public static void SplashFormShowing()
        {
            try
            {
                //启动画面的初始化
                //获取配置文件的根节点
                string fileName = CommonToolkit.PathWrap.GetFullPathName("../Configuration/SuperMap.Desktop.Startup.xml");
                // Root of the startup configuration; its direct children are searched for the
                // splash section.
                XmlNode xmlNodeRoot = CommonToolkit.XmlWrap.GetRootNode(fileName);

                //查询"splash"配置节点,若获取到,则开始获取其相应的属性和节点数据
                string strEnabled = string.Empty;
                foreach (XmlNode xmlNode in xmlNodeRoot.ChildNodes)
                {
                    // Names are compared in lower case, so 'Splash' also matches. Only the first
                    // matching section is read, because of the break below.
                    if (xmlNode.Name.ToLower().Equals("splash".ToLower()))
                    {
                        // A missing enabled attribute throws here and lands in the catch below.
                        // Any value other than 'true', in any letter case, turns the splash off.
                        strEnabled = xmlNode.Attributes["enabled"].Value;
                        GlobalParameters.ShowSplash = strEnabled.ToLower().Equals("true".ToLower());

                        foreach (XmlNode xnd in xmlNode.ChildNodes)
                        {
                            if (xnd.Name.ToLower().Equals("script".ToLower()))
                            {
                                // Script and image settings are handed to Application for parsing;
                                // children with other names are ignored.
                                Application.SplashScriptFromXml(xnd);
                            }
                            else if (xnd.Name.ToLower().Equals("splashItems".ToLower()))
                            {
                                Application.SplashImageFromXml(xnd);
                            }
                        }

                        break;
                    }
                }

                //如果需要显示启动画面,则取出相应的可变信息,包括文本、图片
                if (GlobalParameters.ShowSplash)
                {
                    // InitializeSplashDefault reads g_foreTexts[0], so an empty list is first
                    // seeded with one empty bold text at the default message position and color.
                    if (_XMLTag.g_foreTexts.Count == 0)
                    {
                        _XMLTag.ForeText text = default(_XMLTag.ForeText);
                        text.m_Text = string.Empty;
                        text.m_Color = g_DefaultForeColor;
                        text.m_Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
                        text.m_Location = g_MessageLocation;

                        _XMLTag.g_foreTexts.Add(text);
                    }

                    // When the script flag is set, a control action is built from the script's
                    // action name, assembly name and CDATA code, and then run. If none can be
                    // built the flag is cleared, so the layout paths below still run.
                    bool blnEnabled = _XMLTag.g_valueScriptEnabled;
                    if (blnEnabled)
                    {
                        string strCode = _XMLTag.m_cDataValue;
                        ICtrlAction ctrlAction = CommonToolkit.CtrlActionWrap.GetCtrlAction(_XMLTag.g_valueScriptOnAction, _XMLTag.g_valueScriptAssemblyName, strCode, (IBaseItem)null, (IForm)null, string.Empty);
                        if (ctrlAction != null)
                        {
                            ctrlAction.Run();
                        }
                        else
                        {
                            blnEnabled = false;
                        }
                    }

                    // A script that ran replaces both layout paths; otherwise a configured splash
                    // file selects the config layout.
                    if (!blnEnabled)
                    {
                        //读取配置文件的形式始终优先于其他形式
                        if (GlobalParameters.SplashFilePath.Length > 0)
                        {
                            InitializeSplashFromConfig();
                        }
                        else
                        {
                            InitializeSplashDefault();
                        }
                    }
                }
            }
            catch
            {
                // Any exception while reading or setting up falls back to the default splash, but
                // only when ShowSplash was already true at that point.
                if (GlobalParameters.ShowSplash)
                {
                    InitializeSplashDefault();
                }
            }
        }

        public static System.Drawing.Bitmap GetImageByPath(string fileName)
        {
            Bitmap image = null;
            string strFile = string.Empty;
            // Example: for 'Images/a.png' that is not found relative to the current directory, the
            // copy under the base directory is tried next, then Logo_Desktop.gif in the base
            // directory.
            if (File.Exists(fileName))
            {
                strFile = fileName;
            }
            else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + fileName))
            {
                strFile = AppDomain.CurrentDomain.BaseDirectory + fileName;
            }
            else
            {
                strFile = AppDomain.CurrentDomain.BaseDirectory + @"Logo_Desktop.gif";
            }
            strFile = CommonToolkit.PathWrap.GetFullPathName(strFile);
            try
            {
                // A missing or unreadable file leaves image null; the splash initializers then use
                // the embedded logo or skip the picture.
                image = new Bitmap(strFile);
            }
            catch
            {
            }
            return image;
        }

        public static void InitializeSplashDefault()
        {
            try
            {
                // The background comes from SplashFilePath when it is set, otherwise from
                // Logo_Desktop.gif beside the executable, and finally from the embedded resource
                // if neither loads.
                string strSplashFilePath = AppDomain.CurrentDomain.BaseDirectory + @"Logo_Desktop.gif";
                if (GlobalParameters.SplashFilePath != "")
                {
                    strSplashFilePath = CommonToolkit.PathWrap.GetFullPathName(GlobalParameters.SplashFilePath);
                }
                Bitmap bitmap = GetImageByPath(strSplashFilePath);
                if (bitmap == null)
                {
                    bitmap = CoreResources.Logo_Desktop;
                }
                Application.ActiveApplication.SplashForm.BackgroundImage = bitmap;


                // Only the first configured text is shown, and its label becomes the target of
                // later OutputMessage calls.
                Label label = new Label();
                label.Font = _XMLTag.g_foreTexts[0].m_Font;
                label.ForeColor = _XMLTag.g_foreTexts[0].m_Color;
                label.Text = _XMLTag.g_foreTexts[0].m_Text;
                label.Location = _XMLTag.g_foreTexts[0].m_Location;
                label.BackColor = Color.Transparent;
                label.AutoSize = true;
                label.BorderStyle = BorderStyle.None;
                label.TextAlign = ContentAlignment.MiddleRight;
                Application.ActiveApplication.SplashForm.Controls.Add(label);

                g_MessageLabel = label;
            }
            catch
            {
            }
        }

        public static void InitializeSplashFromScript(string scriptCode)
        {
            try
            {
                // Default reference assemblies are added before the C# snippet is compiled and
                // run; any error is swallowed.
                Application.ActiveApplication.Script.AddDefaultReferenceAssemblies();
                Application.ActiveApplication.Script.CompileRunCodeSnippet(CodeType.CSharp, scriptCode);
            }
            catch
            {
            }
        }

        public static void InitializeSplashFromConfig()
        {
            try
            {
                Bitmap bitmap = GetImageByPath(GlobalParameters.SplashFilePath);
                if (bitmap == null)
                {
                    bitmap = CoreResources.Logo_Desktop;
                }
                Application.ActiveApplication.SplashForm.BackgroundImage = bitmap;

                // Images are added before texts. Each helper has its own catch, so a failure among
                // the images stops the remaining images but not the texts.
                InitializeSplashImageFromConfig(_XMLTag.g_foreImages);

                InitializeSplashMessageFromConfig(_XMLTag.g_foreTexts);
            }
            catch
            {
            }
        }

        public static void InitializeSplashImageFromConfig(List<_XMLTag.ForeImage> images)
        {
            try
            {
                Bitmap bitmap;
                PictureBox picBox;

                foreach (_XMLTag.ForeImage foreImage in images)
                {
                    bitmap = GetImageByPath(foreImage.m_FilePath);

                    if (bitmap != null)
                    {
                        // Pixels of m_TransparentColor become transparent before the picture is
                        // placed at m_Location with size m_Size. Files that fail to load are
                        // skipped.
                        bitmap.MakeTransparent(foreImage.m_TransparentColor);

                        picBox = new PictureBox();
                        picBox.BackColor = Color.Transparent;
                        picBox.Image = bitmap;
                        picBox.SizeMode = PictureBoxSizeMode.AutoSize;
                        picBox.Location = foreImage.m_Location;
                        picBox.Size = foreImage.m_Size;
                        picBox.SizeMode = PictureBoxSizeMode.StretchImage;
                        Application.ActiveApplication.SplashForm.Controls.Add(picBox);
                    }
                }
            }
            catch
            {
            }
        }

        public static void InitializeSplashMessageFromConfig(List<_XMLTag.ForeText> messages)
        {
            try
            {
                Label label;

                foreach (_XMLTag.ForeText message in messages)
                {
                    // Each configured text gets its own auto-sized, transparent label, and none of
                    // these labels is kept for OutputMessage.
                    label = new Label();
                    label.BackColor = Color.Transparent;
                    label.AutoSize = true;
                    label.BorderStyle = BorderStyle.None;
                    label.ForeColor = message.m_Color;
                    label.Text = message.m_Text;
                    label.Location = message.m_Location;
                    label.Font = message.m_Font;
                    Application.ActiveApplication.SplashForm.Controls.Add(label);
                }
            }
            catch
            {
            }
        }
    }
}
