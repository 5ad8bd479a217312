/*
 * Pairs a Point2D location with an integer count, which defaults to 1 when none is given; both are
 * plain read-write properties with no validation.
 */
namespace SuperMap.Analyst.SpatialAnalyst {
    using SuperMap.Data;
    public class StatisticsPoint{
        private Point2D m_pnt;
        private int m_statisticsCount;
        public StatisticsPoint(Point2D pnt, int statisticsCount){
            m_pnt = pnt;
            m_statisticsCount = statisticsCount;
        }

        public StatisticsPoint(Point2D pnt){
            m_pnt = pnt;
            m_statisticsCount = 1;
        }

        /// <summary>
        /// The point is left at its field default until assigned.
        /// </summary>
        public StatisticsPoint(){
            m_statisticsCount = 1;
        }

        public Point2D Point{
            get{
                return m_pnt;
            }
            set{
                m_pnt = value;
            }
        }

        public int StatisticsCount{
            get{
                return m_statisticsCount;
            }
            set{
                m_statisticsCount = value;
            }
        }
    }
}
