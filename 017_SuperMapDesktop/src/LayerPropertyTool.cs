/*
 * Sorts map layers into property kinds (vector, grid, image or group), for a single layer or for a
 * whole selection. The array overload classifies each layer with the single-layer overload and
 * merges the kinds as flags. It then collapses some mixes so that the caller gets either one kind
 * or Unknown. Exceptions are written to the application output and end with whatever result had
 * been reached.
 */
using System;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
     class LayerPropertyTool
    {

        /// <summary>
        /// An empty array returns Unknown. A layer classified as Unknown stops the scan and makes
        /// the whole result Unknown.
        /// </summary>
        internal static LayerPropertyType GetLayerType(Layer[] layers)
        {
            LayerPropertyType result = LayerPropertyType.Unknown;
            try
            {
                for (int i = 0; i < layers.Length; i++)
                {
                    LayerPropertyType layerType = GetLayerType(layers[i]);
                    if (layerType == LayerPropertyType.Unknown)
                    {
                        result = LayerPropertyType.Unknown;
                        break;
                    }
                    // Kinds are merged bitwise, so a grid layer and an image layer together give
                    // Grid|Image.
                    result |= layerType;
                }
                // The vector test runs before the group test. Any mix that contains Vector, such
                // as Vector|Grid or Vector|Group, becomes Unknown, and only all-vector selections
                // stay Vector.
                if (result != LayerPropertyType.Vector && (result & LayerPropertyType.Vector) == LayerPropertyType.Vector)
                {
                    result = LayerPropertyType.Unknown;
                }
                else if (result != LayerPropertyType.Group && (result & LayerPropertyType.Group) == LayerPropertyType.Group)
                {
                    //当只包含图层组或者是图层组与图层的组合时为图层组的类型
                    result = LayerPropertyType.Group;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return result;
        }

        /// <summary>
        /// Takes the first matching branch. A group is tested first, then a layer with no
        /// additional setting (Vector only if its dataset is a vector dataset, otherwise Unknown),
        /// then the type of the additional setting. Any other setting type stays Unknown.
        /// </summary>
        internal static LayerPropertyType GetLayerType(Layer layer)
        {
            LayerPropertyType result = LayerPropertyType.Unknown;
            try
            {
                if (layer is SuperMap.Mapping.LayerGroup)
                {
                    result |= LayerPropertyType.Group;
                }
                else if (layer.AdditionalSetting == null)
                {
                    if (layer.Dataset is SuperMap.Data.DatasetVector)
                    {
                        result |= LayerPropertyType.Vector;
                    }
                }
                else if (layer.AdditionalSetting is SuperMap.Mapping.LayerSettingVector)
                {
                    result |= LayerPropertyType.Vector;
                }
                else if (layer.AdditionalSetting is SuperMap.Mapping.LayerSettingGrid)
                {
                    result |= LayerPropertyType.Grid;
                }
                else if (layer.AdditionalSetting is SuperMap.Mapping.LayerSettingImage)
                {
                    result |= LayerPropertyType.Image;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return result;
        }
    }
}
