/*
 * Holds the host address and port of a GIS server for a map control, together with a type
 * converter that lets designers edit and persist it as one string. Setters ignore unacceptable
 * input and keep the previous value. Getters replace an empty address or an out-of-range port with
 * localhost or 8800 and write that default back into the field. Equality compares the address and
 * port as returned by the getters, and MapServerConverter turns text such as "localhost,8800" into
 * a MapServer and back, using the culture's list separator.
 */
using System;
using System.Text;
using System.Globalization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Xml.Serialization;
using System.Security.Principal;
using SuperMap.IS.Utility;
using SuperMap.IS.Web;
using SuperMap.IS.WebControls.Utility;

namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// MapServer 类是一个用于关联 GIS 服务端的类。
    /// </summary>
    [TypeConverter(typeof(MapServerConverter))]
    public class MapServer
    {
        const string DEFAULT_ADDRESS = "localhost";
        const int DEFAULT_PORT = 8800;
        /// <summary>
        /// Starts at 0, outside the accepted range, so a constructor port that the setter rejects
        /// leaves 0 and the getter then reports 8800.
        /// </summary>
        int _port = 0;
        /// <summary>
        /// Starts empty, so a null or empty constructor address leaves it empty until the getter
        /// substitutes localhost.
        /// </summary>
        string _address = string.Empty;
        /// <summary>
        /// MapServer构造函数
        /// </summary>
        public MapServer() : this(DEFAULT_ADDRESS, DEFAULT_PORT)
        {
        }

        /// <summary>
        /// MapServer构造函数
        /// </summary>
        /// <param name="address">IP地址</param>
        /// <param name="port">端口</param>
        public MapServer(string address, int port)
        {
            // Goes through the setters: new MapServer(null, 80) keeps the empty address and port
            // 0, which the getters then read as localhost and 8800.
            Address = address;
            Port = port;
        }

        /// <summary>
        /// MapServer构造函数
        /// </summary>
        /// <param name="address">IP地址</param>
        /// <param name="port">端口</param>
        public MapServer(string address, string port)
        {
            Address = address;
            // Parsed with the current culture: non-numeric text throws FormatException, and text
            // beyond the int range throws OverflowException, before the port setter's range check
            // runs.
            Port = Int32.Parse(port, NumberFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// GIS地址
        /// </summary>
        [LocalizedDescription("MapControl_Des_Addr")]
        [DefaultValue(DEFAULT_ADDRESS)]
        [NotifyParentProperty(true)]
        public string Address
        {
            get
            {
                // Normalizes lazily: the default is stored into the field, not just returned.
                if (_address == null || _address.Length ==0)
                {
                    _address = DEFAULT_ADDRESS;
                }
                return _address;
            }
            set
            {
                // Null or empty input leaves the current address unchanged.
                _address = (value != null && value.Length > 0) ? value : _address;
            }
        }

        /// <summary>
        /// GIS端口
        /// </summary>
        [LocalizedDescription("MapControl_Des_Port")]
        [DefaultValue(DEFAULT_PORT)]
        [NotifyParentProperty(true)]
        public int Port
        {
            get
            {
                // Values below 1024 or above 65535 are replaced by 8800, and 8800 is stored.
                if (_port < 1024 || _port > 65535)
                {
                    _port = DEFAULT_PORT;
                }
                return _port;
            }
            set
            {
                // Accepts 1025 to 65535; anything else, including 80 and 1024, keeps the previous
                // value.
                _port = (value > 1024 && value < 65536) ? value : _port;
            }
        }

        /// <summary>
        /// Compares two MapServers.
        /// </summary>
        /// <param name="obj">The compared object.</param>
        /// <returns>Returns true if equal; returns false if not.</returns>
        public override bool Equals(object obj)
        {
            MapServer toCheck = obj as MapServer;
            // Uses the getters, so unnormalized fields compare by their defaults; a server built
            // with port 80 equals one built with port 8800 at the same address.
            return (toCheck != null) && (toCheck.Address == this.Address) &&
                (toCheck.Port == this.Port);
        }

        /// <summary>
        ///Generates a hash
        /// </summary>
        /// <returns>Returns an int for the hash value.</returns>
        public override int GetHashCode()
        {
            return _address.GetHashCode() ^ _port.GetHashCode();
        }

        /// <summary>
        ///Converts to string.
        /// </summary>
        /// <returns>Returns string for the string value.</returns>
        public override string ToString()
        {
            // Colon-separated, for example "localhost:8800", which differs from the converter's
            // list-separator format.
            return _address + ":" + _port;
        }
    }
    /// <summary>
    /// MapServerConverter 定义 MapServer 的存取器格式，用于显示控件属性 面板中MapServer的部分。
    /// </summary>
    public class MapServerConverter : ExpandableObjectConverter
    {
       
        /// <summary>
        /// 判断输入的转换器类型。
        /// </summary>
        /// <param name="context">转换器的上下文环境。</param>
        /// <param name="sourceType">暂定。</param>
        /// <returns>返回一个布尔值表示是否能进行转。</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Adds string to the source types that ExpandableObjectConverter already accepts.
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
            // Null and empty input both yield a default localhost:8800 server.
            if (value == null)
            {
                return new MapServer();
            }

            if (value is string)
            {
                string s = (string)value;
                if (s.Length == 0)
                {
                    return new MapServer();
                }

                // Splits on the first character of the culture's list separator; under en-US that
                // is a comma, so "localhost,9000" gives two items.
                string[] items = s.Split(culture.TextInfo.ListSeparator[0]);
                // Exactly two parts are required; an address containing the separator, or a
                // missing port, raises ArgumentException with a localized message.
                if (items.Length != 2)
                {
                    throw new System.ArgumentException(WebControlUtility.TextResources.GetString("MapServerConverter_Des_invalidMapServer"), "value");
                }
                // The port goes through the int setter, so "localhost,80" parses without error but
                // reads back as port 8800.
                return new MapServer(items[0], Int32.Parse(items[1], NumberFormatInfo.CurrentInfo));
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
            // Any non-MapServer value is rejected before the destination type is checked.
            if (value != null)
            {
                if (!(value is MapServer))
                {
                    throw new System.ArgumentException(WebControlUtility.TextResources.GetString("MapServerConverter_Des_invalidMapServer"), "value");
                }
            }

            if (destinationType == typeof(string))
            {
                if (value == null)
                {
                    return string.Empty;
                }
                MapServer ms = (MapServer)value;

                // The port is formatted by the int converter for the given culture and joined with
                // the full list separator, the reverse of ConvertFrom.
                TypeConverter intConverter = TypeDescriptor.GetConverter(typeof(int));
                return String.Join(culture.TextInfo.ListSeparator, new string[] { ms.Address, intConverter.ConvertToString(context, culture, ms.Port) });
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
