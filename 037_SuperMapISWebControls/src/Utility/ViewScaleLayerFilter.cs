/*
 * Keeps a layer only when the view scale falls within the layer's scale range. The scale is read
 * from the linked layer control's map if there is one, otherwise from the stored value.
 */
namespace SuperMap.IS.WebControls.Utility {
	public sealed class ViewScaleLayerFilter : LayerFilter {
		private double m_ViewScale;

		public double ViewScale {
			get {
				if ((this.LayerControl != null) && (this.LayerControl.MapControl != null)) {
					return this.LayerControl.MapControl.ViewScale;
				} else {
					return m_ViewScale;
				}
			}
			set {
				m_ViewScale = value;
			}
		}
		public ViewScaleLayerFilter() {
		}

		public ViewScaleLayerFilter(double viewScale) {
			m_ViewScale = viewScale;
		}

		/// <summary>
		/// Example: MaxScale 0.001, MinScale 0 and ViewScale 0.0005 pass, because 0.001 is at least
		/// 0.0005 and a MinScale below 1e-10 has no lower limit.
		/// </summary>
		public override bool Filter(IS.Utility.Layer layer) {
			//当图层的MaxScale的值为无穷大时，即是MaxScale<1e-10
			//当前比例尺小于图层的最大比例尺时，则认为合法
			if ((layer.MaxScale < 1e-10) || (layer.MaxScale >= this.ViewScale)) {
				//当图层的 MinScale的值为无穷小时,MinScale小于 1e-10
				//当前比例尺大于图层的最小比例尺时，则认为合法
				if ((layer.MinScale < 1e-10) || (layer.MinScale <= this.ViewScale)) {
					return true;
				}
			}
			return false;
		}

	}
}
