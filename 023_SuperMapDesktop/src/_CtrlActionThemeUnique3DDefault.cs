/*
 * Creates a default 3D unique-values theme for the vector dataset behind the scene's active layers
 * and shows it as a new layer. Enable requires that dataset to exist and not be CAD. Run builds
 * the theme with MakeDefaultThemeUnique3D and inserts a theme layer at the index of the first
 * active layer. It then copies that layer's vector extrusion and texture settings onto the new
 * layer, refreshes the scene and opens the theme property panel. Usage is recorded as run and
 * start, then as success or failure depending on whether a theme came back.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 创建默认的单值专题图动作类
    /// </summary>
    internal class _CtrlActionThemeUnique3DDefault : CtrlAction
    {
        public _CtrlActionThemeUnique3DDefault()
        { }

        public _CtrlActionThemeUnique3DDefault(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Returns null when anything throws, for example when the scheme list has no entry at
        /// position 21. Otherwise it returns what _Theme3DToolkit.MakeDefaultThemeUnique3D builds,
        /// which is an empty theme rather than null when no field is found or there are too many
        /// distinct values.
        /// </summary>
        public Theme3DUnique MakeDefaultThemeUnique3D(DatasetVector dataset, FunctionID funID)
        {
            Theme3DUnique theme3d = null;
            try
            {
                string field = _RealspaceToolkit.GetDefaultLabelField(dataset);
                // The gradient always comes from the scheme at fixed position 21 of the full
                // scheme list.
                ColorScheme colorScheme = ComboBoxColorScheme.GetAllColorSchemes()[21];
                theme3d = _Theme3DToolkit.MakeDefaultThemeUnique3D(dataset, field, colorScheme, funID);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return theme3d;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ThemeCustom);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ThemeCustom);
                IFormScene formScene = Application.ActiveForm as IFormScene;
                DatasetVector datasetVector = _RealspaceToolkit.GetFirstDatasetVectorFromActiveLayers(formScene);
                // Only a null result counts as failure; an empty theme from the toolkit still goes
                // on to be inserted.
                Theme3DUnique theme3dUnique = MakeDefaultThemeUnique3D(datasetVector, FunctionID.ThemeCustom);
                if (theme3dUnique != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ThemeCustom);
                    // The first active layer is both the insertion anchor and the source of the
                    // copied settings; an empty ActiveLayer3Ds throws here and is logged.
                    Layer3D currentLayer = formScene.ActiveLayer3Ds[0];
                    Layer3DSettingVector currentLayer3DSettingVector = null;

                    // Only dataset and vector-file layers can supply a Layer3DSettingVector; for
                    // any other layer kind, or a non-vector setting, the reference stays null and
                    // no settings are copied.
                    if (currentLayer is Layer3DDataset)
                    {
                        currentLayer3DSettingVector = (currentLayer as Layer3DDataset).AdditionalSetting as Layer3DSettingVector;
                    }
                    else if (currentLayer is Layer3DVectorFile)
                    {
                        currentLayer3DSettingVector = (currentLayer as Layer3DVectorFile).AdditionalSetting as Layer3DSettingVector;
                    }
                    // The index is looked up by the current layer's name, and the theme layer is
                    // inserted at that position with the same dataset.
                    int addLayerIndex = formScene.SceneControl.Scene.Layers.IndexOf(currentLayer.Name);
                    Layer3D newLayer3D = formScene.SceneControl.Scene.Layers.Insert(addLayerIndex, datasetVector, theme3dUnique);//将专题图图层插入到当前场景中  
                    // The caption is set to the name the scene assigned to the layer on insertion.
                    newLayer3D.Caption = newLayer3D.Name;

                    if (currentLayer3DSettingVector != null && newLayer3D != null)
                    {
                        CopyEnableSettings((newLayer3D as Layer3DDataset).AdditionalSetting as Layer3DSettingVector, currentLayer3DSettingVector);
                    }
                    
                    // The scene is redrawn before the property panel is bound to the new layer.
                    formScene.SceneControl.Scene.Refresh();
                    _Theme3DToolkit.ShowTheme3DProperty(formScene, newLayer3D, FunctionID.ThemeCustom);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ThemeCustom);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ThemeCustom);
            }
        }

        /// <summary>
        /// Copies the field bindings (bottom altitude, extended height, side and top textures and
        /// their tiling) and the matching GeoStyle3D values from source to target, one property at
        /// a time. The target comes first and the source second. A null on either side copies
        /// nothing; an exception part-way is logged with its stack trace and leaves the properties
        /// already assigned in place.
        /// </summary>
        private void CopyEnableSettings(Layer3DSettingVector targetSetting, Layer3DSettingVector layer3DSettingVector)
        {
            try
            {
                if (layer3DSettingVector != null && targetSetting != null)
                {
                    targetSetting.BottomAltitudeField = layer3DSettingVector.BottomAltitudeField;
                    targetSetting.ExtendedHeightField = layer3DSettingVector.ExtendedHeightField;
                    targetSetting.SideTextureField = layer3DSettingVector.SideTextureField;
                    targetSetting.TilingUField = layer3DSettingVector.TilingUField;
                    targetSetting.TilingVField = layer3DSettingVector.TilingVField;
                    targetSetting.TopTextureField = layer3DSettingVector.TopTextureField;
                    targetSetting.TopTilingUField = layer3DSettingVector.TopTilingUField;
                    targetSetting.TopTilingVField = layer3DSettingVector.TopTilingVField;
                    targetSetting.Style.AltitudeMode  = layer3DSettingVector.Style.AltitudeMode;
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
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Uses the same dataset lookup as Run; CAD datasets are excluded, and any
                // exception leaves the command disabled.
                DatasetVector datasetVector = _RealspaceToolkit.GetFirstDatasetVectorFromActiveLayers(Application.ActiveForm as IFormScene);
                if (datasetVector != null)
                {
                    DatasetType dataType = datasetVector.Type;
                    if (dataType != DatasetType.CAD)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
                // do nothing
            }
            return enable;
        }
    }
}
