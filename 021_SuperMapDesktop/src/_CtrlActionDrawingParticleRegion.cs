/*
 * Drawing action for a custom area particle system on CAD layers. It passes function ID 0 and does
 * not override StasticRunCount, so its runs are not counted.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{	
	internal class _CtrlActionDrawingParticleRegion : _CtrlActionDrawingBase
	{
		public _CtrlActionDrawingParticleRegion()
			: base()
		{
		}
		public _CtrlActionDrawingParticleRegion(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		protected override DatasetType[] GetTargetDatasetType()
		{
			return new DatasetType[] { DatasetType.CAD };
		}

		protected override GeometryDrawing GetGeometryDrawing()
		{
			return new GeometryDrawingParticleCustomPolygon3D(0);
		}
	}
}
