/*
 * A base panel for building datasource connection settings. Subclasses supply GetErrorPrompts and
 * DatasourceCloseInfo, while this class stores the connection list and displays errors.
 * AmendInvalidParamter asks GetErrorPrompts for pairs of control and message. If there are none,
 * it clears every icon and reports success. Otherwise it shows each message through the shared
 * ErrorProvider and reports failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using static SuperMap.Desktop.Application;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    ///  当作为数据连接使用时这个是一个抽象类型的控件。
    /// </summary>
    internal partial class _DatasourceInfo : UIUserControl
    {
        /// <summary>
        /// Shared with subclasses: ShowErrorPrompt puts icons on it and AmendInvalidParamter clears
        /// it.
        /// </summary>
        protected ErrorProvider m_errorProvider;
        protected List<DatasourceConnectionInfo> m_datasourceConnectionInfo;
        public _DatasourceInfo()
        {
            InitializeComponent();
            m_errorProvider = new ErrorProvider();
            m_datasourceConnectionInfo = new List<DatasourceConnectionInfo>();
        }
        /// <summary>
        /// 获取当前界面的错误提示
        /// </summary>
        /// <returns></returns>
        protected virtual Dictionary<Control, string> GetErrorPrompts()
        {
            // Returning null or an empty dictionary means there are no errors, so the base
            // AmendInvalidParamter succeeds.
            return null;
        }


        /// <summary>
        /// 获取对应的数据连接类型对象
        /// </summary>
        internal virtual DatasourceConnectionInfo DatasourceCloseInfo
        {
            get
            {
                return null;
            }
            set
            {

            }
        }
        /// <summary>
        /// 显示错误提示
        /// </summary>
        /// <param name="errorPrompts"></param>
        protected virtual void ShowErrorPrompt(Dictionary<Control, string> errorPrompts)
        {
            try
            {
                foreach (var item in errorPrompts)
                {
                    // Each prompt uses the information icon instead of the default error icon and
                    // is placed to the left of its control.
                    m_errorProvider.Icon = System.Drawing.SystemIcons.Information;
                    m_errorProvider.SetIconAlignment(item.Key, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(item.Key, item.Value);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 获取当前界面生成的数据连接信息
        /// </summary>
        public virtual DatasourceConnectionInfo[] DatasourceConnectionInfo
        {
            get
            {
                // Returns a new array, so changes a caller makes to it do not reach the stored
                // list.
                return m_datasourceConnectionInfo.ToArray();
            }
            set
            {
                // Replaces the whole list; null leaves it empty.
                m_datasourceConnectionInfo.Clear();
                if (value != null)
                {
                    m_datasourceConnectionInfo.AddRange(value);
                }
            }
        }

        /// <summary>
        /// 纠正不合法的参数
        /// </summary>
        /// <returns></returns>
        public virtual bool AmendInvalidParamter()
        {
            bool result = false;

            Dictionary<Control, string> errorPrompts = GetErrorPrompts();
            // With two prompts, two icons appear and false is returned; icons already on other
            // controls are not cleared on that path.
            if (errorPrompts == null || errorPrompts.Count == 0)
            {
                result = true;
                m_errorProvider.Clear();
            }
            else
            {
                ShowErrorPrompt(errorPrompts);
                result = false;
            }

            return result;
        }

    }
}
