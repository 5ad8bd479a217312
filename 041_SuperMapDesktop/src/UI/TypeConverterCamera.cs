/*
 * Lets property grids and designers treat a SuperMap.Realspace.Camera as a single editable value.
 * ConvertFrom parses text whose fields are separated by the culture's list separator: longitude,
 * latitude, altitude, altitude mode, heading and tilt. ConvertTo writes the same six fields in the
 * same order, or an InstanceDescriptor for designer code. GetProperties exposes exactly those six
 * properties as expandable children. Because GetCreateInstanceSupported returns true, an edit to
 * any child is applied by building a fresh Camera through CreateInstance rather than by changing
 * the old one.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization; //InstanceDescriptor所在位置
using System.Reflection;
using System.Globalization;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// TypeConverterCamera 类用于将 Camera 类型转换为特定类型，反之亦然。
    /// </summary>
    internal class TypeConverterCamera
        : TypeConverter
    {
        /// <summary>
        /// TypeConverterCamera 类的构造函数
        /// </summary>
        public TypeConverterCamera()
        {
        }

        /// <summary>
        /// 重写 CanConvertFrom 方法，确定此转换器是否可以将特定类型的对象转换为 Camera 类型。
        /// </summary>
        /// <remarks>如果 sourceType 是 string 类型，则 CanConvertFrom 返回 true。</remarks>
        /// <param name="context">为 TypeConverter 提供格式上下文的 ITypeDescriptorContext 接口。</param>
        /// <param name="sourceType">要进行转换的 Type。</param>
        /// <returns>如果可以从指定的类型转换为 Camera，则为 true；否则为 false。</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only plain strings are claimed here; every other source type is left to the base
            // TypeConverter rules.
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// 重写 CanConvertTo 方法，确定此转换器是否可以将 Camera 转换为另一种类型。
        /// </summary>
        /// <remarks>如果 destinationType 是 InstanceDescriptor 表示类型，则返回 true。</remarks>
        /// <param name="context">为 TypeConverter 提供格式上下文的 ITypeDescriptorContext 接口。</param>
        /// <param name="destinationType">要将 Camera 转换成的 Type。 </param>
        /// <returns>如果可以启用转换到指定的类型，则为 true；否则为 false。</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Reporting InstanceDescriptor support lets designer code serialization ask ConvertTo
            // for a constructor call that recreates the Camera.
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// 重写 ConvertFrom 方法，从 string 类型转换为 Camera 类型。
        /// </summary>
        /// <param name="context">为格式化程序提供格式上下文的 ITypeDescriptorContext 接口。</param>
        /// <param name="culture">当前区域性。如果传递 null，则假定当前文化。</param>
        /// <param name="value">要转换的 Object。</param>
        /// <returns>表示转换后的值的 Object。</returns>
        /// <exception cref="ArgumentException">引发 ArgumentException 的情况，当转换已失败，不能转换得到 Camera 值，或者转换失败没有合适的转换。</exception>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Stays null for a string that is empty or only whitespace, so such input yields null
            // rather than a Camera.
            object result = null;
            string str = value as string;
            if (str == null)
            {
                result = base.ConvertFrom(context, culture, value);
            }
            else
            {
                string trimmedText = str.Trim();
                if (trimmedText.Length != 0)
                {
                    if (culture == null)
                    {
                        culture = CultureInfo.CurrentCulture;
                    }
                    // Fields are split on the first character of the culture's list separator,
                    // which is the separator ConvertTo writes, e.g. ',' under en-US; any later
                    // characters of the separator string are ignored.
                    char separator = culture.TextInfo.ListSeparator[0];
                    string[] fields = trimmedText.Split(new char[] { separator });
                    double[] values = new double[5];
                    TypeConverter converter = TypeDescriptor.GetConverter(typeof(double));
                    // Fields 0 to 2 are longitude, latitude and altitude, and field 3 is the
                    // altitude mode, so heading and tilt come from fields 4 and 5 and are stored
                    // at values[3] and values[4]. Input with fewer than six fields throws from the
                    // array indexing, and a non-numeric field throws from the double converter.
                    values[0] = (double)converter.ConvertFromString(context, culture, fields[0]);
                    values[1] = (double)converter.ConvertFromString(context, culture, fields[1]);
                    values[2] = (double)converter.ConvertFromString(context, culture, fields[2]);
                    values[3] = (double)converter.ConvertFromString(context, culture, fields[4]);
                    values[4] = (double)converter.ConvertFromString(context, culture, fields[5]);
                    // Trimmed because ConvertTo puts a space after each separator: "1, 2, 3,
                    // Absolute, 30, 45" yields " Absolute" in this field before trimming.
                    string altitudeModeText = fields[3].Trim();
                    // Matching against the enum names is exact and case-sensitive. Any other text,
                    // including a misspelling or a different case, leaves the default
                    // RelativeToGround.
                    SuperMap.Data.AltitudeMode altitudeMode = SuperMap.Data.AltitudeMode.RelativeToGround;
                    if (altitudeModeText == SuperMap.Data.AltitudeMode.Absolute.ToString())
                    {
                        altitudeMode = SuperMap.Data.AltitudeMode.Absolute;
                    }
                    else if (altitudeModeText == SuperMap.Data.AltitudeMode.ClampToGround.ToString())
                    {
                        altitudeMode = SuperMap.Data.AltitudeMode.ClampToGround;
                    }
                    if (values.Length != 5)
                    {
                        throw new ArgumentException();
                    }
                    // The constructor takes only position and altitude mode, so heading and tilt
                    // are assigned as properties after construction.
                    SuperMap.Realspace.Camera camera = new SuperMap.Realspace.Camera(values[0], values[1], values[2], altitudeMode);
                    result = camera;
                    camera.Heading = values[3];
                    camera.Tilt = values[4];
                }
            }
            return result;
        }

        /// <summary>
        /// 重写 ConvertTo 方法，从 Camera 类型转换为特定类型。
        /// </summary>
        /// <remarks>如果 destinationType 为 String 类型，则将 Camera 类型转换特定格式的字符串；
        /// 如果 destinationType 是 InstanceDescriptor ，则根据构造函数转换生成实例。</remarks>
        /// <param name="context">为格式化程序提供格式上下文的 ITypeDescriptorContext 接口。</param>
        /// <param name="culture">当前区域性。如果传递 null，则假定当前文化。</param>
        /// <param name="value">要转换的 Object。</param>
        /// <param name="destinationType">要将值转换到的 Type。</param>
        /// <returns>表示转换后的值的 Object。</returns>
        /// <exception cref="ArgumentNullException">destinationType 为 null 时引发。</exception>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object result = null;
            // Checked before anything else, so a null destination throws even when value is not a
            // Camera.
            if (destinationType == null)
            {
                throw new ArgumentNullException("destinationType");
            }
            // Non-Camera values, including null, go to the base converter; a Camera is handled
            // only by the string and InstanceDescriptor branches below.
            if (value is SuperMap.Realspace.Camera)
            {
                if (destinationType == typeof(string))
                {
                    SuperMap.Realspace.Camera camera = (SuperMap.Realspace.Camera)value;
                    if (culture == null)
                    {
                        culture = CultureInfo.CurrentCulture;
                    }
                    // The separator is the culture's list separator plus one space, e.g. ", "
                    // under en-US. That gives text such as "116.4, 39.9, 1000, ..." with the
                    // fields ordered longitude, latitude, altitude, altitude mode, heading, tilt.
                    string separator = culture.TextInfo.ListSeparator + " ";
                    TypeConverter converter = TypeDescriptor.GetConverter(typeof(double));
                    string[] fields = new string[6];
                    fields[0] = converter.ConvertToString(context, culture, camera.Longitude);
                    fields[1] = converter.ConvertToString(context, culture, camera.Latitude);
                    fields[2] = converter.ConvertToString(context, culture, camera.Altitude);
                    fields[3] = converter.ConvertToString(context, culture, camera.AltitudeMode);
                    fields[4] = converter.ConvertToString(context, culture, camera.Heading);
                    fields[5] = converter.ConvertToString(context, culture, camera.Tilt);
                    result = string.Join(separator, fields);
                }
                if (destinationType == typeof(InstanceDescriptor))
                {
                    SuperMap.Realspace.Camera camera = (SuperMap.Realspace.Camera)value;

                    // Looks up a public constructor that takes longitude, latitude, altitude,
                    // altitude mode, heading and tilt. The argument array built below must follow
                    // this signature order exactly.
                    ConstructorInfo constructor = typeof(SuperMap.Realspace.Camera).GetConstructor(new Type[]{
                        typeof(double),
                        typeof(double),
                        typeof(double),
                        typeof(SuperMap.Data.AltitudeMode),
                        typeof(double),
                        typeof(double)
                    });
                    // If no such constructor exists, no descriptor is produced and result stays
                    // null.
                    if (constructor != null)
                    {
                        result = new InstanceDescriptor(constructor, new object[] { 
                            camera.Longitude, 
                            camera.Latitude, 
                            camera.Altitude,
                            camera.AltitudeMode,
                            camera.Heading,
                            camera.Tilt
                        });
                    }
                }
            }
            else
            {
                result = base.ConvertTo(context, culture, value, destinationType);
            }
            return result;
        }

        /// <summary>
        /// 通过属性字典转为相应的类型。
        /// </summary>
        /// <param name="context">为 TypeConverter 提供格式上下文的 ITypeDescriptorContext 接口。</param>
        /// <param name="propertyValues">新 Camera 的属性列表。</param>
        /// <returns>由 Camera 组成的对象。您为该方法提供的属性值或默认值的组合。 </returns>
        /// <exception cref="ArgumentException">引发 ArgumentException 的情况，当propertyValues对应的属性不合法，或者类型不对。</exception>
        public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
        {
            if (propertyValues == null)
            {
                throw new ArgumentNullException("propertyValues");
            }

            // Keys are the property names the grid supplies, which match the six names kept by
            // GetProperties. A missing key reads as null from a Hashtable and then fails the check
            // below.
            object longitude = propertyValues["Longitude"];
            object latitude = propertyValues["Latitude"];
            object altitude = propertyValues["Altitude"];
            object altitudeMode = propertyValues["AltitudeMode"];
            object heading = propertyValues["Heading"];
            object tilt = propertyValues["Tilt"];
            // Values must already be boxed doubles and an AltitudeMode. A boxed int or a string
            // for any of them throws ArgumentException rather than being converted.
            if (longitude == null
                 || latitude == null
                 || altitude == null
                 || altitudeMode == null
                 || heading == null
                 || tilt == null
                 || !(longitude is double)
                 || !(latitude is double)
                 || !(altitude is double)
                 || !(altitudeMode is SuperMap.Data.AltitudeMode)
                 || !(heading is double)
                 || !(tilt is double)
                 )
            {
                throw new ArgumentException();
            }
            SuperMap.Realspace.Camera camera = new SuperMap.Realspace.Camera((double)longitude,
                                        (double)latitude,
                                        (double)altitude,
                                        (SuperMap.Data.AltitudeMode)altitudeMode);
            // Failures while setting heading or tilt are swallowed, so the camera is still
            // returned with whatever values the constructor left for those two.
            try
            {
                camera.Heading = (double)heading;
                camera.Tilt = (double)tilt;
            }
            catch
            {
                //忽略角度错误
            }
            return camera;
        }

        /// <summary>
        /// 获取一个值，该值指示是否应调用 CreateInstance 来更改对象的属性值。
        /// </summary>
        /// <param name="context">为 TypeConverter 提供格式上下文的 ITypeDescriptorContext 接口。</param>
        /// <returns>若需要调用 CreateInstance 来创建此类型的新值，则为 true；否则为 false。</returns>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            // True tells the property grid to rebuild the whole Camera through CreateInstance
            // whenever one child property is edited.
            return true;
        }

        /// <summary>
        /// 重写 GetProperties 支持每个属性，返回定制属性有："Longitude","Latitude","Altitude","AltitudeMode","Heading","Tilt"。
        /// </summary>
        /// <param name="context">为 TypeConverter 提供格式上下文的 ITypeDescriptorContext 接口。</param>
        /// <param name="value">Camera 对象，获取属性属于该值所属类型。</param>
        /// <param name="attributes">视为 Attribute 的数组，用于筛选属性，默认为 null。</param>
        /// <returns>一个 PropertyDescriptorCollection，包含 properties ：Longitude,Latitude,Altitude,AltitudeMode,Heading,Tilt。</returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // The collection starts empty and receives only the six camera properties selected
            // below.
            PropertyDescriptorCollection cols = new PropertyDescriptorCollection(null);
            // Sort places the six named properties first, in this order, ahead of the rest. The
            // returned collection therefore lists them as Longitude, Latitude, Altitude,
            // AltitudeMode, Heading, Tilt.
            PropertyDescriptorCollection col1 = TypeDescriptor.GetProperties(typeof(SuperMap.Realspace.Camera), attributes)
                .Sort(new string[] { "Longitude", "Latitude", "Altitude", "AltitudeMode", "Heading", "Tilt" });
            foreach (System.ComponentModel.PropertyDescriptor desc in col1)
            {
                // The filter compares DisplayName, not Name, so a property whose display name
                // differs from these strings is left out of the list.
                if (desc.DisplayName.Equals("Longitude")
                    || desc.DisplayName.Equals("Latitude")
                    || desc.DisplayName.Equals("Altitude")
                    || desc.DisplayName.Equals("AltitudeMode")
                    || desc.DisplayName.Equals("Heading")
                    || desc.DisplayName.Equals("Tilt")
                    )
                {
                    cols.Add(desc);
                }
            }
            return cols;
        }

        /// <summary>
        /// 获取一个值，该值指示对象的此类型支持属性值。
        /// </summary>
        /// <param name="context">为 TypeConverter 提供格式上下文的 ITypeDescriptorContext 接口。</param>
        /// <returns>若应调用 GetProperties 来查找对象的属性值，则为 true；否则为 false。</returns>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // True makes the Camera value expandable in the grid, showing the properties returned
            // by GetProperties.
            return true;
        }

    }
}
