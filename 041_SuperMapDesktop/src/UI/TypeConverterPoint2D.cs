namespace SuperMap.Desktop.UI {
	using SuperMap.Data;
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Globalization;
	using System.Reflection;

	/// <summary>
	/// 对 Point2D 的解释，使其在属性窗口中容易编辑。
	/// </summary>
	internal class TypeConverterPoint2D : TypeConverter {

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		internal TypeConverterPoint2D() {
		}
		#endregion

		/// <summary>
		/// 返回此转换器是否可以将指定类型的对象转换成 Point2D 对象。
		/// </summary>
		/// <param name="context">一个格式化上下文。 它可以用来得到额外的上下文信息。</param>
		/// <param name="sourceType">试图转换的类型。</param>
		/// <returns>若可以转换，返回 true，否则返回 false。</returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			bool result = false;
			if (sourceType == typeof(string)) {
				result = true;
			} else {
				result = base.CanConvertFrom(context, sourceType);
			}
			return result;
		}

		/// <summary>
		/// 返回是否可以将 Point2D 对象转换为指定类型。
		/// </summary>
		/// <param name="context">格式化上下文。 它可以用来得到额外的上下文信息。</param>
		/// <param name="destinationType">方法参数是希望被转换成的数据类型。</param>
		/// <returns>若可以转换返回 true，否则返回 false。</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			// InstanceDescriptor support lets the designer write a Point2D as a call to its
			// (double, double) constructor.
			if (destinationType == typeof(InstanceDescriptor)) {
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// 克隆 Point2D 的默认值
		/// </summary>
		/// <param name="PropertyDescriptor">获取默认值的 PropertyDescriptor。</param>
		/// <returns>克隆后 Point2D 的实例。</returns>
		private Point2D CloneDefaultValue(PropertyDescriptor PropertyDescriptor) {
			// A fresh Point2D is returned so the property's default value is never shared with the
			// edited object.
			Point2D result = new Point2D(0, 0);
			try {
				ObjectPropertyDescriptor objectPropertyDescriptor = PropertyDescriptor as ObjectPropertyDescriptor;
				Point2D point2D = (Point2D)(objectPropertyDescriptor.ObjectProperty as ObjectProperty).DefaultValue;
				result.X = point2D.X;
				result.Y = point2D.Y;
			} catch {
			}
			return result;
		}

		/// <summary>
		/// 转换指定的对象为 Point2D 对象。 
		/// </summary>
		/// <param name="context">一个格式化上下文。 它可以用来得到额外的上下文信息。</param>
		/// <param name="culture">用于表现格式的语言和区域的 CultureInfo。</param>
		/// <param name="value">要转换的对象。</param>
		/// <returns>转换后的 Point2D 对象。</returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			object result = null;
			string text = value as string;
			// Text is expected as two numbers split by the culture's list separator, so "12.5, 30"
			// under a comma separator gives X = 12.5 and Y = 30. Non-string input with a context
			// goes to the base converter.
			if (context != null && text == null) {
				result = base.ConvertFrom(context, culture, value);
			} else {
				string trimmedText = text.Trim();
				if (culture == null) {
					culture = CultureInfo.CurrentCulture;
				}
				// Only the first character of the list separator is used; blanks around the parts
				// are handled by the double converter.
				char c = culture.TextInfo.ListSeparator[0];
				string[] parts = trimmedText.Split(new char[]
				{
					c
				});
				double[] values = new double[parts.Length];
				TypeConverter converter = TypeDescriptor.GetConverter(typeof(double));
				for (int i = 0; i < values.Length; i++) {
					try {
						// A part that is not a number makes the result a copy of the property's
						// default value, or (0, 0) when that cannot be read.
						values[i] = (double)converter.ConvertFromString(context, culture, parts[i]);
					} catch {
						result = this.CloneDefaultValue(context.PropertyDescriptor);
						break;
					}
				}
				// Any count of numbers other than two gives null, so "1; 2; 3" yields null rather
				// than a point.
				if (result == null && values.Length == 2) {
					result = new Point2D(values[0], values[1]);
				}
			}
			return result;
		}

		/// <summary>
		/// 转换指定的值为指定的类型。
		/// </summary>
		/// <param name="context">一个格式化上下文。 它可以用来得到额外的上下文信息。</param>
		/// <param name="culture">要目前区域文化和语言选项，其中包括异常、货币、数字、排序、大小写、日历和字符串比较规则的惯例。</param>
		/// <param name="value">希望被转换的 System.Object。方法参数将是此对象的转换后文化检索。</param>
		/// <param name="destinationType">希望将值转换成的 System.Type。 </param>
		/// <returns>若转换成功，返回转换后的对象，否则返回 null。</returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			object result = null;
			try {
				if (value is Point2D) {
					if (destinationType == typeof(string)) {
						Point2D point2D = (Point2D)value;
						if (culture == null) {
							culture = CultureInfo.CurrentCulture;
						}
						// A blank follows the separator, giving "12.5, 30"; ConvertFrom accepts
						// this form back.
						string separator = culture.TextInfo.ListSeparator + " ";
						TypeConverter converter = TypeDescriptor.GetConverter(typeof(double));
						string[] parts = new string[2];
						parts[0] = converter.ConvertToString(context, culture, point2D.X);
						parts[1] = converter.ConvertToString(context, culture, point2D.Y);
						result = string.Join(separator, parts);
					} else {
						if (destinationType == typeof(InstanceDescriptor)) {
							Point2D point2D = (Point2D)value;
							ConstructorInfo constructor = typeof(Point2D).GetConstructor(new Type[]
							{
								typeof(double),
								typeof(double)
							});
							result = new InstanceDescriptor(constructor, new object[]
							{
								point2D.X,
								point2D.Y
							});
						}
					}
				} else {
					result = base.ConvertTo(context, culture, value, destinationType);
				}
			} catch {
			}
			return result;
		}

		/// <summary>
		/// 重新创建 Point2D 对象，给定 IDictionary 的名称/值键/对象。
		/// </summary>
		/// <param name="context">System.ComponentModel.ITypeDescriptorContext，它提供格式的上下文。 </param>
		/// <param name="propertyValues">包含内部属性的新值的名称/值键/对象。 </param>
		/// <returns>新的 Point2D 对象，如果对象无法创建，则为 null。</returns>
		public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues) {
			if (propertyValues == null) {
				throw new ArgumentNullException("propertyValues");
			}
			object x = propertyValues["X"];
			object y = propertyValues["Y"];
			// Both X and Y must be present and boxed as double; an int or float value is rejected,
			// not converted.
			if (x == null || y == null || !(x is double) || !(y is double)) {
				throw new ArgumentException();
			}
			return new Point2D((double)x, (double)y);
		}

		/// <summary>
		/// 返回是否将一个 Point2D 对象作为 IDictionary 的属性更改进行编辑。
		/// </summary>
		/// <param name="context">返回属性更改的启用的环境状态。</param>
		/// <returns>返回 true 以继续编辑 Point2D 对象，否则返回 False。</returns>
		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) {
			return true;
		}

		/// <summary>
		/// 返回转换 Point2D 对象的属性的集合， 这时要确定指定的格式的上下文和使用指定的属性数组。
		/// </summary>
		/// <param name="context">一个格式化上下文。 它可以用来得到额外的上下文信息。</param>
		/// <param name="value">要为其获取属性的 System.Object。 </param>
		/// <param name="attributes">要作为筛选器使用的属性的 System.Attribute 数组。</param>
		/// <returns>包括转换对象属性的 System.ComponentModel.PropertyDescriptorCollection，或者为 null（如果未找到此类属性）。 </returns>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
			PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(Point2D), attributes);
			// X is listed before Y; only properties shown as X or Y are kept, so any other Point2D
			// property is hidden from the grid.
			properties = properties.Sort(new string[]
			{
				"X",
				"Y"
			});
			foreach (PropertyDescriptor propertyDescriptor in properties) {
				if (propertyDescriptor.DisplayName.Equals("X") || propertyDescriptor.DisplayName.Equals("Y")) {
					result.Add(propertyDescriptor);
				}
			}
			return result;
		}

		/// <summary>
		/// 返回此对象是否支持属性。 
		/// </summary>
		/// <param name="context">格式的上下文： 它可用于提取额外的上下文信息具体地说，此处理器支持子属性</param>
		/// <returns>默认为 true，因为类支持 System.ComponentModel.TypeConverter.GetProperties(System.ComponentModel.ITypeDescriptorContext,System.Object,System.Attribute[]) 方法，用于 「X」 和 「Y」 属性。</returns>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
			return true;
		}
	}
}
