/*
 * Toolbar command that toggles automatic region splitting in the active map form's draw state and
 * shows that flag as its check state. It is enabled only for an editable Region or CAD layer while
 * the map is not panning.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Drawing.Imaging;

namespace SuperMap.Desktop
{
	internal class _CtrlActionSplitRegion : CtrlAction
	{
        public _CtrlActionSplitRegion(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
		{
				
		}
		#region 命令基类
		public override void Run()
		{
			try
			{
				FormMap formMap = Application.ActiveForm as FormMap;
				if(formMap != null)
				{
                    // Flips the flag in place. Exceptions are swallowed, which leaves the flag
                    // unchanged.
                    formMap.DrawState.IsAutoSplitRegion = !formMap.DrawState.IsAutoSplitRegion;
				}
			}
			catch
			{
				//当前地图窗口为空
			}
		
		}

		public override CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;
			try
			{
                FormMap formMap = Application.ActiveForm as FormMap;
                // There is no null test here. Without an active map form the access throws, and
                // the catch returns Unchecked.
                if (formMap.DrawState.IsAutoSplitRegion)
				{
					checkState = CheckState.Checked;
				}
					
			}
			catch
			{
				//当前地图窗口为空
			}
			return checkState;
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    SuperMap.Mapping.Layer layer = formMap.MapControl.ActiveEditableLayer;
                    if (layer != null && layer.IsEditable)
                    {
                        // Only Region and CAD datasets qualify; line and other dataset types keep
                        // the command disabled.
                        if (layer.Dataset.Type == SuperMap.Data.DatasetType.Region || layer.Dataset.Type == SuperMap.Data.DatasetType.CAD)
                        {
                            if (formMap.MapControl.Action != SuperMap.UI.Action.Pan)
                            {
                                enable = true;
                            }
                        }
                    }
                }
			}
			catch
			{
				//当前地图窗口为空
			}
			return enable;
		}
		#endregion
	}
}
