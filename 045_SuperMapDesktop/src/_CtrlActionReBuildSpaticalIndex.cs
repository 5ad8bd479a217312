/*
 * Command action that opens the spatial index manager dialog as a modal window. Enable first
 * requires that the first selected dataset's datasource is writable. The first vector dataset in
 * the selection then decides the result.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.UI.Controls;

	
	internal class _CtrlActionReBuildSpaticalIndex : CtrlAction
	{
		public _CtrlActionReBuildSpaticalIndex()
			:base()
		{ }

		public _CtrlActionReBuildSpaticalIndex(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				_FormDatasetSpatialIndexManager formManager = new _FormDatasetSpatialIndexManager();
				formManager.ShowDialog();
			}
			catch (System.Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				if (Application.ActiveDatasets.Length > 0)
				{
					enable = !Application.ActiveDatasets[0].Datasource.IsReadOnly;
				}
				if (enable)
				{
					// Only the first DatasetVector decides. If it supports any of the four index
					// types, the result is its own writability; otherwise the result is false.
					// Non-vector datasets are skipped, so a selection with no vectors keeps the
					// datasource result.
					foreach (Dataset dataset in Application.ActiveDatasets)
					{
						if(dataset is DatasetVector)
						{
							DatasetVector datasetVector = dataset as DatasetVector;
							if (datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.RTree)
                                || datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.QTree)
								|| datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.MultiLevelGrid)
								|| datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.Tile))
							{
								enable = !dataset.IsReadOnly;
								break;
							}
							else
							{
								enable = false;
								break;
							}
						}
					}
				}
			}
			catch
			{ }
			// An exception after enable was set keeps that value, so a writable datasource can
			// still return true.
			return enable;
		}

		public override System.Windows.Forms.CheckState Check()
		{
			System.Windows.Forms.CheckState isChecked = CheckState.Unchecked;

			return isChecked;
		}
    }
}
