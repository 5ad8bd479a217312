/*
 * Runs the command that saves selected map geometry as a new dataset. Run records a usage event
 * and then opens the output-dataset dialog, which does the actual work. Enable turns the command
 * on only when the active map holds a selection that can be saved.
 */
using System;
using System.Collections.Generic;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 将几何对象另存为数据集的Action
	/// </summary>
	internal class _CtrlActionGeometrySaveAsDataset : CtrlAction
	{
		/// <summary>
		/// Takes no caller or form arguments, unlike the other actions here.
		/// </summary>
		public _CtrlActionGeometrySaveAsDataset( )
		{

		}

		/// <summary>
		/// 继承父类的实现
		/// </summary>
		public override void Run( )
		{
			try
			{
				// 埋点
				Application.ActiveApplication.UserInfoManage.FunctionRun( FunctionID.geometrySaveToNew );
				// The dialog is modal, so Run returns only after the user closes it.
				_FormOutputDataset saveAsDataset = new _FormOutputDataset( );
				saveAsDataset.ShowDialog( );
			}
			catch( System.Exception ex )
			{
				// Only the stack trace is written to the output window, not the exception message.
				Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// 继承父类的实现
		/// </summary>
		/// <returns>是否可用</returns>
		public override bool Enable( )
		{
			// Stays false unless a qualifying layer is found, and also when any step throws.
			bool bEnable = false;
			try
			{
				// If the active form is not a map window, the cast gives null and the command
				// stays disabled.
				IFormMap formMap = Application.ActiveForm as IFormMap;
				DatasetVector datasetVector = null;
				if( formMap != null && formMap.MapControl.Map != null )
				{
					List<Layer> layers = CommonToolkit.MapWrap.GetLayers( formMap.MapControl.Map );
					foreach( Layer layer in layers )
					{
						//只有当不是父数据集或者子数据集的时候，才可用
						datasetVector = layer.Dataset as DatasetVector;

						// Example: a layer whose vector dataset has a parent or child dataset is
						// skipped even if it has 3 selected objects; one plain vector layer with 1
						// selected object is enough.
						if( datasetVector != null && datasetVector.ParentDataset == null && datasetVector.ChildDataset == null && layer.Selection.Count > 0 )
						{
							bEnable = true;
							break;
						}
					}
				}
			}
			catch
			{
			}

			return bEnable;
		}
	}
}
