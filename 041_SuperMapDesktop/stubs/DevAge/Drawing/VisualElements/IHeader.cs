// Stands in for DevAge.Drawing.VisualElements.IHeader (DevAge library not available): a background drawn as a header.
namespace DevAge.Drawing.VisualElements
{
    internal interface IHeader : IBackground
    {
        ControlDrawStyle Style { get; set; }
    }
}
