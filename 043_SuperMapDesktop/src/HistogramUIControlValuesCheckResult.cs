/*
 * Wraps a histogram value check's error messages and derives whether the values passed.
 */
namespace SuperMap.Desktop
{
    internal class HistogramUIControlValuesCheckResult
    {
        public HistogramUIControlValuesCheckResult(string[] errorMessage)
        {
            ErrorMessage = errorMessage;
            // Passes when messages are null or empty; one message fails it.
            Available = errorMessage == null || errorMessage.Length <= 0;
        }
        public bool Available { get; private set; }
        public string[] ErrorMessage { get; private set; }
    }
}
