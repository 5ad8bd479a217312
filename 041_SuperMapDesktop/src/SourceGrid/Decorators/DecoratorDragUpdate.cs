/*
 * Draws drag-update feedback over a SuperGrid. It puts a small black square at the bottom-right
 * corner of the source range and a gray dashed outline around the target range. Both methods look
 * up the DragUpdateModel from the grid's model on every call instead of keeping a reference, so
 * they follow whatever ranges the model holds at that moment. When no such model is found,
 * IntersectWith reports false and Draw paints nothing. Exceptions are caught, and their stack
 * traces are written to the application output as exception entries.
 */
using System;
using SourceGrid;
using System.Drawing;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;

namespace SourceGrid.Decorators
{
    internal class DecoratorDragUpdate : DecoratorBase
    {
        private SuperGrid m_superGrid;

        public DecoratorDragUpdate(SuperGrid grid)
        {
            m_superGrid = grid;
        }

        public override bool IntersectWith(Range range)
        {
            bool result = false;
            try
            {
                DragUpdateModel dragUpdateModel = m_superGrid.Model.FindModel(typeof(DragUpdateModel)) as DragUpdateModel;

                if (dragUpdateModel != null)
                {
                    // A range counts as affected if it touches either the source or the target, so
                    // both areas take part in the repaint.
                    result = dragUpdateModel.SourceRange.IntersectsWith(range) || dragUpdateModel.TargetRange.IntersectsWith(range);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        public override void Draw(RangePaintEventArgs e)
        {
            try
            {
                DragUpdateModel dragUpdateModel = m_superGrid.Model.FindModel(typeof(DragUpdateModel)) as DragUpdateModel;

                if (dragUpdateModel != null)
                {
                    Range range = dragUpdateModel.SourceRange;

                    if (range != Range.Empty)
                    {

                        Rectangle rect = e.Grid.RangeToRectangle(range);

                        // This is a 5 by 5 pixel square inside the range's bottom-right corner.
                        // For example, a rectangle at (100,40) of size 80x20 gives a square at
                        // (175,55).
                        Rectangle target = new Rectangle(rect.Location.X + rect.Width - 5, rect.Location.Y + rect.Height - 5, 5, 5);

                        Region region = new Region(target);

                        e.GraphicsCache.Graphics.FillRegion(Brushes.Black, region);
                    }


                    Range rangeTarge = dragUpdateModel.TargetRange;

                    if (rangeTarge != Range.Empty)
                    {

                        Rectangle rect = e.Grid.RangeToRectangle(rangeTarge);

                        // The pen is taken from the graphics cache rather than created, so it is
                        // not disposed here.
                        Pen pen = e.GraphicsCache.PensCache.GetPen(Color.Gray, 2.0f, System.Drawing.Drawing2D.DashStyle.Dash);

                        e.GraphicsCache.Graphics.DrawRectangle(pen, rect);
                    }
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }
    }
}
