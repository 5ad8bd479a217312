/*
 * Converts every file matching *.osg* under a chosen source folder by running osgconv.exe with
 * DXT1 texture compression, writing each result to the same relative path under a destination
 * folder. The Compress handler resets the static counters, then starts twice as many ThreadRun
 * workers as there are logical processors. The workers share one file array and claim indexes
 * through the lock in GetIndex. A WinForms timer polls m_finishedCount every 500 ms on the UI
 * thread to move the progress bar. When the count reaches the file total, it reports the elapsed
 * time and whether any conversion failed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace OsgbDxtCompress
{
    public partial class OsgbCompress : Form
    {
        /// <summary>
        /// Next file index to hand out. It is read and advanced only inside GetIndex under
        /// m_indexLock.
        /// </summary>
        private static int m_currentIndex = 0;
        /// <summary>
        /// Workers raise this with Interlocked in their finally block, so it counts every attempted
        /// file, whether it succeeded or failed.
        /// </summary>
        private static int m_finishedCount = 0;
        /// <summary>
        /// Any worker sets this on a nonzero exit code or an exception. Only btn_Compress_Click
        /// clears it, before a run starts.
        /// </summary>
        private static bool m_bFailed = false;
        private static readonly object m_indexLock = new object();
        private String m_osgConvPath = String.Empty;
        private String m_srcOSGBFolder = String.Empty;
        private String m_destOSGBFolder = String.Empty;
        List<String> m_srcChildDirs = null;
        /// <summary>
        /// Each instance carries the run's inputs for one thread. All instances share the same
        /// srcFiles array and the static counters.
        /// </summary>
        public class ThreadRun
        {
            public string osgConv;
                public string[] srcFiles;
                public string srcFolder;
                public string destFolder;
                /// <summary>
                /// Loops claiming indexes until GetIndex returns m_maxCount, reusing one Process
                /// object for every file this thread converts.
                /// </summary>
                public void Run()
                {
            System.Diagnostics.Process pro = new System.Diagnostics.Process();
	    while (true)
	    {
		int curIndex=GetIndex();
		// An index of m_maxCount means every file has been claimed, so the process object is
		// released and the thread ends.
		if(curIndex>=m_maxCount)
		{
		    pro.Close();
		    pro.Dispose();
		    pro=null;
		    break;
		}
		try
		{
		    string srcFile=srcFiles[curIndex];
		    // The destination is built by string replacement. For example, with srcFolder D:\in
		    // and destFolder E:\out, the file D:\in\a\b.osgb maps to E:\out\a\b.osgb.
		    string destFile=srcFile.Replace(srcFolder,destFolder);
                    String destPath=Path.GetDirectoryName(destFile);
                    // Nested source subfolders must exist under the destination before osgconv can
                    // write there.
                    if(!Directory.Exists(destPath))
                        Directory.CreateDirectory(destPath);
		    // Both paths are quoted so that spaces in folder names survive argument parsing.
		    String strCmdLine=" --compressed-dxt1 \"" +srcFile+"\" ";
		    strCmdLine+="\"" + destFile + "\"";
                    strCmdLine += " -O WriteImageHint=IncludeData -O Compressor=zlib";
                    pro.StartInfo.FileName = osgConv;
                    pro.StartInfo.Arguments = strCmdLine;
		    pro.StartInfo.CreateNoWindow = true;
		    pro.StartInfo.UseShellExecute = false;
		    pro.StartInfo.RedirectStandardError = false;
		    pro.StartInfo.RedirectStandardOutput = false;
		    pro.StartInfo.RedirectStandardInput = true;
		    pro.StartInfo.CreateNoWindow = true;
		    // Start followed by WaitForExit keeps each thread to one converter at a time, so the
		    // number of concurrent osgconv processes equals the thread count.
		    pro.Start();
		    pro.WaitForExit();
		    // A failed file only sets the flag; the loop carries on with the next index.
		    if(pro.ExitCode!=0)
			m_bFailed=true;
		}
		catch (Exception)
		{
		    // Any exception marks the run as failed; a converter still running is closed.
		    m_bFailed=true;
		    // HasExited throws InvalidOperationException when no process is associated, for
		    // example when Start itself threw. The catch below swallows that case.
		    try
		    {
		    if(!pro.HasExited)
		    {
			pro.Close();
			m_bFailed=true;
		    }
		    }
		    catch (InvalidOperationException)
		    {
		    }
		}
		finally
		{
		    // Runs after success, failure or exception alike, so each claimed index is counted
		    // exactly once and the timer can reach the maximum.
		    Interlocked.Increment(ref m_finishedCount);
		}
	    }
                }
        }
        public OsgbCompress()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
		btn_Compress.Enabled = true;
        }

        /// <summary>
        /// Sets the field directly and through the text box's TextChanged handler.
        /// </summary>
        private void btn_BrowseSrcOSGB_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.DesktopDirectory;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                m_srcOSGBFolder = folderBrowserDialog.SelectedPath;
                tb_SrcOSGBPath.Text = m_srcOSGBFolder;                                
            }
        }

        private void btn_DestOSGBPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.DesktopDirectory;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                m_destOSGBFolder = folderBrowserDialog.SelectedPath;
                tb_DestOSGBPath.Text = m_destOSGBFolder;                
            }
        }

        /// <summary>
        /// Searches the working directory and all its subfolders, taking the first match returned.
        /// It returns an empty string after showing a message when none is found.
        /// </summary>
        private string GetOsgConvPath()
        {
            String osgConvPath = String.Empty;
            String curPath = Directory.GetCurrentDirectory();
            String[] osgConvs = Directory.GetFiles(curPath, "osgconv.exe", SearchOption.AllDirectories);
            if (osgConvs.Length == 0)
            {
                MessageBox.Show("在当前路径下找不到osgconv.exe 文件，请确认是否存在。");
            }
            else
            {
                osgConvPath = osgConvs[0];
            }            
            return osgConvPath;
        }

        /// <summary>
        /// The button stays disabled for the whole run and is re-enabled on each early return or by
        /// timer_Tick at the end.
        /// </summary>
        private void btn_Compress_Click(object sender, EventArgs e)
        {
            btn_Compress.Enabled = false;
            m_srcChildDirs = new List<string>();
            m_osgConvPath = GetOsgConvPath();
            if (m_osgConvPath == String.Empty || m_srcOSGBFolder == String.Empty || m_destOSGBFolder == String.Empty)
            {
                btn_Compress.Enabled = true;
                return;
            }
            // The pattern matches .osg, .osgb and any other extension starting with .osg.
            String[] srcFiles = Directory.GetFiles(m_srcOSGBFolder, "*.osg*", SearchOption.AllDirectories);
            if (srcFiles.Length == 0)
            {
                MessageBox.Show("指定的源OSGB目录下没有osgb文件，请重新选择文件夹！");
                btn_Compress.Enabled = true;
                return;
            }
             // These counters are static and keep their values from the previous run, so they must
             // be reset before any worker thread starts.
             m_maxCount = srcFiles.Length;
     	    progressBar.Maximum = srcFiles.Length;
            m_currentIndex = 0;
            m_finishedCount = 0;
            m_bFailed = false;
          
            int count = 0;
            // Win32_Processor has one instance per processor package, so summing
            // NumberOfLogicalProcessors gives the machine total. For example, one package with 8
            // logical processors yields 16 threads.
            ManagementClass mc = new ManagementClass(new ManagementPath("Win32_Processor"));
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                count+=int.Parse(mo.Properties["NumberOfLogicalProcessors"].Value.ToString());
            }
            int iTheadCount = 2 * count;

            m_startTime = DateTime.Now;
            List<Thread> thList = new List<Thread>();
	    for(int i=0; i<iTheadCount;i++)
                {
                    ThreadRun run = new ThreadRun();
                    run.srcFiles = srcFiles;
                    run.srcFolder = m_srcOSGBFolder;
                    run.destFolder = m_destOSGBFolder;
                    run.osgConv = m_osgConvPath;
                    // Threads are not joined; completion is detected only by the timer watching
                    // m_finishedCount.
                    Thread thread = new Thread(run.Run);
                    thread.Start();
                }

                // timer_Tick disposes the timer and sets it to null when the run ends, so each run
                // creates a fresh one.
                if (m_timer == null)
                {
                    m_timer = new System.Windows.Forms.Timer();
                    m_timer.Tick -= new EventHandler(timer_Tick);
                    m_timer.Tick += new EventHandler(timer_Tick);
                    m_timer.Enabled = true;
                    m_timer.Interval = 500;
                    m_timer.Start();
                }
            
        }
        private DateTime m_startTime;
        private DateTime m_endTime;

        private static int GetCurIndex()
        {
            return m_currentIndex;
        }
        
        private static int m_maxCount;
        /// <summary>
        /// Hands out each index from 0 to m_maxCount - 1 exactly once across all threads, then
        /// keeps returning m_maxCount. Progress reads m_finishedCount, which counts files finished
        /// rather than files handed out.
        /// </summary>
        private static int GetIndex()
        {
            lock (m_indexLock)
            {
                if (m_currentIndex < m_maxCount)
                {
                    return m_currentIndex++;
                }
                return m_maxCount;
            }
        }
        
        System.Windows.Forms.Timer m_timer;
        /// <summary>
        /// Runs on the UI thread, so it may set control properties directly.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Because the counter advances when a file's conversion ends, the bar reaches its
            // maximum only after every conversion has finished.
            progressBar.Value = m_finishedCount;
            if (progressBar.Value >= progressBar.Maximum)
            {
                m_timer.Tick -= new EventHandler(timer_Tick);
                m_timer.Stop();
                m_timer.Enabled = false;
                m_timer.Dispose();
                m_timer = null;
                m_endTime = DateTime.Now;
                TimeSpan timeSpan = m_endTime.Subtract(m_startTime);
                // Convert.ToInt32 rounds to the nearest second. For example, 3725 seconds splits
                // into 1 hour, 2 minutes and 5 seconds.
                int consumedSeconds = Convert.ToInt32(timeSpan.TotalSeconds);
                int hour = consumedSeconds / 3600;
                int minute = (consumedSeconds % 3600) / 60;
                int second = (consumedSeconds % 3600) % 60;
                String strMsg = " 所用时间：" + hour + " 小时 " + minute + " 分钟 " + second +" 秒 ";                
                btn_Compress.Enabled = true;
                // A single failed file is enough to switch to the failure message; the message
                // does not say which file failed.
                if (m_bFailed)
                {
                    MessageBox.Show("压缩完成,存在数据压缩失败，请注意查看"+strMsg);
                    return;
                }                
                MessageBox.Show("压缩完成,全部数据压缩成功！"+strMsg);
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Clearing the box leaves the previously chosen folder in the field, because empty text is
        /// ignored.
        /// </summary>
        private void tb_SrcOSGBPath_TextChanged(object sender, EventArgs e)
        {
            if (tb_SrcOSGBPath.Text != String.Empty)
            {
                m_srcOSGBFolder = tb_SrcOSGBPath.Text;    
            }            
        }

        private void tb_DestOSGBPath_TextChanged(object sender, EventArgs e)
        {
            if (tb_DestOSGBPath.Text != String.Empty)
            {
                m_destOSGBFolder = tb_DestOSGBPath.Text;                
            }
        }        
    }
}
