using System;
using System.Collections.Generic;
namespace SourceGrid.Cells.Editors
{
	/// <summary>
	/// General method for create a predefined editor for the specified type.
	/// </summary>
	internal static class Factory
	{
		/// <summary>
		/// Editors are tried in this order: any UITypeEditor, then standard values as a combo box,
		/// then a text box if the type converts from string. Returns null when none fits.
		/// </summary>
		public static EditorBase Create(Type p_Type)
		{
			System.ComponentModel.TypeConverter tc = System.ComponentModel.TypeDescriptor.GetConverter(p_Type);

			System.Collections.ICollection st = null;
			bool vex = false;
			if (tc != null)
			{
				// May return null. Then only a UITypeEditor or string conversion can supply an
				// editor.
				st = tc.GetStandardValues();

				if (st != null && st.Count > 0)
				{
					vex = tc.GetStandardValuesExclusive();
				}
				else
				{
					vex = false;//workaround for some editors like enum
				}
				
			}

			System.Drawing.Design.UITypeEditor uit = System.ComponentModel.TypeDescriptor.GetEditor(p_Type, typeof(System.Drawing.Design.UITypeEditor)) as System.Drawing.Design.UITypeEditor;
			if (uit != null)
			{
				//The SuperEditor doesn support specials UIEditor
				if (uit is System.ComponentModel.Design.BinaryEditor)
					return new TextBoxButtonLongBinary(p_Type);
				else
					return new TextBoxUITypeEditor(p_Type);
			}
			else if (st != null)
			{
				// A non-null but empty collection still gives a combo box here, with exclusive set
				// to false.
				return new ComboBox(p_Type, st, vex);
			}
			else
			{
				if (tc != null && tc.CanConvertFrom(typeof(string)))
					return new TextBox(p_Type);
			}

			return null;
		}

		/// <summary>
		/// Create an editor with specified type converter and editor values
		/// </summary>
		/// <param name="p_Type">Type to convert</param>
		/// <param name="p_DefaultValue">Default value of the new created editor</param>
		/// <param name="p_bAllowNull">Accept null values in the new created editor?</param>
		/// <param name="p_StandardValues">Collection of value for the predefined editor for</param>
		/// <param name="p_bStandardValueExclusive">True if the p_StandardValues is exclusive</param>
		/// <param name="p_TypeConverter">TypeConverter for the new editor</param>
		/// <param name="p_UITypeEditor">UI Type Editor</param>
		/// <returns></returns>
		public static EditorBase Create(Type p_Type,
			object p_DefaultValue,
			bool p_bAllowNull,
			System.Collections.ICollection p_StandardValues ,
			bool p_bStandardValueExclusive,
			System.ComponentModel.TypeConverter p_TypeConverter,
			System.Drawing.Design.UITypeEditor p_UITypeEditor)
		{
			EditorBase newEditor = null;
			// A supplied UITypeEditor takes precedence over standard values and the converter.
			if (p_UITypeEditor == null)
			{
				if (p_StandardValues != null)
				{
					// Built without its values. The shared block below assigns StandardValues to
					// it.
					ComboBox cb = new ComboBox(p_Type);
					
					newEditor = cb;
				}
				else if (p_TypeConverter != null &&
					p_TypeConverter.CanConvertFrom(typeof(string)))
				{
					TextBox tb = new TextBox(p_Type);
					
					newEditor = tb;
				}
				else
					newEditor = null;
			}
			else
			{
				TextBoxUITypeEditor uite = new TextBoxUITypeEditor(p_Type);
				uite.Control.UITypeEditor = p_UITypeEditor;
				newEditor = uite;
			}
		
			//Set editor values
			if (newEditor != null)
			{
				// The same settings go onto whichever editor was built.
				newEditor.DefaultValue = p_DefaultValue;
				newEditor.AllowNull = p_bAllowNull;
				newEditor.StandardValues = p_StandardValues;
				newEditor.StandardValuesExclusive = p_bStandardValueExclusive;
				newEditor.TypeConverter = p_TypeConverter;
			}

			return newEditor;
		}

	}

}
