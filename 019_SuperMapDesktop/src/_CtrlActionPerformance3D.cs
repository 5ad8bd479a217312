/*
 * Runs a Realspace performance check on each non-null scene in a list and writes a report for it
 * to the application output: the scene name, then the overall evaluation, then each item
 * evaluation. The main form shows a wait cursor while this runs. Derived menu and ribbon actions
 * build the scene list and call Diagnosis.
 */
using System;
using SuperMap.Realspace;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
	internal class _CtrlActionPerformance3D : CtrlAction
	{
		public _CtrlActionPerformance3D()
			: base()
		{
		}

		public _CtrlActionPerformance3D(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public void Diagnosis(List<SuperMap.Realspace.Scene> scenes)
		{
			try
			{
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
				bool isCreateTimeAdded = Application.ActiveApplication.Output.IsTimePrefixAdded;
				// Time prefixes are turned off for the report lines. The previous setting is saved
				// first so it can be put back after the loop.
				Application.ActiveApplication.Output.IsTimePrefixAdded = false;

				for (int i = 0; i < scenes.Count; i++)
				{
					var scene = scenes[i];
					if (scene != null)
					{
						Performance3D performence = new Performance3D();
						var result = performence.Check(scene);
						Application.ActiveApplication.Output.Output(Properties.Performance3DResources.String_Scene1 + scene.Name + Properties.Performance3DResources.String_Scene2);
						Application.ActiveApplication.Output.Output(result.WholeEvaluate);
						foreach (var item in result.EachEvaluate)
						{
							Application.ActiveApplication.Output.Output(item);
						}
					}
				}
				Application.ActiveApplication.Output.IsTimePrefixAdded = isCreateTimeAdded;
			}
			catch (Exception ex)
			{
				// Only the stack trace is written. The finally block resets the cursor whether or
				// not a check throws.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
			}
		}


	}
}
