/*
 * Shared base for area particle tools that reuses the 3D polyline input to collect vertices.
 * GetGeometry needs at least three parameters. It flattens the points to 2D, builds a GeoRegion
 * and turns it into a GeoParticle of the subclass's type at height 1000. It then reports success
 * or failure and releases the region. While drawing, GetTrackingGeometry previews a segment after
 * the first point and a closed 3D region after the second. A second overload builds the particle
 * straight from a GeoRegion3D and keeps the position it derives.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制面型粒子系统
	/// </summary>
	internal abstract class GeometryDrawingParticlePolygon3D : GeometryDrawingPolyLine3D
	{
		public GeometryDrawingParticlePolygon3D(FunctionID funID)
			: base(funID)
		{
		}		

		internal abstract ParticleType CurrentParticleType { get; }
		
		public override SuperMap.Data.Geometry GetGeometry()
		{
			SuperMap.Data.Geometry geometry = null;
			try
			{
				// Create Polygon
				if (this.Parameters.Count > 2)
				{			
					// ToPoint2Ds drops the Z values, so the final height comes only from the fixed
					// position set in CreateParticles(GeoRegion).
					SuperMap.Data.GeoRegion geoRegion = new GeoRegion(this.GetPoint3Ds().ToPoint2Ds());
					// 绘制特殊效果
					geometry = CreateParticles(geoRegion);
					if (geometry != null)
					{
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
					}
					else
					{
						Application.ActiveApplication.UserInfoManage.FunctionFailed(this.m_funID);
					}
					
					// The region is released after CreateParticles returns, whether or not a
					// particle was built.
					CommonToolkit.ReleaseGeometry(ref geoRegion);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
			}
			return geometry;
		}

		/// <summary>
		/// Tracking图形 - 为形状绘制提供动态跟踪效果
		/// </summary>
		/// <param name="previewParameter">尚未确定选取的下一个绘制参数</param>
		/// <returns>绘制动态追踪结果</returns>
		public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
		{
			GeometryDrawingTrackingResult result = new GeometryDrawingTrackingResult();
			try
			{
				// A preview is drawn only when a point is stored, the preview point is not empty,
				// and its 2D position differs from the last stored point. Otherwise an empty
				// result is returned.
				if (this.Parameters.Count > 0 && previewParameter.Point2D != SuperMap.Data.Point2D.Empty &&
					this.Parameters[this.Parameters.Count - 1].Point2D != previewParameter.Point2D)
				{
					// With two or more stored points, the preview polygon is the stored points
					// plus the cursor point. For example, two clicks plus the cursor give a
					// triangle.
					if (this.Parameters.Count > 1)
					{
						SuperMap.Data.Point3Ds point3Ds = this.GetPoint3Ds();
						point3Ds.Add(previewParameter.Point3D);
						result.ResultGeoemtry = new GeoRegion3D(point3Ds);
					}
					else if (this.Parameters.Count == 1)
					{
						// With one stored point, only a segment from that point to the cursor is
						// shown.
						result.ResultGeoemtry = new GeoLine3D(new Point3Ds(new Point3D[]{this.Parameters[0].Point3D,previewParameter.Point3D}));
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return result;
		}

		/// <summary>
		/// 创建 3D 特殊效果
		/// </summary>
		/// <param name="geoRegion3D">三维面</param>
		/// <returns>geometry 3D；当满足条件时返回当前绘制的 Geometry3D</returns>
		public GeoParticle CreateParticles(GeoRegion3D geoRegion3D)
		{
			GeoParticle particleObj = null;
			try
			{
				GeoStyle3D geoStyle3D = new GeoStyle3D { AltitudeMode = AltitudeMode.Absolute };				
				// 创建粒子系统
				particleObj = new GeoParticle(CurrentParticleType, geoRegion3D);
				particleObj.Style3D = geoStyle3D;
			}
			catch (System.Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			return particleObj;
		}

		/// <summary>
		/// 创建 3D 特殊效果
		/// </summary>
		/// <param name="geoRegion">二维面</param>
		/// <returns>geometry 3D；当满足条件时返回当前绘制的 Geometry3D</returns>
		public GeoParticle CreateParticles(GeoRegion geoRegion)
		{
			GeoParticle particleObj = null;
			try
			{
				GeoStyle3D geoStyle3D = new GeoStyle3D { AltitudeMode = AltitudeMode.Absolute };
				// 创建粒子系统
				particleObj = new GeoParticle(CurrentParticleType, geoRegion);
				// 粒子系统绘制在 1000 米高度的空中
				particleObj.Position = new Point3D(particleObj.Position.X,particleObj.Position.Y,1000);

				// The style uses absolute altitude mode, so the Z of 1000 set above is read as an
				// absolute height.
				particleObj.Style3D = geoStyle3D;
			}
			catch (System.Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			return particleObj;
		}
	}
}
