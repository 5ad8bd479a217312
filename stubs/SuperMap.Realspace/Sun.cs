// Stand-in for the engine's SuperMap.Realspace.Sun: the sun of a scene, held as set; plain, only the members that callers use.
using System;

namespace SuperMap.Realspace
{
    public class Sun
    {
        public bool IsVisible { get; set; }
        // A new sun stands at the time it is made, in the machine's time zone.
        public DateTime SunDateTime { get; set; } = DateTime.Now;
        public TimeSpan BaseUtcOffset { get; set; } = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
        public bool IsPlaying { get; private set; }
        public void StopPlay() { IsPlaying = false; }
        public void Dispose() { }
    }
}
