/*
 * Map commands whose Run acts on the current map window, whose Enable decides whether the command
 * is available, and whose Check reports whether it is the active mode. Select and pan switch the
 * map control's Action on _PluginMapView.CurrentFormMap and show as checked while that Action is
 * current. Distance measuring goes through MapMeasure instead. Paste and cut act on the active
 * form when it is a map form and never show as checked. Exceptions in Run are caught and written
 * to the application output, not rethrown.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
    /// 选择
	/// </summary>
	class _CtrlActionMapSelect : CtrlAction
	{
		public _CtrlActionMapSelect()
		{
		}

		public _CtrlActionMapSelect(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
                // Usage is recorded before the map is looked up, so it is recorded even when no
                // map form exists and the next lines throw.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.mapSelect);
				FormMap formMap = _PluginMapView.CurrentFormMap;
                // Check compares against this same Select2 value, so the two must stay in step.
                formMap.MapControl.Action = SuperMap.UI.Action.Select2;
			}
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, FunctionID.mapSelect);
            }
		}

		public override bool Enable()
		{
			bool result = false;

			// Run relies on this guard; without a current map form it would dereference null and
			// only the catch would report it.
			if (_PluginMapView.CurrentFormMap != null)
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// 勾选
		/// </summary>
		/// <returns>CheckState</returns>
		public override CheckState Check()
		{
            CheckState result = CheckState.Unchecked;
			// With no current map form the property access throws, and the empty catch leaves the
			// result Unchecked.
			try
			{
                FormMap map = _PluginMapView.CurrentFormMap;
                if (map.MapControl.Action == SuperMap.UI.Action.Select2)
                {
                    result = CheckState.Checked;
                }
			}
			catch (System.Exception)
			{

			}

			return result;
		}

	}
	/// <summary>
	/// 地图浏览
	/// </summary>
	class _CtrlActionMapPan2 : CtrlAction
	{
		public _CtrlActionMapPan2()
		{

		}

		public _CtrlActionMapPan2(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{

		}

		/// <summary>
		/// 平移
		/// </summary>

		public override void Run()
		{
			try
			{
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.mapViewGlobe);
				FormMap formMap = _PluginMapView.CurrentFormMap;
				formMap.MapControl.Action = SuperMap.UI.Action.Pan;
			}
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, FunctionID.mapViewGlobe);
            }

		}


		/// <summary>
		/// 勾选
		/// </summary>
		/// <returns></returns>
		public override CheckState Check()
		{
			CheckState result = CheckState.Unchecked;
			try
			{
				FormMap formMap = _PluginMapView.CurrentFormMap;

                // Checked only while the control's Action is exactly Pan, so selecting switches
                // this item off.
                if (formMap.MapControl.Action == SuperMap.UI.Action.Pan)
				{
					result = CheckState.Checked;
				}
			}
            catch
            {
            }
            return result;
        }

		/// <summary>
		/// 设置可用性
		/// </summary>
		/// <returns></returns>
		public override bool Enable()
		{
			bool result = false;

			if (_PluginMapView.CurrentFormMap != null)
			{
				result = true;
			}

			return result;
		}
	}

	/// <summary>
    /// 测距
	/// </summary>
	class _CtrlActionMapDistance : _CtrlActionMeasure
	{
		public _CtrlActionMapDistance()
		{
		}

		public _CtrlActionMapDistance(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.mapLineMeasure);
                // The shared MapMeasure holds the measure type that Check reads, so the checked
                // state follows the active measurement rather than a map control Action.
                MapMeasure.BeginMeasure(MeasureType.Line);
			}
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}

		public override CheckState Check()
		{
            CheckState result = CheckState.Unchecked;
			try
			{
				Form form = Application.ActiveForm as Form;					
                // Checked only while MapMeasure.MeasureType is Line; any exception leaves
                // Unchecked.
                result = MapMeasure.MeasureType == MeasureType.Line ? CheckState.Checked : CheckState.Unchecked;
			}
			catch
			{

			}

			return result;
		}

	}

	/// <summary>
	/// 粘贴地物到地图中
	/// </summary>
	class _CtrlActionPasteGeometry : CtrlAction
	{
		public _CtrlActionPasteGeometry()
		{ }

		public override void Run()
		{
			try
			{
				// The as cast yields null when the active form is not a map form; Enable normally
				// prevents that, and otherwise the catch logs the resulting exception.
				IFormMap formMap = Application.ActiveForm as IFormMap;
				formMap.MapControl.Paste();
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool result = false;
			try
			{
				// Enabled only when the active form is a map form whose control reports CanPaste;
				// any exception counts as disabled.
				IFormMap formMap = Application.ActiveForm as IFormMap;
				if (null != formMap)
					result = formMap.MapControl.CanPaste;
			}
			catch 
			{
				//不需要记录
			}
			
			return result;
		}

		public override CheckState Check()
		{
			// Never shown as checked.
			return CheckState.Unchecked;
		}
	}

    /// <summary>
    /// 剪切地物到地图中
    /// </summary>
    class _CtrlActionCutGeometry : CtrlAction
    {
        public _CtrlActionCutGeometry()
        { }

        public override void Run()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.MapControl.Cut();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Enabled only when the active form is a map form whose control reports CanCut;
                // exceptions count as disabled.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (null != formMap)
                    result = formMap.MapControl.CanCut;
            }
            catch
            {
                //不需要记录
            }

            return result;
        }

        public override CheckState Check()
        {
            // Never shown as checked.
            return CheckState.Unchecked;
        }
    }
}
