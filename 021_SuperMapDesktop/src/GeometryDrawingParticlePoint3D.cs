/*
 * Shared base for point particle tools, where one 3D point finishes the drawing and becomes a
 * GeoParticle whose type the subclass supplies. Input is accepted only when the point is not
 * Point3D.Empty. Once one parameter exists, GetGeometry wraps it in a temporary GeoPoint3D and
 * builds the particle through CreateParticles. It then records success or failure under the
 * function ID and releases the temporary point. No preview geometry is drawn while tracking.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 点型粒子系统绘制
	/// </summary>
	internal abstract class GeometryDrawingParticlePoint3D : GeometryDrawing
	{
		public GeometryDrawingParticlePoint3D(FunctionID funID)
			: base(funID)
		{
		}

		internal abstract ParticleType CurrentParticleType { get; }

		/// <summary>
		/// The drawing is complete as soon as one parameter is stored; there is no second step.
		/// </summary>
		public override bool IsCompleted
		{
			get
			{
				return this.Parameters.Count == 1;
			}
		}

		public override bool VerifyInput(GeometryDrawingParameter newParam)
		{
			bool result = false;
			if (newParam.Point3D != SuperMap.Data.Point3D.Empty)
			{
				result = true;
			}
			return result;
		}

		public override ParameterInputMethod GetNextParameterInputMethod()
		{
			ParameterInputMethod parameterInput = new ParameterInputMethod(DrawingParameterType.WholePoint);
			parameterInput.ParameterDimension = DrawingParameterDimension.WholePoint3D;
			return parameterInput;
		}

		public override SuperMap.Data.Geometry GetGeometry()
		{
			SuperMap.Data.Geometry geometry = null;
			try
			{
				if (this.Parameters.Count == 1)
				{						

					GeoPoint3D geoPoint3D = new GeoPoint3D(this.Parameters.LastItem.Point3D);

					// 绘制特殊效果
					geometry = CreateParticles(geoPoint3D);
					if (geometry != null)
					{
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
					}
					else
					{
						Application.ActiveApplication.UserInfoManage.FunctionFailed(this.m_funID);
					}

					// The temporary point is released after CreateParticles returns, whether or
					// not a particle was built.
					CommonToolkit.ReleaseGeometry(ref geoPoint3D);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
			}
			return geometry;
		}

		public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
		{
			// 点型粒子系统，没有追踪效果
			return null;
		}

		public GeoParticle CreateParticles(GeoPoint3D geoPoint3D)
		{
			GeoParticle particleObj = null;
			try
			{
				GeoStyle3D geoStyle3D = new GeoStyle3D { AltitudeMode = AltitudeMode.Absolute };
				// A null point, or a NaN X or Y, leaves the result null, and GetGeometry reports
				// that as a failed function. Z is not checked.
				if (geoPoint3D != null && !double.IsNaN(geoPoint3D.X) && !double.IsNaN(geoPoint3D.Y))
				{
					// 创建粒子系统
					particleObj = new GeoParticle(CurrentParticleType, geoPoint3D);
					particleObj.Style3D = geoStyle3D;

					if (particleObj != null)
					{
						//给粒子系统和发射器添加有效的名字
						for (int i = 0; i < particleObj.ParticleSystems.Count; i++)
						{
							// Names are numbered from 1 through the resource format strings, so
							// system index 0 is named with 1. Emitters are numbered the same way
							// within each system.
							particleObj.ParticleSystems[i].Name = string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_TreeItem_ParticleSystem, i+1);
							for (int j = 0; j < particleObj.ParticleSystems[i].EmittersCount; j++)
							{
								particleObj.ParticleSystems[i].GetEmitter(j).Name = string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_TreeItem_ParticleEmitter, j+1);
							}
						}						
					}
				}
			}
			catch (System.Exception exception)
			{
				// On an exception only the stack trace is logged. Whatever particleObj already
				// held is still returned.
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			return particleObj;
		}
	}
}
