/*
 * Keeps the form's own scroll bars in step with the layout view and turns bar movement into
 * panning. SetSrollValue runs on load and on each paint while nothing is selected. It maps the
 * layout bounds, grown by half their size and widened to cover the current view, onto integer bar
 * ranges in layout units. The scroll handlers ignore the bar's new value and instead move the
 * layout center by one SmallChange or LargeChange through scroll.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.UI;
using DesktopResources = SuperMap.Desktop.Properties.LayoutViewResources;
using Rectangle = SuperMap.Data.Rectangle2D;
using System.Drawing.Printing;

namespace SuperMap.Desktop
{
    public partial class FormLayout
    {
        #region 滚动条相关

        // layoutControl中的paint事件处理函数
        // 横向滚动条的范围：地图的跨度大约为画布滚动范围的2/3以上
        // 纵向滚动条的范围：地图的跨度大约为画布滚动范围的2/3以上
        private void m_mapLayoutControl_Paint(object sender, PaintEventArgs e)
        {
            // The bars are not recalculated while any element is selected.
            if (this.MapLayoutControl.MapLayout.Selection == null || this.MapLayoutControl.MapLayout.Selection.Count == 0)
            {
                SetSrollValue();
            }
        }

        /// <summary>
        /// 设置水平和垂直的滚动条的极值、当前值、变化的尺度以及y是否可见，x是否可见标志量；
        /// </summary>
        private void SetSrollValue()
        {
            Rectangle viewBounds = this.MapLayoutControl.MapLayout.ViewBounds;
            Rectangle mapLayoutBounds = this.MapLayoutControl.MapLayout.Bounds;
            m_targetRect = new Rectangle(mapLayoutBounds.Left - mapLayoutBounds.Width / 2,
                mapLayoutBounds.Bottom - mapLayoutBounds.Height / 2, mapLayoutBounds.Right + mapLayoutBounds.Width / 2,
                mapLayoutBounds.Top + mapLayoutBounds.Height / 2);

            #region 水平滚动条极值
            double sizeWidth = m_targetRect.Width;
            double rectWidth = viewBounds.Width;
            Rectangle rect = m_targetRect;
            // When the view already covers the whole target extent, the bar collapses to 0..0.
            if (viewBounds.Contains(m_targetRect))
            {
                m_hScrollBar.Minimum = 0;
                m_hScrollBar.Maximum = (int)0;
                m_hScrollBar.Value = (int)0;
            }
            else
            {
                m_hScrollBar.Minimum = Int32.MinValue;
                m_hScrollBar.Maximum = Int32.MaxValue;
                // The range grows to include the view on one side only. Example: target -50..150
                // with view -80..20 gives -80..150, value -80, SmallChange 230/50 = 4 and
                // LargeChange equal to the view width, 100.
                if (viewBounds.Left < rect.Left)
                    rect.Left = viewBounds.Left;
                else if (viewBounds.Right > rect.Right)
                    rect.Right = viewBounds.Right;

                m_hScrollBar.Minimum = (int)rect.Left;
                m_hScrollBar.Maximum = (int)rect.Right;

                m_hScrollBar.Value = (int)viewBounds.Left;
                m_hScrollBar.SmallChange = (m_hScrollBar.Maximum - m_hScrollBar.Minimum) / 50;
                m_hScrollBar.LargeChange = (int)viewBounds.Width;
            }
            #endregion

            #region 垂直滚动条极值
            double sizeHeight = m_targetRect.Height;
            double rectHeight = viewBounds.Height;
            if (viewBounds.Contains(m_targetRect))
            {
                m_vScrollBar.Minimum = 0;
                m_vScrollBar.Maximum = 0;
                m_vScrollBar.Value = 0;
            }
            else
            {
                m_vScrollBar.Minimum = Int32.MinValue;
                m_vScrollBar.Maximum = Int32.MaxValue;
                // Vertical values are negated because bar values grow downward while layout Y
                // grows upward: top 150 and bottom -50 give the range -150..50, and a view top of
                // 100 gives value -100.
                if (viewBounds.Top > rect.Top)
                    rect.Top = viewBounds.Top;
                else if (viewBounds.Bottom < rect.Bottom)
                    rect.Bottom = viewBounds.Bottom;

                //最大最小值的设定，不要做数学处理，因为利用fromST转换会出错
                m_vScrollBar.Minimum = -(int)rect.Top;
                m_vScrollBar.Maximum = -(int)rect.Bottom;
                m_vScrollBar.Value = -(int)viewBounds.Top;
                m_vScrollBar.SmallChange = (m_vScrollBar.Maximum - m_vScrollBar.Minimum) / 50;
                m_vScrollBar.LargeChange = (int)viewBounds.Height;
            }
            #endregion
        }

        // 垂直滚动条的处理函数
        private void m_vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            int scrollAmount = 0;
            if (e.Type == ScrollEventType.ThumbTrack || e.Type == ScrollEventType.SmallIncrement
                || e.Type == ScrollEventType.SmallDecrement)
            {
                // Thumb drags and arrow clicks move one SmallChange in the drag direction, however
                // far the thumb went; page clicks move one LargeChange. Other event types give 0,
                // which only refreshes.
                if (e.NewValue > e.OldValue)
                    scrollAmount = m_vScrollBar.SmallChange;
                else
                    scrollAmount = -m_vScrollBar.SmallChange;
            }
            else if (e.Type == ScrollEventType.ThumbTrack || e.Type == ScrollEventType.LargeIncrement
                || e.Type == ScrollEventType.LargeDecrement)
            {
                if (e.NewValue > e.OldValue)
                    scrollAmount = m_vScrollBar.LargeChange;
                else
                    scrollAmount = -m_vScrollBar.LargeChange;
            }

            // A positive amount means downward, which scroll turns into a lower center Y.
            scroll(0, scrollAmount);   // 垂直移动
        }

        //水平滚动条的处理函数
        private void m_hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            int scrollAmount = 0;
            if (e.Type == ScrollEventType.ThumbTrack || e.Type == ScrollEventType.SmallIncrement
                || e.Type == ScrollEventType.SmallDecrement)
            {
                if (e.NewValue > e.OldValue)
                    scrollAmount = m_hScrollBar.SmallChange;
                else
                    scrollAmount = -m_hScrollBar.SmallChange;
            }
            else if (e.Type == ScrollEventType.ThumbTrack || e.Type == ScrollEventType.LargeIncrement
                || e.Type == ScrollEventType.LargeDecrement)
            {
                if (e.NewValue > e.OldValue)
                    scrollAmount = m_hScrollBar.LargeChange;
                else
                    scrollAmount = -m_hScrollBar.LargeChange;
            }

            scroll(scrollAmount, 0);   // 水平移动
        }

        /// <summary>
        /// 滚动条的滚动
        /// </summary>
        /// <param name="hDistance">横向滚动的距离</param>
        /// <param name="vDistance">纵向滚动的距离</param>
        private void scroll(int hDistance, int vDistance)
        {
            // Distances are in layout units because the bar ranges come from layout coordinates: a
            // 4-unit downward step moves the center from y 100 to 96.
            Point2D p = this.MapLayoutControl.MapLayout.Center;
            p.Offset(hDistance, -vDistance);
            this.MapLayoutControl.MapLayout.Center = p;
            this.MapLayoutControl.MapLayout.Refresh();
        }

        #endregion
    }
}
