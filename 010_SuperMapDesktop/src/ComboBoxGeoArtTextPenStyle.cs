/*
 * Shows a drop-down list of every GeoArtTextPenStyle value, each displayed as a short text drawing
 * of its line pattern, and exposes the chosen value through SelectedPenStyle. Initialize fills the
 * list lazily, either when the control is created or when SelectedPenStyle is set on an empty
 * list. Each ComboBoxItem keeps its enum value in Data, so lookups compare values and not display
 * text.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
	internal class ComboBoxGeoArtTextPenStyle : UIComboBox
	{
		public ComboBoxGeoArtTextPenStyle()
		{
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Filling runs only after the base control is created; Initialize itself skips filling
			// in design mode.
			Initialize();
		}

		private void Initialize()
		{
			try
			{
				this.DropDownStyle = ComboBoxStyle.DropDownList;
				// The Count guard makes repeat calls harmless: if the setter already filled the
				// list, the later call from OnCreateControl adds no duplicates.
				if (!this.DesignMode && this.Items.Count <= 0)
				{
                    this.Items.Clear();

                    Array values = Enum.GetValues(typeof(GeoArtTextPenStyle));
                    List<ComboBoxItem> comboBoxList = new List<ComboBoxItem>(values.Length);
                    foreach (GeoArtTextPenStyle value in values)
                    {
                        comboBoxList.Add(new ComboBoxItem(value, GetGeoArtTextPenStyleName(value)));
                    }

					this.Items.AddRange(comboBoxList.ToArray());
					if (this.Items.Count > 0)
					{
						this.SelectedIndex = 0;
					}
				}
			}
			catch
			{
			}

			// Sorting reorders the items by display text, so list positions do not follow enum
			// order; lookups therefore go through Data.
			this.Sorted = true;
		}

		private string GetGeoArtTextPenStyleName(GeoArtTextPenStyle value)
		{
			string strName = String.Empty;
			try
			{
                // Null maps to an empty string, and any value not tested here also gets an empty
                // string.
                if (value == GeoArtTextPenStyle.Dash)
				{
					strName = "------------";
				}
				else if (value == GeoArtTextPenStyle.DashDot)
				{
					strName = "-·-·-·-·-·-·-·-·-";
				}
				else if (value == GeoArtTextPenStyle.DashDotDot)
				{
					strName = "-··-··-··-··-··-··-··";
				}
                else if (value == GeoArtTextPenStyle.Dot)
				{
					strName = "····························";
				}
                else if (value == GeoArtTextPenStyle.Null)
				{
					strName = string.Empty;
				}
                else if (value == GeoArtTextPenStyle.Solid)
				{
					strName = "———————";
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return strName;
		}

        public GeoArtTextPenStyle SelectedPenStyle
		{
			get
			{
                GeoArtTextPenStyle penStyle = GeoArtTextPenStyle.Null;
				try
				{
                    // With nothing selected, SelectedItem is null, the cast throws, and the getter
                    // returns Null.
                    penStyle = (GeoArtTextPenStyle)(this.SelectedItem as ComboBoxItem).Data;
				}
				catch
				{
				}
				return penStyle;
			}
			set
			{
				bool bFind = false;
				try
				{
					// Lets a caller set the style before the control has been created.
					if (this.Items.Count == 0)
					{
						Initialize();
					}
                    foreach (ComboBoxItem item in this.Items)
                    {
                        if ((GeoArtTextPenStyle)item.Data == value)
                        {
                            bFind = true;
                            this.SelectedItem = item;
                            break;
                        }
                    }
				}
				catch
				{
				}
				// A value with no matching item, or any exception, clears the selection instead of
				// keeping the previous one.
				if (!bFind)
				{
					this.SelectedItem = null;
				}
			}
		}
	}
}
