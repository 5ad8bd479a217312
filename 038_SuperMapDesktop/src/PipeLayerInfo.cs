/*
 * Pairs the pipe layer used for edges with the pipe layer used for nodes. The constructor insists
 * both are given, but the setters afterwards accept any value, null included.
 */
using System;

namespace SuperMap.Desktop
{
    internal class PipeLayerInfo
    {
        private PipeLayer m_nodeLayer = null;
        private PipeLayer m_edgeLayer = null;

        public PipeLayer NodeLayer
        {
            get
            {
                return m_nodeLayer;
            }
	        set
            {
            	m_nodeLayer = value;
            }
        }

        public PipeLayer EdgeLayer
        {
            get
            {
                return m_edgeLayer;
            }
	        set
            {
            	m_edgeLayer = value;
            }
        }

        /// <summary>
        /// Takes the edge layer first and the node layer second, the reverse of the property order.
        /// Either argument being null throws ArgumentNullException.
        /// </summary>
        public PipeLayerInfo(PipeLayer pipeEdgeLayer, PipeLayer pipeNodeLayer)
        {
            if (pipeEdgeLayer == null || pipeNodeLayer== null)
            {
                throw new ArgumentNullException();
            }
            m_edgeLayer=pipeEdgeLayer;
            m_nodeLayer=pipeNodeLayer;
        }
    }
}
