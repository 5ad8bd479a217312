/*
 * Animates a 3D model along a network analysis route. Setting Instance and then Result enables the
 * tool strip and puts a plane model, whose node animation follows the first route, on the scene's
 * "Pathguide" KML layer. The play button toggles that animation, and the speed buttons overwrite
 * its length. The strip starts disabled, so the buttons act only once Result is set.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.UI;
using Point3D = SuperMap.Data.Point3D;
using Point3Ds = SuperMap.Data.Point3Ds;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	public partial class _ControlPathGuide3D : UIUserControl
	{
		public _ControlPathGuide3D()
		{
			InitializeComponent();
			InitializeResources();
		}

		/// <summary>
		/// Shared by all button handlers; stays null until SetEnvironment finds a path-guide layer.
		/// </summary>
		NodeAnimation ani;

		NetInstance3D m_instance = null;

		TransportationAnalystResult3D m_result = null;

		internal NetInstance3D Instance
		{
			set
			{
				this.m_instance = value;
			}
		}

		public TransportationAnalystResult3D Result
		{
			get
			{
				return m_result;
			}
			set
			{
				// The strip is enabled first so that SetEnvironment can disable it again when the
				// layer is missing; SetEnvironment reads the route from Instance, so Instance must
				// be set before Result.
				this.m_result = value;
				CheckToolStripEnabled();
				SetEnvironment();
			}
		}

		/// <summary>
		/// 初始化控件本地化资源
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.m_toolStripLabelRoute.Text = NetworkAnalystResources.String_Label_Route;
				this.m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Play;
				this.m_toolStripButtonPlay.Image = NetworkAnalystResources.Image_Play3D;
			}
			catch (System.Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolStripButtonPlay_Click(object sender, EventArgs e)
		{
			// Play/pause state lives only in the tooltip text, compared with the localized
			// strings; a tooltip matching neither leaves the animation as it is.
			if (this.m_toolStripButtonPlay.ToolTipText == NetworkAnalystResources.String_Play)//单击开始播放
			{
				this.m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Pause;
				this.m_toolStripButtonPlay.Image = NetworkAnalystResources.Image_Pause3D;
				ani.IsEnabled = true;            
			}
			else if (this.m_toolStripButtonPlay.ToolTipText == NetworkAnalystResources.String_Pause)//单击暂停
			{
				this.m_toolStripButtonPlay.ToolTipText = NetworkAnalystResources.String_Play;
				this.m_toolStripButtonPlay.Image = NetworkAnalystResources.Image_Play3D;
				ani.IsEnabled = false;
			}
		}

		/// <summary>
		/// 检查工具条状态
		/// </summary>
		private void CheckToolStripEnabled()
		{
			this.m_uiToolStrip.Enabled = true;
		}

		/// <summary>
		/// 设置模型及属性
		/// </summary>
		private void SetEnvironment()
		{
			GeoModel model = new GeoModel();
			// Takes the route from the instance's result, not from m_result; the route needs at
			// least two points for the heading below.
			Point3D startPos = m_instance.Result.TransportationAnalystResult.Routes[0][0][0];
			model.Position = new Point3D(startPos.X, startPos.Y, 20);
			model.FromFile(new PathGuideModel(PathGuideModelType.Plane).ModelPath);
			Layer3DKML layer = null;
			if ((m_instance.NetLayer.NetForm.Form as IFormScene).SceneControl.Scene != null)
			{
				layer = (m_instance.NetLayer.NetForm.Form as IFormScene).SceneControl.Scene.Layers["Pathguide"] as Layer3DKML;
			}
			// Without the scene's path-guide KML layer there is no model to play, so the tool strip
			// is turned off again and no other layer is touched.
			if (layer == null)
			{
				this.m_uiToolStrip.Enabled = false;
				return;
			}
			// Clearing the path-guide layer leaves only this route's model in it.
			layer.Features.Clear();
			Feature3D f = layer.Features.Add(model);
			GeoModel geoModel = f.Geometry as GeoModel;
			ani = geoModel.NodeAnimation;
			ani.Length = 7.0;
			ani.PlayMode = PlayMode.Loop;
			Point3Ds pos = m_instance.Result.TransportationAnalystResult.Routes[0][0].Clone();
			// Every point is set to height 20, the model's start height, so the track keeps one
			// elevation.
			for (int i = 0; i < pos.Count; i++)
			{
				pos[i] = new Point3D(pos[i].X, pos[i].Y, 20);
			}
			Point3D pos1 = pos[0];
			Point3D pos2 = pos[1];
			// Heading comes from the first segment: from (0,0) to (1,1), weigh is 1, atan gives 45
			// degrees, and rising X gives RotationZ 315; equal Y skips the division, giving 270
			// for rising X, else 90.
			if (pos2.Y != pos1.Y)
			{
				double weigh = (pos2.X - pos1.X) / (pos2.Y - pos1.Y);
				if (weigh > 0)
				{
					if (pos2.X > pos1.X)
					{
						geoModel.RotationZ = 360 - Math.Atan(weigh) * 180 / Math.PI;
					}
					else
					{
						geoModel.RotationZ = 180 - Math.Atan(weigh) * 180 / Math.PI;
					}
				}
				else if (weigh == 0)
				{
					if (pos2.Y > pos1.Y)
					{
						geoModel.RotationZ = 0;
					}
					else
					{
						geoModel.RotationZ = 180;
					}
				}
				else if (pos2.X > pos1.X)
				{
					geoModel.RotationZ = 180 - Math.Atan(weigh) * 180 / Math.PI;
				}
				else
				{
					geoModel.RotationZ = -Math.Atan(weigh) * 180 / Math.PI;
				}
			}
			else
			{
				if (pos2.X > pos1.X)
				{
					geoModel.RotationZ = 270;
				}
				else
				{
					geoModel.RotationZ = 90;
				}
			}
			GeoLine3D geoLine = new GeoLine3D(pos);
			ani.SetTrack(geoLine);
			// The track loads paused until Play is clicked.
			ani.IsEnabled = false;
		}

		private void m_toolStripButtonSpeedUp_Click(object sender, EventArgs e)
		{
			// Assigns a fixed length rather than scaling the current one, so repeated clicks
			// change nothing; the reduction button does the same with 3.0.
			ani.Length = 20;
		}

		private void m_toolStripButtonSpeedReduiction_Click(object sender, EventArgs e)
		{
			ani.Length = 3.0;
		}
	}
}
