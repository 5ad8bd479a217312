/*
 * Map tree view template that adds nothing to its base _TreeViewTemplate.
 */
namespace SuperMap.Desktop
{
    internal class _TreeViewTemplateMap : SuperMap.Desktop.UI._TreeViewTemplate
    {

        public _TreeViewTemplateMap()
        {
        }
    }
}
