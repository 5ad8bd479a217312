// Stands in for DevAge.Drawing.VisualElements.IButton (DevAge library not available): a background drawn as a button.
namespace DevAge.Drawing.VisualElements
{
    internal interface IButton : IBackground
    {
        ButtonStyle Style { get; set; }
    }
}
