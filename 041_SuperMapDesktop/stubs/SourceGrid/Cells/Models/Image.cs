// Stands in for SourceGrid.Cells.Models.Image (grid library not available): a fixed picture shown in a cell.
namespace SourceGrid.Cells.Models
{
    internal class Image : IImage
    {
        private System.Drawing.Image m_image;

        public Image()
        {
        }

        public Image(System.Drawing.Image image)
        {
            m_image = image;
        }

        public System.Drawing.Image ImageValue
        {
            get { return m_image; }
            set { m_image = value; }
        }

        public System.Drawing.Image GetImage(CellContext cellContext)
        {
            return m_image;
        }
    }
}
