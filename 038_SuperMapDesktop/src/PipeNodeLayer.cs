/*
 * Syncs the marker expressions of a 3D custom theme with FieldsSetting for a pipe node layer. Load
 * copies the symbol ID, rotation and scale expressions from the theme into FieldsSetting, and
 * Update writes them back to the theme and refreshes the layer data. Both act only when the layer
 * has a custom theme; any other theme type, or a null layer or theme, leaves everything unchanged.
 */
using System;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class PipeNodeLayer : PipeLayer
    {
         public PipeNodeLayer(Layer3DDataset layer)
            : base(layer)
        {
        }

         internal override void Load()
         {
             LoadInternal(m_layer);
         }

         private void LoadInternal(Layer3DDataset layer)
         {
             if(layer != null && layer.Theme != null && layer.Theme.Type == Theme3DType.Custom)
             {
                 Theme3DCustom theme = layer.Theme as Theme3DCustom;
                 // Null or empty expressions become an empty string and all others are trimmed, so
                 // " RotX " becomes "RotX"; a later Update therefore writes the trimmed form back.
                 FieldsSetting.MarkerSymbolIDField = string.IsNullOrEmpty(theme.MarkerSymbolIDExpression) ? string.Empty : theme.MarkerSymbolIDExpression.Trim();

                 FieldsSetting.Marker3DRotateXField =  string.IsNullOrEmpty(theme.Marker3DRotateXExpression) ? string.Empty :theme.Marker3DRotateXExpression.Trim();
                 FieldsSetting.Marker3DRotateYField =  string.IsNullOrEmpty(theme.Marker3DRotateYExpression) ? string.Empty :theme.Marker3DRotateYExpression.Trim();
                 FieldsSetting.Marker3DRotateZField =  string.IsNullOrEmpty(theme.Marker3DRotateZExpression) ? string.Empty :theme.Marker3DRotateZExpression.Trim();

                 FieldsSetting.Marker3DScaleXField =  string.IsNullOrEmpty(theme.Marker3DScaleXExpression) ? string.Empty :theme.Marker3DScaleXExpression.Trim();
                 FieldsSetting.Marker3DScaleYField =  string.IsNullOrEmpty(theme.Marker3DScaleYExpression) ? string.Empty :theme.Marker3DScaleYExpression.Trim();
                 FieldsSetting.Marker3DScaleZField =  string.IsNullOrEmpty(theme.Marker3DScaleZExpression) ? string.Empty :theme.Marker3DScaleZExpression.Trim();
             }
         }

         internal void UpdateInternal(Layer3DDataset layer)
         {
             if (layer != null && layer.Theme != null && layer.Theme.Type == Theme3DType.Custom)
             {
                 Theme3DCustom theme = layer.Theme as Theme3DCustom;

                 theme.MarkerSymbolIDExpression = FieldsSetting.MarkerSymbolIDField;

                 theme.Marker3DRotateXExpression = FieldsSetting.Marker3DRotateXField;
                 theme.Marker3DRotateYExpression = FieldsSetting.Marker3DRotateYField;
                 theme.Marker3DRotateZExpression = FieldsSetting.Marker3DRotateZField;

                 theme.Marker3DScaleXExpression = FieldsSetting.Marker3DScaleXField;
                 theme.Marker3DScaleYExpression = FieldsSetting.Marker3DScaleYField;
                 theme.Marker3DScaleZExpression = FieldsSetting.Marker3DScaleZField;

                 // UpdateData runs only after all seven expressions are set, so the layer
                 // refreshes once with the full set.
                 layer.UpdateData();
             }
         }

         /// <summary>
         /// Writes to the layer held in m_layer, the same one Load reads from.
         /// </summary>
         internal override void Update()
         {
             UpdateInternal(m_layer);
         }
    }
}
