/*
 * Context-menu command that opens the export dialog preset to m_fileType and decides whether
 * export is offered for the current selection. Enable checks active datasets first, then active
 * datasources. It rejects sources whose engine matches IsEngineWebOrImage and datasets whose type
 * code is one of two excluded values.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据导出
    /// </summary>
    internal class _CtrlActionExportContextMenu : CtrlAction
    {
        /// <summary>
        /// Handed to the export form as CurrentFileType; both constructors set it to FileType.None.
        /// </summary>
        protected FileType m_fileType;

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionExportContextMenu()
            : base()
        {
            m_fileType = FileType.None;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">父类对象</param>
        /// <param name="formClass">父窗体对象</param>
        public _CtrlActionExportContextMenu(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_fileType = FileType.None;
        }

        /// <summary>
        /// 数据子类的点击操作
        /// </summary>
        public override void Run()
        {
            try
            {
                _FormExport form = new _FormExport();
                form.CurrentFileType = m_fileType;
                form.ShowDialog();
                // Forms shown with ShowDialog are not disposed when they close, so the form is
                // disposed here after the dialog returns.
                form.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断数据引擎是否为 Web 或影像引擎.
        /// </summary>
        /// <param name="datasource"></param>
        /// <returns></returns>
        private bool IsEngineWebOrImage(Datasource datasource)
        {
            bool result = false;
            try
            {
                // The engine type is compared as a raw integer against fixed codes beside the
                // named OGC and ImagePlugins members. If an exception occurs, result stays false
                // and the engine counts as allowed.
                result = ((datasource.EngineType == EngineType.OGC) || ((int)datasource.EngineType == 225) ||
                    ((int)datasource.EngineType == 224) || ((int)datasource.EngineType == 223) || ((int)datasource.EngineType == 226) || ((int)datasource.EngineType == 227) || ((int)datasource.EngineType == 228) || (datasource.EngineType == EngineType.ImagePlugins));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Active datasets take priority; when any are active, the active datasources are
                // not consulted.
                if (Application.ActiveDatasets.Length > 0)
                {
                    //不支持Web引擎数据集的导出.因为 DS 里没有 Dataset 类,导出的 DT 表里数据集的名称是没有意义的.
                    if(!IsEngineWebOrImage(Application.ActiveDatasets[0].Datasource))
                    {
                        for (int i = 0; i < Application.ActiveDatasets.Length; i++)
                        {
                            // Export is enabled as soon as one dataset has a type code other than
                            // 200 or 199; if every active dataset has one of those codes, result
                            // stays false.
                            if (((int)Application.ActiveDatasets[i].Type != 200) && ((int)Application.ActiveDatasets[i].Type != 199))
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
                else if (Application.ActiveDatasources.Length > 0)
                {
                    //也是不支持 Web 引擎的.
                    if(!IsEngineWebOrImage(Application.ActiveDatasources[0]))
                    {
                        result = true;
                    }
                }
            }
            catch
            {
            }
            // Any exception in the checks above leaves result false through the empty catch, so
            // the command is shown disabled instead of failing.
            return result;
        }
    }
}
