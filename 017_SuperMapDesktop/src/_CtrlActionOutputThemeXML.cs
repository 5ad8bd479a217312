/*
 * Exports the theme of the layer selected in the layers tree to an XML file that the user picks in
 * a save dialog. Enable allows the action only when a map window is active and exactly one layer
 * node is selected whose layer has a theme. Run depends on that selection, asks for a path and
 * writes theme.ToXML() as UTF-8. Run records the function as run, started and succeeded through
 * UserInfoManage, and any exception goes to the application output.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{	
	/// <summary>
	/// 图层管理器右键  保存专题图
	/// </summary>
	/// <remarks>
	///		1.功能描述
	///			1  保存专题图
	///		2.整体流程
	///			首先根据图层管理器中焦点得到专题图layer
	///			控件是否可用
	///				专题图不为null则可用
	///			Run()
	///				提示需要保存的路径
	///	</remarks>
    internal class _CtrlActionOutputThemeXML : CtrlAction
    {
        /// <summary>
        /// Static, so the count is shared by every instance of this action for the life of the
        /// process; it goes up once each time the user confirms the save dialog.
        /// </summary>
        private static int OUTPUTCOUNT;

        /// <summary>
        /// 缺省构造函数
        /// </summary>
		public _CtrlActionOutputThemeXML()
		{
		}

        public override void Run()
        {
            try
			{
                // Logged on every invocation, including when the user later cancels the dialog;
                // start and success are recorded only after confirmation.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.themeOutPutXML);
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = CoreResources.String_SaveFileDialogTitle_OutputTemplet;
                IForm ifrom = Application.ActiveForm;
                SuperMap.UI.LayersTree layertree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Run relies on the selection that Enable checked; if the first selected node is
                // not a layer node, the dereference below throws and is reported by the catch
                // block.
                SuperMap.UI.LayersTreeNodeLayer layertreenodelayer = layertree.SelectedNodes[0] as SuperMap.UI.LayersTreeNodeLayer;
                SuperMap.Mapping.Theme theme = (layertreenodelayer.GetData() as SuperMap.Mapping.Layer).Theme;
                if(OUTPUTCOUNT >0)
                {
                    saveFileDialog.FileName = theme.Layer.Caption + OUTPUTCOUNT.ToString()+".xml";
                }
                else
                {
                    saveFileDialog.FileName = theme.Layer.Caption + ".xml";
                }
                saveFileDialog.FileName = theme.Layer.Caption;
                saveFileDialog.Filter = MapViewResources.String_ThemeFile;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Counted as soon as the dialog is confirmed, before the file is written, so a
                    // failed write still advances the count.
                    OUTPUTCOUNT++;
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.themeOutPutXML);
                    string strPath = saveFileDialog.FileName;
                    // Any existing file at the chosen path is removed first, so the new file holds
                    // only this export.
                    if (System.IO.File.Exists(strPath))
                    {
                        System.IO.File.Delete(strPath);
                    }
                    using (System.IO.FileStream fs = System.IO.File.Create(strPath))
                    {
                        // The theme's XML string is encoded as UTF-8 bytes and written in one
                        // call.
                        System.Text.Encoding enc = new System.Text.UTF8Encoding(true);
                        byte[] buf = enc.GetBytes(theme.ToXML());
                        fs.Write(buf, 0, buf.Length);
                        fs.Close();
                    }
                    // Reached only when the write completes without an exception.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.themeOutPutXML);
                }
			}
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.themeOutPutXML);
            }

        }
		/// <summary>
		/// 控件是否可用
		///		专题图不为null则可用
		/// <remarks>
		/// 操作的数据集只能有一个
		/// </remarks>
		/// </summary>
		public  override  bool Enable()
		{
			// Stays false unless every nested check passes; any exception, for example a selected
			// node whose data is not a Layer, is swallowed and also leaves it false.
			bool enable = false;
            try
            {
                FormMap formmap = Application.ActiveForm as FormMap;
                if (formmap != null)
                {
                    SuperMap.UI.LayersTree layertree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    if (layertree != null)
                    {
                        if (layertree.SelectedNodes.Length == 1)
                        {
                            SuperMap.UI.LayersTreeNodeLayer layertreenodelayer = layertree.SelectedNodes[0] as SuperMap.UI.LayersTreeNodeLayer;
                            if (layertreenodelayer != null)
                            {
                                if ((layertreenodelayer.GetData() as SuperMap.Mapping.Layer).Theme != null)
                                {
                                    enable = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
			return enable;
		}
		/// <summary>
		/// 控件的选中状态
		/// </summary>
		/// <returns></returns>
		public override  System.Windows.Forms.CheckState Check()
		{
            // The action is never shown as checked.
            return CheckState.Unchecked;
			
		}
    }
}
