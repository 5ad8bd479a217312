/*
 * A tree node that starts with the "Visible" image in both states and whose clone keeps only its
 * text.
 */
namespace SuperMap.Desktop
{
    using System.Windows.Forms;

    internal class TargetPointTreeNode : TreeNode
    {
        public TargetPointTreeNode(string text) : base(text)
        {
            base.ImageKey = "Visible";
            base.SelectedImageKey = "Visible";
        }

        public override object Clone()
        {
            return new TargetPointTreeNode(base.Text);
        }
    }
}
