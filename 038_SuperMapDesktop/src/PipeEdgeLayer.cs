/*
 * Keeps the line width and the line-symbol field of a pipe-edge 3D layer in step between the layer
 * and this object. Load reads them only when the layer's theme is a custom-model theme. Update
 * writes the width whenever the layer has vector settings, writes the symbol expression only for a
 * custom-model theme, and then refreshes the layer data.
 */
using System;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    class PipeEdgeLayer : PipeLayer
    {
        public double LineWidth
        {
            get;
            set;
        }

        public PipeEdgeLayer(Layer3DDataset layer)
            : base(layer)
        {
        }

        internal override void Load()
        {
            LoadInternal(m_layer);
        }

        private void LoadInternal(Layer3DDataset layer)
        {
            if (layer != null && layer.Theme != null && layer.Theme.Type == Theme3DType.CustomModel)
            {
                Theme3DCustom theme = layer.Theme as Theme3DCustom;
                // A null or empty expression becomes an empty field name; any other value is
                // trimmed.
                FieldsSetting.LineSymbolIDField = string.IsNullOrEmpty(theme.LineSymbolIDExpression)? string.Empty:theme.LineSymbolIDExpression.Trim();
                Layer3DSettingVector setting = layer.AdditionalSetting as Layer3DSettingVector;
                if (setting != null && setting.Style != null)
                {
                    LineWidth = setting.Style.LineWidth;
                }
            }
        }

        internal override void Update()
        {
            UpdateInternal(m_layer);
        }

        internal void UpdateInternal(Layer3DDataset layer)
        {
            if (layer != null)
            {
                Layer3DSettingVector setting = layer.AdditionalSetting as Layer3DSettingVector;
                if (setting != null && setting.Style != null)
                {
                    // The width is written back even when Load never read one.
                    setting.Style.LineWidth = LineWidth;
                }
                if (layer.Theme != null && layer.Theme.Type == Theme3DType.CustomModel)
                {
                    Theme3DCustom theme = layer.Theme as Theme3DCustom;
                    theme.LineSymbolIDExpression = FieldsSetting.LineSymbolIDField;
                }
                // UpdateData is called last so that the layer shows both changed settings.
                layer.UpdateData();
            }
        }
    }
}
