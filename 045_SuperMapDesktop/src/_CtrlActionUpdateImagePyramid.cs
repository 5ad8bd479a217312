/*
 * Provides a menu command that opens the image-pyramid update dialog modally. The command is
 * enabled only while the workspace holds at least one datasource that is not read-only. Failures
 * while opening the dialog are reported through the application's output window.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionUpdateImagePyramid : CtrlAction
    {
        
        public _CtrlActionUpdateImagePyramid()
        {  
        }

        /// <summary>
        /// Forwards caller and formClass unchanged to the CtrlAction base constructor.
        /// </summary>
        public _CtrlActionUpdateImagePyramid(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Ö´ÐÐ¶Ô»°¿ò
        /// </summary>
        public override void Run()
        {
            try
            {
                _FormUpdateImagePyramid pyramidForm = new _FormUpdateImagePyramid();
                pyramidForm.ShowDialog();
            }
            catch( Exception ex)
            {
                // Writes only the stack trace, without the InfoType argument that the new-dataset
                // command passes.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

        }

        /// <summary>
        /// »ñÈ¡ÃüÁîÊÇ·ñ¿ÉÓÃµÄÖµ
        /// </summary>
        /// <returns>×Ö·û´®</returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Stops at the first writable datasource. An empty collection, or any exception,
                // leaves the command disabled.
                foreach (SuperMap.Data.Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch
            {
                // ignored
            }

            return enable;
        }
    }
}
