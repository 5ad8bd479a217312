using System;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// <para> 制作资源图片（如图例等）的参数。 </para>
    /// </summary>
    [Serializable]
    public class ResourceParam : ISerializable
    {
        /// <summary>
        /// 风格。
        /// </summary>
        public Style Style;

        /// <summary>
        /// 制作图片的类型。
        /// </summary>
        public ResourceType ResourceType;

        /// <summary>
        /// 图片输出格式，PNG, JPG, BMP, GIF, SVG之一，无默认。
        /// </summary>
        public ImageFormat ImageFormat;

        /// <summary>
        /// 图片宽度，0-无限制
        /// </summary>
        public int Width = 16;

        /// <summary>
        /// 图片高度，0-无限制
        /// </summary>
        public int Height = 16;

        #region 构造函数

        /// <summary>
        /// 无参构造函数。
        /// </summary>
        public ResourceParam()
        {
            // The parameterless path always sets a Style. The other constructors keep whatever is
            // passed in, including null.
            this.Style = new Style();
        }

        /// <summary>
        /// 含有风格、资源类型、图片输出格式参数的构造函数。
        /// </summary>
        /// <param name="style">风格。</param>
        /// <param name="resourceType">制作图片的类型。</param>
        /// <param name="imageFormat">图片输出格式。</param>
        public ResourceParam(Style style, ResourceType resourceType, ImageFormat imageFormat)
        {
            this.Style = style;
            this.ResourceType = resourceType;
            this.ImageFormat = imageFormat;
        }

        /// <summary>
        /// 含有风格、资源类型、图片输出格式、宽度、高度参数的构造函数。
        /// </summary>
        /// <param name="style">风格。</param>
        /// <param name="resourceType">制作图片的类型。</param>
        /// <param name="imageFormat">图片输出格式。</param>
        /// <param name="width">图片宽度。</param>
        /// <param name="height">图片高度。</param>
        public ResourceParam(Style style, ResourceType resourceType, ImageFormat imageFormat, int width, int height)
        {
            this.Style = style;
            this.ResourceType = resourceType;
            this.ImageFormat = imageFormat;
            this.Width = width;
            this.Height = height;
        }
        #endregion

        #region ISerializable 成员

        /// <summary>
        /// GetObjectData is public and the constructor protected, so a subclass can extend both
        /// with its own keys.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand,SerializationFormatter = true)]
            public void GetObjectData (SerializationInfo info, StreamingContext context)
        {
            info.AddValue("S", this.Style);
            info.AddValue("R", this.ResourceType);
            info.AddValue("I", this.ImageFormat);
            info.AddValue("W", this.Width);
            info.AddValue("H", this.Height);
        }

        /// <summary>
        /// Reads back the five keys written by GetObjectData. Width and Height come from the data,
        /// so the 16×16 field initializers only take effect when the data holds those values.
        /// </summary>
        protected ResourceParam (SerializationInfo info, StreamingContext context)
        {
            this.Style = (Style)info.GetValue("S", typeof(Style));
            this.ResourceType = (ResourceType)info.GetValue("R", typeof(ResourceType));
            this.ImageFormat = (ImageFormat)info.GetValue("I", typeof(ImageFormat));
            this.Width = info.GetInt32("W");
            this.Height = info.GetInt32("H");
        }

        #endregion

        /// <summary>
        /// 默认的哈希函数。
        /// </summary>
        /// <returns>返回当前实例的哈希代码。</returns>
        public override int GetHashCode()
        {
            // A null Style hashes as 0, matching Equals, which accepts a null Style.
            return (this.Style == null ? 0 : this.Style.GetHashCode()) ^
                   this.ResourceType.GetHashCode() ^
                   this.ImageFormat.GetHashCode() ^
                   this.Width.GetHashCode() ^
                   this.Height.GetHashCode();
        }

        /// <summary>
        /// 判断制作资源图片的参数是否相等。
        /// </summary>
        /// <param name="obj">比较的对象。</param>
        /// <returns>如果制作的资源图片的参数相等，则为 true；否则为 false。</returns>
        public override bool Equals(Object obj)
        {
            if (Object.ReferenceEquals(this, obj))
                return true;

            ResourceParam compareParam = obj as ResourceParam;
            if (compareParam == null) return false;
            // Equal objects always hash equally, because GetHashCode uses the same five members
            // that Equals compares.
            if (compareParam.ImageFormat != this.ImageFormat)
                return false;
            if (compareParam.ResourceType != this.ResourceType)
                return false;
            if (!Object.Equals(compareParam.Style, this.Style))
                return false;
            if (compareParam.Width != this.Width)
                return false;
            if (compareParam.Height != this.Height)
                return false;

            return true;
        }
    }
}
