/*
 * A desktop plugin sends F1 presses and the application's help requests to a separate help window
 * process. Initialize hooks the global keyboard and installs StartHelp and the file-path ShowHelp
 * as the help manager's callbacks, and ExitInstance removes the hook. Each request first makes
 * sure SuperMap.Desktop.HelperForm.exe is running, starting it and waiting up to five seconds for
 * its window. It then builds a HelpInfo and sends its text to that window, found by title, with
 * WM_COPYDATA. The cursor position is stored in a shared static point and picks the control whose
 * help is shown.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using SuperMap.Desktop.Action;
	using System.Diagnostics;
	using SuperMap.Desktop.UI;
	using SuperMap.Desktop.Properties;
	using System.Drawing;
	using static CommonToolkit;

	class _PluginHelper : Plugin
	{
		private const int WM_COPYDATA = 0x004A;
		private static Point m_tempPoint;

		[DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		static extern bool GetCursorPos(IntPtr lpPoint);
		[DllImport("user32.dll")]
		static extern IntPtr GetForegroundWindow();
		#region //SendMessage子函数
		/// <summary>
		/// 发送WM_COPYDATA到另外一个进程
		/// </summary>
		/// <param name="hWnd">目标窗口句柄</param>
		/// <param name="msg">进程消息编号</param>
		/// <param name="wParam">消息参数</param>
		/// <param name="lParam">消息数据</param>
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern int SendMessageString(int hWnd, int msg, int wParam, ref _XMLTag.DATASTRUCTCOPYSTRING lpParam);
		#endregion


		#region // 根据窗体标题查找窗体句柄函数
		/// <summary>
		/// 根据窗体标题查找窗体句柄
		/// </summary>
		/// <param name="lpClassName"></param>
        /// <param name="lpWindowName">窗体标题</param>
        /// <returns>窗体句柄，发送错误时返回零</returns>
		[DllImport("user32.dll")]
		private static extern Int32 FindWindow(String lpClassName, String lpWindowName);
		#endregion


		#region // 设置最前SetForegroundWindow函数
		/// <summary>
		/// 设置窗体前台显示
		/// </summary>
		/// <param name="hwnd">窗体句柄</param>
		[DllImport("user32.dll")]
		private static extern int SetForegroundWindow(IntPtr hwnd);
		#endregion

		public _PluginHelper(PluginInfo pluginInfo)
			: base(pluginInfo)
		{
			// Construction fails with a LicenseException unless ApplicationInfoWrap.IsDesktop
			// returns true.
			if (!ApplicationInfoWrap.IsDesktop())
			{
				throw new LicenseException(typeof(Application));
			}
		}

		/// <summary>
		/// 插件初始化
		/// </summary>
		public override bool Initialize()
		{
			bool result = true;
			try
			{
				// If subscribing or assigning a callback throws, the stack trace is logged and
				// false is returned, with any step already done left in place.
				KeyboardWrap.HookKeyboard += CommonToolkit_HookKeyboard;//构造事件
				Application.ActiveApplication.HelpManager.ShowHelp = StartHelp;
				Application.ActiveApplication.HelpManager.ShowHelpFile = ShowHelp;

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// 当前进程是否激活
		/// </summary>
		/// <returns></returns>
        private static bool IntThisApplicatin()
        {
            bool result = false;
            // Compares the foreground window handle with each open form of this process, so help
            // reacts only while one of this application's windows is active.
            IntPtr hWnd = GetForegroundWindow();
            foreach (Form c in System.Windows.Forms.Application.OpenForms)
            {
                if (c.Handle.ToInt32() == hWnd.ToInt32())
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

		/// <summary>
		/// 系统键盘事件
		/// </summary>
		private IntPtr CommonToolkit_HookKeyboard(int code, KeyMessage message, KBDLLHOOKSTRUCT param)
		{
			//如果是F1按键，且在主程序
			if (IntThisApplicatin() && param.vkCode == (int)Keys.F1 && message == KeyMessage.KeyUp)//判断是否是F1按键
			{
				//启动帮助
				StartHelp();
			}
			// Help starts only on the F1 key-up while this application is in front, so holding the
			// key down does not repeat it; zero is returned for every key.
			return IntPtr.Zero;
		}

		/// <summary>
		/// 显示对应文件夹下的帮助
		/// </summary>
		private static void ShowHelp(string filePath)
		{
			// 帮助路径的设置
			HelpInfo helpInfo = new HelpInfo();
			// The local root is relative, the online root comes from the shared address the
			// options dialog edits, and the caller's path becomes the index page.
			helpInfo.LocalRoot = "..\\Help\\WebHelp\\";
			helpInfo.OnlineRoot = _XMLTag.OnlineHelpAddress;
			helpInfo.IndexPath = filePath;
			// 创建进程并显示进程
			CreateHelpProcess();
			ShowHelp(helpInfo);
		}

		/// <summary>
		/// 显示帮助
		/// </summary>
		private static void ShowHelp(HelpInfo helpInfo)
		{
			// 遍历当前进程窗体
			string strTarget = SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle() + CoreResources.String_MessageBox_Help;
			// The helper window is found by its title, the message box title plus a help suffix;
			// if no such window exists, nothing is sent.
			Int32 iTarget = FindWindow(null, strTarget);		// 获取附属成员窗体
			if (iTarget != 0)
			{
				// 设置传递数据
				_XMLTag.DATASTRUCTCOPYSTRING myDataStruct = new _XMLTag.DATASTRUCTCOPYSTRING();
				myDataStruct.lpData = helpInfo.ToString();
				byte[] sarr = System.Text.Encoding.Default.GetBytes(myDataStruct.lpData);
				myDataStruct.dwData = (IntPtr)100;		// 随便写的
				// cbData is the byte count in the default encoding plus one for a terminator, so a
				// 20-byte string sends 21.
				myDataStruct.cbData = sarr.Length + 1;	// 随便写的
				// 发送消息
				SendMessageString(iTarget, WM_COPYDATA, 0, ref myDataStruct);
				// 强制使发送消息窗体获得焦点
				SetForegroundWindow((IntPtr)iTarget);
			}
		}

		/// <summary>
		/// 显示控件自身对应的帮助
		/// </summary>
		private static void LocateControl(Point point)
		{
			try
			{
				// Errors from resolving the control under the point or from sending the message
				// are written to the output as a stack trace.
				HelpInfo helpInfo = _Toolkit.GetControlURL(point);
				ShowHelp(helpInfo);
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 创建帮助子进程
		/// </summary>
		private static void CreateHelpProcess()
		{
			try
			{
				string filePath = PathWrap.GetFullPathName("SuperMap.Desktop.HelperForm.exe");
				if (File.Exists(filePath))
				{
					Process[] proA = Process.GetProcessesByName("SuperMap.Desktop.HelperForm");
					Process pro = null;

					// A new helper is started only when none is running and this application is in
					// front; otherwise any existing helper window is reused.
					if (proA == null || proA.Length == 0)  //为0，说明之前没有启动帮助子进程，则创建进程
                    {
                        if (IntThisApplicatin())
                        {
                            pro = new Process();
                            pro.StartInfo.FileName = filePath;
                            pro.Start();
                            //创建帮助窗体是需要一个时间，创建完成以后才可以相关窗体的弹出处理
                            Point curPoint = Cursor.Position;
                            m_tempPoint = new Point(curPoint.X, Cursor.Position.Y);
                            string strMessage = SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle();
                            strMessage += CoreResources.String_MessageBox_Help;
                            DateTime startTime = DateTime.Now;            //记录该进程开始创建的时间
                            // DoEvents keeps the UI thread pumping while it polls for the helper's
                            // window title, and the loop gives up after five seconds if the window
                            // never appears.
                            while (FindWindow(null, strMessage) == 0 && (DateTime.Now - startTime).TotalSeconds < 5)//没有创建成功，shit
                            {
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }
                    }
				}
			}
			catch
			{
			}
		}

		#region
		/// <summary>
		/// 启动GroupHelp，提供给用户接收到“G:HelpCommand;”命令时调用
		/// </summary>
		internal static void StartHelp()
		{
			//创建进程
			CreateHelpProcess();

			//显示该进程
			Point curPoint = Cursor.Position;
			// The cursor position at the moment of the request decides which control's help page
			// LocateControl shows.
			m_tempPoint = new Point(curPoint.X, Cursor.Position.Y);
			LocateControl(m_tempPoint);
		}
		#endregion

        /// <summary>
        /// 插件结束
        /// </summary>
        public override bool ExitInstance()
        {
            // Removes the handler added in Initialize, so F1 no longer starts help after the
            // plugin exits.
            KeyboardWrap.HookKeyboard -= CommonToolkit_HookKeyboard;
            return true;
        }

        public override string GetDefaultConfigString()
        {
            return HelperResources.SuperMap_Desktop_Helper;
        }
	}
}
