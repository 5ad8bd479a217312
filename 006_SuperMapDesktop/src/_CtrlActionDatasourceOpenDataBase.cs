/*
 * Opens the datasource-open dialog preset to database-type datasources, placed at the mouse
 * cursor, and blocks until the dialog closes. Exceptions are logged as stack traces.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 打开数据库型数据源菜单类
    /// </summary>
    internal class _CtrlActionDatasourceOpenDataBase : CtrlAction
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">父控件对象</param>
        public _CtrlActionDatasourceOpenDataBase(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 执行处理
        /// </summary>
        public override void Run()
        {
            try
            {
                _FormDatasourceOpen formDatasourceOpen = new _FormDatasourceOpen();
                formDatasourceOpen.OpenType = DatasourceType.DataBase;

                // Cursor.Position is in screen coordinates, which matches a top-level form's
                // Location. The dialog's return value is not used.
                System.Drawing.Point locationDBMS = Cursor.Position;
                formDatasourceOpen.Location =locationDBMS;

                formDatasourceOpen.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

}
