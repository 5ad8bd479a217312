// Stand-in for the engine's SuperMap.Data.ErrorInfo: plain, only the members that callers use.
namespace SuperMap.Data
{
    public class ErrorInfo
    {
        public string Message { get; set; }
        public string Marker { get; set; }
    }
}
