/*
 * Declares the callback signature for error messages, which takes a single text argument.
 */
namespace SuperMap.Data
{
    public delegate void CloudLicenseErrorOccurredEventHadler(string msg);
}
