/*
 * Scene edit-options button. Run pops up the options control under the mouse cursor inside a fresh
 * drop-down, and Enable allows the button only while the active scene form has an active editable
 * layer.
 */
using System;
using SuperMap.Data;
using SuperMap.Realspace;
using System.Windows.Forms;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneEditOption : CtrlAction
    {
        /// <summary>
        /// The constructor creates one control and every Run reuses it, so Run calls
        /// RefreshOptionsControlState to update its state before hosting it in a new drop-down.
        /// </summary>
        private _SceneDrawOptionsControl m_optiaonsControl;
        public _CtrlActionSceneEditOption(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_optiaonsControl = new _SceneDrawOptionsControl();
        }

        public override void Run()
        {
            try
            {
                this.m_optiaonsControl.RefreshOptionsControlState();
                ToolStripControlHost toolStripHost = new ToolStripControlHost(this.m_optiaonsControl);
                toolStripHost.Font = ThemeStyleWrap.GetRibbonFont();
                ToolStripDropDown contextMenu = new ToolStripDropDown();
                contextMenu.Items.Add(toolStripHost);
                contextMenu.Show(Cursor.Position);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                // When the active form is not a scene, formScene is null, the member access on the
                // next line throws, and the catch leaves the result false.
                IFormScene formScene = Application.ActiveForm as IFormScene;
                Layer3D layer3D = formScene.SceneControl.ActiveEditableLayer;
                if (layer3D != null)
                {
                    isEnable = true;
                }
            }
            catch
            {
            }
            return isEnable;
        }
    }
}
