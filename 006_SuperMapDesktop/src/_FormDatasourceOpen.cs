/*
 * A dialog for opening database and web datasources. A side button bar lists one item per engine
 * in a database group and a web group, each enabled only if its engine is currently loaded.
 * Selecting an item passes that engine to the _DatasourceOpen panel, sets the title and records
 * the function run. OpenType chooses which item is preselected when the form loads. The OK handler
 * opens every connection info the panel supplies (after closing the earlier datasource when
 * IsReset is set) and keeps the dialog open by setting DialogResult.None whenever an open fails or
 * an alias is already taken.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	internal partial class _FormDatasourceOpen : UI.UIForm
	{
        #region 字段

        /// <summary>
        /// Images are keyed by the display strings also used as item text, so IndexOfKey can find
        /// each item's image index; one list serves as both the large and the small image list.
        /// </summary>
        private ImageList m_ImageList;
        /// <summary>
        /// Maps every EngineType value to whether that engine is currently loaded; filled by
        /// EngineIsEnabled and read both for the items' enabled flags and for the preselection on
        /// load.
        /// </summary>
        private Dictionary<EngineType,bool> EngineEnabled;
        /// <summary>
        /// Read only in the Load handler, so it must be set through OpenType before the form is
        /// shown.
        /// </summary>
        private DatasourceType m_openType;
        /// <summary>
        /// When true, the OK handler first closes the datasource described by the panel's
        /// DatasourceCloseInfo.
        /// </summary>
        private bool m_isReset;
        #endregion

        public UI._ButtonBar ButtonBar
        {
            get { return this.m_ButtonBar; }
        }

		/// <summary>
		/// InitializeComponent must run first because InitializeButtonBar works on the
		/// designer-created m_ButtonBar; the text assignments afterwards replace the designer's
		/// placeholder captions.
		/// </summary>
		public _FormDatasourceOpen()
		{
			this.InitializeComponent();
            this.InitializeButtonBar();
            // Preselection waits until Load so that a caller can set OpenType between construction
            // and showing.
            this.Load += _FormDatasourceOpen_Load;
            this.Text = CoreResources.String_OpenDatasource;
		    this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
             this.m_buttonOK.Text =CoreResources.String_Open;
		}

	    #region 初始化控件
        /// <summary>
        /// 初始化buttonBar控件
        /// </summary>
	    private void InitializeButtonBar()
	    {
            // Created before EngineIsEnabled fills it; each EngineEnabled[...] lookup below
            // expects the key added there and throws KeyNotFoundException if it is missing.
            this.EngineEnabled = new Dictionary<EngineType, bool>();
            // Hooked up before any item exists, so a SelectItem during Load also raises the
            // handler and updates the panel and title.
            this.m_ButtonBar.ItemSelected += new EventHandler(m_ButtonBar_ItemSelected);

            this.m_ImageList = new ImageList();
            this.m_ImageList.ImageSize = new Size(30, 30);
            m_ImageList.Images.Add(DataViewResources.String_SQL, DataViewResources.Image_SQLPlus);
            m_ImageList.Images.Add(DataViewResources.String_Oracle, DataViewResources.Image_OraclePlus);
            m_ImageList.Images.Add(DataViewResources.String_OracleSpatial, DataViewResources.Image_OracleSpatial);
            m_ImageList.Images.Add(DataViewResources.String_PostgreSQL, DataViewResources.Image_PostgreSQL);
            m_ImageList.Images.Add(DataViewResources.String_DB2, DataViewResources.Image_DB2);
            m_ImageList.Images.Add(DataViewResources.String_KingBase, DataViewResources.Image_KingBase);
            m_ImageList.Images.Add(DataViewResources.String_ArcSDE, DataViewResources.Image_SDE);
            m_ImageList.Images.Add(DataViewResources.String_MySQL, DataViewResources.Image_MySQL);
            m_ImageList.Images.Add(DataViewResources.String_OGC, DataViewResources.Image_OGC);
            m_ImageList.Images.Add(DataViewResources.String_iServerRest, DataViewResources.Image_REST);
            m_ImageList.Images.Add(DataViewResources.String_SuperMapCloud, DataViewResources.Image_Supermapcloud);
            m_ImageList.Images.Add(DataViewResources.String_GoogleMaps, DataViewResources.Image_GoogleMaps);
            m_ImageList.Images.Add(DataViewResources.String_BaiduMap, DataViewResources.Image_BaiduMap);
            m_ImageList.Images.Add(DataViewResources.String_OpenStreetMaps, DataViewResources.Image_OpenStreetMaps);

            // Groups are named by resource strings, and each AddItem call names its group by the
            // same string.
            this.m_ButtonBar.AddGroup(DataViewResources.String_OpenDataBase);
            this.m_ButtonBar.AddGroup(DataViewResources.String_OpenDataWeb);
            this.m_ButtonBar.LargeImageList = this.m_ImageList;
            this.m_ButtonBar.SmallImageList = this.m_ImageList;
            this.m_ButtonBar.SmallImageSize = new Size(22,22);
            this.m_ButtonBar.LargeImageSize = new Size(30, 30);
            // Must run before the AddItem calls because each call reads its enabled flag from
            // EngineEnabled.
            this.EngineIsEnabled();
            // Each item gets group, text, image index, the EngineType as its tag and the enabled
            // flag; the tag is what ItemSelected casts back and what SelectItem looks up on load.
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_SQL,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_SQL),
                EngineType.SQLPlus,EngineEnabled[EngineType.SQLPlus]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_Oracle,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_Oracle),
                EngineType.OraclePlus, EngineEnabled[EngineType.OraclePlus]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_OracleSpatial,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_OracleSpatial),
                EngineType.OracleSpatial, EngineEnabled[EngineType.OracleSpatial]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_PostgreSQL,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_PostgreSQL),
                EngineType.PG, EngineEnabled[EngineType.PG]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_DB2,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_DB2),
                EngineType.DB2, EngineEnabled[EngineType.DB2]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_KingBase,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_KingBase),
                EngineType.KingBase, EngineEnabled[EngineType.KingBase]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_ArcSDE,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_ArcSDE),
                EngineType.SDEPlus, EngineEnabled[EngineType.SDEPlus]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_MySQL,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_MySQL),
                EngineType.MySQL, EngineEnabled[EngineType.MySQL]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataWeb, DataViewResources.String_OGC,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_OGC),
                EngineType.OGC, EngineEnabled[EngineType.OGC]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataWeb, DataViewResources.String_iServerRest,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_iServerRest),
                EngineType.REST, EngineEnabled[EngineType.REST]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataWeb, DataViewResources.String_SuperMapCloud,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_SuperMapCloud),
                EngineType.SuperMapCloud, EngineEnabled[EngineType.SuperMapCloud]);
             this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataWeb, DataViewResources.String_GoogleMaps,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_GoogleMaps),
                EngineType.GoogleMaps, EngineEnabled[EngineType.GoogleMaps]);
             this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataWeb, DataViewResources.String_BaiduMap,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_BaiduMap),
                 EngineType.Baidu, EngineEnabled[EngineType.Baidu]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataWeb, DataViewResources.String_OpenStreetMaps,
                m_ImageList.Images.IndexOfKey(DataViewResources.String_OpenStreetMaps),
                EngineType.OpenStreetMaps, EngineEnabled[EngineType.OpenStreetMaps]);
		   
            // Single selection keeps one engine active, matching the one engine the panel is set
            // to.
            this.m_ButtonBar.SetSelectionMethod = UI._ButtonBar.ButtonBarSelectionMethod.Single;
            this.m_ButtonBar.DragGroups = false;
            this.m_ButtonBar.ButtonBarDragMode = UI._ButtonBar.DragModeType.BilocationDragFalse;
            this.m_ButtonBar.SettingLargeImage();
	    }
        /// <summary>
        /// 判断对应的Engine是否可用
        /// </summary>
        private void EngineIsEnabled()
        {
            try
            {
               // Every enum value starts as false so that any lookup finds a key; loaded engines
               // are then switched to true.
               var values = Enum.GetValues(typeof (EngineType));
                foreach( var value in values)
                {
                    this.EngineEnabled.Add((EngineType)value, false);
                }

                // The indexer assignment also adds a key if it is absent; an exception in either
                // loop is swallowed, leaving whatever was set by then.
                foreach (EngineType engineType in Data.Environment.CurrentLoadedEngine)
                {

                    this.EngineEnabled[engineType] = true;
                }
            }
            catch 
            {
            }
        }
	    #endregion

        /// <summary>
        /// Maps an engine to the function id used for usage tracking and error output; engines with
        /// no case, such as MySQL and SDEPlus, return FunctionID.Unknow.
        /// </summary>
        private FunctionID GetFunID(EngineType type)
        {
            FunctionID id = FunctionID.Unknow;
            switch (type)
            {
                
                case EngineType.DB2:
                    id = FunctionID.DataBaseODBC;
                    break;
                case EngineType.Dameng:
                    id = FunctionID.DataBaseDameng;
                    break;
                case EngineType.KingBase:
                    id = FunctionID.DataBaseKingBase;
                    break;
                case EngineType.OraclePlus:
                    id = FunctionID.DataBaseOracle;
                    break;
                case EngineType.PG:
                    id = FunctionID.DataBasePostgreSQL;
                    break;
                case EngineType.SQLPlus:
                    id = FunctionID.DataBaseSQLPlus;
                    break;
                case EngineType.OracleSpatial:
                    id = FunctionID.DataBaseOracleSpatial;
                    break;
                case EngineType.OGC:
                    id = FunctionID.DataWebOGC;
                    break;
                case EngineType.REST:
                    id = FunctionID.DataWebREST;
                    break;
                case EngineType.SuperMapCloud:
                    id = FunctionID.DataWebSuperMapCloud;
                    break;
                case EngineType.GoogleMaps:
                    id = FunctionID.DataWebGoogleMaps;
                    break;
                case EngineType.YandexMaps:
                    id = FunctionID.DataWebYandexMaps;
                    break;
                case EngineType.Baidu:
                    id = FunctionID.OpenBaiduMap;
                    break;
                case EngineType.OpenStreetMaps:
                    id = FunctionID.DataWebOpenStreetMaps;
                    break;
            }
            return id;
        }
	    #region ButtonBar触发行为

        /// <summary>
        /// 根据buttonBar所选择的引擎类型
        /// 设置连接信息面板和弹框的标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_ButtonBar_ItemSelected(object sender, EventArgs e)
        {
            // Set before the try so that the catch can still pass an id if the cast or the panel
            // call throws.
            FunctionID id = FunctionID.Unknow;
            try
            {
                // Unboxing the tag throws if the selection has no EngineType tag; the catch
                // reports that instead of letting it escape the event.
                EngineType engineType = (EngineType)this.m_ButtonBar.SelectedItemTag;
                // The panel is switched first, so it matches the new engine even if the title or
                // tracking steps fail later.
                this.m_datasourceInfo.SetDatasourceOpen(engineType);

                // The listed engines are the web kinds and get the web title; every other engine,
                // including ones not on the bar, gets the database title.
                switch (engineType)
                {
                    case EngineType.OGC:
                    case EngineType.SuperMapCloud:
                    case EngineType.GoogleMaps:
                    case EngineType.YandexMaps:
                    case EngineType.REST:
                    case EngineType.Baidu:
                    case EngineType.OpenStreetMaps:
                        this.Text = DataViewResources.String_OpenDatasourceWeb;
                        break;
                    default:
                        this.Text = DataViewResources.String_OpenDatasourceDataBase;
                        break;
                }
                id = this.GetFunID(engineType);
                Application.ActiveApplication.UserInfoManage.FunctionRun(id);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, id);
            }
           
        }
        #endregion

        #region 窗体行为

        /// <summary>
        /// 窗体加载时候，判断是打开数据库还是web数据,并设置side选择的类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _FormDatasourceOpen_Load(object sender, EventArgs e)
        {
            // For databases the first loaded engine is chosen in the order OraclePlus,
            // OracleSpatial, MySQL; if none of those is loaded, SQLPlus is selected even when it
            // is disabled.
            try
            {
                if (this.m_openType == DatasourceType.DataBase)
                {
                    if (this.EngineEnabled[EngineType.OraclePlus])
                    {

                        this.m_ButtonBar.SelectItem(EngineType.OraclePlus);

                    }
                    else if (this.EngineEnabled[EngineType.OracleSpatial])
                    {

                        this.m_ButtonBar.SelectItem(EngineType.OracleSpatial);
                    }
                    else if (this.EngineEnabled[EngineType.MySQL])
                    {

                        this.m_ButtonBar.SelectItem(EngineType.MySQL);
                    }
                    else
                    {

                        this.m_ButtonBar.SelectItem(EngineType.SQLPlus);
                    }
                }
                else if (this.m_openType == DatasourceType.Web)
                {

                    // The web case always selects OGC, whether or not it is loaded; any other
                    // OpenType value leaves nothing selected.
                    this.m_ButtonBar.SelectItem(EngineType.OGC);
                }
                // Switches to small icons after the selection, for both open types.
                this.m_ButtonBar.IsLargeIcon = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 设置窗体大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void ResizeDatasourceOpenForm(int width, int height)
        {

            // Builds the size from the two arguments and applies it; any exception is swallowed,
            // leaving the form at its current size.
            try
            {
                Size size= new Size();
                size.Width = width;
                size.Height = height;
                this.Size = size;
            }
            catch 
            {
            }

        }

        #endregion 

        /// <summary>
        /// Must be set before the form is shown, since Load reads it only once.
        /// </summary>
        public DatasourceType OpenType
        {
            get
            {
                return m_openType;
            }
            set
            {
                m_openType = value;
            }
        }

        public _DatasourceOpen DatasourceInfo
        {
            // The setter changes only which panel this form reads from; it does not put the new
            // panel into Controls.
            get
            {
                return m_datasourceInfo;
            }
            set
            {
                m_datasourceInfo = value;
            }
        }

        /// <summary>
        /// 是否是重新设置连接信息？(因用户操作失误导致打开的数据源有误)
        /// </summary>
        internal bool IsReset
        {
            // Set by a caller that is reopening with corrected connection details, so the earlier
            // datasource is closed before the new open.
            get
            {
                return m_isReset;
            }
            set
            {
                m_isReset = value;
            }
        }

        /// <summary>
        /// 确认按钮单击：打开数据源
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored at the end even after an exception, because the outer
            // catch does not return.
            this.Cursor = Cursors.WaitCursor;
            // Starts as OK; each failure path sets None, and the final assignment overrides the OK
            // that the button itself sets, keeping the modal dialog open.
            DialogResult dialogResult = DialogResult.OK;
            FunctionID id = FunctionID.Unknow;
            try
            {
                if (this.IsReset)
                {
                    if (this.m_datasourceInfo.DatasourceCloseInfo != null)
                    {
                        //关闭之前的数据源（有可能打开数据源失败了）
                        //所以这里使用的别名不应该是DatasourceOpenInfo里面的别名，因为怎么可能连接信息正确却连接不上呢？
                        Application.ActiveApplication.Workspace.Datasources.Close(this.m_datasourceInfo.DatasourceCloseInfo.Alias);
                    }
                }
                // An empty array means no usable connection was given; the alias error is printed
                // and the dialog stays open.
                if (this.m_datasourceInfo.DatasourceConnectionInfo.Length != 0)
                {
                   
                    // Each connection is handled on its own: a failure is reported and the loop
                    // goes on, but one failure is enough to keep the dialog open.
                    foreach (DatasourceConnectionInfo connectionInfo in this.m_datasourceInfo.DatasourceConnectionInfo)
                    {
                        id = this.GetFunID(connectionInfo.EngineType);
                        // An alias already in the workspace is not reopened; the message is
                        // printed and the dialog stays open.
                        if (!Application.ActiveApplication.Workspace.Datasources.Contains(connectionInfo.Alias))//判断数据源是否被打开
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionStart(id);
                            // Clears the error list so that GetLastErrors below reports only
                            // errors from this open.
                            Toolkit.ClearErrors();
                            bool isBreak = true;
                            Datasource dataSource = null;
                          
                            try
                            {
                                dataSource = Application.ActiveApplication.Workspace.Datasources.Open(connectionInfo);
                            }
                            catch (Exception exception)
                            {
                                // The message is compared case-insensitively; in this case isBreak
                                // is false, so only the license message is printed, dialogResult
                                // stays OK and FunctionFailed is not called.
                                if (exception.Message.Equals("supermap_license_error_wronglicensedata", StringComparison.OrdinalIgnoreCase))
                                {
                                    isBreak = false;
                                    Application.ActiveApplication.Output.Output(CoreResources.String_Wronglicensedata);
                                }
                                else
                                {
                                    Application.ActiveApplication.Output.Output(exception, InfoType.Exception, id);
                                }
                            }
                        
                            if (dataSource != null)
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(id);
                                // Only file datasources are added to the recent-file list;
                                // database and web datasources are not.
                                if (CommonToolkit.DatasourceWrap.IsFileDatasource(dataSource))
                                {
                                    _Toolkit.AddDatasourceToRecentFile(dataSource, id);
                                }
                            }
                            else
                            {
                                if (isBreak)
                                {
                                    dialogResult = DialogResult.None;
                                    // At most three of the latest errors are printed, each as
                                    // info.
                                    ErrorInfo[] errors = Toolkit.GetLastErrors(3);
                                    for (int j = 0; j < errors.Length; j++)
                                    {
                                        Application.ActiveApplication.Output.Output(errors[j].Message, InfoType.Info);
                                    }
                                    string message = String.Format(Properties.Resources.String_Message_DataSource_Openfail, connectionInfo.Alias);
                                    Application.ActiveApplication.Output.Output(CoreResources.String_ConnectFail, InfoType.Info);
                                    Application.ActiveApplication.Output.Output(message, InfoType.Info);
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(id);
                                }
                            }
                        }
                        else
                        {
                            String message = String.Format(CoreResources.String_ErrorProvider_DatasourceExisting, connectionInfo.Alias);
                            Application.ActiveApplication.Output.Output(message, InfoType.Info);
                            dialogResult = DialogResult.None;
                        }
                           
                        }
                   
                }
                else
                {
                    Application.ActiveApplication.Output.Output(CoreResources.String_AliasError, InfoType.Info);
                    dialogResult = DialogResult.None;
                }
               
                
             
            }
            catch (Exception exception)
            {
                // An exception here ends the loop, and dialogResult keeps whatever value it had
                // when the exception was thrown.
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, id);
            }
        
            this.Cursor = Cursors.Default;
            this.DialogResult = dialogResult;
        }


	}
}
