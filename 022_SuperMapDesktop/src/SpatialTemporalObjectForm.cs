/*
 * Lets the user name, describe and save the spatial-temporal object whose items are listed in the
 * embedded control's grid, writing it as XML to a chosen folder and file name. The constructor
 * builds the controls, applies localized texts and defaults, and only then wires events, so the
 * defaults set during setup raise no validation. Text-change handlers keep the save path and the
 * error provider in step with the inputs, and CheckButtonEnabled decides whether Save is allowed.
 * Saving rebuilds a fresh object from the grid rows rather than reusing the control's object.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间时间对象窗口
    /// </summary>
    public partial class SpatialTemporalObjectForm : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// One provider serves the file name, folder and object name boxes; CheckButtonEnabled
        /// reads only the folder box's error, so the other two boxes are checked by their text
        /// instead.
        /// </summary>
        private ErrorProvider error = new ErrorProvider();

        /// <summary>
        /// Grid column indexes read by save and by UpDateForm; column 0 is never read here.
        /// </summary>
        private const int itemKeyColumnIndex = 1;      //Key列的索引
        private const int datasetNameColumnIndex = 2;  //数据集名称列的索引
        private const int sourceXmlColumnIndex = 3;    //时空对象来源列的索引
        private const int timeColumnindex = 4;         //时间列的索引
        /// <summary>
        /// Static, so a folder accepted in one form instance becomes the starting folder of every
        /// later instance in the process; it always ends with a backslash once set by the folder
        /// handler.
        /// </summary>
        static string m_defaultFolder = @"C:\";     //保存时空对象的默认路径
        /// <summary>
        /// Built as folder + file name + the String_spatialTemporal_xmlFileFilter resource suffix,
        /// e.g. folder "D:\data\" and name "obj" give "D:\data\obj" followed by that suffix.
        /// </summary>
        private string m_savePath;                     //保存时空对象时的路径

        //定义时空对象表格中的默认时间
        DateTime defaultDateTime = new DateTime(1899, 12, 30, 0, 0, 0);

        /// <summary>
        /// 空间时间对象窗口构造函数
        /// </summary>
        public SpatialTemporalObjectForm()
        {
            // Controls must exist before InitResources sets their texts.
            InitializeComponent();
            InitResources();
            // Registering last means the texts set in InitResources fire no handlers, which is why
            // InitResources computes m_savePath itself.
            RegisterEvent();
        }

        /// <summary>
        /// 文件名称输入框文本改变时产生的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TextBoxFileName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The button state depends only on whether the texts are empty, so it can be
                // refreshed before the error icon is set.
                CheckButtonEnabled();
                error.SetIconAlignment(m_TextBoxFileName, ErrorIconAlignment.MiddleLeft);
                //判断输入值是否为空
                if (m_TextBoxFileName.Text == "")
                {
                    // When the name is empty m_savePath keeps its previous value; Save stays
                    // disabled because CheckButtonEnabled sees the empty text.
                    error.SetError(m_TextBoxFileName, string.Format(Properties.AssistanceResources.String_Textbox_IsNull, m_LabelfileName.Text));
                }
                else
                {
                    error.SetError(m_TextBoxFileName, "");
                    m_savePath = m_defaultFolder + m_TextBoxFileName.Text + Properties.AssistanceResources.String_spatialTemporal_xmlFileFilter;
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is logged and the exception is swallowed, so the form stays
                // open.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 文件路径输入框文本改变时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxWithButton_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //获取用户输入的文件保存路径文本框中的内容
                string filePath = m_textBoxWithButton.Text;
                // A non-empty path is accepted only if the directory exists; an empty or missing
                // one sets an error, leaving m_defaultFolder and m_savePath at their last valid
                // values.
                error.SetIconAlignment(m_textBoxWithButton, ErrorIconAlignment.MiddleLeft);

                //判断输入值是否为空
                if (filePath != string.Empty)
                {
                    //判断文件保存路径文本框中输入的路径是否存在
                    if (Directory.Exists(filePath))
                    {
                        error.SetError(m_textBoxWithButton, "");
                        // Example: "D:\data" becomes "D:\data\", and the current file name is
                        // appended to form the new save path.
                        m_defaultFolder = filePath + "\\";
                        m_savePath = m_defaultFolder + m_TextBoxFileName.Text + Properties.AssistanceResources.String_spatialTemporal_xmlFileFilter;
                        this.m_buttonSave.Enabled = true;
                    }
                    else
                    {
                        error.SetError(m_textBoxWithButton, string.Format(Properties.AssistanceResources.String_filePath_error, m_textBoxWithButton.Text));
                    }
                }
                else
                {
                    error.SetError(m_textBoxWithButton, string.Format(Properties.AssistanceResources.String_filePath_error, m_textBoxWithButton.Text));
                }
                // Recomputes the button from all three inputs, so enabling Save just above does
                // not survive an empty file name or object name.
                CheckButtonEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 时空对象名字输入框文本改变时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxName_TextChanged(object sender, EventArgs e)
        {
            CheckButtonEnabled();
            // Setting this box's text in Load or after opening a file also runs this check.
            error.SetIconAlignment(m_textBoxName, ErrorIconAlignment.MiddleLeft);
            //判断输入值是否为空
            if (m_textBoxName.Text == "")
            {
                error.SetError(m_textBoxName, string.Format(Properties.AssistanceResources.String_Textbox_IsNull, m_labelObjectName.Text));
            }
            else
            {
                error.SetError(m_textBoxName, "");
            }
        }

        /// <summary>
        /// 加载窗口时做初始化操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpatialTemporalObjectForm_Load(object sender, EventArgs e)
        {
            //为名称的文本框设置初始值
            m_textBoxName.Text = m_spatialTemporalObjectControl.SpatialTemporalobject.Name;

            //初始化时空信息
            UpDateForm(this.m_spatialTemporalObjectControl);

            //初始化描述
            m_textBoxDescription.Text = m_spatialTemporalObjectControl.SpatialTemporalobject.Description;
        }

        /// <summary>
        /// 取消按钮点击时出发的事件，关闭窗口即可
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCanel_Click(object sender, EventArgs e)
        {
            // Closes the form when it is shown modally.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 保存按钮击时出发的事件，保存时空对象并且把信息写入xml文件中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonSave_Click(object sender, EventArgs e)
        {
            //判断当前用户的输入的文件名是否存在
            if (File.Exists(m_savePath))
            {
                //文本国际化
                string strInfo = string.Format(Properties.AssistanceResources.String_SaveSpatitalTemporal, m_savePath);
                // Overwriting asks for confirmation; answering No leaves the form open with
                // nothing written.
                DialogResult dialogResult = MessageBox.Show(strInfo, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.No)
                {
                    return;
                }
            }

            // A new object is filled from the grid, so the saved file reflects the rows as
            // currently edited in the control.
            SpatialTemporalObject spatialTemporalObject = new SpatialTemporalObject();

            DataGridView itemInfoDatagridView = this.m_spatialTemporalObjectControl.ItemInfosDataGridView;
            string itemkey = string.Empty;            //Key名称
            string datasetName = string.Empty;        //数据集名称
            string sourceXml = string.Empty;          //xml名称
            DateTime time = DateTime.MinValue;        //时间对象

            // Each row must hold non-null values in columns 1 to 3 and a DateTime in column 4;
            // otherwise ToString or the cast throws, and this handler has no catch.
            foreach (DataGridViewRow rows in itemInfoDatagridView.Rows)
            {
                itemkey = rows.Cells[itemKeyColumnIndex].Value.ToString();
                datasetName = rows.Cells[datasetNameColumnIndex].Value.ToString();
                sourceXml = rows.Cells[sourceXmlColumnIndex].Value.ToString();
                time = (DateTime)rows.Cells[timeColumnindex].Value;
                spatialTemporalObject.AddItem(time, datasetName, itemkey, sourceXml);
            }

            spatialTemporalObject.Name = this.m_textBoxName.Text;
            spatialTemporalObject.Description = this.m_textBoxDescription.Text;
            // A non-empty returned path is taken as success; an empty one leaves the form open
            // without any message.
            string xmlPath = spatialTemporalObject.ToXML(m_savePath);
            if (xmlPath != string.Empty)
            {
                Application.ActiveApplication.Output.Output(string.Format(Properties.AssistanceResources.String_buttonSave_SuceesInfo, this.m_savePath));
                // With the box unchecked the form stays open after saving, so the user can save
                // again under another name.
                if (this.m_uiCheckBoxCloseFormAfterEnd.Checked)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// 选择的文件被打开时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_spatialTemporalObjectControl_openXmlfile(object sender, OpenXmlFileEventArgs e)
        {
            //在路径文本框中显示被打开的路径
            this.m_textBoxWithButton.Text = Path.GetDirectoryName(e.FilePath);

            //显示被打开的xml名称
            this.m_TextBoxFileName.Text = Path.GetFileNameWithoutExtension(e.FilePath);

            //显示名称
            m_textBoxName.Text = m_spatialTemporalObjectControl.SpatialTemporalobject.Name;

            //显示描述
            this.m_textBoxDescription.Text = m_spatialTemporalObjectControl.SpatialTemporalobject.Description;
        }

        /// <summary>
        /// 更新窗口
        /// </summary>
        /// <param name="spatialTemporalObjectControl">空间时间对象</param>
        private void UpDateForm(SpatialTemporalObjectControl spatialTemporalObjectControl)
        {
            // Reads the form's own control field; the parameter is not used.
            DataGridView itemInfoDatagridView = m_spatialTemporalObjectControl.ItemInfosDataGridView;
            //显示集合中项的数目
            m_textBoxCount.Text = itemInfoDatagridView.Rows.Count.ToString();

            // The maximum starts at the smallest date and the minimum at the largest, so the first
            // row sets both; rows at 2001-01-01 and 2005-06-01 give start 2001-01-01 and end
            // 2005-06-01.
            DateTime maxTime = DateTime.MinValue;
            DateTime minTimev = DateTime.MaxValue;

            foreach (DataGridViewRow rows in itemInfoDatagridView.Rows)
            {
                DateTime tempTime;
                tempTime = (DateTime)rows.Cells[timeColumnindex].Value;

                //如果时间小于最小时间
                if (DateTime.Compare(tempTime, minTimev) < 0)
                {
                    //设置最小时间
                    minTimev = tempTime;
                }

                if (DateTime.Compare(tempTime, maxTime) > 0)
                {
                    maxTime = tempTime;
                }
            }

            //判断集合是否为空
            if (minTimev != DateTime.MaxValue && maxTime != DateTime.MinValue)
            {
                // At least one row was seen, so both bounds come from the data.
                m_textBoxStartTime.Text = minTimev.ToString();
                m_textBoxEndTime.Text = maxTime.ToString();
                return;
            }

            // With no rows both bounds still hold their starting values and the fixed
            // defaultDateTime is shown instead.
            m_textBoxStartTime.Text = defaultDateTime.ToString();
            m_textBoxEndTime.Text = defaultDateTime.ToString();
        }

        //初始化用户界面资源
        private void InitResources()
        {
            this.Text = Properties.AssistanceResources.String_SpatialTemporalObjectForm_Text;
            this.m_groupBoxFileInfo.Text = Properties.AssistanceResources.String_groupBoxInfo_Text;
            this.m_labelObjectName.Text = Properties.AssistanceResources.String_labelObjectName_Text;
            this.m_labelObectDescription.Text = Properties.AssistanceResources.String_labelObectDescription_Text;
            this.m_labelStartTime.Text = Properties.AssistanceResources.String_labelStartTime_Text;
            this.m_labelEndTime.Text = Properties.AssistanceResources.String_labelEndTime_Text;
            this.m_labelCount.Text = Properties.AssistanceResources.String_labelCount_Text;
            this.m_buttonSave.Text = Properties.AssistanceResources.String_buttonSave_Text;
            this.m_buttonCanel.Text = Properties.AssistanceResources.String_buttonCanel_Text;
            this.m_uiCheckBoxCloseFormAfterEnd.Text = Properties.AssistanceResources.String_SpatialTemporalForm_CloseAfterEnd;
            this.m_uiGroupBoxPathSetting.Text = Properties.AssistanceResources.String_spatialTemporsalForm_pathSetting;
            this.m_LabelFilePath.Text = Properties.AssistanceResources.String_Label_TargetDirectory;
            this.m_LabelfileName.Text = Properties.AssistanceResources.String_spatialTemporsalForm_TargetName;
            // Shows the folder remembered by the static field, which may differ from "C:\" if an
            // earlier instance changed it.
            this.m_textBoxWithButton.Text = m_defaultFolder;
            // Replaces the FolderBrowserDialog type set in the designer.
            this.m_textBoxWithButton.FileDialogType = SuperMap.Desktop.UI.FileDialogType.SaveFileDialog;
            this.m_TextBoxFileName.Text = Properties.AssistanceResources.String_spatialTemporalobject_filePathName;
            // Set directly because the TextChanged handlers are not yet registered.
            this.m_savePath = m_defaultFolder + this.m_TextBoxFileName.Text + Properties.AssistanceResources.String_spatialTemporal_xmlFileFilter;
            // By default a successful save closes the dialog.
            this.m_uiCheckBoxCloseFormAfterEnd.Checked = true;
        }

        //注册事件
        private void RegisterEvent()
        {
            // Load runs after all handlers are attached, so the name it sets is validated by the
            // name handler.
            this.Load += new EventHandler(SpatialTemporalObjectForm_Load);//窗口加载时产生的事件
            this.m_textBoxWithButton.TextChanged += new EventHandler(m_textBoxWithButton_TextChanged);
            this.m_TextBoxFileName.TextChanged += new EventHandler(m_TextBoxFileName_TextChanged);
            this.m_spatialTemporalObjectControl.ItemChanged += new SpatialTemporalObjectControl.ItemChangedHandler(m_spatialTemporalObjectControl_ItemChanged);
            this.m_buttonSave.Click += new EventHandler(m_buttonSave_Click);
            this.m_buttonCanel.Click += new EventHandler(m_buttonCanel_Click);
            this.m_textBoxName.TextChanged += new EventHandler(m_textBoxName_TextChanged);
            // Handling an opened file sets the folder box first and the file name box second, so
            // the file name handler rebuilds m_savePath with the new folder.
            this.m_spatialTemporalObjectControl.openXmlfile += new SpatialTemporalObjectControl.OpenXmlFileEventHandler(m_spatialTemporalObjectControl_openXmlfile);
        }

        //项发生变化时出发的事件
        private void m_spatialTemporalObjectControl_ItemChanged(object sender, EventArgs e)
        {
            // Recomputes count and time range whenever the control reports its items changed.
            UpDateForm(this.m_spatialTemporalObjectControl);
        }

        //操作使能
        private void CheckButtonEnabled()
        {
            //判断保存名称和路径输入框是否为空，判断报错的provider中是否有错误，判断文件名称输入框中是否有错误
            if (m_TextBoxFileName.Text != "" && error.GetError(m_textBoxWithButton) == "" && m_textBoxName.Text != "")
            {
                // GetError returns an empty string when no error is set, so a folder that has
                // never been validated does not block saving.
                m_buttonSave.Enabled = true;
            }
            else
            {
                m_buttonSave.Enabled = false;
            }
        }

    }
}
