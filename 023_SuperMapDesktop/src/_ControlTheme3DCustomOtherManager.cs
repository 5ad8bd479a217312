/*
 * Hosts the settings control for a custom 3D theme inside the theme manager. The constructor adds
 * the control under the property caption, ShowTheme3DPropery hands it the scene form and the
 * layer's Theme3DCustom, and RefreshTheme later writes its edits back.
 */
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _ControlTheme3DCustomOtherManager : _ControlTheme3DManager
	{
		//用于显示三维自定义系列主题的控件
		private _ThemeCustom3DOtherSettingControl m_controlThemeCustom3DOther;
		/// <summary>
		/// 自定义其他系列主题控件管理构造函数
		/// </summary>
		public _ControlTheme3DCustomOtherManager()
		{
			this.m_controlThemeCustom3DOther = new _ThemeCustom3DOtherSettingControl();
			this.AddUserControl(this.m_controlThemeCustom3DOther, RealspaceViewResources.String_Theme_Property);
		}

		/// <summary>
		/// 自定义其他系列主题控件管理构造函数
		/// </summary>
		public _ControlTheme3DCustomOtherManager(Layer3DDataset layer)
		{ }

		#region 自定义三维专题图的共有方法
		/// <summary>
		/// 显示三维主题属性
		/// </summary>
		/// <param name="layer3D">待显示主题的图层</param>
		public override void ShowTheme3DPropery(SuperMap.Realspace.Layer3D layer3D)
		{
			Layer3DDataset layerDataset = layer3D as Layer3DDataset;
			Theme3DCustom theme = layerDataset.Theme as Theme3DCustom;
			m_controlThemeCustom3DOther.FormScene = FormScene;
			m_controlThemeCustom3DOther.Theme = theme;
		}

		/// <summary>
		/// 刷新自定义三维专题图的共有方法
		/// </summary>
		public override void RefreshTheme()
		{
			// Edits are written back only when the control reports pending changes, so a refresh
			// with no edits leaves the theme as it is.
			if (m_controlThemeCustom3DOther.NeedUpDateTheme)
			{
				m_controlThemeCustom3DOther.UpdateTheme3D();
			}
		}
		#endregion
	}
}
