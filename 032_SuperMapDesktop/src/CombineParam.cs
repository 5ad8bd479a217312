/*
 * Holds the settings for an eliminate run on a vector dataset: the source dataset, a vertex
 * tolerance, a polygon area tolerance, an EliminateMode and a flag for deleting single regions.
 * The constructor fills both tolerances from the dataset's default tolerance and sets the mode to
 * area-based, and every property is a plain read-write field with no checks.
 */
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
namespace SuperMap.Desktop
{
    internal class CombineParam
    {
        private DatasetVector m_sourceDataset;
        private double m_vertexTolerance;
        private double m_polygonAreaTolerance;

        private EliminateMode m_eliminateMode;
        private bool m_isDeleteSingleRegion;

        public CombineParam(DatasetVector dataset)
        {
            // With a null dataset both tolerances stay at 0.0, the double default, until the
            // caller sets them.
            if (dataset!=null)
            {
                // GetDefaultTolerance is called once for each of the two tolerance values.
                m_vertexTolerance = _Toolkit.GetDefaultTolerance(dataset).NodeSnap;
                m_polygonAreaTolerance = _Toolkit.GetDefaultTolerance(dataset).SmallPolygon;
            }
            // The mode and flag defaults below apply whether or not the dataset was null.
            m_sourceDataset = dataset;
            m_eliminateMode = EliminateMode.EliminateByArea;
            m_isDeleteSingleRegion = false;
        }

        public DatasetVector SourceDataset
        {
            get { return m_sourceDataset; }
            // Setting a new dataset does not recompute the tolerances, which still come from the
            // dataset given to the constructor.
            set { m_sourceDataset = value; }
        }

        public double VertexTolerance
        {
            get { return m_vertexTolerance; }
            set { m_vertexTolerance = value; }
        }

        public double PolygonAreaTolerance
        {
            get { return m_polygonAreaTolerance; }
            set { m_polygonAreaTolerance = value; }
        }       

        public SuperMap.Analyst.SpatialAnalyst.EliminateMode Mode
        {
            get { return this.m_eliminateMode; }
            set { this.m_eliminateMode = value; }
        }

        public bool IsDeleteSingleRegion
        {
            get { return this.m_isDeleteSingleRegion; }
            set { this.m_isDeleteSingleRegion = value; }
        }

    }
}
