/*
 * Converts Point3D values to and from text made of three numbers joined by the culture's list
 * separator. It also converts them to an InstanceDescriptor for code serialization and rebuilds
 * them from an X/Y/Z property dictionary. For expansion it exposes only the X, Y and Z properties.
 * ObjectProperty.ObjectTypeConverter selects this type for Point3D values.
 */
namespace SuperMap.Desktop.UI
{
	using System;
	using System.Globalization;
	using System.Security.Permissions;
	using System.Reflection;
	using System.Collections;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;

	internal class TypeConverterPoint3D : TypeConverter
	{
		internal TypeConverterPoint3D()
		{
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Adds string as a source on top of whatever the base converter accepts.
			return (sourceType == typeof(string) || base.CanConvertFrom(context, sourceType));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Adds InstanceDescriptor as a target; string targets come from the base
			// TypeConverter.
			return (destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			object result = null;
			string text = value as string;
			if (text == null)
			{

				// Any non-string input is handed to the base converter unchanged.
				result = base.ConvertFrom(context, culture, value);
			}
			else
			{
				string trimmedText = text.Trim();
				// Empty or whitespace-only text leaves result null, so no point is produced.
				if (trimmedText.Length != 0)
				{
					if (culture == null)
					{
						culture = CultureInfo.CurrentCulture;
					}
					// Only the first character of the list separator is used to split. With a
					// comma separator, "1,2,3" becomes Point3D(1, 2, 3).
					char c = culture.TextInfo.ListSeparator[0];
					string[] parts = trimmedText.Split(new char[]{c});
					double[] values = new double[parts.Length];
					TypeConverter converter = TypeDescriptor.GetConverter(typeof(double));
					for (int i = 0; i < values.Length; i++)
					{
						values[i] = (double)converter.ConvertFromString(context, culture, parts[i]);
					}
					// The count is checked after every part is parsed. An unparsable part
					// therefore fails in the double converter first, while "1,2" or "1,2,3,4"
					// throws ArgumentException here.
					if (values.Length != 3)
					{
						throw new ArgumentException();
					}
					result = new SuperMap.Data.Point3D(values[0],values[1],values[2]);
				}
			}
			return result;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
			{
				throw new ArgumentNullException("destinationType");
			}
			if (value is SuperMap.Data.Point3D)
			{
				if (destinationType == typeof(string))
				{
					SuperMap.Data.Point3D data3d = (SuperMap.Data.Point3D)value;
					if (culture == null)
					{
						culture = CultureInfo.CurrentCulture;
					}
					// A space follows the separator, so a comma culture produces text such as "1,
					// 2, 3".
					string separator = culture.TextInfo.ListSeparator + " ";
					TypeConverter converter = TypeDescriptor.GetConverter(typeof(double));
					string[] parts = new string[3];
					int index = 0;
					parts[index++] = converter.ConvertToString(context, culture, data3d.X);
					parts[index++] = converter.ConvertToString(context, culture, data3d.Y);
					parts[index++] = converter.ConvertToString(context, culture, data3d.Z);
					return string.Join(separator, parts);
				}
					// Uses the Point3D constructor that takes three doubles. If that constructor
					// is not found, control falls through to the base conversion.
					if (destinationType == typeof(InstanceDescriptor))
					{
					    SuperMap.Data.Point3D pt = (SuperMap.Data.Point3D)value;
					    ConstructorInfo constructor = typeof(SuperMap.Data.Point3D).GetConstructor(new Type[] { typeof(double), typeof(double), typeof(double) });
						if (constructor != null)
						{
							return new InstanceDescriptor(constructor, new object[] { 
                    pt.X, 
                    pt.Y,
				    pt.Z});
						}
					}
			}
			// Non-Point3D values and unsupported destinations go to the base converter.
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
		{
			if (propertyValues == null)
			{
				throw new ArgumentNullException("propertyValues");
			}
			object objX = propertyValues["X"];
			object objY = propertyValues["Y"];
			object objZ = propertyValues["Z"];
			// X, Y and Z must all be present and boxed as double. A boxed int such as 1 fails this
			// check and throws.
			if ((((objX == null) || (objY == null)) || (objZ == null)) || (!(objX is double) || !(objY is double) || !(objZ is double)))
			{
				throw new ArgumentException();
			}
			 return new SuperMap.Data.Point3D((double)objX , (double)objY,(double)objZ);
		}

		/// <summary>
		/// Tells the component model that a Point3D is rebuilt through CreateInstance when one of
		/// its members is edited.
		/// </summary>
		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			PropertyDescriptorCollection filteredProps = new PropertyDescriptorCollection(null);
			// Sorts by X, Y, Z and then keeps only the descriptors whose display name is exactly
			// one of those three. Any other Point3D property is hidden from expansion.
			PropertyDescriptorCollection allProps = TypeDescriptor.GetProperties(typeof(SuperMap.Data.Point3D), attributes).Sort(new string[]{"X","Y","Z"});
			foreach (PropertyDescriptor pd in allProps)
			{
				if (pd.DisplayName.Equals("X") || pd.DisplayName.Equals("Y")|| pd.DisplayName.Equals("Z"))
				{
					filteredProps.Add(pd);
				}

			}
			return filteredProps;
		}

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	}
}
