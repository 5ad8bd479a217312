// Stands in for DevAge.ComponentModel.ConvertingObjectEventHandler (DevAge library not available).
namespace DevAge.ComponentModel
{
    internal delegate void ConvertingObjectEventHandler(object sender, ConvertingObjectEventArgs e);
}
