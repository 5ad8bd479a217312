/*
 * Runs a dialog that creates a new database datasource in the active workspace. The constructor
 * builds the controls, then fills a button bar with one item per database engine, enabling each
 * item only if that engine is in the currently loaded engine list. On load the dialog picks a
 * default engine. Picking an item tells the _DatasourceNewDataBase panel which engine to edit, and
 * OK turns the panel's connection infos into datasources. The last datasource created is exposed
 * through NewDatasource, and setting DialogResult to None keeps the dialog open when validation or
 * creation fails.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System.ComponentModel.Design;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal class _FormDatasourceNew : SuperMap.Desktop.UI.UIForm
    {
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel = null;
        private SuperMap.Desktop.UI.UIButton m_buttonOK = null;        
        private SuperMap.Desktop.UI._ButtonBar m_ButtonBar = null;
        private _DatasourceNewDataBase m_datasourceInfo;
        private ImageList m_ImageList;
        /// <summary>
        /// Holds one entry per EngineType value, true when that engine is loaded. EngineIsEnabled
        /// fills it before the items are added, and the Load handler reads it, so a missing key
        /// throws KeyNotFoundException at either place.
        /// </summary>
        private Dictionary<EngineType, bool> EngineEnabled;
        /// <summary>
        /// Set to each datasource that is created successfully, so after several creations it holds
        /// the last one; it stays null when none is created.
        /// </summary>
        private Datasource m_newDatasource = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Seeds the panel with a single SQLPlus connection info whose text fields are empty. The
        /// OK button carries DialogResult.OK and is the AcceptButton, so the Click handler has to
        /// overwrite DialogResult to stop the dialog from closing.
        /// </summary>
        private void InitializeComponent()
        {
            SuperMap.Data.DatasourceConnectionInfo datasourceConnectionInfo1 = new SuperMap.Data.DatasourceConnectionInfo();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonBar = new SuperMap.Desktop.UI._ButtonBar();
            this.m_datasourceInfo = new SuperMap.Desktop._DatasourceNewDataBase();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(440, 244);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 21);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(359, 244);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 21);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "creat";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_ButtonBar
            // 
            this.m_ButtonBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_ButtonBar.Location = new System.Drawing.Point(-1, -1);
            this.m_ButtonBar.Name = "m_ButtonBar";
            this.m_ButtonBar.Size = new System.Drawing.Size(138, 273);
            this.m_ButtonBar.TabIndex = 1;
            this.m_ButtonBar.Text = "m_ButtonBar";
            // 
            // m_datasourceInfo
            // 
            this.m_datasourceInfo.BackColor = System.Drawing.Color.Transparent;
            datasourceConnectionInfo1.Alias = "SQLPlus";
            datasourceConnectionInfo1.Database = "";
            datasourceConnectionInfo1.Driver = "";
            datasourceConnectionInfo1.EngineType = EngineType.SQLPlus;
            datasourceConnectionInfo1.IsAutoConnect = true;
            datasourceConnectionInfo1.IsOpenLinkTable = false;
            datasourceConnectionInfo1.IsReadOnly = false;
            datasourceConnectionInfo1.Password = "";
            datasourceConnectionInfo1.Server = "";
            datasourceConnectionInfo1.User = "";
            this.m_datasourceInfo.DatasourceConnectionInfo = new SuperMap.Data.DatasourceConnectionInfo[] {
        datasourceConnectionInfo1};
            this.m_datasourceInfo.Location = new System.Drawing.Point(143, -1);
            this.m_datasourceInfo.Name = "m_datasourceInfo";
            this.m_datasourceInfo.Size = new System.Drawing.Size(386, 143);
            this.m_datasourceInfo.TabIndex = 2;
            // 
            // _FormDatasourceNew
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(528, 271);
            this.Controls.Add(this.m_datasourceInfo);
            this.Controls.Add(this.m_ButtonBar);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormDatasourceNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormDatasourceNew";
            this.ResumeLayout(false);
        }

        public _FormDatasourceNew()
        {
            // InitializeButtonBar must run after InitializeComponent because it uses the
            // m_ButtonBar instance created there. The caption assignments below replace the
            // designer's placeholder texts with resource strings.
            InitializeComponent();
            this.InitializeButtonBar();
            this.Load += new EventHandler(_FormDatasourceNew_Load);
            this.Text = DataEditorResources.String_DatasourceNewDataBase;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            this.m_buttonOK.Text = DataEditorResources.String_Creat;
        }

        private void InitializeButtonBar()
        {
            this.EngineEnabled = new Dictionary<EngineType, bool>();
            // 动态加载菜单,不放在designer里，方便增加/删除菜单项
            this.m_ButtonBar.ItemSelected += new EventHandler(m_ButtonBar_ItemSelected);
            // Each image is stored under a resource string key, and AddItem looks up its icon by
            // that same key. This makes the order of the Add calls irrelevant: MySQL is added
            // before KingBase here but after it in the items.
            m_ImageList = new ImageList();
            this.m_ImageList.ImageSize = new Size(30, 30);
            this.m_ImageList.Images.Add(DataViewResources.String_SQL, DataViewResources.Image_SQLPlus);
            this.m_ImageList.Images.Add(DataViewResources.String_Oracle, DataViewResources.Image_OraclePlus);
            this.m_ImageList.Images.Add(DataViewResources.String_OracleSpatial, DataViewResources.Image_OracleSpatial);
            this.m_ImageList.Images.Add(DataViewResources.String_PostgreSQL, DataViewResources.Image_PostgreSQL);
            this.m_ImageList.Images.Add(DataViewResources.String_DB2, DataViewResources.Image_DB2);
            this.m_ImageList.Images.Add(DataViewResources.String_MySQL, DataViewResources.Image_MySQL);
            this.m_ImageList.Images.Add(DataViewResources.String_KingBase, DataViewResources.Image_KingBase);

            this.m_ButtonBar.AddGroup(DataEditorResources.String_NewDataBase);
            this.m_ButtonBar.LargeImageList = m_ImageList;
            this.m_ButtonBar.SmallImageList = m_ImageList;
            this.m_ButtonBar.SmallImageSize = new System.Drawing.Size(22, 22);
            this.m_ButtonBar.LargeImageSize = new Size(30, 30);

            // Must run before the AddItem calls, because each of them reads EngineEnabled by key.
            this.EngineIsEnabled();
           
            // Each item's tag is its EngineType. m_ButtonBar_ItemSelected casts that tag back, and
            // the Load handler selects an item by passing the same value.
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_SQL, m_ImageList.Images.IndexOfKey(DataViewResources.String_SQL), EngineType.SQLPlus,this.EngineEnabled[EngineType.SQLPlus]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_Oracle, m_ImageList.Images.IndexOfKey(DataViewResources.String_Oracle), EngineType.OraclePlus,this.EngineEnabled[EngineType.OraclePlus]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_OracleSpatial, m_ImageList.Images.IndexOfKey(DataViewResources.String_OracleSpatial), EngineType.OracleSpatial,this.EngineEnabled[EngineType.OracleSpatial]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_PostgreSQL, m_ImageList.Images.IndexOfKey(DataViewResources.String_PostgreSQL), EngineType.PostgreSQL,this.EngineEnabled[EngineType.PostgreSQL]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_DB2, m_ImageList.Images.IndexOfKey(DataViewResources.String_DB2), EngineType.DB2,this.EngineEnabled[EngineType.DB2]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_KingBase, m_ImageList.Images.IndexOfKey(DataViewResources.String_KingBase), EngineType.KingBase,this.EngineEnabled[EngineType.KingBase]);
            this.m_ButtonBar.AddItem(DataViewResources.String_OpenDataBase, DataViewResources.String_MySQL, m_ImageList.Images.IndexOfKey(DataViewResources.String_MySQL), EngineType.MySQL,this.EngineEnabled[EngineType.MySQL]);
            
            this.m_ButtonBar.SetSelectionMethod = _ButtonBar.ButtonBarSelectionMethod.Multiple;
            this.m_ButtonBar.DragGroups = false;
            this.m_ButtonBar.ButtonBarDragMode = _ButtonBar.DragModeType.ToolTipText;
            this.m_ButtonBar.SettingLargeImage();
        }

        /// <summary>
        /// Maps an engine to the function ID used for usage tracking and error output. MySQL has a
        /// button but no case here, so it yields Unknown, as does any other engine that is not
        /// listed.
        /// </summary>
        private FunctionID GetFunID(EngineType type)
        {
            FunctionID funID = FunctionID.Unknown;
            switch (type)
            {
                case EngineType.DB2:
                    funID = FunctionID.NewDatasourceDB2;
                    break;
                case EngineType.ImageOlePlugins:
                    funID = FunctionID.NewDatasourceImageOle;
                    break;
                case EngineType.KingBase:
                    funID = FunctionID.NewDatasourceKingBase;
                    break;
                case EngineType.OraclePlus:
                    funID = FunctionID.NewDatasourceOracle;
                    break;
                case EngineType.PostgreSQL:
                    funID = FunctionID.NewDatasourcePostgreSQL;
                    break;
                case EngineType.SQLPlus:
                    funID = FunctionID.NewDatasourceSQLPlus;
                    break;
                case EngineType.OracleSpatial:
                    funID = FunctionID.NewDatasourceOracleSpatial;
                    break;
            }
            return funID;
        }

        void m_ButtonBar_ItemSelected(object sender, EventArgs e)
        {
            FunctionID funID = FunctionID.Unknown;
            try
            {
                // If the selected tag is not an EngineType, this cast throws. The catch then logs
                // with funID still set to Unknown, because funID is only assigned after
                // SetNewDataBase succeeds.
                EngineType type = (EngineType)this.m_ButtonBar.SelectedItemTag;
                this.m_datasourceInfo.SetNewDataBase(type);
                funID = this.GetFunID(type);
                Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }
        
        /// <summary>
        /// Works in two passes: every EngineType value is first set to false, then each engine in
        /// CurrentLoadedEngine is set to true. Any exception is swallowed, which can leave the
        /// dictionary partly filled.
        /// </summary>
        private void EngineIsEnabled()
        {
            try
            {
                Array engineTypes = Enum.GetValues(typeof(EngineType));
                foreach (EngineType type in engineTypes)
                {
                    this.EngineEnabled.Add(type, false);
                }
                foreach (EngineType type in SuperMap.Data.Environment.CurrentLoadedEngine)
                {                    
                    this.EngineEnabled[type] = true;
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Prefers OraclePlus, then OracleSpatial, and otherwise falls back to SQLPlus even when
        /// SQLPlus is not loaded. Icons switch to the small size only after the selection is made.
        /// </summary>
        void _FormDatasourceNew_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.EngineEnabled[EngineType.OraclePlus])
                {
                    this.m_ButtonBar.SelectItem(EngineType.OraclePlus);
                }
                else if (this.EngineEnabled[EngineType.OracleSpatial])
                {
                    this.m_ButtonBar.SelectItem(EngineType.OracleSpatial);
                }
                else
                {
                    this.m_ButtonBar.SelectItem(EngineType.SQLPlus);
                }
                this.m_ButtonBar.IsLargeIcon = false;
            }
            catch (Exception ex)
            {
                // Only the stack trace is written here, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Exposes the field that m_buttonOK_Click reads its connection infos from.
        /// </summary>
        public _DatasourceNewDataBase DatasourceInfo
        {
            get
            {
                return this.m_datasourceInfo;
            }
            set
            {
                this.m_datasourceInfo = value;
            }
        }

        /// <summary>
        /// Returns the new datasource, or null on failure. On a null result or an exception, it
        /// writes out the messages fetched by GetLastErrors(5).
        /// </summary>
        private Datasource CreateDatasource(DatasourceConnectionInfo info, FunctionID funID)
        {
            Datasource ds = null;
            try
            {
                // Clears the toolkit's error list first, so the errors read afterwards come from
                // this Create call only.
                Toolkit.ClearErrors();
                ds = Application.ActiveApplication.Workspace.Datasources.Create(info);
                if (ds == null)
                {
                    ErrorInfo[] errors = Toolkit.GetLastErrors(5);
                    for (int j = 0; j < errors.Length; j++)
                    {
                        Application.ActiveApplication.Output.Output(errors[j].Message);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorInfo[] errors = Toolkit.GetLastErrors(5);
                for (int j = 0; j < errors.Length; j++)
                {
                    Application.ActiveApplication.Output.Output(errors[j].Message);
                }
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return ds;
        }
        
        /// <summary>
        /// Shows a wait cursor, then validates the panel. It creates one datasource per connection
        /// info and finally sets DialogResult, which closes the dialog only if it is still OK.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {

            this.Cursor = Cursors.WaitCursor;
            DialogResult result = DialogResult.OK;            
            FunctionID funID = FunctionID.Unknown;
            try
            {
                // When the panel reports invalid parameters, result becomes None and the dialog
                // stays open.
                if (this.m_datasourceInfo.AmendInvalidParamter())
                {
                    if (this.m_datasourceInfo.DatasourceConnectionInfo.Length > 0)
                    {
                        foreach (DatasourceConnectionInfo connectionInfo in this.m_datasourceInfo.DatasourceConnectionInfo)
                        {
                            funID = this.GetFunID(connectionInfo.EngineType);
                            // An alias that already exists is only reported and skipped, and
                            // result stays OK. If every alias already exists, the dialog closes
                            // with nothing created.
                            if (Application.ActiveApplication.Workspace.Datasources.Contains(connectionInfo.Alias))
                            {
                                string message = string.Format(DataEditorResources.String_ErrorProvider_DatasourceExisting, connectionInfo.Alias);
                                Application.ActiveApplication.Output.Output(message, InfoType.Normal);
                            }
                            else
                            {
                                // FunctionStart is paired with exactly one FunctionFailed or
                                // FunctionSuccess below for this funID.
                                Application.ActiveApplication.UserInfoManage.FunctionStart(funID);                            
                                Datasource ds = CreateDatasource(connectionInfo, funID);
                                if (ds == null)
                                {
                                    string message = string.Format(DataEditorResources.String_DataSource_Createfail, connectionInfo.Alias);
                                    Application.ActiveApplication.Output.Output(message, InfoType.Normal);
                                    // A single failed creation keeps the dialog open, but the loop
                                    // still goes on to the remaining connection infos.
                                    result = DialogResult.None;
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(funID);
                                }
                                else
                                {
                                    m_newDatasource = ds;
                                    // Only file-based datasources are added to the recent-file
                                    // list.
                                    if (CommonToolkit.DatasourceWrap.IsFileDatasource(ds))
                                    {
                                        _Toolkit.AddDatasourceToRecentFile(ds, funID);
                                    }
                                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(funID);
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch is reached when the panel holds no connection infos at all.
                        Application.ActiveApplication.Output.Output(CoreResources.String_AliasError, InfoType.Normal);
                        result = DialogResult.None;
                    }
                }
                else
                {
                    result = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged but does not change result, so the dialog still closes
                // with OK unless an earlier step had set None.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            this.Cursor = Cursors.Default;
            this.DialogResult = result;
        }

        /// <summary>
        /// Holds the last datasource created by OK, or null if none was created.
        /// </summary>
        internal Datasource NewDatasource
        {
            get
            {
                return this.m_newDatasource;
            }
        }
    }
}
