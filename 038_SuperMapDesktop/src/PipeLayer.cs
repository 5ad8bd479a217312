/*
 * Wraps a 3D dataset layer used to display pipe data. It records the layer name and marks Point3D
 * datasets as Node layers and every other dataset type as Edge layers. The constructor then calls
 * the virtual Load, so a subclass override runs before the subclass constructor body. Refresh
 * re-reads the layer's data.
 */
using System;

using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal abstract class PipeLayer
    {
        protected Layer3DDataset m_layer;
        private PipeFieldsSetting m_fieldsSetting;

        /// <summary>
        /// 获取图层名
        /// </summary>
        internal string LayerName
        {
            get; private set;
        }

        /// <summary>
        /// 获取图层类型
        /// </summary>
        internal PipeLayerType LayerType
        {
            get;
            private set; 
        }

        /// <summary>
        /// 获取字段设置类
        /// </summary>
        internal PipeFieldsSetting FieldsSetting
        {
            get { return this.m_fieldsSetting; }
        }

        /// <summary>
        /// 加载图层
        /// </summary>
        internal virtual void Load()
        {
            //为空
        }

        /// <summary>
        /// 更新风格设置
        /// </summary>
        internal virtual void Update()
        {
            //为空
        }

        /// <summary>
        /// 刷新图层
        /// </summary>
        internal virtual void Refresh()
        {
            if (this.m_layer != null)
            {
                this.m_layer.UpdateData();
            }
        }

        public PipeLayer(Layer3DDataset layer)
        {
            this.m_layer = layer;
            this.m_fieldsSetting = new PipeFieldsSetting();
            // layer must be non-null, because its name and dataset type are read here.
            LayerName = layer.Name;
            if (layer.Dataset.Type == DatasetType.Point3D)
            {
                LayerType = PipeLayerType.Node;
            }
            else
            {
                LayerType = PipeLayerType.Edge;
            }
            // Load is called last, so an override already sees m_layer, LayerName and LayerType
            // set.
            Load();
        }
    }
}
