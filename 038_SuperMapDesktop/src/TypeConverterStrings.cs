/*
 * Property-grid converter that shows a drop-down limited to the strings
 * CustomAnalystSetting.GetAvailableItems returns for the edited property. When the edited object
 * is not a CustomAnalystSetting, the list is empty.
 */
using System.ComponentModel;


namespace SuperMap.Desktop
{
    class TypeConverterStrings : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            CustomAnalystSetting customSetting = context.Instance as CustomAnalystSetting;
            string[] availableStringValues = new string[0];
            if (customSetting != null)
            {
                availableStringValues = customSetting.GetAvailableItems(context.PropertyDescriptor);
            }
            return new StandardValuesCollection(availableStringValues);
        }

        /// <summary>
        /// Exclusive means only listed values can be chosen, not typed freely.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
