/*
 * Toolbar command that toggles automatic line splitting on the active map form's draw state. It
 * shows that flag as its check state and is enabled only when that draw state allows line options.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Drawing.Imaging;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自动切割
    /// </summary>
    internal class _CtrlActionAutoSplitLine : CtrlAction
    {
        #region 变量定义
        /// <summary>
        /// Draw state of the last active map form. Run, Check and Enable each reassign it before
        /// reading it, so within this class it is always taken from the current form.
        /// </summary>
        private _DrawState m_drawState;
		#endregion

        #region 窗口事件

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formclass"></param>
        public _CtrlActionAutoSplitLine(IBaseItem caller, IForm formclass)
            : base(caller, formclass)
		{
				
		}
		#endregion
        
		#region 命令基类
		public override void Run()
		{
            FormMap formMap = Application.ActiveForm as FormMap;
			if (formMap != null)
			{
                this.m_drawState = formMap.DrawState;
				// Check re-reads the flag, so Run flips it: checked turns splitting off and
				// unchecked turns it on.
				bool checkState = (Check() == CheckState.Checked);
                if (checkState)
				{
					this.m_drawState.IsAutoSplitLine = false;
				}
				else
				{
					this.m_drawState.IsAutoSplitLine = true;
				}
			}
        }

		public override CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;
		
            FormMap formMap = Application.ActiveForm as FormMap;
			if (formMap != null)
			{
                this.m_drawState = formMap.DrawState;
                if (this.m_drawState.IsAutoSplitLine)
				{
					checkState = CheckState.Checked;
				}
			}
				

			return checkState;
		}

		public override bool Enable()
		{
			bool enable = false;
			
			FormMap formMap = Application.ActiveForm as FormMap;
            if ( formMap != null )
			{
                this.m_drawState = formMap.DrawState;
                // Whether the command is enabled follows the draw state's line-option rule; no
                // layer test is made here.
                enable = this.m_drawState.IsLineOptionEnabled();
            }
			
			return enable;
		}
		#endregion
	}
}
