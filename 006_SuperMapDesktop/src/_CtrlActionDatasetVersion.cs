/*
 * Ribbon action showing whether the active dataset is versioned.
 */
namespace SuperMap.Desktop
{
	internal class _CtrlActionDatasetVersion : CtrlAction
	{
		public _CtrlActionDatasetVersion()
			: base()
		{
		}

		public override void Run()
		{
		}

		public override bool Enable()
		{
			bool enable = false;

			return enable;
		}

		public override System.Windows.Forms.CheckState Check()
		{
			System.Windows.Forms.CheckState check = System.Windows.Forms.CheckState.Unchecked;
			try
			{
				// Checked only when exactly one dataset is active and it has a version; zero or
				// several active datasets show unchecked.
				if (Application.ActiveDatasets.Length == 1 && Application.ActiveDatasets[0].HasVersion)
				{
					check = System.Windows.Forms.CheckState.Checked;
				}
			}
			catch
			{
			}
			return check;
		}
	}
}
