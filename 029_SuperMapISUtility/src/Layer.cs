/*
 * Holds the display settings of one map layer: identity, visibility and queryability, scale range,
 * filter and sort clauses, one field per theme kind, the plain style, related-table links, and
 * raster and symbol options. The default constructor fills the non-zero defaults from the
 * constants. The copy constructor rebuilds every theme, the style and each related-table entry
 * through their own copy constructors. Serialization writes 29 keyed values, and the reader uses
 * the member count to also accept data holding only 20 or 21 of them, falling back to the same
 * defaults. Equals and GetHashCode both cover all 29 fields.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// <para>Layer 是图层对象，主要包括展示风格、展示类型、可见性、可查询性、是否设置查询表达式、
    /// 专题图类型、专题图数据集索引、显示比例尺范围几个方面
    /// .net版本没有flag，id就是索引，为负数表示为临时增加的图层，正数表示为地图中原始的图层顺序，索引为id的绝对值。
    /// </para>
    /// </summary>
    [Serializable]
    public sealed class Layer : ISerializable
    {
        //默认图象透明度
        const bool c_defaultVisible = true;
        /// <summary>
        /// These defaults are applied by the parameterless constructor. The deserialization
        /// constructor applies them again when data lacks the matching keys, because it does not
        /// run the parameterless constructor.
        /// </summary>
        const int c_defaultRasterOpaqueRate = 100;
        const int c_defaultGridNoDataValue = -9999;
        const int c_defaultGridNoDataColor = 16777215;

        /// <summary>
        /// <para>图层索引，图层ID为负表示临时添加的图层，通过现有函数操作不到它，正数表示它在地图中图层的索引，</para>
        /// </summary>
        public int ID;

        /// <summary>
        /// 图层区分标识，若配置了数据集则为数据集名称。
        /// </summary>
        public string Name;
        
        /// <summary>
        /// 图层标题，若配置了数据集则为数据集名称。
        /// </summary>
        public string Caption;

        /// <summary>
        /// <para>图层类型，如果为专题图图层则此字段为专题图类型（即ThemeUnique, ThemeRange, ThemeLabel, 
        /// ThemeDotDensity, ThemeGraduatedSymbol, ThemeGraph专题图中的一种），
        /// 否则根据与数据集关联的情况，可能值为
        /// normal, image, tile, WMS, clip, sharp, understanding, query, wfs, gis, point, line,
        /// region, text, link, net, network, network3d, imagery, terrian, terrianns, model
        /// 中的一种）。
        /// </para>
        /// </summary>
        public LayerType Type;

        /// <summary>
        /// 图层的可见性，即是否可见。该属性主要用于控制图层的显示与隐藏，以达到抑制或突出显示地图数据，
        /// 为用户显示和操作地图数据提供方便。图层可见时才可对其进行操作，如缩放地图、漫游地图和跟踪
        /// 图层对象等；图层不可见则使这些操作失效。默认值为 true。 
        /// </summary>
        public bool Visible;
        
        /// <summary>
        /// 图层的可查询性，即是否可查询。图层对象也可以像窗口对象一样，具有查询功能。图层的查询功能
        /// 有助于我们详尽了解地图上的实际信息，从而为应用开发提供方便。图层可查询时才可对该图层上的
        /// 地物或对象进行信息查询，否则将不可查询。 
        /// </summary>
        public bool Queryable;

        /// <summary>
        /// 图层的最小比例尺，它与基础地图的比例尺相对应。
        /// </summary>
        public double MinScale;
     
        /// <summary>
        /// 图层的最大比例尺，它与基础地图的比例尺相对应。
        /// </summary>
        public double MaxScale;

        /// <summary>
        /// 记录查询时的附加条件，SQL形式的表达式。如果是WMS、URLLayer、ClipLayer则记录WMS服务查询URL。
        /// </summary>
        public string DisplayFilter;

        /// <summary>
        /// 唯一值专题图。如果设置了ThemeType，则不为空。
        /// </summary>
        public UniqueTheme ThemeUnique;
     
        /// <summary>
        /// 分段专题图。如果设置了ThemeType，则不为空。
        /// </summary>
        public RangeTheme ThemeRange;
        
        /// <summary>
        /// 标签专题图。如果设置了ThemeType，则不为空。
        /// </summary>
        public LabelTheme ThemeLabel;
        
        /// <summary>
        /// 点密度专题图。如果设置了ThemeType，则不为空。
        /// </summary>
        public DotDensityTheme ThemeDotDensity;

        /// <summary>
        /// 等级符号专题图。如果设置了ThemeType，则不为空。
        /// </summary>
        public GraduatedSymbolTheme ThemeGraduatedSymbol;

        /// <summary>
        /// 统计专题图。如果设置了ThemeType，则不为空。
        /// </summary>
        public GraphTheme ThemeGraph;
    
        /// <summary>
        /// 原始风格。如果是专题图图层该值为null
        /// </summary>
        public Style Style;
      
        /// <summary>
        /// 栅格分段专题图
        /// </summary>
        public GridRangeTheme ThemeGridRange;
      
        /// <summary>
        /// 自定义专题图
        /// </summary>
        public CustomTheme ThemeCustom;

        /// <summary>
        /// 相关表格设置
        /// </summary>
        public RelQueryTableInfo[] RelQueryTableInfos;

        /// <summary>
        /// 设置显示结果的顺序，即ORDER BY子句。
        /// </summary>
        public string DisplaySortClause;

        /// <summary>
        /// 影像数据集图层显示的不透明度
        /// </summary>
        public int RasterOpaqueRate;

        /// <summary>
        /// 影像数据集图层显示的亮度
        /// </summary>
        public int RasterBrightness;

        /// <summary>
        /// 影像数据集图层显示的对比度
        /// </summary>
        public int RasterContrast;

        /// <summary>
        /// 设置栅格数据集图层显示的栅格空值对应的栅格像素值
        /// </summary>
        public int GridNoDataValue;

        /// <summary>
        /// 设置栅格数据集图层显示的栅格空值对应的颜色
        /// </summary>
        public int GridNoDataColor;

        /// <summary>
        /// 设置符号图层是否支持符号缩放。
        /// </summary>
        public bool SymbolScalable;

        /// <summary>
        /// 设置符号图层支持的符号缩放值，SymbolScalable 为 True 有效，该值必须 > 0.0。
        /// </summary>
        public double SymbolScaleDefinition;

        /// <summary>
        /// 设置矢量图层是否优化交叉路口符号显示效果
        /// </summary>
        public bool CrossroadOptimized;

        /// <summary>
        /// 设置图层地物边缘是否光滑显示
        /// </summary>
        public bool AntiAlias;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Layer()
        {
            // Only these four fields get non-zero defaults. Every other field starts at zero,
            // false or null; for example, RasterBrightness is 0 and SymbolScalable is false.
            Visible = c_defaultVisible;
            RasterOpaqueRate = c_defaultRasterOpaqueRate;
            GridNoDataValue = c_defaultGridNoDataValue;
            GridNoDataColor = c_defaultGridNoDataColor;
        }

        /// <summary>
        /// 图层对象拷贝构造函数。
        /// </summary>
        /// <param name="layer">The layer.</param>
        public Layer(Layer layer)
        {
            // Dereferences layer directly, so passing null throws a NullReferenceException.
            // Strings and value-type fields are assigned as they are; strings are immutable, so
            // sharing them cannot let one layer change the other.
            this.ID = layer.ID;
            this.Name = layer.Name;
            this.Caption = layer.Caption;
            this.Visible = layer.Visible;
            this.Queryable = layer.Queryable;
            this.DisplayFilter = layer.DisplayFilter;
            this.Type = layer.Type;
            this.MaxScale = layer.MaxScale;
            this.MinScale = layer.MinScale;
            // Each non-null theme is rebuilt through its own type's copy constructor, so the new
            // layer holds its own theme instance. A null theme stays null.
            if (layer.ThemeDotDensity != null) this.ThemeDotDensity = new DotDensityTheme(layer.ThemeDotDensity);
            if (layer.ThemeGraduatedSymbol != null) this.ThemeGraduatedSymbol = new GraduatedSymbolTheme(layer.ThemeGraduatedSymbol);
            if (layer.ThemeGraph != null) this.ThemeGraph = new GraphTheme(layer.ThemeGraph);
            if (layer.ThemeRange != null) this.ThemeRange = new RangeTheme(layer.ThemeRange);
            if (layer.ThemeUnique != null) this.ThemeUnique = new UniqueTheme(layer.ThemeUnique);
            if (layer.ThemeLabel != null) this.ThemeLabel = new LabelTheme(layer.ThemeLabel);
            if (layer.Style != null) this.Style = new Style(layer.Style);
            if (layer.RelQueryTableInfos != null)
            {
                // The new array has the source's length, and each non-null entry is copied. Null
                // slots stay null, so Equals still sees matching positions.
                this.RelQueryTableInfos = new RelQueryTableInfo[layer.RelQueryTableInfos.Length];
                for(int i = 0; i<layer.RelQueryTableInfos.Length; i++)
                    if (layer.RelQueryTableInfos[i] != null)
                        this.RelQueryTableInfos[i] = new RelQueryTableInfo(layer.RelQueryTableInfos[i]);
            }
            if (layer.ThemeGridRange != null) this.ThemeGridRange = new GridRangeTheme(layer.ThemeGridRange);
            if (layer.ThemeCustom != null) this.ThemeCustom = new CustomTheme(layer.ThemeCustom);
            this.DisplaySortClause = layer.DisplaySortClause;
            this.RasterOpaqueRate = layer.RasterOpaqueRate;
            this.RasterBrightness = layer.RasterBrightness;
            this.RasterContrast = layer.RasterContrast;
            this.GridNoDataValue = layer.GridNoDataValue;
            this.GridNoDataColor = layer.GridNoDataColor;
            this.SymbolScalable = layer.SymbolScalable;
            this.SymbolScaleDefinition = layer.SymbolScaleDefinition;
            this.CrossroadOptimized = layer.CrossroadOptimized;
            this.AntiAlias = layer.AntiAlias;
        }

        #region ISerializable 成员

        /// <summary>
        /// Demands the serialization formatter permission before any value is written.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes 29 values. The reader always requires the 20 keys from C through V, TC
            // included. ROR makes 21, and RB through AA make 29. A new key needs a matching step
            // in the reader's member-count checks.
            info.AddValue("C", this.Caption);
            info.AddValue("DF", this.DisplayFilter);
            info.AddValue("DSC", this.DisplaySortClause);
            info.AddValue("ID", this.ID);
            info.AddValue("MaxS", this.MaxScale);
            info.AddValue("MinS", this.MinScale);
            info.AddValue("N", this.Name);
            info.AddValue("Q", this.Queryable);
            info.AddValue("R", this.RelQueryTableInfos);
            info.AddValue("S", this.Style);
            info.AddValue("T", this.Type);
            info.AddValue("TD", this.ThemeDotDensity);
            info.AddValue("TG", this.ThemeGraph);
            info.AddValue("TGR", this.ThemeGridRange);
            info.AddValue("TGS", this.ThemeGraduatedSymbol);
            info.AddValue("TL", this.ThemeLabel);
            info.AddValue("TR", this.ThemeRange);
            info.AddValue("TU", this.ThemeUnique);
            info.AddValue("TC", this.ThemeCustom);
            info.AddValue("V", this.Visible);
            info.AddValue("ROR", this.RasterOpaqueRate);
            info.AddValue("RB", this.RasterBrightness);
            info.AddValue("RC", this.RasterContrast);
            info.AddValue("GNDV", this.GridNoDataValue);
            info.AddValue("GNDC", this.GridNoDataColor);
            info.AddValue("SS", this.SymbolScalable);
            info.AddValue("SSD", this.SymbolScaleDefinition);
            info.AddValue("CO", this.CrossroadOptimized);
            info.AddValue("AA", this.AntiAlias);
        }

        /// <summary>
        /// Runs instead of the parameterless constructor, so any field not read here is left at
        /// zero, false or null rather than at the class defaults.
        /// </summary>
        private Layer(SerializationInfo info, StreamingContext context)
        {
            this.Caption = info.GetString("C");
            this.DisplayFilter = info.GetString("DF");
            this.DisplaySortClause = info.GetString("DSC");
            this.ID = info.GetInt32("ID");
            this.MaxScale = info.GetDouble("MaxS");
            this.MinScale = info.GetDouble("MinS");
            this.Name = info.GetString("N");
            this.Queryable = info.GetBoolean("Q");
            this.RelQueryTableInfos = (RelQueryTableInfo[])info.GetValue("R", typeof(RelQueryTableInfo[]));
            this.Style = (Style)info.GetValue("S", typeof(Style));
            this.Type = (LayerType)info.GetValue("T", typeof(LayerType));
            // Reads are by name, so reading TC before TD here does not depend on the order in
            // which the keys were written.
            this.ThemeCustom = (CustomTheme)info.GetValue("TC", typeof(CustomTheme));
            this.ThemeDotDensity = (DotDensityTheme)info.GetValue("TD", typeof(DotDensityTheme));
            this.ThemeGraph = (GraphTheme)info.GetValue("TG", typeof(GraphTheme));
            this.ThemeGridRange = (GridRangeTheme)info.GetValue("TGR", typeof(GridRangeTheme));
            this.ThemeGraduatedSymbol = (GraduatedSymbolTheme)info.GetValue("TGS", typeof(GraduatedSymbolTheme));
            this.ThemeLabel = (LabelTheme)info.GetValue("TL", typeof(LabelTheme));
            this.ThemeRange = (RangeTheme)info.GetValue("TR", typeof(RangeTheme));
            this.ThemeUnique = (UniqueTheme)info.GetValue("TU", typeof(UniqueTheme));
            this.Visible = info.GetBoolean("V");
            // The number of stored values shows which key set the data has. With 29, as
            // GetObjectData now writes, every field is read. With 21, ROR is read, the grid
            // no-data pair gets the class defaults, and the brightness, contrast, symbol,
            // crossroad and anti-alias fields stay at 0 or false. With 20 or fewer, ROR and the
            // grid pair take the defaults. Any count from 22 to 28 enters the full branch and
            // throws at the first key it cannot find.
            int iSize = info.MemberCount;
            if (iSize > 20)
            {
                this.RasterOpaqueRate = info.GetInt32("ROR");
                if (iSize > 21)
                {
                    this.RasterBrightness = info.GetInt32("RB");
                    this.RasterContrast = info.GetInt32("RC");
                    this.GridNoDataValue = info.GetInt32("GNDV");
                    this.GridNoDataColor = info.GetInt32("GNDC");
                    this.SymbolScalable = info.GetBoolean("SS");
                    this.SymbolScaleDefinition = info.GetDouble("SSD");
                    this.CrossroadOptimized = info.GetBoolean("CO");
                    this.AntiAlias = info.GetBoolean("AA");
                }
                else
                {
                    // Reaching this branch means only ROR is present beyond the base set, so the
                    // grid pair gets the defaults the parameterless constructor would have set.
                    this.GridNoDataColor = c_defaultGridNoDataColor;
                    this.GridNoDataValue = c_defaultGridNoDataValue;
                }
            }
            else
            {
                this.RasterOpaqueRate = c_defaultRasterOpaqueRate;
                this.GridNoDataColor = c_defaultGridNoDataColor;
                this.GridNoDataValue = c_defaultGridNoDataValue;
            }
        }

        #endregion

        #region Object override

        /// <summary>
        /// 指定对象是否其特征指向与当前对象相同的特征。
        /// </summary>
        /// <param name="obj">要与当前对象进行比较的对象。</param>
        /// <returns>如果对象相同，则为 true；否则为 false。</returns>
        public override bool Equals(Object obj)
        {
            // The same reference is equal at once. Null or an object of another type gives false
            // through the as cast.
            if (Object.ReferenceEquals(obj,this))
                return true;

            Layer compareLayer = obj as Layer;
            if (compareLayer == null) return false;
            // Strings are compared with the string equality operator, which compares content; two
            // null strings count as equal.
            if (compareLayer.Name != this.Name)
                return false;

            if (compareLayer.Visible != this.Visible)
                return false;
            if (compareLayer.MaxScale != this.MaxScale)
                return false;
            if (compareLayer.MinScale != this.MinScale)
                return false;
            if (compareLayer.DisplayFilter != this.DisplayFilter)
                return false;
            if (compareLayer.DisplaySortClause != this.DisplaySortClause)
                return false;
            // Object.Equals treats two nulls as equal and one null as unequal, and otherwise calls
            // Style.Equals. The theme checks below work the same way.
            if (! Object.Equals(compareLayer.Style, this.Style))
                return false;
            if (compareLayer.Caption != this.Caption)
                return false;
            if (compareLayer.ID != this.ID)
                return false;
            if (compareLayer.Queryable != this.Queryable)
                return false;
            // When both arrays are non-null, the lengths must match and entries are compared
            // pairwise in order, so the same entries in a different order make the layers unequal.
            // When exactly one is null the result is false, so an empty array and null are also
            // unequal.
            if (compareLayer.RelQueryTableInfos != null && this.RelQueryTableInfos != null)
            {
                if (compareLayer.RelQueryTableInfos.Length != this.RelQueryTableInfos.Length)
                    return false;
                for (int i = 0; i < compareLayer.RelQueryTableInfos.Length; i++)
                    if (!Object.Equals(compareLayer.RelQueryTableInfos[i], this.RelQueryTableInfos[i]))
                        return false;
            }
            else if (compareLayer.RelQueryTableInfos != null || this.RelQueryTableInfos != null)
                return false;

            if (!Object.Equals(compareLayer.ThemeCustom, this.ThemeCustom))
                return false;
            if (!Object.Equals(compareLayer.ThemeDotDensity, this.ThemeDotDensity))
                return false;
            if (!Object.Equals(compareLayer.ThemeGraduatedSymbol, this.ThemeGraduatedSymbol))
                return false;
            if (!Object.Equals(compareLayer.ThemeGraph, this.ThemeGraph))
                return false;
            if (!Object.Equals(compareLayer.ThemeGridRange, this.ThemeGridRange))
                return false;
            if (!Object.Equals(compareLayer.ThemeLabel, this.ThemeLabel))
                return false;
            if (!Object.Equals(compareLayer.ThemeRange, this.ThemeRange))
                return false;
            if (!Object.Equals(compareLayer.ThemeUnique, this.ThemeUnique))
                return false;

            if (compareLayer.Type != this.Type)
                return false;
            if (compareLayer.RasterOpaqueRate != this.RasterOpaqueRate)
                return false;
            if (compareLayer.RasterBrightness != this.RasterBrightness)
                return false;
            if (compareLayer.RasterContrast != this.RasterContrast)
                return false;
            if (compareLayer.GridNoDataValue != this.GridNoDataValue)
                return false;
            if (compareLayer.GridNoDataColor != this.GridNoDataColor)
                return false;
            if (compareLayer.SymbolScalable != this.SymbolScalable)
                return false;
            if (compareLayer.SymbolScaleDefinition != this.SymbolScaleDefinition)
                return false;
            if (compareLayer.CrossroadOptimized != this.CrossroadOptimized)
                return false;
            if (compareLayer.AntiAlias != this.AntiAlias)
                return false;

            // Reached only when all 29 fields match.
            return true;
        }

        /// <summary>
        /// 默认的哈希函数。
        /// </summary>
        /// <returns>返回当前实例的哈希代码。</returns>
        public override int GetHashCode()
        {
            // Combines with XOR the hash of every field that Equals compares. Two equal layers
            // therefore get the same code, provided the Style, theme and related-table types keep
            // their own Equals and GetHashCode consistent. A null reference field is skipped and
            // adds nothing.
            int hashCode = 0;

            if (this.Caption != null)
                hashCode ^= this.Caption.GetHashCode();
            if (this.DisplayFilter != null)
                hashCode ^= this.DisplayFilter.GetHashCode();
            if (this.DisplaySortClause != null)
                hashCode ^= this.DisplaySortClause.GetHashCode();
            if (this.Name != null)
                hashCode ^= this.Name.GetHashCode();
            if (this.RelQueryTableInfos != null)
            {
                // Null entries are skipped, which matches Equals treating two null entries at the
                // same index as equal.
                foreach (RelQueryTableInfo relQueryTableInfo in this.RelQueryTableInfos)
                {
                    if (relQueryTableInfo != null)
                        hashCode ^= relQueryTableInfo.GetHashCode();
                }
            }
            if (this.Style != null)
                hashCode ^= this.Style.GetHashCode();
            if (this.ThemeCustom != null)
                hashCode ^= this.ThemeCustom.GetHashCode();
            if (this.ThemeDotDensity != null)
                hashCode ^= this.ThemeDotDensity.GetHashCode();
            if (this.ThemeGraduatedSymbol != null)
                hashCode ^= this.ThemeGraduatedSymbol.GetHashCode();
            if (this.ThemeGraph != null)
                hashCode ^= this.ThemeGraph.GetHashCode();
            if (this.ThemeGridRange != null)
                hashCode ^= this.ThemeGridRange.GetHashCode();
            if (this.ThemeLabel != null)
                hashCode ^= this.ThemeLabel.GetHashCode();
            if (this.ThemeRange != null)
                hashCode ^= this.ThemeRange.GetHashCode();
            if (this.ThemeUnique != null)
                hashCode ^= this.ThemeUnique.GetHashCode();
            
            // Int fields are mixed in directly, while bools, doubles and the enum go through
            // GetHashCode. For example, the default ID of 0 adds nothing, because XOR with 0
            // leaves the value unchanged.
            hashCode ^= this.ID ^
                this.MaxScale.GetHashCode() ^
                this.MinScale.GetHashCode() ^
                this.Queryable.GetHashCode() ^
                this.Type.GetHashCode() ^
                this.Visible.GetHashCode() ^
                this.RasterOpaqueRate ^
                this.RasterBrightness ^
                this.RasterContrast ^
                this.GridNoDataValue ^
                this.GridNoDataColor ^
                this.SymbolScalable.GetHashCode() ^
                this.SymbolScaleDefinition.GetHashCode() ^
                this.CrossroadOptimized.GetHashCode() ^ 
                this.AntiAlias.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Prefers a non-empty Name. Otherwise a positive ID is written with invariant digits,
            // so ID 7 gives "7". An ID of 0 or below falls through to the type name from
            // Object.ToString.
            if (!String.IsNullOrEmpty(this.Name))
            {
                return this.Name;
            }
            else if (this.ID > 0)
            {
                return this.ID.ToString(NumberFormatInfo.InvariantInfo);
            }

            return base.ToString();
        }
        #endregion
    }
}
