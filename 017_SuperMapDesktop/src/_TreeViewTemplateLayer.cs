/*
 * Empty subclass of the UI tree-view template that adds no members of its own.
 */
using System.Windows.Forms;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	class _TreeViewTemplateLayer : UI._TreeViewTemplate
	{
		public _TreeViewTemplateLayer()
		{
		}
	}
}
