/*
 * Holds the settings for fast map panning: whether it is enabled, a range in pixels limited to 1
 * to 10, and a comma-separated description string for the pan buttons, all stored in a StateBag.
 * The public constructors chain down to the internal StateBag constructor with null, so they own a
 * private bag, then apply their arguments through the property setters. QuickPanConverter lets
 * designers edit the object as text made of the enabled flag and the range, separated by the
 * culture's list separator. The description is not part of that text.
 */
using System;
using System.Text;
using System.Globalization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Security.Principal;
using SuperMap.IS.WebControls.Utility;
using SuperMap.IS.Utility;
using System.Web;
using SuperMap.IS.Web;


namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// QuickPan 是QuickPanel中的核心类。
    /// </summary>
    [TypeConverter(typeof(QuickPanConverter))]
    public class QuickPan
    {
        /// <summary>
        /// Backing store for all three properties; it is non-null once any constructor has run.
        /// </summary>
        StateBag m_ViewState;

        /// <summary>
        /// 一个布尔值，表示是否启用快速拖动地图。
        /// </summary>
        [LocalizedDescription("MapControl_Des_QuickPan_Enabled")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        public bool Enabled
        {
            get
            {
                object state = m_ViewState["QuickPan_Enabled"];
                // An absent key reads as false.
                return state != null && (bool)state;
            }
            set
            {
                m_ViewState["QuickPan_Enabled"] = value;
            }
        }

        /// <summary>
        /// 一个整数，表示快速拖动的屏蔽半径（单位：像素）。
        /// </summary>
        [LocalizedDescription("MapControl_Des_QuickPan_Range")]
        [DefaultValue(3)]
        [NotifyParentProperty(true)]
        public int Range
        {
            get
            {
                object range = m_ViewState["QuickPan_Range"];
                // A missing key gives the default range of 3 pixels.
                if (range != null)
                    return (int)range;
                else
                    return 3;
            }
            set
            {
                // Values outside 1 to 10 are ignored and the existing range is kept, so setting 0
                // or 11 on a fresh instance leaves 3.
                if (value > 0 && value < 11)
                {
                    m_ViewState["QuickPan_Range"] = value;
                }
            }
        }

        /// <summary>
        /// 一个字符串，表示快速拖动按钮的描述。
        /// </summary>
        [DefaultValue("Move Left,Move Up,Move Right,Move Down")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("MapControl_Des_QuickPan_Description")]
        public string Description
        {
            get
            {
                object description = m_ViewState["QuickPan_Description"];
                // The default lists four entries in left, up, right, down order, separated by
                // commas.
                if (description != null)
                    return (string)description;
                else
                    return "Move Left,Move Up,Move Right,Move Down";
            }
            set
            {
                m_ViewState["QuickPan_Description"] = value;
            }
        }

        /// <summary>
        /// 构造一个 QuickPan 对象的缺省实例。
        /// </summary>
        public QuickPan()
            : this(false, 3)
        {
        }

        /// <summary>
        /// 使用指定的参数构造一个 QuickPan 对象的新实例
        /// </summary>
        /// <param name="enabled">一个布尔值，表示是否启用快速拖动。</param>
        /// <param name="range">一个整数值。表示快速拖动的屏蔽半径（单位：像素）。</param>
        public QuickPan(bool enabled, int range)
            : this(enabled, range, null)
        {

        }

        /// <summary>
        /// 使用指定的参数构造一个 QuickPan 对象的新实例
        /// </summary>
        /// <param name="enabled">一个布尔值，表示是否启用快速拖动。</param>
        /// <param name="range">一个整数值。表示快速拖动的屏蔽半径（单位：像素）。</param>
        /// <param name="description"> 一个字符串，表示快速拖动按钮的描述。</param>
        public QuickPan(bool enabled, int range, string description)
            : this(null)
        {
            Enabled = enabled;
            // An out-of-range argument is dropped by the setter, so QuickPan(true, 20) ends with
            // range 3.
            Range = range;
            // The two-argument constructor passes null here as the description.
            Description = description;
        }
        /// <summary>
        /// 使用指定的视图状态构造一个 QuickPan 对象的新实例。
        /// </summary>
        /// <param name="viewState">视图的状态。</param>
        internal QuickPan(StateBag viewState)
        {
            // A null bag is replaced by a private one, so property access never dereferences null.
            if (viewState != null)
            {
                m_ViewState = viewState;
            }
            else
            {
                m_ViewState = new StateBag();
            }
        }
        /// <summary>
        /// 将快速拖动地图器转换成字符串。
        /// </summary>
        /// <returns>返回快速拖动地图器字符串。</returns>
        public override string ToString()
        {
            // With defaults this gives "False,3,Move Left,Move Up,Move Right,Move Down". Unlike
            // the converter's text it includes the description, and ConvertFrom rejects it because
            // it has more than two parts.
            return Enabled + "," + Range + "," + Description;
        }

    }

    /// <summary>
    /// QuickPanConverter 定义 QuickPan 的存取器格式，用于显示控件属性面板中QuickPan的部分。
    /// </summary>
    public class QuickPanConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// 判断输入的转换器类型。
        /// </summary>
        /// <param name="context">转换器的上下文环境。</param>
        /// <param name="sourceType">暂定。</param>
        /// <returns>返回一个布尔值表示是否能进行转。</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Adds string to the source types the base converter already accepts.
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// 判断输出的转换器类型。
        /// </summary>
        /// <param name="context">转换器的上下文环境。</param>
        /// <param name="destinationType">暂定。</param>
        /// <returns>返回一个布尔值表示是否能进行转。</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// 字符转换
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context,
            CultureInfo culture, object value)
        {
            if (value == null)
            {
                // Null and empty input both produce a default instance: disabled, with range 3.
                return new QuickPan();
            }
            if (value is string)
            {
                string s = value as string;
                if (s.Length == 0)
                {
                    return new QuickPan();
                }
                // Splits on the first list-separator character; under en-US "True,5" gives "True"
                // and "5".
                string[] items = s.Split(culture.TextInfo.ListSeparator[0]);
                // Exactly two parts are required, otherwise ArgumentException is thrown with a
                // localized message.
                if (items.Length != 2)
                {
                    throw new System.ArgumentException(WebControlUtility.TextResources.GetString("QuickPanConverter_Des_Argument"), "value");
                }
                // bool.Parse and int.Parse, which uses the current culture, may throw
                // FormatException. A range outside 1 to 10 is silently replaced by 3, and the
                // description comes out as the two-argument constructor's null.
                return new QuickPan(bool.Parse(items[0]), int.Parse(items[1]));
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// 将控件属性值转换为字符型值
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destinationType)
        {
            // Any value that is not a QuickPan is rejected before the destination type is checked.
            if (value != null)
            {
                if (!(value is QuickPan))
                {
                    throw new System.ArgumentException(WebControlUtility.TextResources.GetString("QuickPanConverter_Des_Argument"), "value");
                }
            }
            if (destinationType == typeof(string))
            {
                if (value == null)
                {
                    return String.Empty;
                }
                QuickPan quickPan = (QuickPan)value;
                // Only Enabled and Range are written, each formatted for the culture, so
                // converting to text and back does not keep Description.
                TypeConverter boolConverter = TypeDescriptor.GetConverter(typeof(bool));
                TypeConverter intConverter = TypeDescriptor.GetConverter(typeof(int));
                return String.Join(culture.TextInfo.ListSeparator, new string[]{
                    boolConverter.ConvertToString(context, culture, quickPan.Enabled),
                    intConverter.ConvertToString(context, culture, quickPan.Range)});
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
