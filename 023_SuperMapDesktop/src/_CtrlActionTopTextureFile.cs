/*
 * Lets a button pick an image file as the top texture of the current 3D style, and shows that
 * image on the button. UpdateControl loads the existing texture into the button when the action is
 * enabled and the file exists. Run opens a file dialog. Only when a different file is chosen does
 * it store the path in the style, redraw the button and call base Run to apply the style. Enable
 * accepts point, line or fill style layers, and base Enable must agree.
 */
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTopTextureFile : _CtrlActionGeoStyle3D
    {
        public _CtrlActionTopTextureFile(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override void UpdateControl()
        {
            try
            {
                IButton button = this.Caller as IButton;
                // Enable is tested first, so the style's texture path is read only for a suitable
                // layer. When the file is missing, the button keeps whatever image it had.
                if (Enable() == true && File.Exists(CurrentGeoStyle3D.TopTextureFile))
                {
                    // A new Bitmap is built from the file on each refresh.
                    button.Image = new Bitmap(CurrentGeoStyle3D.TopTextureFile);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = RealspaceViewResources.String_SceneScreenPictureFileFilter;
                openFileDialog.Title = RealspaceViewResources.String_SceneImageOverlay;

                // Cancelling the dialog leaves the style and the button unchanged.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Choosing the same path again is an exact string match, so nothing is updated
                    // and base Run is skipped.
                    if (this.CurrentGeoStyle3D.TopTextureFile != openFileDialog.FileName)
                    {
                        CurrentGeoStyle3D.TopTextureFile = openFileDialog.FileName;

                        IButton button = this.Caller as IButton;
                        button.Image = new Bitmap(CurrentGeoStyle3D.TopTextureFile);

                        // The path is set on the style before base Run, so base Run applies the
                        // style that already holds the new texture.
                        base.Run();
                    }
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool success = false;
            // Point, line and fill-style layers enable this action.
            if (this.CurrentLayerStyleType == LayerStyleType.PointStyle
                || this.CurrentLayerStyleType == LayerStyleType.LineStyle
                || this.CurrentLayerStyleType == LayerStyleType.FillStyle)
            {
                success = true;
            }
            // The layer-type test and base Enable must both pass.
            return success && base.Enable();
        }
    }
}
