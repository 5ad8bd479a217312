/*
 * Extends NetElement with a service distance that starts at 100 and can be read or replaced
 * through a property.
 */
using System;

namespace SuperMap.Desktop
{
    internal class NetElementServiceArea : NetElement
    {
        private double m_serveiceDitance;
        public NetElementServiceArea(String name, NetInstance netInstance)
            : base(name, netInstance)
        {
           
            m_serveiceDitance = 100;
        }

        /// <summary>
        /// The setter stores any value, including zero, negative or NaN, without checking it.
        /// </summary>
        public double ServeiceDitance
        {
            set
            {
                m_serveiceDitance = value;
            }
            get
            {
                return m_serveiceDitance;
            }
        }
    }
}
