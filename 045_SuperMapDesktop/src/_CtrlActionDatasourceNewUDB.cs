/*
 * Creates a new UDB datasource, or an MDB one when that engine is loaded, at a file path the user
 * picks in a save dialog. Run builds the dialog filter, turns the chosen path into connection
 * info, and hands it to CreateDatasource. CreateDatasource deletes any files already at that path
 * and then asks the workspace to create the datasource. Run reports the function's progress
 * through the usage calls FunctionRun, FunctionStart, and then either FunctionFailed or
 * FunctionSuccess.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 用于创建 UDB 数据源
    /// </summary>
    internal class _CtrlActionDatasourceNewUDB : CtrlAction
    {
        public _CtrlActionDatasourceNewUDB(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                // FunctionRun is recorded before the dialog appears, so it is logged even when the
                // user cancels; FunctionStart is recorded only after OK.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DatasourceNewUDB);
                //弹出设定数据源时的对话框
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.Title = Properties.DataEditorResources.String_DatasourceNew;
                string filter = Properties.DataEditorResources.String_DatasourceFileFilter_UDB;

                // The MDB filter is appended at most once, for the first loaded engine whose type
                // matches MDB; the break stops the search there.
                foreach(Data.EngineInfo engineInfo in Data.Environment.CurrentLoadedEngineInfos)
                {
                    // The engine type is compared by its integer value rather than as an enum.
                    if (Convert.ToInt32(engineInfo.Type) == (int)Data.EngineType.MDB)
                    {
                        filter += Properties.DataEditorResources.String_MdbFilter;
                        break;
                    }
                }

                saveFileDialog.Filter = filter;
                // Turning off CheckFileExists lets the user type the name of a file that does not
                // exist yet.
                saveFileDialog.CheckFileExists = false;
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DatasourceNewUDB);
                    Data.DatasourceConnectionInfo dsInfo = new Data.DatasourceConnectionInfo();
                    dsInfo.Server = saveFileDialog.FileName;
                    // The engine type comes from the chosen extension, so "D:\data\roads.udb" is
                    // looked up by ".udb".
                    dsInfo.EngineType = Desktop.CommonToolkit.EngineTypeWrap.GetEngineType(System.IO.Path.GetExtension(dsInfo.Server));
                    // The alias starts from the bare file name ("roads" in that example), and the
                    // toolkit picks an alias that is still available.
                    dsInfo.Alias = _Toolkit.GetAvailableDatasourceAlias(System.IO.Path.GetFileNameWithoutExtension(dsInfo.Server), 0);

                    Data.Datasource datasourceCreated = this.CreateDatasource(dsInfo);

                    // A null result means creation failed, because CreateDatasource turns any
                    // exception into null.
                    if (datasourceCreated == null)
                    {
                        //下面就是创建失败时的输出信息
                        string strInfo = string.Empty;
                        strInfo = string.Format(Properties.DataEditorResources.String_DataSource_Createfail, dsInfo.Alias);
                        Application.ActiveApplication.Output.Output(strInfo, InfoType.Log);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DatasourceNewUDB);
                    }
                    else
                    {
                        _Toolkit.AddDatasourceToRecentFile(datasourceCreated, FunctionID.DatasourceNewUDB);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DatasourceNewUDB);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere in Run, including the dialog, is reported here as an error
                // and no FunctionFailed call is made.
                Application.ActiveApplication.Output.Output(ex, InfoType.Error, FunctionID.DatasourceNewUDB);
            }
        }

        /// <summary>
        /// A ".mdb" extension, matched in any letter case, forces the MDB engine. For UDB, the .udb
        /// file and its companion .udd file are deleted first so creation starts from no files. Any
        /// exception leaves the result null.
        /// </summary>
        private Data.Datasource CreateDatasource(Data.DatasourceConnectionInfo datasourceInfo)
        {
            Data.Datasource datasource = null;

            try
            {
                if (System.IO.Path.GetExtension(datasourceInfo.Server).ToLower() == ".mdb")
                {
                    datasourceInfo.EngineType = Data.EngineType.MDB;
                }
                if (datasourceInfo.EngineType == Data.EngineType.UDB)
                {
                    string udd = datasourceInfo.Server;
                    string extension = System.IO.Path.GetExtension(datasourceInfo.Server);
                    // Only an exact ".UDB" maps to ".UDD". Any other UDB path uses the lowercase
                    // replacement, for example "roads.udb" becomes "roads.udd".
                    if (extension.Equals(".UDB"))
                    {
                        udd = datasourceInfo.Server.Replace(".UDB", ".UDD");
                    }
                    else
                    {
                        udd = datasourceInfo.Server.Replace(".udb", ".udd");
                    }
                    // File.Delete raises no error when the file is absent, so a brand-new path
                    // passes through unchanged.
                    System.IO.File.Delete(datasourceInfo.Server);
                    System.IO.File.Delete(udd);

                }
                //创建 Datasource
                datasource = Application.ActiveApplication.Workspace.Datasources.Create(datasourceInfo);
            }
            catch
            {
            }

            return datasource;
        }

        public override bool Enable()
        {
            // The command is always available.
            return true;
        }
    }
}
