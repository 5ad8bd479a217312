/*
 * Splits a quadtree node's grid range into four child ranges of about half the height and half the
 * width, and hands root creation to ProportioanteSizeNodeDivider. CreateSubNodes reads the
 * parent's bounds, leaves nodes of 10 or fewer cells without children, and otherwise adds four
 * QuadTreeNode objects that tile the parent range exactly.
 */
using System;

namespace QuadTreeLib
{
    /// <summary>
    /// 半面积的分割器
    /// </summary>
    internal class HalfSizeNodeDivider : IQuadTreeNodeDivider
    {
        /// <summary>
        /// 创建新的四叉树节点
        /// </summary>
        /// <param name="currentRoot"></param>
        /// <returns></returns>
        public QuadTreeNode CreateNewRoot(QuadTreeNode currentRoot)
        {
            //直接用比例分割的分割器创建
            return new ProportioanteSizeNodeDivider().CreateNewRoot(currentRoot);
        }

        /// <summary>
        /// 创建子结点
        /// </summary>
        /// <param name="parentNode"></param>
        public void CreateSubNodes(QuadTreeNode parentNode)
        {
            //节点覆盖的区域
            SourceGrid.Range originRange = parentNode.Bounds;
            int rowStart = originRange.Start.Row;
            int colStart = originRange.Start.Column;

            // Integer division sends the extra row or column of an odd size to the bottom or right
            // children: 5 rows gives top children 2 rows and bottom children 5 - 2 = 3.
            int rowCount = (originRange.RowsCount) / 2;
            int colCount = (originRange.ColumnsCount) / 2;
 
            // A range of 10 or fewer cells, such as 3 x 3 = 9, stays a leaf and gets no children.
            if (originRange.ColumnsCount * parentNode.Bounds.RowsCount <= 10)
            {
                return;
            }

            #region 创建新结点
            // Each child gets the parent's Depth value unchanged and the parent's QuadTree.
            int depth = parentNode.Depth;
            QuadTree parentTree = parentNode.QuadTree;

            //添加四个节点
            //左上角
            parentNode.Nodes.Add(new QuadTreeNode(SourceGrid.Range.From(originRange.Start, rowCount, colCount), depth, parentTree));

            //右上角
            parentNode.Nodes.Add(new QuadTreeNode(SourceGrid.Range.From(new SourceGrid.Position(rowStart, colStart + colCount), rowCount, originRange.ColumnsCount - colCount), depth, parentTree));

            //左下角
            parentNode.Nodes.Add(new QuadTreeNode(SourceGrid.Range.From(new SourceGrid.Position(rowStart + rowCount, colStart), originRange.RowsCount - rowCount, colCount), depth, parentTree));

            //右下角
            parentNode.Nodes.Add(new QuadTreeNode(SourceGrid.Range.From(new SourceGrid.Position(rowStart + rowCount, colStart + colCount), originRange.RowsCount - rowCount, originRange.ColumnsCount - colCount), depth, parentTree));
            #endregion
        }
    }
}
