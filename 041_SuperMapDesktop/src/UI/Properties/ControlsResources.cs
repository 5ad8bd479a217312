using System;
using System.Text;
namespace SuperMap.Desktop.UI.Properties
{
	/// <summary>
	/// Each property looks up its text through CoreProperties on every read, so the result follows
	/// whatever language is loaded at that moment and should not be cached by callers.
	/// </summary>
	public class ControlsResources
	{
		///Cannot open the specified spatial index file!
		public static string String_Con_CannotOpenSPFile
		{
			get
			{
				// The lookup key here is "String_Con_CannotSpatialFile" and differs from the
				// property name, so renaming either side must keep the key as it stands.
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_Con_CannotSpatialFile");
			}
		}


		///The query table does not exist.
		public static string String_SearchTableNotExist
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_SearchTableNotExist");
			}
		}


		///The specified property cannot be found.
		public static string String_PropertiesNotExist
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_PropertiesNotExist");
			}
		}

		///Data has been changed,do you want to save?
        public static string String_PromptCreateNav
		{
			get
			{
                // The key matches the property name, yet the comment above describes a save
                // prompt; the key decides which text appears.
                return SuperMap.Desktop.Properties.CoreProperties.GetString("String_PromptCreateNav");
			}
		}

		///Data index has been created.
		///Do you want to rebuild the Index?
		public static string String_PromptRebuildIndex
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_PromptRebuildIndex");
			}
		}

		///The Input file cannot be empty!
		public static string String_FileCannotBeNull
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_FileCannotBeNull");
			}
		}

		///Invalid output path!
		public static string String_InvalidOutFilePath
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_InvalidOutFilePath");
			}
		}

		//NumeralType
		public static string String_NumberType
		{
			get
			{
				// Used as a format string with one argument, the type name, in the hint built by
				// TextBoxNumeric.
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_NumberType");
			}
		}

		public static string String_NumberType_Int
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_NumberType_Int");
			}
		}


		public static string String_NumberType_UInt
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_NumberType_UInt");
			}
		}

		//NumeralCount
		public static string String_DecimalPlaces
		{
			get
			{
				// Used as a format string with one argument, the decimal place count.
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_DecimalPlaces");
			}
		}


		///NumeralRange
		public static string String_NumberRange
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_NumberRange");
			}
		}

		///The decimal places overflow.
		public static string String_DecimalOverflow
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_DecimalOverflow");
			}
		}

		public static string String_ToolTip
		{
			get
			{
				// Placed before the specific error text in the error provider message.
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_ToolTip");
			}
		}
		///Value is more than upper limit.
		public static string String_MoreThanMax
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_MoreThanMax");
			}
		}

		///Value is less than lower limit.
		public static string String_LessThanMin
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_LessThanMin");
			}
		}

		///Value type not match.
		public static string String_ValueTypeNotMatch
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_ValueTypeNotMatch");
			}
		}

		///Infinity
		public static string String_Number_Infinity
		{
			get
			{
				// The numeric text box puts "-" or "+" in front of this value for a bound that was
				// never set.
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_Number_Infinity");
			}
		}

		///The blank between the brackets cannot be empty.
		public static string String_BetweenBracketsCannotEmpty
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_BetweenBracketsCannotEmpty");
			}
		}

		///The operation for two different letters and numbers cannot be mixed.
		public static string String_MixedBetweenCharAndDigit
		{
			get
			{
				return SuperMap.Desktop.Properties.CoreProperties.GetString("String_MixedBetweenCharAndDigit");
			}
		}

		///The operation for two different types of parentheses, double quotation marks cannot be mixed.
		public static string String_MixedBetweenQuotationMarksType
		{
            get
            {
                return SuperMap.Desktop.Properties.CoreProperties.GetString("String_MixedBetweenQuotationMarksType");
            }
        }

        public static string String_ProcessManager
        {
            get
            {
                return SuperMap.Desktop.Properties.CoreProperties.GetString("String_ProcessManager");
            }
        }
    }
}
