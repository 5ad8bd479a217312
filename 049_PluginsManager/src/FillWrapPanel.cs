using System;
using System.Windows;
using System.Windows.Controls;

namespace PluginsManager
{
    /// <summary>
    /// Items panel of the tile list: puts as many items in a row as fit at MinItemWidth, then
    /// stretches them to fill the row, never wider than MaxItemWidth. ItemMargin is the gap
    /// between items of a row, RowMargin the gap between rows.
    /// </summary>
    public class FillWrapPanel : Panel
    {
        public static readonly DependencyProperty MinItemWidthProperty = DependencyProperty.Register(
            "MinItemWidth", typeof(double), typeof(FillWrapPanel),
            new FrameworkPropertyMetadata(100D, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty MaxItemWidthProperty = DependencyProperty.Register(
            "MaxItemWidth", typeof(double), typeof(FillWrapPanel),
            new FrameworkPropertyMetadata(double.PositiveInfinity, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty ItemMarginProperty = DependencyProperty.Register(
            "ItemMargin", typeof(double), typeof(FillWrapPanel),
            new FrameworkPropertyMetadata(0D, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty RowMarginProperty = DependencyProperty.Register(
            "RowMargin", typeof(double), typeof(FillWrapPanel),
            new FrameworkPropertyMetadata(0D, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public double MinItemWidth
        {
            get { return (double)GetValue(MinItemWidthProperty); }
            set { SetValue(MinItemWidthProperty, value); }
        }

        public double MaxItemWidth
        {
            get { return (double)GetValue(MaxItemWidthProperty); }
            set { SetValue(MaxItemWidthProperty, value); }
        }

        public double ItemMargin
        {
            get { return (double)GetValue(ItemMarginProperty); }
            set { SetValue(ItemMarginProperty, value); }
        }

        public double RowMargin
        {
            get { return (double)GetValue(RowMarginProperty); }
            set { SetValue(RowMarginProperty, value); }
        }

        private int m_columns = 1;
        private double m_itemWidth;

        protected override Size MeasureOverride(Size availableSize)
        {
            int count = InternalChildren.Count;
            if (double.IsInfinity(availableSize.Width))
            {
                m_columns = Math.Max(count, 1);
                m_itemWidth = double.IsInfinity(MaxItemWidth) ? MinItemWidth : MaxItemWidth;
            }
            else
            {
                m_columns = Math.Max(1, (int)((availableSize.Width + ItemMargin) / (MinItemWidth + ItemMargin)));
                m_itemWidth = Math.Min(MaxItemWidth, Math.Max(0, (availableSize.Width - (m_columns - 1) * ItemMargin) / m_columns));
            }

            double height = 0;
            double rowHeight = 0;
            for (int i = 0; i < count; i++)
            {
                UIElement child = InternalChildren[i];
                child.Measure(new Size(m_itemWidth, double.PositiveInfinity));
                rowHeight = Math.Max(rowHeight, child.DesiredSize.Height);
                if ((i + 1) % m_columns == 0 || i == count - 1)
                {
                    height += rowHeight + (i == count - 1 ? 0 : RowMargin);
                    rowHeight = 0;
                }
            }
            int usedColumns = Math.Min(Math.Max(count, 1), m_columns);
            return new Size(usedColumns * m_itemWidth + (usedColumns - 1) * ItemMargin, height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            int count = InternalChildren.Count;
            double top = 0;
            for (int rowStart = 0; rowStart < count; rowStart += m_columns)
            {
                int rowEnd = Math.Min(rowStart + m_columns, count);
                double rowHeight = 0;
                for (int i = rowStart; i < rowEnd; i++)
                {
                    rowHeight = Math.Max(rowHeight, InternalChildren[i].DesiredSize.Height);
                }
                for (int i = rowStart; i < rowEnd; i++)
                {
                    double left = (i - rowStart) * (m_itemWidth + ItemMargin);
                    InternalChildren[i].Arrange(new Rect(left, top, m_itemWidth, rowHeight));
                }
                top += rowHeight + RowMargin;
            }
            return finalSize;
        }
    }
}
