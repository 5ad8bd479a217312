// Stands in for DevAge.ComponentModel.ConvertingStatus (DevAge library not available): outcome of a custom value conversion.
namespace DevAge.ComponentModel
{
    internal enum ConvertingStatus
    {
        Converting,
        Completed,
        Error
    }
}
