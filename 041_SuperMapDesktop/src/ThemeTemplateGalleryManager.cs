/*
 * Builds a template gallery attached to a drop-down button, or returns null when no button is
 * given.
 */
namespace SuperMap.Desktop
{
    internal class ThemeTemplateGalleryManager
    {
        /// <summary> 
        /// 根据参数创建模板管理样式
        /// </summary> 
        /// <param name="parent">按钮</param>
        /// <param name="templateFolderPath">模板文件夹</param>
        /// <param name="title">标题</param>
        public static SuperMap.Desktop.UI.IThemeTemplateGallery CreateThemeTemplateGallery(IButtonDropDown parent, string templateFolderPath, string title)
        {
            _ThemeTemplateGallery gallery = null;
            if (parent != null)
            {
                gallery = new _ThemeTemplateGallery();
                // Parent is assigned first because it hooks the gallery into the button's
                // drop-down; the folder and title set after it are only read when the list opens.
                gallery.Parent = parent;
                gallery.TemplateFolderPath = templateFolderPath;
                gallery.Title = title;
            }
            return gallery;
        }
    }
}
