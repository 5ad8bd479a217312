/*
 * Static helpers for versioned datasources, driven from the active map window. They first find the
 * dataset of the map's editable layer. That dataset's VersionManager is then used to list ancestor
 * versions, to reconcile the dataset against a target version chosen in a dialog and resolve any
 * conflicts, or to commit it. Vector datasets get a dialog where each conflict's option can be
 * changed; other datasets apply one option to every conflict. Every public method swallows
 * exceptions and returns its default or partial result, and progress is written to the output
 * window.
 */
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.Enums;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据版本管理工具类
    /// </summary>
    class _VersionManagerToolkit
    {
        //用来判断是否可以合并
        public static bool m_bCanCommit = false;

        /// <summary>
        /// Set to the target version name each time the reconcile dialog is confirmed, so it holds
        /// the last target used.
        /// </summary>
        public static string m_strTargetVersionName = string.Empty;
        /// <summary>
        /// 用来存储版本名称
        /// </summary>
        private static List<string> m_listVersionName;

        #region 有关当前编辑层所在数据集
        /// <summary>
        /// 取得当前可编辑数据集
        /// </summary>
        /// <returns></returns>
        public static Dataset GetCurrentEditableDataset()
        {
            // Null is returned when the active form is not a map window or when its map has no
            // active editable layer.
            Dataset dataset = null;
            try
            {
                IFormMap activeMapChild = Application.ActiveForm as IFormMap;
                if (activeMapChild != null)
                {
                    Layer layer = (activeMapChild.MapControl as MapControl).ActiveEditableLayer;
                    if (layer != null)
                    {
                        dataset = layer.Dataset;
                    }
                }
            }
            catch
            { }
            return dataset;
        }

        /// <summary>
        /// 取得当前版本数据源
        /// </summary>
        /// <returns></returns>
        public static Datasource GetCurrentVersionDatasource()
        {
            // Null is returned whenever no editable dataset is found.
            Datasource versionDatasource = null;
            try
            {
                Dataset dataset = GetCurrentEditableDataset();
                if (dataset != null)
                {
                    versionDatasource = dataset.Datasource;
                }
            }
            catch
            { }
            return versionDatasource;
        }
        #endregion



        #region 有关版本冲突处理
        /// <summary>
        /// 获取父版本
        /// </summary>
        /// <param name="versionManager"></param>
        /// <param name="parentID"></param>
        private static void GetParentVersionNames(VersionManager versionManager, int parentID)
        {
            try
            {
                // Walks up the version tree: each parent that is found has its name appended, and
                // its own parent is visited next, so the names run from the nearest parent upward.
                VersionInfo info = versionManager.GetVersionInfo(parentID);
                // Recursion stops when no info is returned for an id or when the lookup throws,
                // which the catch absorbs.
                if (info != null)
                {
                    m_listVersionName.Add(info.Name);
                    GetParentVersionNames(versionManager, info.ParentID);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 获取父版本的名称
        /// </summary>
        /// <returns></returns>
        public static string[] GetParentVersionNames()
        {
            // The shared list is rebuilt on every call, so the returned array reflects only this
            // call; with no editable dataset or no VersionManager it is empty.
            m_listVersionName = new List<string>();
            try
            {
                Datasource versionDatasource = GetCurrentVersionDatasource();
                if (versionDatasource != null)
                {
                    if (versionDatasource.VersionManager != null)
                    {
                        VersionInfo info = versionDatasource.VersionManager.CurrentVersion;
                        // The walk starts at the current version's parent, so the current
                        // version's own name is not included. For example, if the current
                        // version's parent has id 5 and that version's parent has id 2, the result
                        // holds version 5's name, then version 2's.
                        GetParentVersionNames(versionDatasource.VersionManager, info.ParentID);
                    }
                }
            }
            catch
            { }

            return m_listVersionName.ToArray();
        }
        /// <summary>
        /// 版本冲突处理
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public static bool VersionReconcileHandle(Dataset dataset)
        {
            bool retValue = false;
            try
            {
                //如果有版本冲突则要处理
                _FormVersionReconcileSetting formSetting = new _FormVersionReconcileSetting();
                // If the settings dialog is cancelled, nothing is reconciled and the method
                // returns false.
                if (formSetting.ShowDialog() == DialogResult.OK)
                {
                    string targetVersionName = formSetting.TargetVersionName;
                    m_strTargetVersionName = targetVersionName;

                    VersionConflictOption conflictOption = formSetting.ConflictOption;
                    int[] conflictIDs = null;

                    // Reconcile returns the ids of conflicting records; an empty array is treated
                    // as success with nothing to resolve.
                    conflictIDs = dataset.Datasource.VersionManager.Reconcile(dataset, targetVersionName, conflictOption);
                    if (conflictIDs.Length > 0)//如果有冲突
                    {
                        // After the conflict notice, vector datasets get per-conflict choices, and
                        // any other dataset kind has the dialog's option applied to every
                        // conflict.
                        Application.ActiveApplication.Output.Output(AssistanceResources.String_VersionConflict);
                        //有冲突就去处理
                        if (dataset is DatasetVector)
                        {
                            if (VersionTransactConflict(dataset, conflictIDs, conflictOption))
                            {
                                retValue = true;
                            }
                        }
                        else
                        {
                            if (GridVersionTransactConflict(dataset, conflictIDs, conflictOption))
                            {
                                retValue = true;
                            }
                        }
                    }
                    else//如果没有冲突，则直接退出
                    {
                        Application.ActiveApplication.Output.Output(AssistanceResources.String_NoVersionConflict);
                        retValue = true;
                    }

                    if (retValue)
                    {
                        Application.ActiveApplication.Output.Output(AssistanceResources.String_VersionReconciledSuccess);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(AssistanceResources.String_VersionReconciledFailed);
                    }
                    //刷新地图
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    // The active map is refreshed after every confirmed reconcile, whether or not
                    // it succeeded, so changed records are redrawn.
                    if (formMap != null)
                    {
                        ((formMap.MapControl as MapControl).Map as Map).Refresh();
                    }
                }
            }
            catch
            { }
            // If an exception occurs after a step has set the result to true, that true value is
            // still returned.
            return retValue;
        }

        /// <summary>
        /// 确认影像编辑产生版本冲突
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="conflictIDs"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static bool GridVersionTransactConflict(Dataset dataset, int[] conflictIDs, VersionConflictOption option)
        {
            bool retValue = false;
            try
            {
                string outputInfo = string.Empty;
                // Conflicts are resolved in order with the same option, stopping at the first
                // failure. The result is true only when no failure occurred and at least one id
                // was processed, so an empty id array leaves it false.
                foreach (int id in conflictIDs)
                {
                    if (dataset.Datasource.VersionManager.TransactConflict(dataset, id, option))
                    {
                        outputInfo = string.Format(AssistanceResources.String_TransactConflictSuccess, dataset.Name, id);
                        retValue = true;
                    }
                    else
                    {
                        outputInfo = string.Format(AssistanceResources.String_TransactConflictFailed, dataset.Name, id);
                        retValue = false;
                        break;
                    }

                    Application.ActiveApplication.Output.Output(outputInfo);
                }
                // The map is refreshed only when every conflict was resolved.
                if (retValue)
                {
                    //刷新地图
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    if (formMap != null)
                    {
                        ((formMap.MapControl as MapControl).Map as Map).Refresh();
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_ConflictProcessFailed);
                }

                Application.ActiveApplication.Output.Output(AssistanceResources.String_ConflictProcessSuccesss);
            }
            catch
            { }
            return retValue;
        }


        /// <summary>
        /// 确认矢量产生数据冲突
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="conflictIDs"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static bool VersionTransactConflict(Dataset dataset, int[] conflictIDs, VersionConflictOption option)
        {
            bool retValue = false;
            try
            {
                _FormTransactConflict formTransactConflict = new _FormTransactConflict();
                // Every conflict id starts with the option chosen in the reconcile settings. After
                // OK, the dialog's ConflictOptionDictionary is read back for the options actually
                // applied. A repeated id makes Add throw, which ends the method with false.
                Dictionary<int, VersionConflictOption> dictVersionConflictOption = new Dictionary<int, VersionConflictOption>();

                foreach (int id in conflictIDs)
                {
                    dictVersionConflictOption.Add(id, option);
                }
                formTransactConflict.ConflictOptionDictionary = dictVersionConflictOption;

                // Cancelling the conflict dialog resolves nothing and returns false.
                if (formTransactConflict.ShowDialog() == DialogResult.OK)
                {
                    string outputInfo = string.Empty;
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_BeginProcessConflict);
                    // Same stop-at-first-failure loop as the grid path, but each id uses its own
                    // option from the dialog's dictionary.
                    foreach (KeyValuePair<int, VersionConflictOption> conflictOption in formTransactConflict.ConflictOptionDictionary)
                    {
                        if (dataset.Datasource.VersionManager.TransactConflict(dataset, conflictOption.Key, conflictOption.Value))
                        {
                            outputInfo = string.Format(AssistanceResources.String_TransactConflictSuccess, dataset.Name, conflictOption.Key);
                            retValue = true;
                        }
                        else
                        {
                            outputInfo = string.Format(AssistanceResources.String_TransactConflictFailed, dataset.Name, conflictOption.Key);
                            retValue = false;
                            break;
                        }

                        Application.ActiveApplication.Output.Output(outputInfo);
                    }

                    if (retValue)
                    {
                        //刷新地图
                        IFormMap formMap = Application.ActiveForm as IFormMap;
                        if (formMap != null)
                        {
                            ((formMap.MapControl as MapControl).Map as Map).Refresh();
                        }
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(AssistanceResources.String_ConflictProcessFailed);
                    }

                    Application.ActiveApplication.Output.Output(AssistanceResources.String_ConflictProcessSuccesss);
                }
            }
            catch
            { }
            return retValue;
        }
        #endregion

        #region 有关版本提交
        /// <summary>
        /// 进行版本提交
        /// </summary>
        public static bool VersionCommit(Dataset dataset)
        {
            bool retValue = false;
            try
            {
                Application.ActiveApplication.Output.Output(AssistanceResources.String_BeginCommit);
                // Commit's result decides which message is output; if Commit throws, the method
                // returns false.
                retValue = dataset.Datasource.VersionManager.Commit(dataset);
                if (retValue)
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_CommitVersionSuccess);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_CommitVersionFailed);
                }
            }
            catch
            { }

            return retValue;
        }
        #endregion
    }


    /// <summary>
    /// 提交冲突
    /// </summary>
    class _CtrlActionTransactConflict : CtrlAction
    {
        public _CtrlActionTransactConflict()
        { }

        public _CtrlActionTransactConflict(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        { }

        /// <summary>
        /// Run does nothing and Enable always returns false, so this command stays disabled
        /// wherever it is placed.
        /// </summary>
        public override bool Enable()
        {
            return false;
        }

    }
}
