using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// A label theme layer that the map-making wizard added to its map, and the label template file it was made from.
    /// </summary>
    internal class ThemeLabelLayer
    {
        public Layer MapLayer { get; set; }

        public string TemplatePath { get; set; }
    }
}
