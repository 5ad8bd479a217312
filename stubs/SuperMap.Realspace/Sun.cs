// Stand-in for the engine's SuperMap.Realspace.Sun: the sun of a scene, held as set; plain, only the members that callers use.
using System;

namespace SuperMap.Realspace
{
    public class Sun
    {
        public bool IsVisible { get; set; }
        public DateTime SunDateTime { get; set; }
        public TimeSpan BaseUtcOffset { get; set; }
        public bool IsPlaying { get; private set; }
        public void StopPlay() { IsPlaying = false; }
        public void Dispose() { }
    }
}
