/*
 * Puts a unique-values 3D theme property page inside the theme manager. The constructor creates
 * one page and adds it under a resource caption. ShowTheme3DPropery loads the chosen layer's
 * dataset, scene, caption and theme into that page. RefreshTheme writes edits back only when the
 * page reports that it has pending changes.
 */
using System;

using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 三维单值专题图管理器
	/// </summary>
	internal class _ControlTheme3DUniqueManager:_ControlTheme3DManager
	{
		private _ControlTheme3DUniqueProperty m_ThemeUnique3DPropertyPage;

		public _ControlTheme3DUniqueManager()
		{
			m_ThemeUnique3DPropertyPage = new _ControlTheme3DUniqueProperty();
			AddUserControl(m_ThemeUnique3DPropertyPage, SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme_Property);
		}

		/// <summary>
		/// 重写父类方法
		/// </summary>
		/// <param name="layer3D"></param>
		public override void ShowTheme3DPropery(Layer3D layer3D)
		{
			// If the layer is not a Layer3DDataset, the cast gives null and the next line throws.
			// Any exception, including that one, goes to the output as a stack trace and is not
			// rethrown.
			try
			{
				Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
				Theme3DUnique theme3DUnique = layer3DDataset.Theme as Theme3DUnique;

				m_ThemeUnique3DPropertyPage.DatasetVector = layer3DDataset.Dataset as DatasetVector;
				m_ThemeUnique3DPropertyPage.FormScene = this.FormScene;
				m_ThemeUnique3DPropertyPage.Layer3DDataset = layer3DDataset;
                m_ThemeUnique3DPropertyPage.ThemeUnique3DName = layer3D.Caption;
				// The page receives a new Theme3DUnique built from the layer's current theme, not
				// the layer's theme object itself.
				m_ThemeUnique3DPropertyPage.Theme3DUnique = new Theme3DUnique(theme3DUnique);
			}
			catch(Exception exp)
			{
				Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
			}
		}

		public override void RefreshTheme()
		{
			// When the page has no pending edits, nothing is written back to the theme.
			if (m_ThemeUnique3DPropertyPage.NeedUpDataTheme)
			{
				m_ThemeUnique3DPropertyPage.UpdateTheme3D();
			}
		}
	}
}
