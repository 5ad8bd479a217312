// Stand-in for the engine's SuperMap.Data.TextureRepeatMode: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum TextureRepeatMode
    {
        RepeatTimes,
        RealSize,
        UI_REPEATTIMES = RepeatTimes,
        UI_REALSIZE = RealSize
    }
}
