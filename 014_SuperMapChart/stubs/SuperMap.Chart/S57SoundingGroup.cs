// Stand-in for the native half of SuperMap.Chart.S57SoundingGroup (part 014): no sounding is stored without the engine, so depths read 0 and writes fail.
namespace SuperMap.Chart
{
    public partial class S57SoundingGroup
    {
        private unsafe double GetSoundingDepth(UGC.UGS57EditDatasetGroup* pGroup, int id) { return 0; }
        private unsafe bool SetSoundingDepth(UGC.UGS57EditDatasetGroup* pGroup, int id, double depth) { return false; }
    }
}
