using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 保存图层的参数
	/// </summary>
	public class MapGradingLayerParams
	{
		/// <summary>
		/// Layer
		/// </summary>
		private Layer m_layer;
		/// <summary>
		/// 显隐控制
		/// </summary>
		private bool m_visible;
		/// <summary>
		/// 最小比例尺
		/// </summary>
		private double m_minScale;
		/// <summary>
		/// 最大比例尺
		/// </summary>
		private double m_maxScale;


		/// <summary>
		/// 获取Layer
		/// </summary>
		public Layer Layer
		{
			get
			{
				return m_layer;
			}
		}

		/// <summary>
		/// 获取或设置是否显示图层
		/// </summary>
		public bool Visible
		{
			get
			{
				return m_visible;
			}
			set
			{
				m_visible = value;
			}
		}

		/// <summary>
		/// 获取或设置图层的最小可视比例尺
		/// </summary>
		public double MinScale
		{
			get
			{
				return m_minScale;
			}
			set
			{
				m_minScale = value;
			}
		}

		/// <summary>
		/// 获取或设置图层的最大可视比例尺
		/// </summary>
		public double MaxScale
		{
			get
			{
				return m_maxScale;
			}
			set
			{
				m_maxScale = value;
			}
		}

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="layer">Layer</param>
		public MapGradingLayerParams(Layer layer)
		{
			// The layer must not be null. Its visibility and scale range are copied once here.
			// Later layer changes are not seen, and the setters never write back to the layer.
			m_layer = layer;
			m_visible = layer.IsVisible;
			m_minScale = layer.MinVisibleScale;
			m_maxScale = layer.MaxVisibleScale;
		}

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="layerParams">MapGradingLayerParams</param>
		public MapGradingLayerParams(MapGradingLayerParams layerParams)
		{
			// The copy shares the same Layer object, but its visible flag and scale values are
			// independent of the source.
			m_layer = layerParams.Layer;
			m_visible = layerParams.Visible;
			m_minScale = layerParams.MinScale;
			m_maxScale = layerParams.MaxScale;
		}
	}
}
