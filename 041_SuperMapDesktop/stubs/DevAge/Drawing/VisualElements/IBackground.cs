// Stands in for DevAge.Drawing.VisualElements.IBackground (DevAge library not available): a visual element drawn behind the content.
using System.Drawing;

namespace DevAge.Drawing.VisualElements
{
    internal interface IBackground : IVisualElement
    {
        RectangleF GetBackgroundContentRectangle(MeasureHelper measure, RectangleF backGroundArea);
        SizeF GetBackgroundExtent(MeasureHelper measure, SizeF contentSize);
    }
}
