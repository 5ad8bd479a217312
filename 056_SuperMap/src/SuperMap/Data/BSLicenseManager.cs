/*
 * Declares two callback signatures, one for information and one for error messages, each taking a
 * single text argument.
 */
namespace SuperMap.Data
{
    public delegate void BSLicenseInfoEventHadler(string msg);

    public delegate void BSLicenseErrorOccurredEventHadler(string msg);
}
