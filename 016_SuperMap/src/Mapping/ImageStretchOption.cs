/*
 * Holds the settings for stretching a raster layer's image display: stretch type,
 * standard-deviation and Gaussian factors, standard histograms, percent-clip percentages and
 * per-band red, green and blue limits. An instance stands alone with the parameterless
 * constructor's defaults, copies another instance through Reset, or is bound to a Layer.
 * StretchType is the one member here that consults the bound layer: it re-reads the type from the
 * layer's native handle on every get. It throws ObjectDisposedException once that handle is gone.
 */
namespace SuperMap.Mapping
{
	using System;
	using System.Collections.Generic;
	using System.Runtime;

	using SuperMap.Data;

    /// <summary>
    /// 图像图层拉伸选项类。
    /// </summary>
    public partial class ImageStretchOption
    {
        /// <summary>
        /// Layer this option reads from; it stays null for options built by the public
        /// constructors, because Reset never assigns it.
        /// </summary>
        Layer m_layer;
        ImageStretchType m_ImageStretchType;
        double m_StandardDeviationStretchFactor;
        /// <summary>
        /// Standard histograms as a list of int lists; the parameterless constructor and Reset with
        /// a null source list both leave an empty list here rather than null.
        /// </summary>
        List<List<int>> m_arrStandardHistogram;
        double m_dGaussianRatio;
        bool m_isGaussianMid;

        double m_PercentClipMaxPercent;
        double m_PercentClipMinPercent;

        /// <summary>
        /// Per-band limits; the parameterless constructor opens them to Double.MaxValue and
        /// Double.MinValue, the most negative double, so each band starts with the widest possible
        /// range.
        /// </summary>
        double m_RedBandMaxValue;
        double m_RedBandMinValue;
        double m_GreenBandMaxValue;
        double m_GreenBandMinValue;
        double m_BlueBandMaxValue;
        double m_BlueBandMinValue;


        /// <summary>
        /// Copies every setting from stretchOption except the bound layer. The stretch type goes
        /// straight into the field, so no disposed-handle check runs for it, while the rest go
        /// through the property setters. A null source copies nothing, and the fields keep whatever
        /// values they already held.
        /// </summary>
        internal void Reset(ImageStretchOption stretchOption)
        {
            if (stretchOption != null)
            {
                this.m_ImageStretchType = stretchOption.m_ImageStretchType;

                this.StandardDeviationStretchFactor = stretchOption.m_StandardDeviationStretchFactor;

                this.GaussianStretchRatioFactor = stretchOption.m_dGaussianRatio;

                this.IsGaussianStretchMiddleFactor = stretchOption.m_isGaussianMid;

                List<List<int>> standardHistograms = stretchOption.m_arrStandardHistogram;

                // A missing source list becomes a fresh empty list; otherwise the field takes the
                // same List reference as the source, not a copy of its contents.
                if (standardHistograms == null)
                {
                    m_arrStandardHistogram = new List<List<int>>();
                }
                else
                {
                    m_arrStandardHistogram = standardHistograms;
                }

                StandardHistograms = m_arrStandardHistogram;

                PercentClipRedBandMaxValue = stretchOption.m_RedBandMaxValue;
                PercentClipRedBandMinValue = stretchOption.m_RedBandMinValue;

                PercentClipGreenBandMaxValue = stretchOption.m_GreenBandMaxValue;
                PercentClipGreenBandMinValue = stretchOption.m_GreenBandMinValue;

                PercentClipBlueBandMaxValue = stretchOption.m_BlueBandMaxValue;
                PercentClipBlueBandMinValue = stretchOption.m_BlueBandMinValue;

                PercentClipMaxPercent = stretchOption.m_PercentClipMaxPercent;
                PercentClipMinPercent = stretchOption.m_PercentClipMinPercent;
            }
        }


