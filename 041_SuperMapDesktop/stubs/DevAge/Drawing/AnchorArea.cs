// Stands in for DevAge.Drawing.AnchorArea (DevAge library not available): where a visual element is placed in its area.
namespace DevAge.Drawing
{
    internal class AnchorArea
    {
        private readonly ContentAlignment m_alignment;
        private readonly bool m_alignWithOthers;

        public AnchorArea(ContentAlignment alignment, bool alignWithOthers)
        {
            m_alignment = alignment;
            m_alignWithOthers = alignWithOthers;
        }

        public ContentAlignment Alignment { get { return m_alignment; } }
        public bool AlignWithOthers { get { return m_alignWithOthers; } }
    }
}
