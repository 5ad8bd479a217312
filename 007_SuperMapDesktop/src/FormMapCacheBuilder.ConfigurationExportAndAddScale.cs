/*
 * Handles the cache-builder form's events for exporting the current cache parameters to a
 * configuration file and for filling the output scale list. Export runs only when m_params.Version
 * is MapCacheVersion.FiftyRC1. For any other version a message box is shown and nothing is
 * written. The add-scale menu item and the split button's main part both call AddScales. The
 * default-scale item instead replaces m_params.OutputScaleCaptions with the entries of
 * DefaultScaleCaptions and then calls SetOutputScaleCaptions. Exceptions in export and in the
 * default-scale copy go to the application output window and are not rethrown.
 */
using SuperMap.Data.Processing;
using System;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using SuperMap.Realspace;


namespace SuperMap.Desktop
{
    public partial class FormMapCacheBuilder : SuperMap.Desktop.UI.UIForm
    {
        #region 导入导出配置信息

        /// <summary>
        /// 导出缓存配置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_exportConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Any other version stops here with an informational message, so no save dialog
                // opens and no file is written.
                if (m_params.Version != MapCacheVersion.FiftyRC1)
                {
                    MessageBox.Show(ProcessingResources.String_Message_ExportConfigInfoError, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                SaveFileDialog fileDialog = new SaveFileDialog();
                //和打开文件对话框一样，避免不支持的类型
                fileDialog.Filter = ProcessingResources.String_MapSceneCache_fliter;
                fileDialog.OverwritePrompt = true;
                // Suggests a file name. With no recorded configuration path it uses the resource
                // default; otherwise it uses only the file-name part of m_configFilePath, so the
                // dialog reopens with the name used before.
                if (m_configFilePath.Equals(string.Empty))
                {
                    fileDialog.FileName = ProcessingResources.String_MapSceneCache_SettingFileName;
                }
                else
                {
                    fileDialog.FileName = Path.GetFileName(m_configFilePath);
                }

                // Cancelling writes nothing. On OK the captions are gathered before ToConfigFile
                // writes to the chosen path, and the overwrite prompt has already asked about an
                // existing file.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    //根据比例尺列表填充输出比例尺数组，不然导出的scales为空
                    GetOutputScaleCaptions();
                    //写入配置文件
                    m_params.ToConfigFile(fileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace goes to the output window; ex.Message is not included here.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion



        #region 增加结束比例尺

        /// <summary>
        /// 展开的增加缓存比例尺控件的菜单项：根据本用户输入增加自定义比例尺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripMenuItemaddScale_Click(object sender, EventArgs e)
        {
            AddScales();
        }

        /// <summary>
        /// 展开的增加缓存比例尺控件的菜单项：增加默认比例尺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripMenuItemaddDefaultScale_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first makes this a replacement, not a merge, so custom scales entered
                // earlier are dropped.
                m_params.OutputScaleCaptions.Clear();
                foreach (KeyValuePair<double, string> pair in m_params.DefaultScaleCaptions)
                {
                    m_params.OutputScaleCaptions.Add(pair.Key, pair.Value);
                }

                // Runs after the copy finishes, so it sees the full default set.
                SetOutputScaleCaptions();
            }
            catch (Exception ex)
            {
                // Unlike the export handler, this one reports ex.Message.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 增加缓存比例尺控件的按钮：根据本用户输入增加自定义比例尺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripDropDownButtonAddscale_ButtonClick(object sender, EventArgs e)
        {
            // Clicking the split button's main part does the same as the add-scale menu item.
            AddScales();
        }

        #endregion

        /// <summary>
        /// 比例尺解析异常
        /// </summary>
        internal class ErrorMapArgumentException : Exception
        {
            /// <summary>
            /// 无索引构造缓存错误类
            /// </summary>
            public ErrorMapArgumentException () : base(ProcessingResources.String_MapCacheBuilderError) { }
        }

        /// <summary>
        /// 全球缓存比例尺的状态
        /// </summary>
        private struct GlobalCacheStatus
        {
            /// <summary> 级别 </summary>
            public string Level;
            /// <summary> 比例尺 </summary>
            public double Scale;
            /// <summary> 是否选中 </summary>
            public bool Checked;
        }

        /// <summary>
        /// 绘制区域的类型
        /// </summary>
        internal enum TypeDrawRegion : int
        {
            /// <summary> 裁剪区域 </summary>
            Clip = 0,
            /// <summary> 索引区域 </summary>
            Index = 1,
        }

    }

}
