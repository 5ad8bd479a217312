// Stands in for DevAge.Drawing.CheckBoxState (DevAge library not available): state of a drawn check box.
namespace DevAge.Drawing
{
    internal enum CheckBoxState
    {
        Undefined,
        Checked,
        Unchecked
    }
}
