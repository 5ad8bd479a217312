/*
 * A text box for dataset names. When a datasource is attached, it rewrites any text it is given
 * into a name that the datasource's datasets report as available, and it puts an error icon on
 * names typed in that are not available. The datasource is set either directly through Datasoruce
 * or by a linked ComboBoxDatasource. Each change of the combo box selection pushes in the new
 * datasource and derives the text again. Validation runs on every text change and whenever the
 * control becomes enabled. Disabling the control clears the icon, and IsError reads the same
 * ErrorProvider state.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using System.ComponentModel;
using static SuperMap.Desktop.Application;
using SuperMap.Desktop.UI.Properties;


namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 用于数据集命名的文本控件
    /// </summary>
    internal class TextBoxDatasetName : UITextBox
    {
        /// <summary>
        /// Shared by every validation handler; the message it holds for this control is what
        /// IsError inspects.
        /// </summary>
        private ErrorProvider m_errorProvider;

        /// <summary>
        /// 数据源
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private Datasource m_datasoruce;
        public Datasource Datasoruce
        {
            get
            {
                return m_datasoruce;
            }
            set
            {
                m_datasoruce = value;
                // Reassigning Text runs the overridden setter again, so the current text is
                // converted into a name available in the new datasource; a null datasource leaves
                // the text as it is.
                Text = Text;
            }
        }
        /// <summary>
        /// 数据源控件
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private ComboBoxDatasource m_comboboxDatasource;
        public ComboBoxDatasource ComboboxDatasource
        {
            get
            {
                return m_comboboxDatasource;
            }
            set
            {
                //移除之前注册的事件
                if (ComboboxDatasource != null)
                {
                    // Unsubscribe from the previous combo box first so that its later selection
                    // changes no longer drive this control.
                    ComboboxDatasource.SelectedIndexChanged -= new EventHandler(ComboboxDatasource_SelectedIndexChanged);
                }
                
                m_comboboxDatasource = value;
                
                //注册相应事件
                if (ComboboxDatasource != null)
                {
                    // Takes over the combo box's current datasource at once, which also converts
                    // the text, before listening for later changes.
                    this.Datasoruce = m_comboboxDatasource.SelectedDatasource;
                    ComboboxDatasource.SelectedIndexChanged += new EventHandler(ComboboxDatasource_SelectedIndexChanged);
                }
            }
        }
        /// <summary>
        /// 设置文本时转换为数据源中可用的数据集名称
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {              
                string newValue = value;
                // Only non-empty text with a datasource is converted; an empty name or a missing
                // datasource stores the value unchanged.
                if (!string.IsNullOrEmpty(newValue) && Datasoruce != null)
                {
                    newValue = Datasoruce.Datasets.GetAvailableDatasetName(newValue);
                    // The icon is cleared before base.Text raises TextChanged, and that handler
                    // then checks the converted name again.
                    m_errorProvider.Clear();
                }

                base.Text = newValue;
            }
        }
        /// <summary>
        /// 返回是否有错误
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsError
        {
            get
            {
                // An empty message from GetError means that no error is set on this control.
                return !m_errorProvider.GetError(this).Equals(string.Empty);
            }
        }
        public TextBoxDatasetName()
        {
            m_datasoruce = null;
            m_comboboxDatasource = null;
            m_errorProvider = new ErrorProvider();
            // Validation is driven by events: a check runs after each text edit, including edits
            // made by code through the Text setter, and after each Enabled change.
            TextChanged += new EventHandler(TextBoxDatasetName_TextChanged);
            EnabledChanged += new EventHandler(TextBoxDatasetName_EnabledChanged);
        }

        /// <summary>
        /// 可用状态改变时，验证名称的合法性或清空提示信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxDatasetName_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                if (Enabled)
                {
                    if (Datasoruce != null)
                    {
                        bool isAvailableName = false;
                        bool isExcept = false;
                        try
                        {
                            // If the availability check throws, isExcept makes the handler leave
                            // the current icon as it is instead of changing it.
                            isAvailableName = Datasoruce.Datasets.IsAvailableDatasetName(Text);
                        }
                        catch
                        {
                            isExcept = true;
                        }
                        if (!isExcept)
                        {
                            if (!isAvailableName)
                            {
                                m_errorProvider.SetError(this, ControlsResources.String_DatasetName_Illegal);
                                m_errorProvider.SetIconAlignment(this, ErrorIconAlignment.MiddleLeft);
                            }
                            else
                            {
                                m_errorProvider.Clear();
                            }    
                        }
                    }
                    
                }
                else
                {
                    // A disabled box shows no error icon, whatever its text.
                    m_errorProvider.Clear();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 数据源改变时更新文本框中的内容并验证其合法性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboboxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting Datasoruce already converts the text, and the explicit call below
                // converts it once more against the same datasource; with no datasource selected,
                // the text is kept.
                Datasoruce = ComboboxDatasource.SelectedDatasource;
                if (Datasoruce != null)
                {
                    Text = Datasoruce.Datasets.GetAvailableDatasetName(Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            
        }

        /// <summary>
        /// 验证数据集命名的合法性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxDatasetName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Datasoruce != null)
                {
                    // Without a datasource nothing is validated, and any earlier icon stays in
                    // place.
                    if (!Datasoruce.Datasets.IsAvailableDatasetName(Text))
                    {
                        m_errorProvider.SetError(this, ControlsResources.String_DatasetName_Illegal);
                        m_errorProvider.SetIconAlignment(this, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        m_errorProvider.Clear();
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are written as stack traces to the application output and are not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
