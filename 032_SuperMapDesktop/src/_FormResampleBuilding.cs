using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Resamples a dataset of building regions in place: corner keeping by default, so that the angles of the outlines
    /// stay, or the bend and general resample types.
    /// </summary>
    internal class _FormResampleBuilding : _FormResamplePound
    {
        public _FormResampleBuilding()
            : base(Properties.DataProcessResources.String_ResampleBuilding, new DatasetType[] { DatasetType.Region }, ResampleType.Angle, ResampleType.Bend, ResampleType.Generalize)
        {
        }
    }
}
