// Stand-in for the engine's SuperMap.Realspace.Theme3DGraphTextFormat: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum Theme3DGraphTextFormat
    {
        CAPTION,
        VALUE,
        PERCENT,
        REALVALUE,
        CAPTIONPERCENT,
        CAPTIONVALUE,
        CAPTION_REALVALUE,
        CAPTION_PERCENT = CAPTIONPERCENT
    }
}
