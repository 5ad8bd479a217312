/*
 * Creates a new, empty vector model cache from the Scene menu. A save dialog picks the target
 * path, and a VectorModelCacheBuilder writes a configuration file there named after that file. The
 * same file is then added to the active scene as a vector-file 3D layer. The dialog's FileOk
 * handler rejects any path that already exists, so the builder only writes to a new file. Any
 * exception is written to the application output as a stack trace.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary> 
    /// 菜单:[场景],[新建模型缓存]
    ///</summary>
    class _CtrlActionSceneNewModelCache : CtrlAction
    {
        public _CtrlActionSceneNewModelCache(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        
        }

        /// <summary>
        /// Override base class CtrlAction.Run()
        /// </summary>
        public override void Run()
        {
            try
            {
                SaveFileDialog dialogSaveAs = new SaveFileDialog();
                dialogSaveAs.Filter = RealspaceViewResources.String_SceneModelCacheFileFilter;
                dialogSaveAs.Title = RealspaceViewResources.String_NewSceneModelCacheDialogTitle;
                // The overwrite prompt is off because SaveFileDialog_FileOkCancel rejects existing
                // files outright rather than offering to replace them.
                dialogSaveAs.OverwritePrompt = false;
                dialogSaveAs.FileOk += SaveFileDialog_FileOkCancel;
                if (dialogSaveAs.ShowDialog() == DialogResult.OK)
                {
                    VectorModelCacheBuilder builder = new VectorModelCacheBuilder();
                    builder.CacheName = Path.GetFileNameWithoutExtension(dialogSaveAs.FileName);
                    // The cache starts with a zero-size bounds rectangle when its configuration is
                    // written.
                    builder.Bounds = new SuperMap.Data.Rectangle2D(0, 0, 0, 0);
                    builder.ToConfigFile(dialogSaveAs.FileName);

                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    // The scene's layer collection and the file's base name are passed to the
                    // toolkit, which returns the name used for the new layer.
                    string name = _RealspaceToolkit.GetAvailableLayer3DName(formScene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(dialogSaveAs.FileName));
                    Layer3D layer3D = formScene.SceneControl.Scene.Layers.Add(dialogSaveAs.FileName, Layer3DType.VectorFile, true, name);
                    Layer3DVectorFile layer3DVectorFile = layer3D as Layer3DVectorFile;
                    var dataType = layer3DVectorFile.DataType;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs when the user confirms the dialog. Setting e.Cancel keeps the dialog open so
        /// another name must be chosen, and the warning names the existing file.
        /// </summary>
        private void SaveFileDialog_FileOkCancel(object sender, CancelEventArgs e)
        {
            SaveFileDialog saveFileDialog = sender as SaveFileDialog;
           
            if (File.Exists(saveFileDialog.FileName))
            {
                e.Cancel = true;
                string error = string.Format(RealspaceViewResources.String_FileExitsError, Path.GetFileName(saveFileDialog.FileName));
                MessageBox.Show(error, RealspaceViewResources.String_NewSceneModelCacheDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
