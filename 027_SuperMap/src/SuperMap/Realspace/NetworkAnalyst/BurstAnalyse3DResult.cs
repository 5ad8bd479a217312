/*
 * Holds three integer arrays from a 3D burst analysis, set only at construction and returned by
 * getter-only properties as the same array references.
 */
namespace SuperMap.Realspace.NetworkAnalyst
{
	public class BurstAnalyse3DResult
	{
		private int[] m_normalNodes;

		private int[] m_criticalNodes;

		private int[] m_edges;

		public int[] CriticalNodes
		{
			get
			{
				return m_criticalNodes;
			}
		}

		public int[] NormalNodes
		{
			get
			{
				return m_normalNodes;
			}
		}

		public int[] Edges
		{
			get
			{
				return m_edges;
			}
		}

		/// <summary>
		/// Internal, so only this assembly creates results; arrays are stored as given, without
		/// copying or null checks.
		/// </summary>
		internal BurstAnalyse3DResult(int[] criticalNodes, int[] normalNodes, int[] edges)
		{
			m_criticalNodes = criticalNodes;
			m_normalNodes = normalNodes;
			m_edges = edges;
		}
	}
}
