/*
 * A backstage command whose caller's tooltip holds a file path. Enable resolves that path to a
 * full path, writes it back into the tooltip and enables the command only when the file exists.
 * Run resolves the path again and opens the file as a work environment.
 */
using System.Windows.Forms; 
using System.IO;
using SuperMap.Data;
using SuperMap.Desktop.UI;
 
namespace SuperMap.Desktop 
{ 
    internal class _CtrlActionExampleData : CtrlAction 
    { 
        public _CtrlActionExampleData() 
            : base() 
        { 
        } 
 
        public _CtrlActionExampleData(IBaseItem caller, IForm formClass) 
            : base(caller, formClass) 
        { 
        } 
 
        public override void Run() 
        { 
            try 
            { 
                // The caller must be a _BackstageTabItem. Any other caller makes the cast yield
                // null, and the resulting exception is logged.
                _BackstageTabItem bsitem = this.Caller as _BackstageTabItem; 
                string strPath = bsitem.ToolTip;
                strPath = CommonToolkit.PathWrap.GetFullPathName(strPath);
                if (strPath != null && File.Exists(strPath))
                {
                    _Toolkit.OpenWorkEnvironment(strPath, string.Empty, false);                    
                }                
            } 
            catch (System.Exception ex) 
            { 
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); 
            } 
        } 
 
        public override bool Enable() 
        { 
            bool bRet = false; 
 
            try 
            { 
                _BackstageTabItem bsitem = this.Caller as _BackstageTabItem; 
                string bsitemToolTip = bsitem.ToolTip;
                string strPath = CommonToolkit.PathWrap.GetFullPathName(bsitemToolTip);
                // The original tooltip is checked for null, while existence is checked on the
                // resolved path.
                if (bsitemToolTip != null && File.Exists(strPath))
                {
                    // The tooltip is rewritten only when resolution changed it.
                    if(!strPath.Equals(bsitemToolTip))
                    {
                        bsitem.ToolTip = strPath;
                    }
                    bRet = true;
                }
            }
            catch
            { 
            }

            return bRet;
        } 
    } 
} 
