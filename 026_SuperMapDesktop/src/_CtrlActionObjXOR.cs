/*
 * Opens the geometry XOR dialog for the active map window. Run picks the target dataset type from
 * the selected geometry types and passes it to the shared geometry-operation form. Enable follows
 * the map's union-enable edit state.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	internal class _CtrlActionObjXOR : CtrlAction
	{
		public _CtrlActionObjXOR( IBaseItem caller, IForm formClass )
			: base( caller, formClass )
		{

		}

		public override void Run( )
		{
			try
			{
				FormMap formMap = Application.ActiveForm as FormMap;
				// CAD is the fallback when the selection mixes several geometry types.
				DatasetType datasetType = DatasetType.CAD;
				// Example: a selection of only GeoPie3D objects gives Region3D, while only
				// GeoRegion objects gives Region.
				if( formMap.EditState.SelectedGeometryTypes.Count == 1 )
				{
					if( formMap.EditState.SelectedGeometryTypes[0] == GeometryType.GeoCircle3D
						|| formMap.EditState.SelectedGeometryTypes[0] == GeometryType.GeoPie3D
						|| formMap.EditState.SelectedGeometryTypes[0] == GeometryType.GeoRegion3D )
					{
						datasetType = DatasetType.Region3D;
					}
					else
					{
						datasetType = DatasetType.Region;
					}
				}
				_FormGeometryOperationUnis form = new _FormGeometryOperationUnis( formMap, _FormGeometryOperationBase._OperationType.XOR, datasetType );
				form.ShowDialog( );

				Application.ActiveApplication.UserInfoManage.FunctionRun( FunctionID.intersectGeometry );
			}
			catch( System.Exception ex )
			{
				// If the active form is not a FormMap, formMap is null and the resulting exception
				// ends up here.
				Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Exception );
			}
		}

		public override bool Enable( )
		{
			bool ret = false;
			if( Application.ActiveForm is FormMap )
			{
				// XOR reuses the same enable condition as union.
				ret = ( Application.ActiveForm as FormMap ).EditState.IsUnionEnable;
			}
			return ret;
		}
	}
}
