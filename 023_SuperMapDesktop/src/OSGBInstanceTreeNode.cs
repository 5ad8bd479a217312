/*
 * A Windows Forms tree node that shows an OSGB file layer by its caption, using image index 2
 * whether selected or not. It can also carry one instance of that layer.
 */
using System.Windows.Forms;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	internal class OSGBInstanceTreeNode : TreeNode
	{
        /// <summary>
        /// Leaves Instance null. Only the two-argument constructor sets it.
        /// </summary>
        public OSGBInstanceTreeNode(Layer3DOSGBFile layer)
            : base(layer.Caption)
		{
			ImageIndex = 2;
			SelectedImageIndex = 2;

			Layer = layer;
		}

        public OSGBInstanceTreeNode(Layer3DOSGBFile layer, OSGBInstance instance)
            : base(layer.Caption)
        {
            ImageIndex = 2;
            SelectedImageIndex = 2;

            Layer = layer;
            Instance = instance;
        }

        public OSGBInstance Instance { get; set; }

        public Layer3DOSGBFile Layer { get; set; }
    }
}
