/*
 * Orders tree nodes by their position among their siblings, placing null before any node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _TreeNodeCompare : IComparer<TreeNode>
    {
        public int Compare(TreeNode x, TreeNode y)
        {
            int nCompare = 0;
            if (x == null)
            {
                if (y == null)
                {
                    nCompare = 0;
                }
                else
                {
                    nCompare = -1;
                }
            }
            else if (y == null)
            {
                nCompare = 1;
            }
            else
            {
                // Example: indexes 2 and 5 give -3, so the first node sorts earlier.
                nCompare = x.Index - y.Index;
            }

            return nCompare;
        }
    }
}
