/*
 * Builds a default 3D range theme for the first vector dataset among the active scene layers and
 * inserts it as a new layer. GetDefaultField picks a numeric field to classify on.
 * MakeDefaultThemeRange3D passes that field to _Theme3DToolkit with equal-distance ranges, six
 * classes and a fixed color scheme. Run inserts the new layer at the index of the first active
 * layer, copies that layer's vector settings onto it and opens the theme property view. Usage is
 * recorded with FunctionRun and FunctionStart, followed by FunctionSuccess or FunctionFailed.
 * Enable rejects CAD datasets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;


namespace SuperMap.Desktop
{
	internal class _CtrlActionThemeRange3DDefault : CtrlAction
	{
        /// <summary>
        /// These static defaults are shared by every instance and by the static GetDefaultField.
        /// </summary>
        private static RangeMode3D g_defaultRangeMethod = RangeMode3D.EqualDistance;
        private static int g_defaultRangeCount = 6;
        /// <summary>
        /// The keywords are matched as substrings of upper-cased field names, in priority order: an
        /// earlier keyword wins over a later one, whatever order the fields are in.
        /// </summary>
        private static string[] g_predefineFiledNames = new string[] { "VALUE", "ELEV", "AREA", "CODE", "CLASS" };

		public _CtrlActionThemeRange3DDefault()
		{ 
		}

		public _CtrlActionThemeRange3DDefault(IBaseItem caller, IForm formClass)
			:base(caller,formClass)
		{
		}

        /// <summary>
        /// Returns the first non-system numeric field whose name contains a keyword. Otherwise it
        /// falls back, in order, to the first numeric non-system field not named smuserid, then
        /// SmArea, then SmUserID, then the first field, and finally an empty string. For example,
        /// with fields NAME (Text), POP (Int32) and LAND_AREA (Double), VALUE and ELEV match
        /// nothing and AREA picks LAND_AREA. If POP were the only numeric field, the fallback would
        /// return POP.
        /// </summary>
        public static string GetDefaultField(DatasetVector dataset)
        {
            string defaultField = string.Empty;
            try
            {
                FieldInfos fileds = dataset.FieldInfos;
                List<FieldInfo> infos = new List<FieldInfo>();
                // Only these five types count as numeric here. A field of any other type is never
                // chosen by the keyword match or the first fallback.
                List<FieldType> intAndDoubleFileds = new List<FieldType>();
                intAndDoubleFileds.Add(FieldType.Byte);
                intAndDoubleFileds.Add(FieldType.Int16);
                intAndDoubleFileds.Add(FieldType.Int32);
                intAndDoubleFileds.Add(FieldType.Single);
                intAndDoubleFileds.Add(FieldType.Double);

                for (int j = 0; j < g_predefineFiledNames.Length; j++)
                {
                    for (int i = 0; i < fileds.Count; i++)
                    {
                        if (!fileds[i].IsSystemField)
                        {
                            if (fileds[i].Name.ToUpper().Contains(g_predefineFiledNames[j]) && intAndDoubleFileds.Contains(fileds[i].Type))
                            {
                                defaultField = fileds[i].Name;
                                // This break leaves only the field loop; the check after it then
                                // ends the keyword loop.
                                break;
                            }
                            // Because of the Count == 0 test, only the first qualifying field is
                            // kept. It is found during the first keyword pass.
                            if (infos.Count == 0 && !fileds[i].Name.ToLower().Equals("smuserid") && intAndDoubleFileds.Contains(fileds[i].Type))
                            {
                                infos.Add(fileds[i]);
                            }
                        }
                    }
                    if (defaultField.Length > 0)
                        break;
                }
                if (defaultField == string.Empty)
                {
                    if (infos.Count > 0)
                    {
                        defaultField = infos[0].Name;
                    }
                    else if (fileds.IndexOf("SmArea") != -1)
                    {
                        defaultField = "SmArea";
                    }
                    else if (fileds.IndexOf("SmUserID") != -1)
                    {
                        defaultField = "SmUserID";
                    }
                    else if (fileds.Count > 0)
                    {
                        defaultField = fileds[0].Name;
                    }
                }

            }
            catch
            {
            }
            // An exception returns whatever defaultField held at that moment, possibly an empty
            // string.
            return defaultField;
        }

        public Theme3DRange MakeDefaultThemeRange3D(DatasetVector dataset, FunctionID funID)
        {
            Theme3DRange theme = null;
            try
            {
                string defaultField = GetDefaultField(dataset);
                // The color scheme is a fixed entry from the list that GetAllColorSchemes returns.
                // On an exception the error is logged under funID and null is returned.
                theme = _Theme3DToolkit.MakeDefaultThemeRange3D(dataset, defaultField, g_defaultRangeMethod, g_defaultRangeCount, SuperMap.Desktop.UI.ComboBoxColorScheme.GetAllColorSchemes()[21], funID);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
			return theme;
		}

		public override void Run()
		{
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.scene_createThemeRange3d);
						// Each path through the rest of Run reports either FunctionSuccess or
						// FunctionFailed, except an exception, which goes only to the output.
						Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.scene_createThemeRange3d);

                IFormScene formScene = Application.ActiveForm as IFormScene;
                DatasetVector dataset = _RealspaceToolkit.GetFirstDatasetVectorFromActiveLayers(formScene);
                if (dataset != null)
                {
                    Theme3DRange theme = MakeDefaultThemeRange3D(dataset, FunctionID.scene_createThemeRange3d);
                    int themeLayerIndex = 0;
                    if (theme != null)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.scene_createThemeRange3d);
						
							// The first active layer supplies both the insertion position and the
							// vector settings to copy.
							Layer3D l3dCurLayer = formScene.ActiveLayer3Ds[0];
							Layer3DSettingVector settingVector = null;
							// Only dataset and vector-file layers are checked for a
							// Layer3DSettingVector. Other layer types leave settingVector null,
							// and then nothing is copied.
							if (l3dCurLayer is Layer3DDataset)
							{
								settingVector = (l3dCurLayer as Layer3DDataset).AdditionalSetting as Layer3DSettingVector;
							}
							else if (l3dCurLayer is Layer3DVectorFile)
							{
								settingVector = (l3dCurLayer as Layer3DVectorFile).AdditionalSetting as Layer3DSettingVector;
							}

							// The index is looked up by the current layer's name, and the theme
							// layer is inserted at that index.
							themeLayerIndex = formScene.SceneControl.Scene.Layers.IndexOf(l3dCurLayer.Name);
							Layer3D l3dTheme = formScene.SceneControl.Scene.Layers.Insert(themeLayerIndex, dataset, theme);
							// The caption is set to the name the scene gave the new layer.
							l3dTheme.Caption = l3dTheme.Name;
							if (settingVector != null && l3dTheme != null)
							{
								// The new theme layer is read as a Layer3DDataset to reach its
								// vector settings.
								CopyEnableSettings((l3dTheme as Layer3DDataset).AdditionalSetting as Layer3DSettingVector, settingVector);
							}
							formScene.SceneControl.Scene.Refresh();
                        _Theme3DToolkit.ShowTheme3DProperty(formScene, l3dTheme, FunctionID.scene_createThemeRange3d);
                    }
                    else
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.scene_createThemeRange3d);
                }
                else
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.scene_createThemeRange3d);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.scene_createThemeRange3d);
            }
        }
		/// <summary>
		/// Copies field bindings and style values from the second argument onto the first, so the
		/// argument order matters. If either setting is null nothing changes, and any exception is
		/// logged.
		/// </summary>
		private void CopyEnableSettings(Layer3DSettingVector targetSetting, Layer3DSettingVector layer3DSettingVector)
		{
			try
			{
				if (layer3DSettingVector != null && targetSetting != null)
				{
					//3D浮动
					targetSetting.BottomAltitudeField = layer3DSettingVector.BottomAltitudeField;
					//3D轨迹
					targetSetting.ExtendedHeightField = layer3DSettingVector.ExtendedHeightField;
					// 贴纹理
					targetSetting.SideTextureField = layer3DSettingVector.SideTextureField;
					// The U and V tiling fields for side and top textures are copied along with
					// the texture fields.
					targetSetting.TilingUField = layer3DSettingVector.TilingUField;
					targetSetting.TilingVField = layer3DSettingVector.TilingVField;
					targetSetting.TopTextureField = layer3DSettingVector.TopTextureField;
					targetSetting.TopTilingUField = layer3DSettingVector.TopTilingUField;
					targetSetting.TopTilingVField = layer3DSettingVector.TopTilingVField;

					//Style
					targetSetting.Style.AltitudeMode = layer3DSettingVector.Style.AltitudeMode;
					// These style values match the field bindings above: altitude, extrusion, fill
					// mode, side and top textures, repeat modes and tiling.
					targetSetting.Style.BottomAltitude = layer3DSettingVector.Style.BottomAltitude;
					targetSetting.Style.ExtendedHeight = layer3DSettingVector.Style.ExtendedHeight;
					targetSetting.Style.FillMode = layer3DSettingVector.Style.FillMode;
					targetSetting.Style.SideTextureFiles = layer3DSettingVector.Style.SideTextureFiles;
					targetSetting.Style.TextureRepeatMode = layer3DSettingVector.Style.TextureRepeatMode;
					targetSetting.Style.TilingU = layer3DSettingVector.Style.TilingU;
					targetSetting.Style.TilingV = layer3DSettingVector.Style.TilingV;
					targetSetting.Style.TopTextureFile = layer3DSettingVector.Style.TopTextureFile;
					targetSetting.Style.TopTextureRepeatMode = layer3DSettingVector.Style.TopTextureRepeatMode;
					targetSetting.Style.TopTilingU = layer3DSettingVector.Style.TopTilingU;
					targetSetting.Style.TopTilingV = layer3DSettingVector.Style.TopTilingV;

				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
				// Enable and Run use the same dataset lookup. A null dataset, including when no
				// scene form is active, leaves the action disabled.
				DatasetVector dataset = _RealspaceToolkit.GetFirstDatasetVectorFromActiveLayers(formScene);
				if (dataset != null)
				{
					DatasetType datasetType = dataset.Type;
					if (datasetType != DatasetType.CAD)//配合创建专题图，屏蔽CAD数据集制作专题图
					{
						enable = true;
					}
				}
			}
			catch
			{
			}
			return enable;
		}
	}
}
