/*
 * Drop-down list control that offers each StreamOrderType value under a localized name, with a
 * typed property to read or set the chosen value. Items are built once by Initialize, either when
 * the control is created or when the setter runs on an empty list, so a value can be set before
 * the control is shown. Errors while filling, reading or setting are swallowed, and the code falls
 * back to defaults.
 */
using System;
using SuperMap.Desktop.UI;
using System.ComponentModel;

using SuperMap.Analyst.TerrainAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 流域级别的方法 Combox
    /// </summary>
    class ComboBoxStreamOrderType : UIComboBox
    {
        public ComboBoxStreamOrderType()
        {
        }

        /// <summary>
        /// Items are filled here, when the control is first created, rather than in the
        /// constructor.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Initialize();
        }

        private void Initialize()
        {
            try
            {
                this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                // This guard stops a second call from adding duplicate items, for example when the
                // setter fills the list and OnCreateControl runs later.
                if (this.Items.Count <= 0)
                {
                    this.Items.Clear();

                    Array allTypes = System.Enum.GetValues(typeof(StreamOrderType));
                    foreach (StreamOrderType typeItem in allTypes)
                    {
                        // Display text comes from GetStreamOderTypeName, which returns an empty
                        // string for any enum value other than Shreve or Strahler.
                        this.Items.Add(new ComboBoxItem(typeItem, GetStreamOderTypeName(typeItem)));
                    }

                    if (this.Items.Count > 0)
                    {
                        this.SelectedIndex = 0;
                    }
                }
            }
            catch
            {

            }
            // Sorting is switched on after the first item is selected, and it runs even when
            // filling failed.
            this.Sorted = true;
        }

        private string GetStreamOderTypeName( StreamOrderType value)
        {
            string result = string.Empty;
            try
            {
                // Only Shreve and Strahler are mapped to resource strings; any other value keeps
                // the empty result.
                if (value == StreamOrderType.Shreve)
                {
                    result = Properties.HydrologyAnalystResources.String_StremOrderType_Shreve;
                }
                else if (value == StreamOrderType.Strahler)
                {
                    result = Properties.HydrologyAnalystResources.String_StreamOrderType_Strahler;
                }
                
            }
            catch(Exception ex)
            {
                // A resource lookup failure is written to the application output as Fatal, and the
                // method then returns the empty string.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return result;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public StreamOrderType SelectedStreamOrderType
        {
            get
            {           
                // Shreve is the fallback. With no selection, SelectedItem is null, the cast
                // throws, the exception is swallowed and Shreve is returned.
                StreamOrderType result = StreamOrderType.Shreve;
                try
                {
                    result = (StreamOrderType)(this.SelectedItem as ComboBoxItem).Data;
                }
                catch
                {

                }
                return result;
            }
            set
            {
                bool findValue = false;
                try
                {
                    // Filling the list here lets the value be set before the control is created.
                    // Initialize's own guard prevents duplicates later.
                    if (this.Items.Count == 0)
                    {
                        this.Initialize();
                    }
                    foreach (ComboBoxItem typeItem in this.Items)
                    {
                        if ((StreamOrderType)typeItem.Data == value)
                        {
                            findValue = true;
                            this.SelectedItem = typeItem;
                            break;
                        }
                    }
                }
                catch
                {

                }
                // A value with no matching item, or a failure while searching, clears the
                // selection instead of keeping the previous one.
                if (!findValue)
                {
                    this.SelectedItem = null;
                }
            }
        }
    }
}
