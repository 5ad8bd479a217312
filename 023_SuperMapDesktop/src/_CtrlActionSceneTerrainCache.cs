/*
 * Loads one or more terrain cache files into the active scene's terrain layers, giving each layer
 * a unique name and reporting success or failure per file. AddTerrainLayer first tries without a
 * password. If the add fails and the engine's recent errors point to a password, it prompts the
 * user and retries recursively. Two fields carry state across the files of one Run: whether
 * several files were picked, and whether the user ticked skip in a prompt.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
namespace SuperMap.Desktop
{
    class _CtrlActionSceneTerrainCache : CtrlAction
    {
        /// <summary>
        /// Set from the prompt's skip checkbox and reset at the start of each Run. Once true, later
        /// files that fail are reported without a password prompt.
        /// </summary>
        private bool m_bAutoSkip;
        /// <summary>
        /// True when more than one file was picked; only then does the password prompt show its
        /// skip checkbox.
        /// </summary>
        private bool m_bOpenMore;

        public _CtrlActionSceneTerrainCache(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
        }

        private TerrainLayer AddTerrainLayer(IFormScene formScene, string strlayer3DName, string fileName, string strPassword, bool bAutoSkip)
        {
            TerrainLayer layer = null;

            try
            {
                // Errors are cleared first so that GetLastErrors below reflects only this add
                // attempt.
                Toolkit.ClearErrors();
                if (strPassword == null || strPassword == String.Empty)
                {
                    layer = formScene.SceneControl.Scene.TerrainLayers.Add(fileName, false,strlayer3DName);
                }
                else
                {
                    layer = formScene.SceneControl.Scene.TerrainLayers.Add(fileName,false,strlayer3DName, strPassword);
                }

                if (layer == null)
                {
                    FormInput input = new FormInput();
                    input.Text = SuperMap.Desktop.Properties.CoreResources.String_Prompt;
                    input.LabelMessage = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_InputDatasourcePassword, Path.GetFileName(fileName));
                    input.ShowSkipCheckBox = m_bOpenMore;
                    input.IsPassword = true;

                    // Up to five recent errors are scanned and each scanned message is output. A
                    // password error stops the scan with needPassword true, while any other error
                    // sets it false. For example, [other, password] ends true, [other] ends false,
                    // and an empty list leaves it true.
                    ErrorInfo[] errors = Toolkit.GetLastErrors(5);
                    bool needPassword = true;
                    for (int i = 0; i < errors.Length; i++)
                    {
                        if (errors[i].Marker.Equals(Properties.CoreResources.String_UGS_PASSWORD))
                        {
                            needPassword = true;
                            Application.ActiveApplication.Output.Output(errors[i].Message, InfoType.InvalidValue);
                            break;
                        }
                        else 
                        {
                            needPassword = false;
                            Application.ActiveApplication.Output.Output(errors[i].Message, InfoType.InvalidValue);
                        }
                    }

                    if (needPassword && !bAutoSkip && input.ShowDialog() == DialogResult.OK)
                    {
                        m_bAutoSkip = input.AutoSkip;
                        // The retry passes the entered password and the checkbox state. If skip
                        // was ticked and the password fails again, the nested call does not
                        // prompt; otherwise it prompts again until the add succeeds or the user
                        // cancels.
                        layer = AddTerrainLayer(formScene, strlayer3DName, fileName, input.Information, input.AutoSkip);
                    }
                }
            }
            catch
            {
                
            }

            // Exceptions above are swallowed, so the caller reports a failure whenever layer is
            // still null.
            return layer;
        }


        public override void Run()
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = Properties.RealspaceViewResources.String_SceneTerrainCacheFileFilter;
                dlg.Title = Properties.RealspaceViewResources.String_OpenSceneTerrainCacheDialogTitle;
                dlg.Multiselect = true;
                dlg.CheckFileExists = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    // Per-batch state: the skip checkbox is offered only for multi-file loads, and
                    // any earlier skip choice is forgotten.
                    m_bOpenMore = dlg.FileNames.Length > 1;
                    m_bAutoSkip = false;
                    foreach (string fileName in dlg.FileNames)
                    {
                        // The name is made unique against the scene's Layers collection, starting
                        // from the file name without its extension.
                        string layerName = _RealspaceToolkit.GetAvailableLayer3DName(formScene.SceneControl.Scene.Layers,
                            Path.GetFileNameWithoutExtension(fileName));
                        // Each file is first tried without a password. m_bAutoSkip carries any
                        // skip ticked while prompting for an earlier file in the batch.
                        TerrainLayer terrainLayer = AddTerrainLayer(formScene, layerName, fileName, string.Empty, m_bAutoSkip);

                        string strCaption = string.Empty;

                        if (terrainLayer != null)
                        {
                            strCaption = string.Format(Properties.RealspaceViewResources.String_LoadCaheFile_Sucess, fileName);
                            Application.ActiveApplication.Output.Output(strCaption);
                        }
                        else
                        {
                            strCaption = string.Format(Properties.RealspaceViewResources.String_LoadCaheFile_Failed, fileName );
                            Application.ActiveApplication.Output.Output(strCaption);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }
    }
}