        /// <overloads>
        ///   <summary>
        ///  初始化一个图像图层拉伸选项实例。
        /// </summary>
        /// </overloads>
        /// <example>
        /// 以下代码演示 ImageStretchOption 类中属性的应用
        /// :::csharp
        /// <code>
        /// private void sssToolStripMenuItem1_Click(object sender, EventArgs e)
        /// {
        /// try
        /// {
        /// //获取当前地图中第一个图层
        /// Layer layer = this.mapControl1.Map.Layers[0];
        ///
        /// //通过Layer对象的GetImageStretchOption()方法获取该图像图层的图像拉伸方式
        /// ImageStretchOption stretchOption = layer.GetImageStretchOption();
        ///
        /// //修改该图层的图像拉伸方式为“最大最小值拉伸法”
        /// stretchOption.StretchType = ImageStretchType.MinimumMaximum;
        ///
        /// //通过修改Layer类中的ImageStretchOption对象的PercentClipBlueBandMaxValue
        /// //属性可以修改该图层图像拉伸显示遥感影像时，蓝色波段拉伸的高限。
        /// stretchOption.PercentClipBlueBandMaxValue = 15000;
        ///
        /// //使用Layer类中的SetImageStretchOption()方法为当前地图的第一个Layer图层        //设置其图像拉伸的方式为“最大最小值拉伸法”，并刷新当前地图对象
        /// layer.SetImageStretchOption(stretchOption);
        /// mapControl1.Map.Refresh();
        /// }
        /// catch (Exception ex)
        /// {
        /// MessageBox.Show(ex.Message);
        /// }
        /// </code>
        /// :::
        /// </example>
        public ImageStretchOption(ImageStretchOption stretchOption)
        {
            // The copy is unbound even when the source is bound, and with a null argument every
            // field keeps its type default, such as 0 and a null histogram list.
            Reset(stretchOption);
        }

        public ImageStretchOption()
        {
            m_layer = null;

            m_ImageStretchType = ImageStretchType.MinimumMaximum;
            m_StandardDeviationStretchFactor = 2;

            m_dGaussianRatio = 2;
            m_isGaussianMid = true;

            m_PercentClipMaxPercent = 0;
            m_PercentClipMinPercent = 0;

            m_RedBandMaxValue = Double.MaxValue;
            m_RedBandMinValue = Double.MinValue;

            m_GreenBandMaxValue = Double.MaxValue;
            m_GreenBandMinValue = Double.MinValue;

            m_BlueBandMaxValue = Double.MaxValue;
            m_BlueBandMinValue = Double.MinValue;

            m_arrStandardHistogram = new List<List<int>>();
        }

        /// <summary>
        /// Binds the option to a layer and sets nothing else, so the other fields hold 0, false or
        /// null until assigned.
        /// </summary>
        internal ImageStretchOption(Layer layer)
        {
            m_layer = layer;
        }

        /// <summary>
        /// <para>
        /// 获取或设置拉伸类型。
        /// </para>
        /// </summary>
        public unsafe ImageStretchType StretchType
        {
            get
            {
                if (m_layer != null)
                {
                    unsafe
                    {
                        if (m_layer.ugcHandle == null)
                            throw new System.ObjectDisposedException("ImageStretchOption", RS.GetString(RS.HasDisposed));
                        // The native call yields a pointer to the layer's raster stretch settings;
                        // the first int of that structure is converted to ImageStretchType and
                        // cached in the field before it is returned.
                        UGC.UGRasterStretchOption* pOption = Module1.bqtl(m_layer.ugcHandle);
                        m_ImageStretchType = Module1.ConvertIntToStretchType(*(int*)pOption);
                    }
                }
                return m_ImageStretchType;
            }
            set
            {
                if (m_layer != null && m_layer.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("ImageStretchOption", RS.GetString(RS.HasDisposed));
                }
                // Only the managed field changes; on a bound option the next get replaces it with
                // the native value.
                m_ImageStretchType = value;
            }
        }

    }
}
