/*
 * Partial implementation of a label theme that pairs managed wrapper objects (the legacy range
 * item list, range and unique item collections, text, background and leader-line styles, a mixed
 * text style and a label matrix) with a native theme reached through m_pUGTheme. The enum and flag
 * properties shown here keep no managed copy: each read or write checks IsDisposed, converts with
 * MappingConvertor or a cast, and calls the native theme directly. The style properties hold
 * managed objects instead. The obsolete range API (indexer, IndexOf(double), AddToHead, AddToTail)
 * works on m_themeLabelItems. Teardown goes through ClearHandle, which releases child handles
 * before the base class, and Dispose, whose path depends on the disposing flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary><para>标签专题图。</para>
    /// 	<para>将专题要素按名称字段中指定的文本进行标注，或将查询结果中指定的文本进行标注的专题地图。名称字段可以为 CAD 类型、矢量类型。属性 LabelExpression 用于设置专题要素所要标注的文本内容。标签专题图属性及说明如下表：<br>
    /// <table border="1">
    /// <tr><th>属性</th><th>类型</th><th>描述</th></tr>
    /// <tr><td>AlongLineCulture</td><td>AlongLineCulture</td><td>表示沿线文本编排的性质，只有当沿线文本编排方式为 AlongLineCustom（自定义）时该属性才有意义。</td></tr>
    /// <tr><td>AlongLineDirection</td><td>AlongLineDirection</td><td>表示沿线文本编排的方向。</td></tr>
    /// <tr><td>UniformStyle</td><td>TextStyle</td><td>为统一风格的标签专题图设置文本风格。</td></tr>
    /// <tr><td>BackShape</td><td>LabelBackShape</td><td>设置标签背景的形状。</td></tr>
    /// <tr><td>CustomerLabelAlongLines</td><td>bool</td><td>当沿线文本的编排方式为定长斜体或不定长斜体时，是否启用文本定制功能。可以对沿线文本进行统一的定制。</td></tr>
    /// <tr><td>IsAlongLine</td><td>bool</td><td>是否是沿线文本。</td></tr>
    /// <tr><td>LabelExpression</td><td>string</td><td>标签专题图的名称字段表达式，如果有多个名称字段，可用分号进行分割。</td></tr>
    /// <tr><td>UniqueExpression</td><td>string</td><td>标签专题图的专题值字段，如果有多个专题值字段，可用分号进行分割。</td></tr>
    /// <tr><td>UniqueItems</td><td>ThemeLabelUniqueItem</td><td>表示名称风格对象集。</td></tr>
    /// <tr><td>RangeExpression</td><td>string</td><td>标签专题图的分段表达式。分段专题图就是将值字段的取值按一定的条件进行分段，每一段用一种风格来表示。</td></tr>
    /// <tr><td>RangeItems</td><td>ThemeLabelRangeItems</td><td>分段专题图的分段信息集合。</td></tr>
    /// <tr><td>DefaultStyle</td><td>TextStyle</td><td>当专题要素与专题图相关信息中的任何一项或多项都匹配不成功的情况下，采用的文本风格。</td></tr>
    /// <tr><td>BackStyle</td><td>GeoStyle</td><td>统一文本专题图的文本背景风格。</td></tr>
    /// <tr><td>MaxLabelLength</td><td>int</td><td>标签专题图中显示标签的最大长度，最小为1。</td></tr>
    /// <tr><td>MinSquareLength</td><td>int</td><td>标签专题图中显示对象的最小外接矩形的边长，对比该边长小于该值不显示标签，最小为1。</td></tr>
    /// <tr><td>OffsetX</td><td>double</td><td>标签文本编排时在 X 方向上的偏移量。</td></tr>
    /// <tr><td>OffsetY</td><td>double</td><td>标签文本编排时在 Y 方向上的偏移量。</td></tr>
    /// <tr><td>OverLengthMode</td><td>OverLengthLabelMode</td><td>当标签内容长度超过最大长度后的处理方式，包括高亮某种颜色和追加分割子的模式。</td></tr>
    /// <tr><td>StyleStorageLocation</td><td>StyleStorageLocation</td><td>统一风格分段专题图下，统一风格的存储位置。</td></tr>
    /// <tr><td>RepeatLabel</td><td>bool</td><td>是否开启重复标签过滤。只有在表达式相同的情况下，或当使用自身字段时只有在自身值相同的情况下，才能起过滤作 用。</td></tr>
    /// <tr><td>RepeatedLabelMinDistance</td><td>float</td><td>重复标签的最小间距。</td></tr>
    /// <tr><td>IsAngleFixed</td><td>bool</td><td>是否固定标签的显示角度。</td></tr>
    /// <tr><td>LeaderLineStyle</td><td>GeoStyle</td><td>标签与所显示对象的导线风格。</td></tr>
    /// <tr><td>IsSameLabelProhibited</td><td>bool</td><td>是否禁止显示相同的标签，只有标签表达式和标签值完全相同时，才能过滤掉重复标签。</td></tr>
    /// <tr><td>MaxRepeatedLabelLength</td><td>int</td><td>引起重复标签判断时标签的最大长度。只有表达式或该表达式的结果的长度小于等于此值时才会判断是否重复。</td></tr>
    /// <tr><td>IsSmallGeometryLabeled</td><td>bool</td><td>是否对小于 MinSquareLength 的要素对象进行专题标注。</td></tr>
    /// </table>
    /// </para>
    /// 	<para>根据专题图类预设的参数，可以通过类自动生成专题图，也可以创建专题图后，通过插入标签项（带名称的专题要素范围）的方法来生成专题图，以达到统计分析的目的。</para>
    /// 	<para>
    /// 		<default xml:lang="zh-CN">创建标签专题图有二种方法：<br /> 1. 直接用类
    /// ThemeLabel 静态的方法 MakeDefault 来制作专题图。 <br />2. 先创建一个普通的 ThemeLabel 对象。再将该对象添加到专题层的 Theme
    /// 中，使用 LayerSetting 类的静态方法 MakeThemeVector 就可以让该 专题图自动生成。
    /// <br />另外，如果修改了专题图的参数，需要调用 LayerSetting 类的静态方法 MakeThemeVector 更新专题图的显示。</default>
    /// 	</para>
    /// </summary>
    public partial class ThemeLabel : Theme
    {
        #region 内部字段
        /// <summary>
        /// 标签专题图分段集合。
        /// </summary>
        private List<ThemeLabelItem> m_themeLabelItems;
        /// <summary>
        /// 标签专题图分段风格集合
        /// </summary>
        private ThemeLabelRangeItems m_themeLabelRangeItems;
        /// <summary>
        /// 唯一值标签专题图类
        /// </summary>
        private ThemeLabelUniqueItems m_themeLabelUniqueItems;
        /// <summary>
        /// 标签专题图文本背景风格。
        /// </summary>
        private GeoStyle m_backStyle;
        /// <summary>
        /// 标签专题图文本风格。
        /// </summary>
        private TextStyle m_uniformStyle;
        /// <summary>
        /// 标签专题图文字与对象的引导线风格。
        /// </summary>
        private GeoStyle m_leaderLineStyle;
        /// <summary>
        /// 标签专题图中不同类别的标签的风格。
        /// </summary>
        private MixedTextStyle m_mixedTextStyle;
        /// <summary>
        /// 标签专题图父类。
        /// </summary>
        private ThemeLabel m_parentThemeLabel;
        /// <summary>
        /// 避让矩阵索引。
        /// </summary>
        private LabelMatrix m_labelMatrix;
        #endregion

        /// <summary>
        /// 将范围数组中所有分段的 Caption 属性即默认说明设为“起始值 + 分隔文字 + 终止值”的形式。
        /// </summary>
        /// <returns>无</returns>
        private void MakeDefautCaptions()
        {
            // Requires m_themeLabelItems to be non-null, which holds only until ClearHandle sets
            // it to null; every item's existing Caption is overwritten.
            ThemeLabelItem themeLabelRangeItem;
            double start, end;
            List<ThemeLabelItem>.Enumerator itEnumerator = m_themeLabelItems.GetEnumerator();
            while (itEnumerator.MoveNext())
            {
                themeLabelRangeItem = itEnumerator.Current;
                end = themeLabelRangeItem.End;
                start = themeLabelRangeItem.Start;
                // Both bounds use the current culture, so a Start of 1.5 prints as "1.5" under
                // en-US and "1,5" under de-DE, with the Theme.String_ForThemeRangeMiddleItem text
                // placed between start and end.
                themeLabelRangeItem.Caption = start.ToString(CultureInfo.CurrentCulture) + Theme.String_ForThemeRangeMiddleItem + end.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// 返回所给值对应的分段标签的索引。若值位于所有分段值的范围之外或标签专题未分段，则返回-1。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当该对象已释放时引发的异常。</exception>
        /// <param name="value">用于试图寻找对应索引的值。</param>
        /// <returns>如果找到对应的索引，则返回该索引；否则返回-1。</returns>
        [Obsolete("use class: ThemeLabelRangeItem method: IndexOf ", false)]
        public int IndexOf(double value)
        {
            // Same guard as the other public members: a disposed theme throws before any list
            // access.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabel");
            }
            int index = -1;
            int nI = 0;
            // Linear scan bounded by Count rather than by the list's own count; the first item
            // whose half-open range [Start, End) holds the value wins, so with overlapping items
            // the lower index is returned.
            while (nI < Count)
            {
                ThemeLabelItem themeLabelItem = m_themeLabelItems[nI];
                // With items [0,10) and [10,20), a value of 10 fails the first test because End 10
                // is not greater than 10, so it matches index 1. A value of 20, or any value below
                // the first Start, matches nothing and leaves -1.
                if (themeLabelItem.Start <= value && themeLabelItem.End > value)
                {
                    index = nI;
                    break;
                }
                nI = nI + 1;
            }
            return index;
        }

        /// <summary>
        /// 返回所给分段标签在分段集合中的索引。若未找到或标签专题未分段，则返回-1。
        /// </summary>
        /// <param name="themeLabelItem">用于试图寻找对应索引的分段标签。</param>
        /// <returns>如果找到对应的索引，则返回该索引；否则返回-1。</returns>
        internal int IndexOf(ThemeLabelItem themeLabelItem)
        {
            // The null check also covers the state after ClearHandle, when the list field is null,
            // so this overload returns -1 instead of throwing on a cleared theme.
            int nIndex = -1;
            List<ThemeLabelItem> themeLabelList = m_themeLabelItems;
            if (themeLabelList != null)
            {
                // List.IndexOf uses the item's Equals and returns the first match, so the result
                // depends on how ThemeLabelItem defines equality.
                nIndex = themeLabelList.IndexOf(themeLabelItem);
            }
            return nIndex;
        }

        /// <summary>
        /// Releases the native handles held by child wrappers, and only then the base handle.
        /// Afterwards the item list, mixed text style and label matrix fields are null, so anything
        /// reading them must handle that.
        /// </summary>
        internal override void ClearHandle()
        {
            if (m_themeLabelItems != null)
            {
                {
                    int nI = 0;
                    if (0 < m_themeLabelItems.Count)
                    {
                        do
                        {
                            // Null entries are skipped so the remaining items are still released;
                            // the loop body runs only when the list holds at least one entry.
                            if (m_themeLabelItems[nI] != null)
                            {
                                m_themeLabelItems[nI].ClearHandle();
                            }
                            nI = nI + 1;
                        }
                        while (nI < m_themeLabelItems.Count);
                    }
                }
                // Clearing and nulling the list makes the obsolete indexer and IndexOf(double)
                // unusable afterwards, while IndexOf(ThemeLabelItem) then returns -1.
                m_themeLabelItems.Clear();
                m_themeLabelItems = null;
            }
            // Each optional child is copied to a local, released, then its field is nulled, so a
            // second ClearHandle call skips it rather than releasing it twice.
            MixedTextStyle mixedTextStyle = m_mixedTextStyle;
            if (mixedTextStyle != null)
            {
                mixedTextStyle.ClearHandle();
                m_mixedTextStyle = null;
            }
            LabelMatrix labelMatrix = m_labelMatrix;
            if (labelMatrix != null)
            {
                labelMatrix.ClearHandle();
                m_labelMatrix = null;
            }
            // These two collections are called without a null check and keep their references, so
            // both must be assigned before ClearHandle runs. base.ClearHandle comes last, after
            // every child has been released.
            m_themeLabelUniqueItems.ClearHandle();
            m_themeLabelRangeItems.ClearHandle();
            base.ClearHandle();
        }

        /// <summary>
        /// 标签专题设置父类。
        /// </summary>
        internal void SetParent(ThemeLabel paraent)
        {
            // No validation: null is accepted and the reference is stored as given, which the
            // Parent property then returns.
            m_parentThemeLabel = paraent;
        }

        /// <summary>
        /// Guard for explicit disposal: when m_isDisposable is false it throws
        /// InvalidOperationException before anything is released; otherwise it hands off to
        /// ReleaseUnmanaged.
        /// </summary>
        private void EnsureDisposeTrue()
        {
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            ReleaseUnmanaged();
        }

        /// <summary>
        /// 返回所给索引对应的那个分段的标签。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当该对象已释放时引发的异常。</exception>
        /// <param name="index">用于试图寻找对应分段的索引。</param>
        /// <returns>如果找到对应的分段，则返回该分段；否则返回空。</returns>
        [Obsolete("use class: ThemeLabelRangeItem method: default[Int32] ", false)]
        public ThemeLabelItem this[int index]
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabel");
                }
                // The index goes straight to List<T>, so a value outside 0..Count-1 raises
                // ArgumentOutOfRangeException instead of returning a value.
                return m_themeLabelItems[index];
            }
        }

        /// <summary>
        /// 指定文本标签的风格，包括颜色、大小、字符间距、字体、旋转角度及是否缩放等属性。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当该对象已释放时引发的异常。</exception>
        public TextStyle UniformStyle
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                return m_uniformStyle;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                // Stores the caller's reference itself; null is not rejected. LeaderLineStyle
                // instead resets the instance it already holds.
                m_uniformStyle = value;
            }
        }

        /// <summary>
        /// 获取或设置沿线文本编排的性质，只有当沿线文本编排方式为 AlongLineCustom（自定义）时该属性才有意义。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当该对象已释放时引发的异常。</exception>
        [Obsolete]
        public unsafe AlongLineCulture AlongLineCulture
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabel");
                }
                // Reads the native value through m_pUGTheme cast to UGThemeLabel* and maps it to
                // the managed enum. The setter maps the managed value back with the inverse
                // converter before writing.
                return MappingConvertor.ToAlongLineCulture(UGCLabelTheme_Getalonglineculture((UGC.UGThemeLabel*)m_pUGTheme));
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabel");
                }
                UGCLabelTheme_Setalonglineculture((UGC.UGThemeLabel*)m_pUGTheme, MappingConvertor.ToUGAlongLanguageCustom(value));
            }
        }

        /// <summary>
        /// <para>获取或设置沿线文本编排的方向。</para>
        /// <para>
        /// <image href="../image/prjDirection.png" />
        /// </para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当该对象已释放时引发的异常。</exception>
        public unsafe AlongLineDirection AlongLineDirection
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabel");
                }
                // The native getter yields an int, which is cast to the native LabelLineDirection
                // enum before conversion; the setter converts the other way and casts back to int
                // for the native call.
                return MappingConvertor.ToAlongLineDirection((UGC.UGThemeLabel.LabelLineDirection)UGCLabelTheme_Getalonglinedirection((UGC.UGThemeLabel*)m_pUGTheme));
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabel");
                }
                UGCLabelTheme_Setalonglinedirection((UGC.UGThemeLabel*)m_pUGTheme, (int)MappingConvertor.ToUGLabelLineDirection(value));
            }
        }

        /// <summary>
        /// 指定标签专题图背景的形状。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当该对象已释放时引发的异常。</exception>
        public unsafe LabelBackShape BackShape
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                // Same pattern as AlongLineDirection: the native int is cast to UGLabelBackType,
                // then converted to LabelBackShape. The setter converts first and passes the enum
                // as int.
                return MappingConvertor.ToLabelBackShape((UGC.UGThemeLabel.UGLabelBackType)UGCLabelTheme_GetBackType((UGC.UGThemeLabel*)m_pUGTheme));
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                UGC.UGThemeLabel.UGLabelBackType nBackType = MappingConvertor.ToUGLabelBackType(value);
                UGCLabelTheme_SetBackType((UGC.UGThemeLabel*)m_pUGTheme, (int)nBackType);
            }
        }

        /// <summary>
        /// 绘制文字与点对象的引导线风格。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当该对象已释放时引发的异常。</exception>
        public unsafe GeoStyle LeaderLineStyle
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                return m_leaderLineStyle;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                // A style whose ugcHandle is null is rejected as disposed before its settings are
                // used, and the exception names the argument rather than the theme.
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                // The field keeps its own GeoStyle instance, which is reset from value, so the
                // caller's object reference itself is never stored here.
                m_leaderLineStyle.Reset(value);
            }
        }

        /// <summary>
        /// 构造标签专题，并指定数据集、专题值表达式及颜色梯度。
        /// </summary>
        /// <overloads>
        /// 	<summary>
        /// 		<para>该方法重载：</para>
        /// 		<list type="bullet">
        /// 			<item><term><xref xml:lang="zh-CN" href="SuperMap.Theme.ThemeLabel.MakeDefault#SuperMap_Theme_ThemeLabel_MakeDefault_SuperMap_Data_DatasetVector_System_String_SuperMap_Data_ColorGradientType" /></term></item>
        /// 			<item><term><xref xml:lang="zh-CN" href="SuperMap.Theme.ThemeLabel.MakeDefault#SuperMap_Theme_ThemeLabel_MakeDefault_SuperMap_Data_DatasetVector_System_String" /></term></item>
        /// 			<item><term><xref xml:lang="zh-CN" href="SuperMap.Theme.ThemeLabel.MakeDefault#SuperMap_Theme_ThemeLabel_MakeDefault_SuperMap_Data_DatasetVector_System_String_SuperMap_Mapping_RangeMode_System_Double_SuperMap_Data_ColorGradientType" /></term></item>
        /// 			<item><term><xref xml:lang="zh-CN" href="SuperMap.Theme.ThemeLabel.MakeDefault#SuperMap_Theme_ThemeLabel_MakeDefault_SuperMap_Data_DatasetVector_System_String_SuperMap_Mapping_RangeMode_System_Double" /></term></item>
        /// 		</list>
        /// 	</summary>
        /// </overloads>
        public static ThemeLabel MakeDefault(DatasetVector dataset, string uniqueExpression, ColorGradientType colorGradientType)
        {
            // Forwards to the overload that takes an extra trailing argument, passing null for it.
            return MakeDefault(dataset, uniqueExpression, colorGradientType, null);
        }

        /// <summary>
        /// 构造标签专题，需要指定数据集和名称字段表达式。
        /// </summary>
        /// <param name="dataset">标签专题需要的数据集。</param>
        /// <param name="uniqueExpression">标签专题信息的专题值表达式。专题值表达式是字段名称组成的一个序列，可包含一个或多个字段，字段名称间用";" 分隔。例如： "area;length;perimeter"，该表达式表明专题值分别用数据集 area，length，perimeter 三个字段的取值进行查询，查询的结果经处理后用于制作专题图。</param>
        /// <returns>以指定数据集构造的标签专题。</returns>
        public static ThemeLabel MakeDefault(DatasetVector dataset, string uniqueExpression)
        {
            // Supplies GreenWhite as the color gradient when none is given, plus the same null
            // trailing argument.
            return MakeDefault(dataset, uniqueExpression, ColorGradientType.GreenWhite, null);
        }

        /// <summary>
        /// 构造标签专题图，并指定数据集、范围表达式、专题图模式、模式参数及颜色梯形。
        /// </summary>
        /// <param name="dataset">标签专题需要的数据集。</param>
        /// <param name="rangeExpression">标签专题图的名称字段表达式，如果有多个名称字段，可用分号进行分割。</param>
        /// <param name="rangeMode">标签专题图的分段专题图制作模式。</param>
        /// <param name="rangeParameter">标签专题图的分段专题图制作参数。</param>
        /// <param name="colorGradientType">标签专题图的颜色梯度设置。</param>
        /// <returns>以指定数据集构造的标签专题。</returns>
        public static ThemeLabel MakeDefault(DatasetVector dataset, string rangeExpression, RangeMode rangeMode, double rangeParameter, ColorGradientType colorGradientType)
        {
            // Forwards to the overload with the extra trailing argument, passing null for it.
            return MakeDefault(dataset, rangeExpression, rangeMode, rangeParameter, colorGradientType, null);
        }

        /// <summary>
        /// 构造标签专题图，并指定数据集、范围表达式、专题图模式及模式参数。
        /// </summary>
        /// <param name="dataset">标签专题需要的数据集。</param>
        /// <param name="rangeExpression">标签专题图的名称字段表达式，如果有多个名称字段，可用分号进行分割。</param>
        /// <param name="rangeMode">标签专题图的分段专题图制作模式。</param>
        /// <param name="rangeParameter">标签专题图的分段专题图制作参数。</param>
        /// <returns>以指定数据集构造的标签专题。</returns>
        public static ThemeLabel MakeDefault(DatasetVector dataset, String rangeExpression, RangeMode rangeMode, double rangeParameter) {
		// Supplies GreenWhite as the gradient for the range overload, mirroring the two-argument
		// unique-value overload.
		return MakeDefault(dataset, rangeExpression, rangeMode, rangeParameter, ColorGradientType.GreenWhite,null);
        }

        /// <summary>
        /// 向头部追加一个分段。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当该对象已释放时引发的异常。</exception>
        /// <param name="item">用于追加的一个分段。</param>
        /// <returns>如果追加成功则返回真（true），否则返回假（false）。</returns>
        [Obsolete("use ThemeLabelRangeItem AddToHead(ThemeLabelRangeItem^ item)")]
        public bool AddToHead(ThemeLabelItem item)
        {
            // Delegates to the two-argument overload with false as the second argument.
            return AddToHead(item, false);
        }

        /// <summary>
        /// 向尾部追加一个分段。
        /// </summary>
        /// <param name="item">用于追加的一个分段。</param>
        /// <returns>如果追加成功则返回真（true），否则返回假（false）。</returns>
        /// <exception cref="System.ObjectDisposedException">当该对象已释放时引发的异常。</exception>
        [Obsolete("use ThemeLabelRangeItem AddToTail(ThemeLabelRangeItem^ item)")]
        public bool AddToTail(ThemeLabelItem item)
        {
            // Delegates to the two-argument overload with false as the second argument, as
            // AddToHead does.
            return AddToTail(item, false);
        }

        /// <summary>
        /// 指定文本标签的背景风格，包括颜色，线型，大小和填充等。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当该对象已释放时引发的异常。</exception>
        public GeoStyle BackStyle
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabel");
                }
                return m_backStyle;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                // Stores the reference directly, as UniformStyle does, with no handle check on
                // value.
                m_backStyle = value;
            }
        }

        /// <summary>
        /// 指定是否对小于 MinSquareLength 的要素对象进行专题标注。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当该对象已释放时引发的异常。</exception>
        public unsafe bool IsSmallGeometryLabeled
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabel");
                }
                // The native flag is inverted relative to the property: a stored 0 means small
                // geometries are labeled, and any nonzero value reads as false.
                return (ThemeLabel_GetSmallGeometrySignRuleCover((UGC.UGThemeLabel*)m_pUGTheme) == 0) ? true : false;
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabel");
                }
                // Writes 1 for false and 0 for true, matching the getter's inversion. For example,
                // setting true stores 0, and reading it back through the getter gives true.
                byte bIsSameLabelProhibited = (value == false) ? (byte)1 : (byte)0;
                ThemeLabel_SetSmallGeometrySignRuleCover((UGC.UGThemeLabel*)m_pUGTheme, bIsSameLabelProhibited);
            }
        }

        /// <summary>
        /// 获取父节点。
        /// </summary>
        public ThemeLabel Parent
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("ThemeLabel", RS.GetString(RS.HasDisposed));
                }
                // Null until SetParent assigns a parent, and whatever SetParent last stored
                // otherwise.
                return m_parentThemeLabel;
            }
        }

        /// <summary>
        /// <para>ToString方法，返回值的格式类似如下。</para>
        /// 	<code lang="cs">
        /// {BackShape=编码,BackStyle=GeoStyle,Count=3,IsALongLine=false,IsAngleFixed=false,IsFlowEnabled=true,LabelExpression="Name";SmID,LeaderLineStyle=GeoStyle,MaxLabelLength=254,OffsetX=0.00000000,OffsetY=0.00000000,OverLengthMode=Highlight,RangeExpression=CityID,UniqueExpression=CityID;name;SmX,UniformStyle=TextStyle}
        ///  </code>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">当该对象已释放时引发的异常。</exception>
        /// <returns>String</returns>
        public override String ToString() {
		// BackShape is read first and its getter checks IsDisposed, so calling ToString on a
		// disposed theme throws ObjectDisposedException before any text is returned.
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("{BackShape=");
		// Enum values are appended by name through their ToString, e.g. Highlight for
		// OverLengthMode.
		stringBuilder.Append(BackShape);
		stringBuilder.Append(",BackStyle=");
		stringBuilder.Append(BackStyle.ToString());
		stringBuilder.Append(",Count=");
		stringBuilder.Append(Count);
		stringBuilder.Append(",IsALongLine=");
		stringBuilder.Append(IsAlongLine);
		stringBuilder.Append(",IsAngleFixed=");
		stringBuilder.Append(IsAngleFixed);
		stringBuilder.Append(",IsFlowEnabled=");
		stringBuilder.Append(IsFlowEnabled);
		// Only LabelExpression is wrapped in double quotes, and the key is spelled IsALongLine, so
		// anything parsing this output has to match the text exactly as written here.
		stringBuilder.Append(",LabelExpression=\"");
		stringBuilder.Append(LabelExpression);
		stringBuilder.Append("\",LeaderLineStyle=");
		stringBuilder.Append(LeaderLineStyle.ToString());
		stringBuilder.Append(",MaxLabelLength=");
		stringBuilder.Append(MaxLabelLength);
		stringBuilder.Append(",OffsetX=");
		// Doubles go through StringBuilder.Append, which formats them with the current culture, so
		// the decimal separator differs between cultures.
		stringBuilder.Append(OffsetX);
		stringBuilder.Append(",OffsetY=");
		stringBuilder.Append(OffsetY);
		stringBuilder.Append(",OverLengthMode=");
		stringBuilder.Append(OverLengthMode);
		stringBuilder.Append(",RangeExpression=");
		stringBuilder.Append(RangeExpression);
		stringBuilder.Append(",UniqueExpression=");
		stringBuilder.Append(UniqueExpression);
		stringBuilder.Append(",UniformStyle=");
		stringBuilder.Append(UniformStyle.ToString());
		stringBuilder.Append("}");
		return stringBuilder.ToString();
	}

        /// <summary>
        /// 标签专题图范围表达式。
        /// </summary>
        public ThemeLabelRangeItems RangeItems
        {
            get
            {
                // Unlike most accessors here, this getter has no IsDisposed check. ClearHandle
                // releases the collection's handle but leaves this field set, so it can still be
                // read after teardown.
                return m_themeLabelRangeItems;
            }
        }

        /// <summary>
        /// 标签专题图唯一表达式。
        /// </summary>
        public ThemeLabelUniqueItems UniqueItems
        {
            get
            {
                // No IsDisposed check here either; the collection stays referenced after
                // ClearHandle in the same way as RangeItems.
                return m_themeLabelUniqueItems;
            }
        }

        /// <summary>
        /// 释放 <see cref="SuperMap.Mapping.ThemeLabel"/> 占用的资源。
        ///  </summary>
        /// <param name="disposing">是否释放掉资源空间。</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, EnsureDisposeTrue may throw InvalidOperationException, but
            // the finally block still runs base.Dispose(true) before that exception propagates to
            // the caller.
            if (disposing)
            {
                try
                {
                    EnsureDisposeTrue();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // The false path, which under the standard dispose pattern is the finalizer
                    // path, calls ReleaseUnmanaged directly and skips the m_isDisposable check,
                    // then still runs base.Dispose(false) in the finally block.
                    ReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
