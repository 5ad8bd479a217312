/*
 * A user control that collects print settings for the current layout window: printer, page range,
 * copies, print type and device and logic DPI. The constructor bounds the numeric inputs by
 * m_limitCount and takes a PrinterSettings object that the printer combo and the
 * printer-properties button share. Load fills the print-type and printer lists, seeds the controls
 * from the current layout's Printer, and the selection changes it sets off run the other handlers.
 * The page-range handlers and the paper dialog recompute the page total from the layout and
 * printer paper sizes. GetPrinterSettingParm should run only after Load, since it reads the
 * selected indices and texts Load filled in; it checks the inputs and copies them onto a Printer.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Layout;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 打印——打印设置
    /// 本类：描述了打印设置（选择打印机、打印范围、份数等设置）用户控件
    /// </summary>
    public partial class _PrinterSetting : SuperMap.Desktop.UI.UIUserControl
    {

        #region "构造函数"

        /// <summary>
        /// Field initializers run before this body, so m_limitCount is already 1000 when the limits
        /// below read it.
        /// </summary>
        public _PrinterSetting()
        {
            // Must come first: every following line uses controls that InitializeComponent
            // creates.
            InitializeComponent();
            //初始化控件上得数据范围
            this.m_textBoxFrom.ValueType = TextBoxNumeric.NumericType.NT_INTEGER;
            // Both page boxes accept integers from 1 to 1000 inclusive, the same bounds
            // GetPrinterSettingParm checks again.
            this.m_textBoxFrom.MaxValue = this.m_limitCount;
            this.m_textBoxFrom.MinValue = 1;

            this.m_textBoxTo.ValueType = TextBoxNumeric.NumericType.NT_INTEGER;
            this.m_textBoxTo.MaxValue = this.m_limitCount; 
            this.m_textBoxTo.MinValue = 1;

            this.m_numericUpDownCopies.Maximum = (Decimal)this.m_limitCount;
            this.m_numericUpDownCopies.Minimum = (Decimal)1;

            // The PrinterSettings object from a fresh PrintDialog becomes shared state: the
            // printer combo handler sets its PrinterName and the properties button opens a dialog
            // on it.
            PrintDialog printDialog = new PrintDialog();
            m_printerSettings = printDialog.PrinterSettings;
        }

        #endregion

        #region "自定义变量"

        /// <summary>
        /// 对话框打印机设置
        /// </summary>        
        private System.Drawing.Printing.PrinterSettings m_printerSettings = null;

        /// <summary>
        /// 页的允许最大页数
        /// </summary>
        private int m_limitCount = 1000;
        #endregion

        #region "事件"

        /// <summary>
        /// 窗口初始化时
        /// </summary>        
        private void _PrinterSetting_Load(object sender, System.EventArgs e)
        {
            // Any exception ends loading at that step with nothing reported, so every later step
            // in this block is skipped.
            try
            {
                //初始化控件的Text
                ProcessUIString();

                //加载打印类型
                this.m_comboBoxPrintType.Items.Add(LayoutViewResources.String_Print_Type_Vector);
                // Order matters: index 0 means vector and index 1 means raster, and the print-type
                // handler and GetPrinterSettingParm both rely on that mapping.
                this.m_comboBoxPrintType.Items.Add(LayoutViewResources.String_Print_Type_Raster);

                //加载打印机列表
                System.Drawing.Printing.PrinterSettings tempPrinterSettings = new System.Drawing.Printing.PrinterSettings();
             
                // A single PrinterSettings object is reused to test each installed name for
                // IsDefaultPrinter.
                System.Drawing.Printing.PrinterSettings.StringCollection printers = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
                for (int i = 0; i < printers.Count; i++)
                {
                    tempPrinterSettings.PrinterName = printers[i];
                    if (tempPrinterSettings.IsDefaultPrinter)
                    {
                        // The default printer goes to the top and the rest keep installed order,
                        // e.g. installed [A, B(default), C] gives [B, A, C].
                        this.m_comboBoxPrinter.Items.Insert(0, printers[i]);
                    }
                    else
                    {
                        this.m_comboBoxPrinter.Items.Add(printers[i]);
                    }
                }

                //以上步骤完成打印机列表的加载，以下读取当前的布局窗口中的相关设置，然后通过赋值给对话框中的相关对应控件

                SuperMap.Desktop.FormLayout fl = _PluginLayoutView.CurrentFormLayout;
                // This Printer seeds the controls; later in this block its FromPage is set to 1
                // and its ToPage to HorizontalPaperCount times VerticalPaperCount, and checking
                // the All radio runs its handler, which fills the page boxes.
                Printer currentPrinter = fl.MapLayoutControl.MapLayout.Printer;

                //设置默认的打印机
                if (this.m_comboBoxPrinter.Items.Count > 0 && currentPrinter.PrinterName != null && currentPrinter.PrinterName.Length > 0)
                {
                    // Setting Text on a DropDownList combo selects the item with that text, which
                    // raises SelectedIndexChanged and so updates m_printerSettings and the
                    // description label.
                    this.m_comboBoxPrinter.Text = currentPrinter.PrinterName;                   
                }
                else
                {                    
                    // Reached when the list is empty or the layout printer has no name; with an
                    // empty list this assignment throws and the outer catch ends loading here.
                    this.m_comboBoxPrinter.SelectedIndex = 0;  
                }

                //设置默认的打印类型
                if (this.m_comboBoxPrintType.Items.Count > 0)
                {
                    // Vector printing maps to index 0 and raster to index 1, matching the order
                    // the items were added.
                    if (currentPrinter.IsVectorPrint == true)
                    {
                        this.m_comboBoxPrintType.SelectedIndex = 0;
                    }
                    else
                    {
                        this.m_comboBoxPrintType.SelectedIndex = 1;
                    }
                }

                //设置打印份数
                m_numericUpDownCopies.Value = 1; 

                //设置默认的打印范围                
                this.m_radioButtonAll.Checked = true;

                //设置是以份打印
                this.m_checkBoxPerCopy.Checked = false;

                //设置打印的开始页
                currentPrinter.FromPage = 1;

                //设置打印的结束页
                currentPrinter.ToPage = fl.MapLayoutControl.MapLayout.HorizontalPaperCount * fl.MapLayoutControl.MapLayout.VerticalPaperCount; 

                //设置默认打印机设备分辨率DPI
                m_textBoxPrinterDPI.Text = currentPrinter.DeviceDPI.ToString();

                //设置默认的逻辑布局窗口的分辨率DPI
                m_textBoxLogicDPI.Text = currentPrinter.LogicDPI.ToString();

                //设置默认显示打印机设置按钮
                m_buttonPrinterProperties.Visible = true; 
            }
            catch
            {

            }
        }

        /// <summary>
        /// 初始化相应的控件的标题
        /// </summary>
        private void ProcessUIString()
        {
            // Runs first in Load, so the default description set here is replaced as soon as the
            // printer combo gets a selection.
            try
            {

                this.m_buttonPaperSetting.Text = LayoutViewResources.String_PrinterSetting_ButtonPaperSetting;

                this.m_buttonPrinterProperties.Text = LayoutViewResources.String_PrinterSetting_ButtonPrinterProperties;

                this.m_checkBoxPerCopy.Text = LayoutViewResources.String_PrinterSetting_CheckBoxPerCopy;

                this.m_groupBoxCopies.Text = LayoutViewResources.String_PrinterSetting_GroupBoxCopies;

                this.m_groupBoxPrinter.Text = LayoutViewResources.String_PrinterSetting_GroupBoxPrinter;

                this.m_groupBoxPrinterPages.Text = LayoutViewResources.String_PrinterSetting_GroupBoxPrinterPages;

                this.m_groupBoxPrintOption.Text = LayoutViewResources.String_PrinterSetting_GroupBoxPrintOption;

                this.m_labelCopiesCount.Text = LayoutViewResources.String_PrinterSetting_LabelCopiesCount;


                this.m_labelDescription.Text = LayoutViewResources.String_PrinterSetting_LabelDescription;

                // Placeholder text; m_comboBoxPrinter_SelectedIndexChanged overwrites it with the
                // default or non-default printer text.
                this.m_labelDescriptionInfo.Text = LayoutViewResources.String_PrinterSetting_LabelDescriptionDefault;

                this.m_labelFrom.Text = LayoutViewResources.String_PrinterSetting_LabelFrom;

                this.m_labelLogicDPI.Text = LayoutViewResources.String_PrinterSetting_LabelLogicDPI;

                this.m_labelPrinter.Text = LayoutViewResources.String_PrinterSetting_LabelPrinter;

                this.m_labelPrinterDPI.Text = LayoutViewResources.String_PrinterSetting_LabelPrinterDPI;

                this.m_labelPrintType.Text = LayoutViewResources.String_PrinterSetting_LabelPrintType;

                this.m_labelState.Text = LayoutViewResources.String_PrinterSetting_LabelState;

                // Nothing else in this class changes the state label after this.
                this.m_labelStateInfo.Text = LayoutViewResources.String_PrinterSetting_LabelStateGetReady;

                this.m_labelTo.Text = LayoutViewResources.String_PrinterSetting_LabelTo;

                this.m_radioButtonAll.Text = LayoutViewResources.String_PrinterSetting_RadioAll;

                this.m_radioButtonPageBound.Text = LayoutViewResources.String_PrinterSetting_RadioButtonPageBound;
            }
            catch (Exception ex)
            {
                // Only the stack trace goes to the application output, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 打印-> 打印机属性（自定义设置）
        /// </summary>
        private void m_buttonProperty_Click(object sender, EventArgs e)
        {
            // Wired to the paper-setting button. It shows the paper size and orientation dialog.
            try
            {
                //打印纸张的大小和方向设置
                _FormPrinterPaperSetting paperSetting = new _FormPrinterPaperSetting();
                // The dialog is always shown; the page boxes are reset only when it returns OK and
                // All is selected, so a range the user typed in page-bound mode is kept.
                if ((paperSetting.ShowDialog() == DialogResult.OK) && this.m_radioButtonAll.Checked)
                {                    
                    //如果是全部范围，则将纸张的设置修改后，总的可打印纸张数也需要修改设置
                    this.m_textBoxFrom.Value = 1;
                    // GetTotalPrintPaperCount returns at least 1, so the range never becomes 1 to
                    // 0.
                    this.m_textBoxTo.Value = GetTotalPrintPaperCount();                    
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 加载打印机属性
        /// </summary>
        private void m_buttonPrinterProperties_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the native properties dialog for m_printerSettings, whose PrinterName
                // follows the printer combo selection, with this control's window as owner.
                PrinterProperties.OpenPrinterPropertiesDialog(m_printerSettings, this.Handle);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 整个地图打印
        /// </summary>
        private void m_radioButtonAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The event fires on both check and uncheck; only the checked state acts here, and
                // m_radioButtonPageBound_CheckedChanged re-enables the boxes.
                if (this.m_radioButtonAll.Checked)
                {
                    this.m_textBoxFrom.Enabled = false;
                    this.m_textBoxTo.Enabled = false;

                    //获取纸张数量
                    SuperMap.Desktop.FormLayout fl = _PluginLayoutView.CurrentFormLayout;
                    int Hcount = fl.MapLayoutControl.MapLayout.HorizontalPaperCount; //横向纸张数量
                    int Vcount = fl.MapLayoutControl.MapLayout.VerticalPaperCount; //纵向纸张数量


                    // In All mode the range always covers every page, from 1 to the computed
                    // total.
                    this.m_textBoxFrom.Value = 1;
                    this.m_textBoxTo.Value = GetTotalPrintPaperCount();                    
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取打印布局的总尺寸大小
        /// </summary>
        /// <returns>获取打印布局的总尺寸</returns>
        private SuperMap.Data.Size2D GetTotalSize()
        {
            // Returned as constructed whenever an exception occurs or either extent is not
            // positive.
            SuperMap.Data.Size2D totalSize = new SuperMap.Data.Size2D();           
            try
            {               
                SuperMap.Desktop.FormLayout fl = _PluginLayoutView.CurrentFormLayout;
                MapLayout mLayout = fl.MapLayoutControl.MapLayout;
                //单张打印纸可打印的宽高,以米为单位
                double paperWidth = ((double)(mLayout.Paper.Width -
                                 mLayout.Paper.Margin.Left -
                                 mLayout.Paper.Margin.Right)) / (100 * 1);
                // Printable extent of one layout paper, raw size minus margins divided by 100;
                // e.g. width 2100 with margins 100 and 100 gives (2100-200)/100 = 19.
                double paperHeight = ((double)(mLayout.Paper.Height -
                                 mLayout.Paper.Margin.Top -
                                 mLayout.Paper.Margin.Bottom)) / (100 * 1);

                // 实际打印宽高

                double ActuralWidth = mLayout.HorizontalPaperCount *paperWidth;
                // Layout extent across all sheets, e.g. 19 times HorizontalPaperCount 2 gives a
                // width of 38.
                double ActuralHeight = mLayout.VerticalPaperCount *paperHeight;

                if (ActuralWidth > 0 && ActuralHeight > 0)
                {
                    totalSize.Width = ActuralWidth;
                    totalSize.Height = ActuralHeight;
                }                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return totalSize;
        }

        /// <summary>
        /// 获取需要的总打印纸的数量
        /// </summary>
        private int GetTotalPrintPaperCount()            
        {
            // Starts at 1, so an exception, a non-positive printer paper size or an empty total
            // size all give one page.
            int totalCount = 1;
            try
            {

                SuperMap.Desktop.FormLayout fl = _PluginLayoutView.CurrentFormLayout;
                MapLayout mLayout = fl.MapLayoutControl.MapLayout;
                
                //单张打印纸可打印的宽高,以米为单位
                double paperWidth = ((double)(mLayout.Printer.PaperWidth -
                                 mLayout.Printer.Margin.Left -
                                 mLayout.Printer.Margin.Right)) / (100 * 1);
                // These sizes come from the Printer's paper and margins, not the layout Paper used
                // by GetTotalSize, so the count says how many printer sheets cover the layout
                // extent.
                double paperHeight = ((double)(mLayout.Printer.PaperHeight  -
                                 mLayout.Printer.Margin.Top -
                                 mLayout.Printer.Margin.Bottom)) / (100 * 1);
                

                if (paperWidth > 0 && paperHeight > 0)
                {
                    SuperMap.Data.Size2D totalSize = GetTotalSize();
                    if (!totalSize.IsEmpty)
                    {
                        //纸张数量
                        double horCount = Math.Ceiling(totalSize.Width / paperWidth);
                        // Each axis rounds up, e.g. 38 / 19 gives 2 and 54 / 27.7 is about 1.95,
                        // which gives 2, so the total is 4 pages.
                        double verCount = Math.Ceiling(totalSize.Height / paperHeight);

                        //总页面数
                        double tempPaperCount = horCount * verCount;
                        // The product is clamped before the cast, so a huge count becomes
                        // Int32.MaxValue and does not overflow the int conversion.
                        totalCount = (int)Math.Min(tempPaperCount, System.Int32.MaxValue) ;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return totalCount;
        }

        /// <summary>
        /// 范围打印
        /// </summary>        
        private void m_radioButtonPageBound_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only enables the boxes; the values left from All mode (1 to the total) stay as
                // the starting range.
                if (this.m_radioButtonPageBound.Checked)
                {
                    this.m_textBoxFrom.Enabled = true;
                    this.m_textBoxTo.Enabled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 修改打印类型
        /// </summary>    
        private void m_comboBoxPrintType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Logic DPI is editable only for raster printing (index 1); vector printing (index
                // 0) disables it.
                if (this.m_comboBoxPrintType.SelectedIndex == 0)//矢量打印
                {
                    m_textBoxLogicDPI.Enabled = false;
                }
                else  //光栅打印
                {
                    m_textBoxLogicDPI.Enabled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Points the shared m_printerSettings at the chosen printer name and shows whether it is
        /// the system default. It also runs when Load sets the combo's Text or SelectedIndex.
        /// </summary>
        private void m_comboBoxPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //获取选择的打印机
                m_printerSettings.PrinterName = this.m_comboBoxPrinter.Text;               
                // IsDefaultPrinter is read after the name is assigned, so it refers to the newly
                // chosen printer.
                if (m_printerSettings.IsDefaultPrinter)
                {
                    m_labelDescriptionInfo.Text = LayoutViewResources.String_PrinterSetting_LabelDescriptionDefaultPrinter;
                }
                else
                {
                    m_labelDescriptionInfo.Text = LayoutViewResources.String_PrinterSetting_LabelDescriptionNotDefaultPrinter;
                }

               
                System.Drawing.Printing.PrinterResolution tempResolution = new System.Drawing.Printing.PrinterResolution();
                tempResolution.ToString();


                m_printerSettings.ToString();
              

            }
            catch
            {
            }
        }
        /// <summary>
        /// 在点击打印预览或者打印之间，首先获取对话框中的打印参数设置，然后对布局窗口进行相应的设置
        /// 以便后续方便执行真正的打印操作、此时没有采取实际的打印操作。
        /// </summary>        
        /// <returns>第页控件中的打印参数设置接口</returns>
        public bool GetPrinterSettingParm(ref Printer Printer)
        {
            // Checks run in order (from-page range, to-page range, to not below from, copies
            // range); the first failure shows one message and skips the rest, and the Printer is
            // written only if all pass. E.g. from 3 to 2 shows the reverse-range message, returns
            // false and leaves Printer unchanged.
            bool bReturn = true;
            try
            {
                //对话框输入参数检查
                if ( m_textBoxFrom.Value < 1 || m_textBoxFrom.Value > m_limitCount)
                {
                    bReturn = false;
                    MessageBox.Show(LayoutViewResources.String_PrinterSetting_MessageBoxRangeInfo, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                
                if (bReturn == true)
                {
                    if (m_textBoxTo.Value < 1 || m_textBoxTo.Value > m_limitCount)
                    {
                        bReturn = false;
                        MessageBox.Show(LayoutViewResources.String_PrinterSetting_MessageBoxRangeInfo, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                if ((bReturn == true) && m_textBoxTo.Value < m_textBoxFrom.Value)
                {
                    bReturn = false;
                    MessageBox.Show(LayoutViewResources.String_PrinterSetting_MessageBoxRangeReverse, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                if (bReturn == true)
                {
                    if (m_numericUpDownCopies.Value < 1 || m_numericUpDownCopies.Value > m_limitCount)
                    {
                        bReturn = false;
                        MessageBox.Show(LayoutViewResources.String_PrinterSetting_MessageBoxRangeInfo, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                if (bReturn == true)
                {
                    //打印机到逻辑布局窗口中
                    Printer.PrinterName = this.m_comboBoxPrinter.Text;

                    //起始页 到 结束页；
                    Printer.FromPage = (int)m_textBoxFrom.Value;
                    // Both boxes are integer-typed, so these casts carry whole page numbers.
                    Printer.ToPage = (int)m_textBoxTo.Value;

                    //打印份数                                        
                    Printer.Copies = System.Convert.ToInt32(m_numericUpDownCopies.Value);

                    //是否按份打印
                    bool bPerCopy = this.m_checkBoxPerCopy.Checked;  //是否以份打印 

                    //文本框DPI获取
                    Printer.DeviceDPI = System.Convert.ToInt32(m_textBoxPrinterDPI.Text);  //打印机的DPI
                    // Non-numeric DPI text makes Convert.ToInt32 throw; the catch returns false,
                    // but the name, pages and copies already written to Printer stay changed.
                    Printer.LogicDPI = System.Convert.ToInt32(m_textBoxLogicDPI.Text);  //逻辑制图窗口的DPI                                        
                    
                    // Any index other than 0, including -1 when nothing is selected, falls through
                    // to raster printing.
                    if (m_comboBoxPrintType.SelectedIndex == 0)  //矢量打印
                    {
                        Printer.IsVectorPrint = true;
                    }
                    else  //光栅打印
                    {
                        Printer.IsVectorPrint = false;
                    }                                       
                   
                }
            }
            catch
            {                
                // Unlike the range failures, an exception returns false without any message.
                bReturn = false;
            }
            return bReturn;
        }
        #endregion
    }
}
