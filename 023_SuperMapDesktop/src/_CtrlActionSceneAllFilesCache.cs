/*
 * Lets the user pick one or more scene cache files and adds each one to the active scene as an
 * image, terrain, vector, model or particle layer, chosen by its extension. AddFilesCache maps the
 * dialog filter index to a usage-tracking function ID and shows a multi-select file dialog. It
 * then calls OpenCaheFile once per file with an empty password and writes a result line per file,
 * plus a totals line for batches. When the engine reports a password error, OpenCaheFile asks for
 * a password and calls itself again with it. The two static flags are state shared between the two
 * methods: AddFilesCache sets them per batch, and OpenCaheFile reads and updates them.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.Core;
using SuperMap.UI.Controls;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 场景中打开缓存文件
    /// </summary>	 
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1705")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709")]
    internal class _CtrlActionSceneAllFilesCache : CtrlAction
    {

        /// <summary>
        /// 标记窗口,定义了不再提示,下次打开的时候根据换文件打开是的文件名称和密码判断是否为属于上次输入的密码
        /// </summary>
        private static bool m_bAutoSkip = false;

        /// <summary>
        /// 是否为多选批量打开
        /// </summary>
        private static bool m_bOpenMore = false;

        public _CtrlActionSceneAllFilesCache(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        ///  打开
        /// </summary>
        public override void Run()
        {
            // Run always uses filter index 0, which also selects the AddFilesCache function ID.
            AddFilesCache(0, this);
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The command is active only while the active form is a scene window; the empty
                // catch leaves it disabled if this check throws.
                IFormScene ds = Application.ActiveForm as IFormScene;
                if (ds != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }

            return enable;
        }
        /// <summary>
        /// 打开
        /// </summary>
        internal static void AddFilesCache(int filterIndex, CtrlAction ctrlAction)
        {
            // Stays None for any filterIndex not handled below, such as 1 or 6, and that None
            // value is still passed to the usage calls.
            FunctionID funID = FunctionID.None;
            try
            {
                if (filterIndex == 0)
                {
                    funID = FunctionID.AddFilesCache;
                }
                else if(filterIndex == 2)
                {
                    funID = FunctionID.AddDataCacheFiles;
                }
                else if (filterIndex == 3)
                {
                    funID = FunctionID.AddLocalCacheFiles;
                }
                else if (filterIndex == 4)
                {
                    funID = FunctionID.AddMBTileFiles;
                }
                else if (filterIndex == 5)
                {
                    funID = FunctionID.AddSQLITECacheFiles;
                }
                Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
                IFormScene ds = Application.ActiveForm as IFormScene;
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.CheckFileExists = true;
                openFile.Multiselect = true;
                openFile.Filter = RealspaceViewResources.String_SceneFilesCacheFileFilter;
                // The same index that chose funID also selects the dialog's initial filter entry.
                openFile.FilterIndex = filterIndex;
                openFile.Title = RealspaceViewResources.String_OpenSceneAllCacheDialogTitle;

                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    // Set before any file is opened because OpenCaheFile reads it to decide
                    // whether the password prompt shows the skip box.
                    m_bOpenMore = openFile.FileNames.Length > 1;
                    // Cleared per batch so that a skip choice from an earlier batch does not
                    // suppress prompts in this one.
                    m_bAutoSkip = false;
                    string outputStr = string.Empty;

                    int sucessCount = 0;
                    int faildCount = 0;
                    foreach (string filename in openFile.FileNames)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(funID);
                        // Each file starts with an empty password as a first attempt; once the
                        // user ticks skip, remaining files with password errors are counted as
                        // failed.
                        bool bResult = OpenCaheFile(ds, filename, string.Empty, m_bAutoSkip, true);
                        if (bResult)//成功
                        {
                            sucessCount++;
                            outputStr = String.Format(RealspaceViewResources.String_LoadCaheFile_Sucess, filename);
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(funID);
                        }
                        else
                        {
                            //加载失败
                            outputStr = string.Format(RealspaceViewResources.String_LoadCaheFile_Failed, filename);
                            faildCount++;
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(funID);
                        }
                        Application.ActiveApplication.Output.Output(outputStr);
                    }
                    if (m_bOpenMore)
                    {
                        // For example, picking 3 files of which 2 load gives the arguments 3, 2,
                        // 1.
                        outputStr = String.Format(RealspaceViewResources.String_LoadCaheFileResult, sucessCount + faildCount, sucessCount, faildCount);
                        Application.ActiveApplication.Output.Output(outputStr);
                    }
                }

                // On the Run path ds is non-null because Enable requires a scene form; a null here
                // would throw and be logged by the catch.
                ds.SceneControl.Focus();
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, funID);
            }
        }

        /// <summary>
        /// 打开缓存文件
        /// </summary>
        /// <param name="formScene">主窗口</param>
        /// <param name="strFileName">路径</param>
        /// <param name="password">密码</param>
        /// <param name="bAutoSkip">密码窗口中是否设置"不再提示"复选框为选中状态，默认情况下为false,如果多文件打开时强制密码，可以设置为false</param>
        /// <param name="m_bFirstOpen">是否直接打开</param>
        internal static bool OpenCaheFile(IFormScene formScene, string strFileName, string password, bool bAutoSkip, bool m_bFirstOpen)
        {
            bool isSusceed = false;
            Layer3D Layer = null;

            // Clearing first means GetLastErrors below sees only errors raised by this attempt.
            SuperMap.Data.Toolkit.ClearErrors();
            try
            {
                string extension = Path.GetExtension(strFileName);

                // Lower-casing makes the match case-insensitive, so a file ending in .SCT is also
                // opened as terrain.
                switch (extension.ToLower())
                {
                    case ".sci3d":
                    case ".sci":
                    case ".sit":

                        string availableName = _RealspaceToolkit.GetAvailableLayer3DName(formScene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(strFileName));
                        Layer = formScene.SceneControl.Scene.Layers.Add(strFileName, Layer3DType.Image, true, availableName, password);

                        isSusceed = (null != Layer ? true : false);
                        break;
                    case ".sct":
                        // Terrain caches go into TerrainLayers, so the name is checked against
                        // that collection rather than Layers.
                        string strAvailableName = _RealspaceToolkit.GetAvailableLayer3DName(formScene.SceneControl.Scene.TerrainLayers, Path.GetFileNameWithoutExtension(strFileName));
                        TerrainLayer terrainLayer = formScene.SceneControl.Scene.TerrainLayers.Add(strFileName, false, strAvailableName, password);
                        isSusceed = (null != terrainLayer ? true : false);
                        break;
                    case ".scv":
                        string vectorName = _RealspaceToolkit.GetAvailableLayer3DName(formScene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(strFileName));
                        Layer = formScene.SceneControl.Scene.Layers.Add(strFileName, Layer3DType.FILE3D, true, vectorName, password);

                        // Model and text vector caches keep their own style; for other data types
                        // a new style is built, with the flag true only for region data.
                        if (Layer != null && (Layer as Layer3DVectorFile).DataType != Layer3DVectorFileDataType.MODEL && (Layer as Layer3DVectorFile).DataType != Layer3DVectorFileDataType.Text)
                        {
                            (Layer as Layer3DVectorFile).Style = (formScene as FormScene).NewLayerStyle((Layer as Layer3DVectorFile).DataType == Layer3DVectorFileDataType.REGION);
                        }

                        // Outside a Globe scene the style's altitude mode is forced to Absolute
                        // and the layer is refreshed with UpdateData.
                        if (Layer != null && formScene.SceneControl.Scene.Type != SceneType.Globe)
                        {
                            (Layer as Layer3DVectorFile).Style.AltitudeMode = SuperMap.Data.AltitudeMode.Absolute;
                            Layer.UpdateData();
                        }
                        isSusceed = (null != Layer ? true : false);
                        break;
                    case ".scm":
                        string modelName = _RealspaceToolkit.GetAvailableLayer3DName(formScene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(strFileName));
                        Layer = formScene.SceneControl.Scene.Layers.Add(strFileName, Layer3DType.Model, true, modelName, password);
                        isSusceed = (null != Layer ? true : false);
                        break;
                    case ".scp":
                        string volumeImageName = _RealspaceToolkit.GetAvailableLayer3DName(formScene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(strFileName));
                        Layer = formScene.SceneControl.Scene.Layers.Add(strFileName, Layer3DType.PARTICLE_IMAGE, true, volumeImageName, password);
                        isSusceed = (null != Layer ? true : false);
                        break;
					// Any other extension, including none, is tried as an image cache.
					default:
                        string defaultImageName = _RealspaceToolkit.GetAvailableLayer3DName(formScene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(strFileName));
                        Layer = formScene.SceneControl.Scene.Layers.Add(strFileName, Layer3DType.Image, true, defaultImageName, password);

                        isSusceed = (null != Layer ? true : false);
                        break;
                }
				 if(!isSusceed)
                {
					 // Only up to the last five errors are searched for a password marker.
					 ErrorInfo[] infos = SuperMap.Data.Toolkit.GetLastErrors(5);
                    bool isSusseedNull = false;
                    for (int i = 0; i < infos.Length; i++)
                    {
                        if (infos[i].Marker.Equals(CoreResources.String_UGS_PASSWORD) || infos[i].Marker.Equals(CoreResources.String_UGS_PASSWORDError))
                        {
                            // The failure message is written only on retries, that is, after a
                            // password entered in the prompt was rejected.
                            if (!m_bFirstOpen)
                            {
                                Application.ActiveApplication.Output.Output(RealspaceViewResources.String_FaildMessage);
                            }
                            isSusseedNull = true;
                            break;
                        }
                    }

                    if (isSusseedNull)
                    {
                        //用户需要输入密码
                        FormInput dlgInput = new FormInput();
                        //输入密码窗口
                        dlgInput.Text = CoreResources.String_Prompt;
                        dlgInput.LabelMessage = String.Format(RealspaceViewResources.String_OpenCashPassword, Path.GetFileName(strFileName));
                        // The skip box is offered only when the current batch has more than one
                        // file.
                        dlgInput.ShowSkipCheckBox = m_bOpenMore;
                        dlgInput.IsPassword = true;
                        // With bAutoSkip true the prompt is not shown at all and the method
                        // returns false; cancelling the prompt also returns false.
                        if (!bAutoSkip && dlgInput.ShowDialog() == DialogResult.OK)
                        {
                            password = dlgInput.Information;
                            // The skip choice is stored in the static field, so later files in the
                            // same batch also skip the prompt.
                            m_bAutoSkip = dlgInput.AutoSkip;
                            // The retry passes m_bFirstOpen as false, so a wrong password leads to
                            // another prompt, repeating until the password works, the prompt is
                            // cancelled, or skip was ticked.
                            isSusceed = OpenCaheFile(formScene, strFileName, password, m_bAutoSkip, false);
                        }
                    }	
				 }
            }
            catch
            {
            }
            // Any exception is swallowed, and the flag is returned as it stood, false unless it
            // was set before the exception.
            return isSusceed;
        }


    }
}
