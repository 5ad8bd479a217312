/*
 * Holds the state the mapping wizard shares between its steps: two datasource lists, option flags
 * and a one-way cancellation flag, along with static strings for field, attribute and node names.
 * InvokeDataValidated raises an event that tells listeners which navigation moves are allowed.
 * InvokeExitting lets listeners veto leaving. GetMappingDatasource finds the wrapper for a
 * datasource by searching Datasources.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using SuperMap.UI;
    using SuperMap.Data;
    using SuperMap.Mapping;

    /// <summary>
    /// 制图向导要处理的数据
    /// </summary>
    internal class MappingWizardData
    {
        /// <summary>
        /// GB字段的默认名称
        /// </summary>
        public static string DefaultGBFieldName = "GB";


        /// <summary>
        /// GB06字段的默认名称
        /// </summary>
        public static string DefaultGB06FieldName = "FeatureID";

        /// <summary>
        /// 属性 GB92ID
        /// </summary>
        public static string AttributeGB92Name = "GB92ID";

        /// <summary>
        /// 属性 GB06ID
        /// </summary>
        public static string AttributeGB06Name = "ClassID";

        /// <summary>
        /// 属性 ClassName
        /// </summary>
        public static string AttributeClassName = "ClassName";

        /// <summary>
        /// 属性 Class
        /// </summary>
        public static string AttributeClass = "Class";

        /// <summary>
        /// 属性 GeometryType
        /// </summary>
        public static string AttributeGeometryType = "GeometryType";

        /// <summary>
        /// 属性 FeatureName
        /// </summary>
        public static string AttributeFeatureName = "FeatureName";


        /// <summary>
        /// 属性 GBID
        /// </summary>
        public static string AttributeGBID = "GBID";

        /// <summary>
        /// 属性 Name
        /// </summary>
        public static string AttributeName = "Name";

        /// <summary>
        /// 标签名 CoFeature
        /// </summary>
        public static string NodeNameCoFeature = "CoFeature";

        /// <summary>
        /// 标签名 Features
        /// </summary>
        public static string NodeNameFeatures = "Features";


        /// <summary>
        /// 标签名 Feature
        /// </summary>
        public static string NodeNameFeature = "Feature";

        /// <summary>
        /// 图式库的结点名称
        /// </summary>
        public static string NodeNameFeaturesList = "FeaturesList";

        /// <summary>
        /// 图式库在图层查询结果中的结点名称
        /// </summary>
        public static string NodeNameGB = "GB";

        /// <summary>
        /// 是否忽略分类出错的GB
        /// </summary>
        private bool m_ignoreClissifyErrorGBs;

        public bool IgnoreClissifyErrorGBs
        {
            get
            {
                return this.m_ignoreClissifyErrorGBs;
            }
            set
            {
                this.m_ignoreClissifyErrorGBs = value;
            }
        }

        /// <summary>
        /// 要处理的数据
        /// </summary>
        private List<MappingDatasource> m_datasource;

        /// <summary>
        /// There is no setter, so the same list instance lives as long as this object. Callers add
        /// and remove entries through the returned list.
        /// </summary>
        public List<MappingDatasource> Datasources
        {
            get
            {
                return this.m_datasource;
            }
        }

        /// <summary>
        /// 要处理的所有数据
        /// </summary>
        private List<MappingDatasource> m_allDatasource;

        /// <summary>
        /// This is a separate list from Datasources. GetMappingDatasource does not search it.
        /// </summary>
        public List<MappingDatasource> AllDatasources
        {
            get
            {
                return this.m_allDatasource;
            }
        }

        /// <summary>
        /// 是否取消所有后续操作
        /// </summary>
        private bool m_isCancellationRequested;

        /// <summary>
        /// Only Cancel sets this to true, and nothing in this class clears it again.
        /// </summary>
        public bool IsCancellationRequested
        {
            get
            {
                return this.m_isCancellationRequested;
            }
        }

        /// <summary>
        /// 构造新实例
        /// </summary>
        public MappingWizardData()
        {
            this.m_datasource = new List<MappingDatasource>();
            this.m_allDatasource = new List<MappingDatasource>();
            // By default, datasets that were already handled are skipped, and GB classification
            // errors are not ignored.
            this.m_ignoreHandledDataset = true;
            this.m_ignoreClissifyErrorGBs = false;
        }

        /// <summary>
        /// 已经处理过的二维数据库是否进行后续分类
        /// </summary>
        private bool m_ignoreHandledDataset;

        /// <summary>
        /// 已经处理过的二维数据库是否进行后续分类
        /// </summary>
        public bool IgnoreHandledDataset
        {
            get { return m_ignoreHandledDataset; }
            set { m_ignoreHandledDataset = value; }
        }

        internal event MappingDataValidatedEventHandler MappingDataValidated;
        /// <summary>
        /// 触发
        /// </summary>
        /// <param name="enabledForward">后退是否合法</param>
        /// <param name="enabledNext">前进是否合法</param>
        /// <param name="enabledExit">完成是否合法</param>
        internal void InvokeDataValidated(bool enabledForward, bool enabledNext, bool enabledExit)
        {
            // With no subscribers the event field is null, and invoking it would throw
            // NullReferenceException.
            if (this.MappingDataValidated != null)
            {
                // A new argument object is built on each raise. For example,
                // InvokeDataValidated(true, false, false) reports that only going back is allowed.
                this.MappingDataValidated(this, new MappingDataValidatedArgs() { EnabledForward = enabledForward, EnabledNext = enabledNext, EnabledExit = enabledExit });
            }
        }

        /// <summary>
        /// 执行Exitting事件
        /// </summary>
        /// <returns>true--表示允许Exitting；false--表示禁止Exitting</returns>
        internal bool InvokeExitting()
        {
            // Exit is allowed by default, so with no subscriber the result is true.
            bool returnValue = true;
            if (this.Exitting != null)
            {
                MappingExittingArgs args = new MappingExittingArgs();
                this.Exitting(this, args);
                // Every subscribed handler receives the same args object. Only the value of Cancel
                // after the last handler runs counts, so a later handler can undo an earlier
                // handler's cancel.
                returnValue = !args.Cancel;
            }
            return returnValue;
        }

        internal event MappingExittingEventHandler Exitting;

        /// <summary>
        /// 取消所有后续操作
        /// </summary>
        internal void Cancel()
        {
            // This is a one-way switch. Calling it again has no further effect.
            this.m_isCancellationRequested = true;
        }

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="datasource">待返回的数据源实例</param>
        /// <returns>数据源实例</returns>
        internal MappingDatasource GetMappingDatasource(Datasource datasource)
        {
            // Stays null when the list is empty or no entry matches.
            MappingDatasource returnValue = null;

            try
            {
                for (int i = 0; i < this.m_datasource.Count; i++)
                {
                    // Casting both sides to object forces a reference comparison that skips any
                    // overloaded == operator. Two distinct Datasource objects never match, even if
                    // they describe the same source.
                    if ((object)this.m_datasource[i].Datasource == (object)datasource)
                    {
                        returnValue = this.m_datasource[i];
                        // Stops at the first match, so any later duplicate entry for the same
                        // datasource is never returned.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output. The method then returns whatever
                // result it had so far instead of throwing.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
            return returnValue;
        }

    }

}
