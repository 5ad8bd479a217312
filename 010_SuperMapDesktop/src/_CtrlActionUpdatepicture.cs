/*
 * Replaces the selected element in the active layout window with an image file picked in a dialog.
 * Run fetches the geometry of the first selected element, shows the picture dialog and, when the
 * chosen path exists, builds a new GeoPicture. That picture either reuses the old bounds or, with
 * original size chosen, takes the image's pixel size from the old bottom-left corner, and is then
 * written to that element. Enable permits the action only in a layout window with at most one
 * selected element.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 更新图片功能类，用来更新排版中选中的图片
    /// </summary>
    internal class _CtrlActionUpdatepicture : CtrlAction
    {
        /// <summary>
        /// Static, so the original-size choice carries over to the next dialog across runs and
        /// instances.
        /// </summary>
        private static bool s_beforeOriginalState;
        private FormLayout m_formLayout;

        public _CtrlActionUpdatepicture(IBaseItem caller, IForm formclass)
            : base(caller, formclass)
        {
        }

        public override void Run()
        {
            m_formLayout = Application.ActiveForm as FormLayout;
            try
            {
                LayoutSelection layoutSelection = ((SuperMap.UI.MapLayoutControl)m_formLayout.MapLayoutControl).MapLayout.Selection;
                GeoPicture geoPictureNew = null;
                ((SuperMap.UI.MapLayoutControl)m_formLayout.MapLayoutControl).MapLayout.Elements.SeekID(layoutSelection[0]);
                Geometry geo = ((SuperMap.UI.MapLayoutControl)m_formLayout.MapLayoutControl).MapLayout.Elements.GetGeometry();
                _FormPictureSelect pictureSelect = new _FormPictureSelect();

                pictureSelect.IsOriginalSize = s_beforeOriginalState;
                pictureSelect.ShowDialog();
                s_beforeOriginalState = pictureSelect.IsOriginalSize;
                if (File.Exists(pictureSelect.Path))
                {
                    geoPictureNew = new GeoPicture(pictureSelect.Path, geo.Bounds, 0);
                    if (pictureSelect.IsOriginalSize)
                    {
                        Image image = Image.FromFile(pictureSelect.Path);
                        // For an 800 by 600 image and old bounds with left 10 and bottom 20, the
                        // new bounds start at (10, 20) and are 800 wide and 600 high.
                        Rectangle2D bound = new Rectangle2D(new Point2D(geo.Bounds.Left, geo.Bounds.Bottom), image.Width, image.Height);
                        geoPictureNew = new GeoPicture(pictureSelect.Path, bound, 0);
                        image.Dispose();
                    }
                    ((SuperMap.UI.MapLayoutControl)m_formLayout.MapLayoutControl).MapLayout.Elements.SetGeometry(geoPictureNew);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool isEnable = true;
            m_formLayout = Application.ActiveForm as FormLayout;
            if (m_formLayout == null)
            {
                return false;
            }
            LayoutSelection layoutSelection = ((SuperMap.UI.MapLayoutControl)m_formLayout.MapLayoutControl).MapLayout.Selection;
            // With zero or one selected element the action stays enabled.
            if (layoutSelection.Count > 1)
            {
                isEnable = false;
            }

            return isEnable;
        }
    }
}
