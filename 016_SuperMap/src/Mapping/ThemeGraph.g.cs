namespace SuperMap.Mapping
{
    using SuperMap.Data;
    using System.Drawing;
    using System.Text;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// 图表专题图类，该类用于表示专题图的基本信息和专题图属性设置的相关操作，
    /// 包括添加、删除图表项以及修改数据源。<para />
    /// 图表专题图的属性可以分为图表类型属性和公共属性，图表类型属性可以通<para />
    /// 过GraphType属性获取到，其他都属于公共属性。
    /// 
    /// </summary>
    public partial class ThemeGraph : SuperMap.Mapping.Theme
    {
        private List<ThemeGraphItem> m_itemsList;
        private GeoStyle m_leaderLineStyle;
        private TextStyle m_axesTextStyle;
        private TextStyle m_graphTextStyle;
        private GraphAxesTextDisplayMode m_textDisplayMode;
        private unsafe void ResetItemsHandle()
        {
            UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
            int count = NativeMethods.GetItemCount(graph);
            for (int i = 0; i < count; i++)
            {
                this.m_itemsList[i].SetugcHandle(NativeMethods.GetItemAt(graph, i));
            }
        }
        private unsafe void ResetItems()
        {
            foreach (ThemeGraphItem item in this.m_itemsList)
            {
                item.ClearHandle();
            }
            this.m_itemsList.Clear();
            UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
            int count = NativeMethods.GetItemCount(graph);
            for (int i = 0; i < count; i++)
            {
                this.m_itemsList.Add(ThemeGraphItem.CreateUGCManagedInstance(NativeMethods.GetItemAt(graph, i)));
            }
        }
        internal unsafe ThemeGraph(UGC.UGThemeGraph* pUGThemeGrap, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
        {
            bool initialized = false;
            try
            {
                this.m_pUGTheme = (UGC.UGTheme*)pUGThemeGrap;
                this.m_isDisposable = isDisposable;
                this.InitializeManagedFields();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// 计算专题图的极值
        /// 
        /// </summary>
        internal void CalculateExtremum()
        {
            SuperMap.Mapping.Layer layer;
            SuperMap.Data.JoinItems joinItems;
            SuperMap.Data.LinkItems linkItems;
            layer = this.m_layer;
            if (layer == null || null == layer.Dataset)
            {
                return;
            }
            joinItems = null;
            linkItems = null;
            if (null != this.m_layer.DisplayFilter)
            {
                joinItems = this.m_layer.DisplayFilter.JoinItems;
                linkItems = this.m_layer.DisplayFilter.LinkItems;
            }
            SuperMap.Mapping.Layer currentLayer = this.m_layer;
            this.CalculateExtremum(currentLayer.Dataset, joinItems, linkItems);
        }
        private void ReleaseManaged()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            this.ReleaseNative();
        }
        /// <summary>
        /// 获取专题图图表项
        /// 
        /// </summary>
        /// <param name="index">
        /// 指定图表项的索引值
        /// 
        /// </param>
        /// <returns>
        /// 返回指定索引值的图表项
        /// 
        /// </returns>
        public unsafe ThemeGraphItem this[int index]
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return this.m_itemsList[index];
            }
        }
        /// <summary>
        /// 获取专题图图表项的个数
        /// 
        /// </summary>
        /// <returns>
        /// 返回专题图图表项的个数
        /// 
        /// </returns>
        public unsafe int Count
        {
            get
            {
                UGC.UGTheme* theme = this.m_pUGTheme;
                if (theme == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.GetItemCount((UGC.UGThemeGraph*)theme);
            }
        }
        /// <summary>
        /// 获取或设置专题图表类型
        /// </summary>
        /// <value>
        /// 专题图图表的类型
        /// </value>
        public unsafe ThemeGraphType GraphType
        {
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return MappingConvertor.ToThemeGraphType((UGC.UGGraph.UGGraphType)NativeMethods.GetGraphType(graph));
            }
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetGraphType(graph, (int)MappingConvertor.ToUGGraphType(value));
                this.CalculateExtremum();
            }
        }
        /// <summary>
        /// 获取或设置专题图图表宽度。<para />
        /// 当专题图表类型为柱状专题图的时候，BarWidth的值<para />
        /// 为柱状专题图中单个柱子的宽度，当专题图较小的时候，BarWidth属<para />
        /// 性的值越大便于浏览；当柱子与柱子之间的间隔为0的时候，BarWidth的<para />
        /// 最大值为2,最小为0.1。当间隔大于0的时候BarWidth的最大值为1,最小值为0.1。
        /// 当专领图表类型为玫瑰图的时候，BarWidth的值为玫瑰图扇区的角度，BarWidth<para />
        /// 属性值越大，玫瑰图的每个部分之间的间隔越大；BarWidth的取值范围为0.1→360<para />
        /// 当专题图为饼图的时候，BarWidth的值为饼四周空出来的宽度，比如，当BarWidth<para />
        /// 的值为0的时候饼图是一个整圆；BarWidth最大值为0.9，最小值为0。其他情况下，<para />
        /// BarWidth设置任何值都无效
        /// </summary>
        /// <value>
        /// 专题图图表的宽度
        /// 
        /// </value>
        [Obsolete("This property is obsoleted, use BarWidthRatio to instead")]
        public unsafe double BarWidth
        {
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.GetBarWidth(graph);
            }
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                if (value < 0D)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
                }
                NativeMethods.SetBarWidth(graph, value);
            }
        }
        /// <summary>
        /// 获取或设置专题图图表宽度的比例系数
        /// </summary>
        /// <remarks>
        /// 当专题图表类型为柱状图时，bar宽度由比例系数和bar间距决定。例如：比例系数为0.3，则bar宽度等于bar间距的30%；比例系数为2，则bar宽度为bar间距的200%。否则，图表宽度由该比例系数决定，而不是绝对的像素值。默认(<b>1</b>)
        /// </remarks>
        /// <value>
        /// 专题图表宽度的比例系数
        /// </value>
        /// <exception cref="System.ObjectDisposedException">
        /// 对象已被释放
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// 值域指定不正确
        /// </exception>
        public unsafe double BarWidthRatio
        {
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.GetBarWidthRatio(graph);
            }
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                if (value < 0D)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
                }
                if (value > 10D)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrLessThanMax), "value");
                }
                NativeMethods.SetBarWidthRatio(graph, value);
            }
        }
        /// <summary>
        /// 获取或设置bar之间的距离比例系数<para />
        /// </summary>
        /// <remarks>
        /// 如果专题图表类型为柱状图，该系数由bar宽度决定。例如：比例系数为0.3，而bar宽度为35，那么，bar之间的距离为35 * 30 %，也就是10.5（经取整会变成10）；比例系数为2，那么bar距离为35 * 200 % = 70，否则，由比例系数决定，而不是绝对的像素值。默认(<b>0.5</b>)
        /// </remarks>
        /// <value>
        /// bar之间的距离比例系数
        /// </value>
        /// <exception cref="System.ObjectDisposedException">
        /// 对象已被释放
        /// </exception>
        public unsafe double BarSpaceRatio
        {
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.GetBarSpaceRatio(graph);
            }
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                if (value < 0D)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
                }
                if (value > 10D)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrLessThanMax), "value");
                }
                NativeMethods.SetBarSpaceRatio(graph, value);
            }
        }
        /// <summary>
        /// 获取或设置第一个扇区的起始角度
        /// 
        /// </summary>
        /// <value>
        /// 玫瑰图第一个扇区的起始角度
        /// 
        /// </value>
        public unsafe double StartAngle
        {
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.GetStartAngle(graph);
            }
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetStartAngle(graph, value);
            }
        }
        /// <summary>
        /// 获取或设置玫瑰图第一个扇区的起始角度。<para />
        /// RoseAngle必须大于等于0,当RoseAngle等于0的时候是标准的玫瑰图，<para />
        /// 每个扇区的角度相同，当RoseAngle不等于0的时候是变化角度的玫瑰图，<para />
        /// RoseAngle的值越大角度变化越大。玫瑰图的每个扇区的角度不会超过360度。
        /// </summary>
        /// <value>
        /// 玫瑰图第一个扇区的起始角度
        /// 
        /// </value>
        public unsafe double RoseAngle
        {
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.GetRoseAngle(graph);
            }
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                if (value < 0D)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
                }
                NativeMethods.SetRoseAngle(graph, value);
            }
        }
        /// <summary>
        /// 获取或设置专题图图表标示线的风格。<para />
        /// 图表标示线的记录信息包括：线的颜色、线型、线宽、线末端的标志类型和标志半径等。<para />
        /// 通过此属性可以获取和设置该专题图图表标示线的相关信息。
        /// </summary>
        /// <value>
        /// 专题图标示线的风格
        /// 
        /// </value>
        public unsafe GeoStyle LeaderLineStyle
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return this.m_leaderLineStyle;
            }
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                if (null == value.ugcHandle)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetLeaderLineStyle((UGC.UGThemeSymbol*)this.m_pUGTheme, (UGC.UGStyle*)value.ugcHandle);
            }
        }
        /// <summary>
        /// 判断专题图图表标示线是否显示
        /// 
        /// </summary>
        /// <value>
        /// 是否显示标示线
        /// 
        /// </value>
        public unsafe bool IsLeaderLineDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGTheme* theme = this.m_pUGTheme;
                if (theme == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.IsLeaderLineDisplayed((UGC.UGThemeSymbol*)theme) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGTheme* theme = this.m_pUGTheme;
                if (theme == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetLeaderLineDisplayed((UGC.UGThemeSymbol*)theme, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 获取或设置是否显示专题图负数
        /// </summary>
        /// <value>
        /// 是否显示负数
        /// </value>
        public unsafe bool IsNegativeDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.IsNegativeDisplayed(graph) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetNegativeDisplayed(graph, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 获取或设置坐标轴的颜色
        /// 
        /// </summary>
        /// <value>
        /// 坐标轴的颜色值
        /// 
        /// </value>
        public unsafe Color AxesColor
        {
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return Convertor.ToColor(NativeMethods.GetAxesColor(graph));
            }
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetAxesColor(graph, Convertor.ToUGColor(value));
            }
        }
        /// <summary>
        /// 判断专题图图表坐标轴是否显示
        /// 
        /// </summary>
        /// <value>
        /// 是否显示坐标轴
        /// 
        /// </value>
        public unsafe bool IsAxesDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.IsAxesDisplayed(graph) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetAxesDisplayed(graph, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 获取或设置专题图图表坐标轴上的文本风格
        /// 
        /// </summary>
        /// <value>
        /// 坐标轴上的文本风格
        /// 
        /// </value>
        public unsafe TextStyle AxesTextStyle
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return this.m_axesTextStyle;
            }
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                if (null == value.ugcHandle)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetAxesTextStyle((UGC.UGThemeGraph*)this.m_pUGTheme, (UGC.UGTextStyle*)value.ugcHandle);
            }
        }
        /// <summary>
        /// 判断专题图图表坐标轴上的文本是否显示,
        /// 包括x文本和y文本的显示
        /// 
        /// </summary>
        /// <value>
        /// 专题图图表坐标轴上的文本是否显示
        /// 
        /// </value>
        public unsafe bool IsAxesTextDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.IsYAxesTextDisplayed(graph) != 0 || NativeMethods.IsXAxesTextDisplayed(graph) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                bool showXAxesText = value;
                bool showYAxesText = value;
                if (value && this.m_textDisplayMode == GraphAxesTextDisplayMode.YAxes)
                {
                    showXAxesText = false;
                    showYAxesText = true;
                }
                NativeMethods.SetYAxesTextDisplayed(graph, showYAxesText ? (byte)1 : (byte)0);
                NativeMethods.SetXAxesTextDisplayed(graph, showXAxesText ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 判断是否显示专题图图表坐标轴的网格
        /// 
        /// </summary>
        /// <value>
        /// 是否显示坐标轴的网格
        /// 
        /// </value>
        public unsafe bool IsAxesGridDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.IsAxesGridDisplayed(graph) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetAxesGridDisplayed(graph, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 获取或设置专题图图表文本风格
        /// 
        /// </summary>
        /// <value>
        /// 专题图图表文本风格
        /// 
        /// </value>
        public unsafe TextStyle GraphTextStyle
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return this.m_graphTextStyle;
            }
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                if (null == value.ugcHandle)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetGraphTextStyle((UGC.UGThemeGraph*)this.m_pUGTheme, (UGC.UGTextStyle*)value.ugcHandle);
            }
        }
        /// <summary>
        /// 获取或设置标识文本格式
        /// 
        /// </summary>
        /// <value>
        /// 专题图图表中各标识文本的格式
        /// 
        /// </value>
        public unsafe ThemeGraphTextFormat GraphTextFormat
        {
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return MappingConvertor.ToThemeGraphTextFormat((UGC.UGGraph.UGGraphTextFormat)NativeMethods.GetGraphTextFormat(graph));
            }
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetGraphTextFormat(graph, (int)MappingConvertor.ToUGGraphTextFormat(value));
            }
        }
        /// <summary>
        /// 判断专题图图表的标识文本是否显示
        /// 
        /// </summary>
        /// <value>
        /// 专题图图表的标识文本是否显示
        /// 
        /// </value>
        public unsafe bool IsGraphTextDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.IsGraphTextDisplayed(graph) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetGraphTextDisplayed(graph, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 获取或设置专题图图表的最小宽度。<para />
        /// 当专题图在显示中较小的时候，专题图实际宽度不会小于该属性值；默认为0。
        /// </summary>
        /// <value>
        /// 专题图图表最小宽度
        /// 
        /// </value>
        public unsafe double MinGraphSize
        {
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.GetMinGraphSize(graph);
            }
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetMinGraphSize(graph, value);
            }
        }
        /// <summary>
        /// 获取或设置专题图图表的最大宽度。
        /// 当专题图在显示中较大的时候，专题图实际宽度不会大于该属性值；
        /// 当该属性取值为0（无限大）的时候，不起作用。
        /// 
        /// </summary>
        /// <value>
        /// 专题图图表的最大宽度
        /// 
        /// </value>
        public unsafe double MaxGraphSize
        {
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.GetMaxGraphSize(graph);
            }
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetMaxGraphSize(graph, value);
            }
        }
        /// <summary>
        /// 判断专题图图表的大小是否固定。
        /// 当该属性值为False的时候专题图会随显示比例的改变而改变，否则，不会改变。
        /// 
        /// </summary>
        /// <value>
        /// 专题图表的大小是否固定
        /// 
        /// </value>
        public unsafe bool IsGraphSizeFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGTheme* theme = this.m_pUGTheme;
                if (theme == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.IsGraphSizeFixed((UGC.UGThemeSymbol*)theme) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGTheme* theme = this.m_pUGTheme;
                if (theme == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetGraphSizeFixed((UGC.UGThemeSymbol*)theme, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 获取或设置图表分级显示模式
        /// </summary>
        public unsafe GraduatedMode GraduatedMode
        {
            get
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return MappingConvertor.ToThemeGraduatedMode((UGC.UGTheme.UGThemeGraduatedMode)NativeMethods.GetGraduatedMode(graph));
            }
            set
            {
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (graph == null)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetGraduatedMode(graph, (int)MappingConvertor.ToUGThemeGraduatedMode(value));
            }
        }
        /// <summary>
        /// 是否不允许自动调整图表的位置。
        /// 当值为 <see langword="true" /> 时不允许调整，否则允许
        /// 
        /// </summary>
        /// <value>
        /// 图表的位置是否不允许自动调整
        /// 
        /// </value>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 对象已被释放
        /// 
        /// </exception>
        public unsafe bool IsOffsetFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.IsOffsetFixed((UGC.UGThemeSymbol*)this.m_pUGTheme) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetOffsetFixed((UGC.UGThemeSymbol*)this.m_pUGTheme, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 获取或设置图表是否使用全局最大值
        /// </summary>
        public unsafe bool IsGlobalMaxValueEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.IsGlobalMaxValueEnabled(NativeMethods.GetGraphOptions((UGC.UGThemeGraph*)this.m_pUGTheme)) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetGlobalMaxValueEnabled(NativeMethods.GetGraphOptions((UGC.UGThemeGraph*)this.m_pUGTheme), value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 是否不允许在任意方向上出现重叠。
        /// 当为<see langword="true" /> 时不允许重叠，否则允许。
        /// </summary>
        /// <value>
        /// 是否不允许任意方向上出现重叠。
        /// 
        /// </value>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 对象已被释放
        /// 
        /// </exception>
        public unsafe bool IsAllDirectionsOverlappedAvoided
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.IsAllDirectionsOverlappedAvoided((UGC.UGThemeSymbol*)this.m_pUGTheme) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetAllDirectionsOverlappedAvoided((UGC.UGThemeSymbol*)this.m_pUGTheme, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 是否不允许在任意方向上出现重叠。
        /// 当为<see langword="true" /> 时不允许重叠，否则允许。
        /// </summary>
        /// <value>
        /// 是否不允许任意方向上出现重叠。
        /// 
        /// </value>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 对象已被释放
        /// 
        /// </exception>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete]
        public unsafe bool IsAllDirectionsOverlapedAvoided
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                return NativeMethods.IsAllDirectionsOverlappedAvoided((UGC.UGThemeSymbol*)this.m_pUGTheme) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.SetAllDirectionsOverlappedAvoided((UGC.UGThemeSymbol*)this.m_pUGTheme, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 获取或设置坐标轴文本显示模式
        /// </summary>
        public unsafe GraphAxesTextDisplayMode AxesTextDisplayMode
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
                if (this.IsAxesTextDisplayed && NativeMethods.IsYAxesTextDisplayed(graph) != 0)
                {
                    this.m_textDisplayMode = GraphAxesTextDisplayMode.YAxes;
                    if (NativeMethods.IsXAxesTextDisplayed(graph) != 0)
                    {
                        this.m_textDisplayMode = GraphAxesTextDisplayMode.All;
                    }
                }
                return this.m_textDisplayMode;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                this.m_textDisplayMode = value;
                this.IsAxesTextDisplayed = this.IsAxesTextDisplayed;
            }
        }
        /// <summary>
        /// 交换图表标识图层的上下位置。<para />
        /// 交换图表图层的上下位置表示index1和index2图层的位置交换，<para />
        /// </summary>
        /// <param name="index1">
        /// 图层的索引
        /// 
        /// </param><param name="index2">
        /// 图层的索引
        /// 
        /// </param>
        /// <returns>
        /// 操作成功返回 <see langword="true" /> ，否则返回 <see langword="false" /> 。
        /// 
        /// </returns>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// 索引超出边界
        /// 
        /// </exception><exception cref="T:System.ObjectDisposedException">
        /// 对象已被释放
        /// 
        /// </exception>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExchangeItem(int index1, int index2)
        {
            UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
            if (graph == null)
            {
                throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
            }
            int count = NativeMethods.GetItemCount(graph);
            if (index1 < 0 || index1 >= count)
            {
                throw new ArgumentOutOfRangeException("index1", RS.GetString(RS.ArgumentOutOfRange));
            }
            if (index2 < 0 || index2 >= count)
            {
                throw new ArgumentOutOfRangeException("index2", RS.GetString(RS.ArgumentOutOfRange));
            }
            if (NativeMethods.ExchangeItem(graph, index1, index2) != 0)
            {
                this.m_itemsList[index1].ClearHandle();
                this.m_itemsList[index2].ClearHandle();
                this.m_itemsList[index1] = ThemeGraphItem.CreateUGCManagedInstance(NativeMethods.GetItemAt(graph, index1));
                this.m_itemsList[index2] = ThemeGraphItem.CreateUGCManagedInstance(NativeMethods.GetItemAt(graph, index2));
                this.CalculateExtremum();
            }
            return true;
        }
        /// <summary>
        /// 移除专题图中的指定索引值的图表项
        /// 
        /// </summary>
        /// <param name="index">
        /// 图表项的索引
        /// 
        /// </param>
        /// <returns>
        /// 操作成功返回 <see langword="true" /> ，否则返回 <see langword="false" /> 。
        /// 
        /// </returns>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// 索引超出边界
        /// 
        /// </exception><exception cref="T:System.ObjectDisposedException">
        /// 对象已被释放
        /// 
        /// </exception>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Remove(int index)
        {
            UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
            if (graph == null)
            {
                throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
            }
            int count = NativeMethods.GetItemCount(graph);
            if (index < 0 || index >= count)
            {
                throw new ArgumentOutOfRangeException("index", RS.GetString(RS.ArgumentOutOfRange));
            }
            NativeMethods.RemoveItems(graph, index, 1);
            bool removed = false;
            if (NativeMethods.GetItemCount(graph) == count - 1)
            {
                this.m_itemsList[index].ClearHandle();
                this.m_itemsList.RemoveAt(index);
                this.ResetItemsHandle();
                this.CalculateExtremum();
                removed = true;
            }
            return removed;
        }
        /// <summary>
        /// 清空项的风格和选中的颜色。<para />
        /// 用于刷新专题图选中的风格。
        /// 
        /// </summary>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 对象已被释放
        /// 
        /// </exception>
        public unsafe void Clear()
        {
            UGC.UGThemeGraph* graph = (UGC.UGThemeGraph*)this.m_pUGTheme;
            if (graph == null)
            {
                throw new ObjectDisposedException("ThemeGraph", RS.GetString(RS.HasDisposed));
            }
            NativeMethods.RemoveAllItems(graph);
            foreach (ThemeGraphItem item in this.m_itemsList)
            {
                item.ClearHandle();
            }
            this.m_itemsList.Clear();
            this.CalculateExtremum();
        }
        /// <summary>
        /// 返回内存专题图中图表项的索引值。<para />
        /// 
        /// </summary>
        /// <returns>
        /// 专题图的索引数组
        /// 
        /// </returns>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 对象已被释放
        /// 
        /// </exception>
        public unsafe int[] GetMemoryKeys()
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
            }
            return Convertor.ToInt32Array((void*)NativeMethods.GetMemoryKeys((UGC.UGThemeGraph*)this.m_pUGTheme));
        }
        /// <summary>
        /// 返回 <see cref="T:SuperMap.Mapping.ThemeGraph"></see> 的表示形式。
        /// 
        /// </summary>
        /// <returns>
        /// 用于表示此实例的字符串
        /// 
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("{Count=");
            builder.Append(this.Count.ToString(CultureInfo.CurrentCulture));
            builder.Append(",OffsetX=\"");
            builder.Append(this.OffsetX);
            builder.Append("\",OffsetY=\"");
            builder.Append(this.OffsetY);
            builder.Append("\",GraphType=");
            builder.Append(this.GraphType.ToString());
            builder.Append(",BarWidth=");
            builder.Append(this.BarWidth.ToString(CultureInfo.CurrentCulture));
            builder.Append(",StartAngle=");
            builder.Append(this.StartAngle.ToString(CultureInfo.CurrentCulture));
            builder.Append(",RoseAngle=");
            builder.Append(this.RoseAngle.ToString(CultureInfo.CurrentCulture));
            builder.Append(",IsFlowEnabled=");
            builder.Append(this.IsFlowEnabled.ToString(CultureInfo.CurrentCulture));
            builder.Append(",IsLeaderLineDisplayed=");
            builder.Append(this.IsLeaderLineDisplayed.ToString(CultureInfo.CurrentCulture));
            builder.Append(",IsNegativeDisplayed=");
            builder.Append(this.IsNegativeDisplayed.ToString(CultureInfo.CurrentCulture));
            builder.Append(",AxesColor=");
            builder.Append(this.AxesColor.ToString());
            builder.Append(",IsAxesDisplayed=");
            builder.Append(this.IsAxesDisplayed.ToString(CultureInfo.CurrentCulture));
            builder.Append(",IsAxesTextDisplayed=");
            builder.Append(this.IsAxesTextDisplayed.ToString(CultureInfo.CurrentCulture));
            builder.Append(",IsAxesGridDisplayed=");
            builder.Append(this.IsAxesGridDisplayed.ToString(CultureInfo.CurrentCulture));
            builder.Append(",GraphTextFormat=");
            builder.Append(this.GraphTextFormat.ToString());
            builder.Append(",IsGraphTextDisplayed=");
            builder.Append(this.IsGraphTextDisplayed.ToString(CultureInfo.CurrentCulture));
            builder.Append(",MinGraphSize=");
            builder.Append(this.MinGraphSize.ToString(CultureInfo.CurrentCulture));
            builder.Append(",MaxGraphSize=");
            builder.Append(this.MaxGraphSize.ToString(CultureInfo.CurrentCulture));
            builder.Append(",GraduatedMode=");
            builder.Append(this.GraduatedMode.ToString());
            builder.Append(",IsOverlapAvoided=");
            builder.Append(this.IsOverlapAvoided.ToString(CultureInfo.CurrentCulture));
            builder.Append("}");
            return builder.ToString();
        }
        /// <summary>
        /// 根据 XML 信息初始化专题图
        /// </summary>
        /// <param name="xml">
        /// 要设置的 XML 信息
        /// </param>
        /// <returns>
        /// 设置成功返回<see langword="true"/>，否则返回<see langword="false" />。
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool FromXML(string xml)
        {
            if (null == xml)
            {
                xml = string.Empty;
            }
            bool result = base.FromXML(xml);
            if (result)
            {
                this.ResetItems();
                this.raise_ThemeReseted(this, EventArgs.Empty);
            }
            return result;
        }
        /// <exception cref="T:System.InvalidOperationException">
        /// 当 <see cref="P:SuperMap.Data.DisposableObject.IsDisposable" /> 为 <see langword="false" />（即对象是从另外一个对象获得的引用）调用此方法将引发异常。
        /// 
        /// </exception>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                if (disposing)
                {
                    this.ReleaseManaged();
                }
                else
                {
                    this.ReleaseNative();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
