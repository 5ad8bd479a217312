/*
 * A dual-list dialog for choosing field values. Values the caller marks as chosen appear on the
 * right, and the remaining options appear on the left, with names compared to leave chosen values
 * out of the left list. The buttons and a double-click move items between the lists. OK writes the
 * right-hand list, sorted, back into the caller's Values list. Both lists are filled on Load, so
 * OptionValues and then Values must be set before the form is shown. Setting Values also converts
 * its entries to the type of the options.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public class _FormRuleFieldValueSetting : UIForm
    {
        private System.ComponentModel.IContainer components;
        private ListBox m_listBoxOptionValues;
        private ListBox m_listBoxValues;
        private UIButton m_buttonAdd;
        private UIButton m_buttonAddAll;
        private UIButton m_buttonRemove;
        private UIButton m_buttonRemoveAll;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        /// <summary>
        /// The values offered for choice; the first non-null entry sets the type that Converter
        /// converts chosen values to.
        /// </summary>
        private List<object> m_optionValues;
        /// <summary>
        /// This is the same list object the caller assigned through Values; OK clears and refills
        /// it in place.
        /// </summary>
        private List<object> m_values;
        private FieldType m_fieldType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_listBoxOptionValues = new System.Windows.Forms.ListBox();
            this.m_listBoxValues = new System.Windows.Forms.ListBox();
            this.m_buttonAdd = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonAddAll = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonRemove = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonRemoveAll = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_listBoxOptionValues
            // 
            this.m_listBoxOptionValues.FormattingEnabled = true;
            this.m_listBoxOptionValues.ItemHeight = 12;
            this.m_listBoxOptionValues.Location = new System.Drawing.Point(12, 12);
            this.m_listBoxOptionValues.Name = "m_listBoxOptionValues";
            this.m_listBoxOptionValues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_listBoxOptionValues.Size = new System.Drawing.Size(156, 172);
            this.m_listBoxOptionValues.TabIndex = 0;
            this.m_listBoxOptionValues.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listBoxOptionValues_MouseDoubleClick);
            // 
            // m_listBoxValues
            // 
            this.m_listBoxValues.FormattingEnabled = true;
            this.m_listBoxValues.ItemHeight = 12;
            this.m_listBoxValues.Location = new System.Drawing.Point(232, 12);
            this.m_listBoxValues.Name = "m_listBoxValues";
            this.m_listBoxValues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_listBoxValues.Size = new System.Drawing.Size(156, 172);
            this.m_listBoxValues.TabIndex = 5;
            // 
            // m_buttonAdd
            // 
            this.m_buttonAdd.Location = new System.Drawing.Point(179, 41);
            this.m_buttonAdd.Name = "m_buttonAdd";
            this.m_buttonAdd.Size = new System.Drawing.Size(44, 23);
            this.m_buttonAdd.TabIndex = 1;
            this.m_buttonAdd.Text = ">";
            this.m_buttonAdd.UseVisualStyleBackColor = true;
            // 
            // m_buttonAddAll
            // 
            this.m_buttonAddAll.Location = new System.Drawing.Point(179, 70);
            this.m_buttonAddAll.Name = "m_buttonAddAll";
            this.m_buttonAddAll.Size = new System.Drawing.Size(44, 23);
            this.m_buttonAddAll.TabIndex = 2;
            this.m_buttonAddAll.Text = ">>";
            this.m_buttonAddAll.UseVisualStyleBackColor = true;
            // 
            // m_buttonRemove
            // 
            this.m_buttonRemove.Location = new System.Drawing.Point(179, 99);
            this.m_buttonRemove.Name = "m_buttonRemove";
            this.m_buttonRemove.Size = new System.Drawing.Size(44, 23);
            this.m_buttonRemove.TabIndex = 3;
            this.m_buttonRemove.Text = "<";
            this.m_buttonRemove.UseVisualStyleBackColor = true;
            // 
            // m_buttonRemoveAll
            // 
            this.m_buttonRemoveAll.Location = new System.Drawing.Point(179, 128);
            this.m_buttonRemoveAll.Name = "m_buttonRemoveAll";
            this.m_buttonRemoveAll.Size = new System.Drawing.Size(44, 23);
            this.m_buttonRemoveAll.TabIndex = 4;
            this.m_buttonRemoveAll.Text = "<<";
            this.m_buttonRemoveAll.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(232, 193);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(313, 193);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormRuleFieldValueSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 226);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonRemoveAll);
            this.Controls.Add(this.m_buttonRemove);
            this.Controls.Add(this.m_buttonAddAll);
            this.Controls.Add(this.m_buttonAdd);
            this.Controls.Add(this.m_listBoxValues);
            this.Controls.Add(this.m_listBoxOptionValues);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormRuleFieldValueSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormRuleFieldValueSetting";
            this.ResumeLayout(false);

        }

        public FieldType FieldType
        {
            get
            {
                return this.m_fieldType;
            }
            set
            {
                this.m_fieldType = value;
            }
        }

        public List<object> OptionValues
        {
            get
            {
                return this.m_optionValues;
            }
            set
            {
                this.m_optionValues = value;
            }
        }

        public List<object> Values
        {
            get
            {
                return this.m_values;
            }
            set
            {
                    this.m_values = value;
                    // Conversion reads OptionValues, so if options are assigned later, no value is
                    // converted.
                    Converter();
            }
        }       

        public _FormRuleFieldValueSetting()
        {
            InitializeComponent();
            InitializeResources();
            RegisterEvents();

            this.Load += new System.EventHandler(this._FormRuleFieldValueSetting_Load);
        }

        private void _FormRuleFieldValueSetting_Load(object sender, EventArgs e)
        {
            this.InitializeOptionValueListbox();
            this.InitializeValueListbox();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Clearing and refilling the same list lets a caller that kept a reference to it see
            // the result without reading Values again.
            this.m_values.Clear();
            foreach (object item in m_listBoxValues.Items)
            {
                this.m_values.Add(item);
            }
            this.m_values.Sort(new Comparison<object>(_FormRuleSetting.CompareItemsValue));
            // Setting DialogResult closes a dialog shown modally with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonAdd_Click(object sender, EventArgs e)
        {
            this.MoveSelectedItems(this.m_listBoxOptionValues, this.m_listBoxValues);
        }

        private void m_buttonAddAll_Click(object sender, EventArgs e)
        {
            this.MoveAllItems(this.m_listBoxOptionValues, this.m_listBoxValues);
        }

        private void m_buttonRemove_Click(object sender, EventArgs e)
        {
            this.MoveSelectedItems(this.m_listBoxValues, this.m_listBoxOptionValues);            
        }

        private void m_buttonRemoveAll_Click(object sender, EventArgs e)
        {
            this.MoveAllItems(this.m_listBoxValues, this.m_listBoxOptionValues);
        }

        private void m_listBoxOptionValues_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The double-click only acts when it lands on an item, and that item is already
            // selected by the click, so the selected items move right.
            if (this.m_listBoxOptionValues.IndexFromPoint(e.Location) != ListBox.NoMatches)
            {
                this.MoveSelectedItems(this.m_listBoxOptionValues, this.m_listBoxValues);
            }
        }

        private void InitializeResources()
        {
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        private void InitializeOptionValueListbox()
        {
            if (this.m_optionValues != null)
            {
                if (this.m_values != null && this.m_values.Count > 0)
                {
                    bool find;
                    foreach (object item in this.m_optionValues)
                    {
                        find = false;
                        foreach (object chosenValue in this.m_values)
                        {
                            // An option is treated as already chosen when any chosen value has the
                            // same ComboBoxItem Name, even if the objects differ.
                            if ((chosenValue as ComboBoxItem).Name == (item as ComboBoxItem).Name)
                            {
                                find = true;
                            }
                        }
                        if (!find)
                        {
                            this.m_listBoxOptionValues.Items.Add(item);
                        }
                    }
                }
                else
                {
                    foreach (object item in this.m_optionValues)
                    {
                        this.m_listBoxOptionValues.Items.Add(item);
                    }
                }
            }
        }

        private void InitializeValueListbox()
        {
            if (this.m_values != null && this.m_values.Count > 0)
            {
                foreach (object item in this.m_values)
                {
                    this.m_listBoxValues.Items.Add(item);
                }
            }
        }

        private void RegisterEvents()
        {
            this.m_buttonAdd.Click += new EventHandler(this.m_buttonAdd_Click);
            this.m_buttonAddAll.Click += new EventHandler(this.m_buttonAddAll_Click);
            this.m_buttonRemove.Click += new EventHandler(this.m_buttonRemove_Click);
            this.m_buttonRemoveAll.Click += new EventHandler(this.m_buttonRemoveAll_Click);
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
        }

        private void MoveSelectedItems(ListBox source, ListBox target)
        {
            if (source != null && source.SelectedItems.Count > 0 && target != null)
            {
                List<int> intList = new List<int>();
                // SelectedIndices is copied into a list and sorted before any removal, because
                // removing items changes the indices of the items after them.
                foreach (int index in source.SelectedIndices)
                {
                    intList.Add(index);
                }
                intList.Sort();
                //从后往前去数据，防止顺序发生变化
                ArrayList movedItems = new ArrayList();
                // Items are taken from the highest index down, and each one goes in at the front
                // of movedItems, so the target gets them in their original order; for example,
                // selected indices 4 and 1 remove item 4 and then item 1, giving [item1, item4].
                for (int i = source.SelectedItems.Count - 1; i >= 0; i--)
                {
                    object item = source.Items[intList[i]];
                    movedItems.Insert(0, item);
                    source.Items.Remove(item);
                }
                target.Items.AddRange(movedItems.ToArray());
            }
        }

        private void MoveAllItems(ListBox source, ListBox target)
        {
            if (source != null && source.Items.Count > 0 && target != null)
            {
                // The items are appended to the target before the source is cleared, so nothing is
                // lost between the two calls.
                target.Items.AddRange(source.Items);
                source.Items.Clear();
            }
        }

        /// <summary>
        /// Merges the values into an ascending list box of Int32 values. The index carries over
        /// from one value to the next, so the input must already be ascending. Example: box [2,5]
        /// with input [3,6]: 3 goes before 5 at index 1, giving [2,3,5] with index 2; 6 passes 5,
        /// reaches the end and is appended, giving [2,3,5,6].
        /// </summary>
        private int InsertInt32Range(ArrayList list, ListBox listBox)
        {
            int count = 0;
            if (list != null && listBox != null && list.Count > 0)
            {
                if (listBox.Items.Count > 0)
                {
                    int index = 0;
                    foreach (object value in list)
                    {
                        for (; index <= listBox.Items.Count; index++)
                        {
                            if (index >= listBox.Items.Count)
                            {
                                listBox.Items.Add(value);
                                index++;
                                break;
                            }
                            else if ((int)listBox.Items[index] >= (int)value)
                            {
                                listBox.Items.Insert(index, value);
                                // Skips past the item just inserted, so the next value's search
                                // starts after it.
                                index++;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // An empty box takes the input as it is, without reordering.
                    listBox.Items.AddRange(list.ToArray());
                }
            }
            return count;
        }

        private void Converter()
        {
            try
            {
                Type targetType = null;
                // The target type comes from the first non-null option; if every option is null,
                // the values stay as they are.
                if (this.m_optionValues != null)
                {
                    foreach (object item in this.m_optionValues)
                    {
                        if (item != null)
                        {
                            targetType = item.GetType();
                            break;
                        }
                    }
                }

                if (targetType != null)
                {
                    TypeCode t = Type.GetTypeCode(targetType);
                    for (int i = 0; i < this.m_values.Count; i++)
                    {
                        if (this.m_values[i] != null)
                        {
                            // Only values whose TypeCode differs are converted; for example, if
                            // the options are Int32 and a value is the string "5",
                            // Convert.ChangeType gives the int 5.
                            if (Type.GetTypeCode(targetType) != Type.GetTypeCode(this.m_values[i].GetType()))
                            {
                                this.m_values[i] = Convert.ChangeType(this.m_values[i], targetType);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // A value that cannot be converted stops the loop. Values earlier in the list stay
                // converted and later ones are left unchanged.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
