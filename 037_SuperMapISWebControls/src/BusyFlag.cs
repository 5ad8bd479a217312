/*
 * Holds the image URL, width and height of the animated busy indicator shown by a map control,
 * keeping each value in a StateBag so that values are shared with the owning control when it
 * passes its own bag. The parameterless constructor and the (url, width, height) constructor chain
 * down to the (viewState, control) constructor with nulls. Instances built that way get a private
 * StateBag and no owning control, then assign the defaults or the given values through the
 * properties. The getters fall back to the constants when a key is absent, and ToString joins the
 * three values with commas.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Xml.Serialization;
using System.Security.Principal;
using System.Web.UI.WebControls;

using SuperMap.IS.WebControls.Utility;
using SuperMap.IS.WebControls.Design;
using SuperMap.IS.Web;

namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// BusyFlag 是MapControl控件的工作状态图组件。
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BusyFlag
    {
        internal const string DEFAULT_BUSYFLAGNAME = "Rolling.gif";

        /// <summary>
        /// Default width and height are strings so they can feed DefaultValue(typeof(Unit), ...),
        /// which converts text to a Unit. The constructor and the getters parse them with invariant
        /// culture, so "241" always becomes 241.
        /// </summary>
        const string DEFAULT_BUSYFLAG = "images/Rolling.gif"; //工作状态图片默认相对路径
        const string DEFAULT_BUSYFLAGWIDTH = "241"; //工作状态图片默认宽度（像素）
        const string DEFAULT_BUSYFLAGHEIGHT = "20";  //工作状态图片默认高度（像素）
        /// <summary>
        /// Backing store for every property; it is either the bag passed in or a fresh one, and is
        /// never null after construction.
        /// </summary>
        StateBag m_ViewState;
        /// <summary>
        /// Owning component, exposed read-only through Control; it is null for instances built by
        /// the other two constructors.
        /// </summary>
        IComponent m_Control;

        /// <summary>
        /// BusyFlag的构造函数。
        /// </summary>
        public BusyFlag()
            : this(DEFAULT_BUSYFLAG, Int32.Parse(DEFAULT_BUSYFLAGWIDTH, NumberFormatInfo.InvariantInfo), Int32.Parse(DEFAULT_BUSYFLAGHEIGHT, NumberFormatInfo.InvariantInfo))
        {
        }
        /// <summary>
        /// BusyFlag构造函数。
        /// </summary>
        /// <param name="url">工作状态图相对路径。</param>
        /// <param name="width">工作状态图宽。</param>
        /// <param name="height">工作状态图高。</param>
        public BusyFlag(string url, int width, int height)
            : this(null, null)
        {
            ImageUrl = url;
            // Width and height are wrapped as pixel units here, but the setters keep only the
            // number, so 241 is stored as the int 241 under BusyFlag_ImageWidth.
            ImageWidth = Unit.Pixel(width);
            ImageHeight = Unit.Pixel(height);
        }
        /// <summary>
        /// IBusyFlag构造函数。
        /// </summary>
        /// <param name="viewState"></param>
        /// <param name="control"></param>
        public BusyFlag(StateBag viewState, IComponent control)
        {
            // A null bag is replaced by a new one, so property access never dereferences null.
            if (viewState != null)
            {
                m_ViewState = viewState;
            }
            else
            {
                m_ViewState = new StateBag();
            }
            m_Control = control;
        }

        /// <summary>
        /// 工作状态图片相对路径，工作状态图片是动态图片的形式，该属性可以考虑为：gif图片地址。
        /// </summary>
        [LocalizedDescription("BusyFlag_Des_ImageUrl")]
        [Editor(typeof(BusyFlagImageUrlEditor), typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_BUSYFLAG)]
        public string ImageUrl
        {
            get
            {
                // A missing key yields the default relative path; an explicitly stored string,
                // even an empty one, is returned unchanged.
                string imageUrl = (string)m_ViewState["BusyFlag_ImageUrl"];
                if (imageUrl == null)
                {
                    return DEFAULT_BUSYFLAG;
                }
                else
                {
                    return imageUrl;
                }
            }
            set
            {
                m_ViewState["BusyFlag_ImageUrl"] = value;
            }
        }

        /// <summary>
        /// 工作状态图片宽度。
        /// </summary>
        [LocalizedDescription("BusyFlag_Des_ImageWidth")]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Unit), DEFAULT_BUSYFLAGWIDTH)]
        public Unit ImageWidth
        {
            get
            {
                object imageWidth = m_ViewState["BusyFlag_ImageWidth"];

                if (imageWidth != null)
                {
                    int img = (int)imageWidth;
                    // A stored value of zero or below is treated like a missing entry, so a stored
                    // 0 reads back as the 241-pixel default.
                    if (img > 0)
                    {
                        return Unit.Pixel(img);
                    }
                }

                return Unit.Pixel(Int32.Parse(DEFAULT_BUSYFLAGWIDTH, NumberFormatInfo.InvariantInfo));
            }

            set
            {
                // Only the numeric part is kept, truncated to int, and the unit type is dropped:
                // Unit.Percentage(50) is stored as 50 and read back as 50 pixels, and 20.7 becomes
                // 20.
                m_ViewState["BusyFlag_ImageWidth"] = (int)value.Value;
            }

        }

        /// <summary>
        /// 工作状态图片高度。
        /// </summary>
        [LocalizedDescription("BusyFlag_Des_ImageHeight")]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Unit), DEFAULT_BUSYFLAGHEIGHT)]
        public Unit ImageHeight
        {
            get
            {
                object imageHeight = m_ViewState["BusyFlag_ImageHeight"];

                if (imageHeight != null)
                {
                    int img = (int)imageHeight;
                    // Same fallback as the width: a stored -5 reads back as the 20-pixel default.
                    if (img > 0)
                    {
                        return Unit.Pixel(img);
                    }
                }
                return Unit.Pixel(Int32.Parse(DEFAULT_BUSYFLAGHEIGHT, NumberFormatInfo.InvariantInfo));
            }

            set
            {
                m_ViewState["BusyFlag_ImageHeight"] = (int)value.Value;
            }
        }

        /// <summary>
        /// 工作状态图所在的控件。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IComponent Control
        {
            get
            {
                return m_Control;
            }
        }
        /// <summary>
        /// 工作状态图器转换成字符串。
        /// </summary>
        /// <returns>工作状态图器字符串。</returns>
        public override string ToString()
        {
            // With defaults this gives "images/Rolling.gif,241px,20px", since Unit.ToString
            // appends the px suffix for pixel units.
            return ImageUrl + "," + ImageWidth + "," + ImageHeight;
        }
    }
}
