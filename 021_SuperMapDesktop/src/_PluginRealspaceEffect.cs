/*
 * Plugin entry for the 3D effect features. Construction throws a LicenseException unless the
 * application is the desktop with the Professional flag set. Initialize hooks the main form's MDI
 * child activation. Whenever the newly active window is a FormScene without a particle property
 * manager, one is created for it. The default configuration string comes from the effect
 * resources.
 */
using System;
using System.ComponentModel;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 三维特效相关功能插件类
	/// </summary>
	internal class _PluginRealspaceEffect : Plugin
	{
		// 构造函数：实例化插件类
		public _PluginRealspaceEffect(PluginInfo pluginInfo) :
			base(pluginInfo)
		{
			// This is a bitmask test: DesktopType passes only if it contains every Professional
			// bit, whatever other bits it has.
			if (!CommonToolkit.ApplicationInfoWrap.IsDesktop() || (CommonToolkit.ApplicationInfoWrap.DesktopType & CommonToolkit.DesktopTypeWrap.Professional) != CommonToolkit.DesktopTypeWrap.Professional)
			{
				throw new LicenseException(typeof(SuperMap.Desktop.Application));
			}
		}

		// 初始化插件
		public override bool Initialize()
		{
			try
			{
				(Application.ActiveApplication.MainForm as System.Windows.Forms.Form).MdiChildActivate += new EventHandler(_PluginRealspaceEffect_MdiChildActivate);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return true;
		}

		private void _PluginRealspaceEffect_MdiChildActivate(object sender, EventArgs e)
		{
			try
			{
				FormScene scene = Application.ActiveForm as FormScene;
				// Only an activation that finds no manager creates one, so later activations of
				// the same scene leave it in place.
				if (scene != null && scene.GeoParticlePropertyManager == null)
				{
					scene.GeoParticlePropertyManager = new _GeoParticlePropertyManager(scene);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			
		}

		public override string GetDefaultConfigString()
		{
			return SuperMap.Desktop.Properties.RealspaceEffectResources.SuperMap_Desktop_RealspaceEffect;
		}

		public override bool ExitInstance()
		{
			return true;
		}
	}
}
