/*
 * Runs the geometry-property command on the active map form. It records the function run, looks up
 * the selected layers and the PropertyControl dock bar, and asks the form's
 * GeometryPropertyManager to show the bar when it is hidden. Enable offers the command when the
 * active form is a map form that has at least one selected layer and whose
 * CustomGeometryPropertyManager flag is false. Exceptions in Run are written to the output window
 * as a stack trace.
 */
using System;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 几何对象属性动作类(右击属性)
	/// </summary>
	class _CtrlActionGeometryProperty : CtrlAction {

		public _CtrlActionGeometryProperty(){
		}
		
	    /// <summary>
		/// RUN
		/// </summary>
		public override void Run() {
		    try
		    {
		        Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionRunningGeometryProperty);
		        IFormMap formMap = Application.ActiveForm as IFormMap;
		        Layer[] layers = CommonToolkit.LayerWrap.FindSelectedLayer(formMap);
		        Layer layer = layers[0];
		        IDockBar geometryPropertyBar = Application.ActiveApplication.MainForm.DockBarManager[typeof (PropertyControl)];
		        //左边切换到属性展示可视化状态
		        if (!geometryPropertyBar.Visible)
		        {
		            (formMap as FormMap).GeometryPropertyManager.ShowGeometryProperty(true);
		        }
		    }
		    catch (Exception ex)
		    {
		        Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
		    }
		
		}

		/// <summary>
		/// 可用状态
		/// </summary>
		public override bool Enable() {
		    bool enable = false;
			try{
			    if (Application.ActiveForm is IFormMap)
			    {
			        IFormMap formMap = Application.ActiveForm as IFormMap;
			        Layer[] layers = CommonToolkit.LayerWrap.FindSelectedLayer(formMap);
			        if (layers != null && layers.Length > 0)
			        {
			            if ((formMap as FormMap).CustomGeometryPropertyManager == false)
			            {
			                enable = true;
			            }
			        }
			    }
			} catch {
			}
			// enable starts false, so any exception thrown during the checks leaves the command
			// disabled.
			return enable;
		}
	}
}
