/*
 * Event data that carries one Feature3D, fixed by the constructor and exposed to handlers only
 * through a read-only property.
 */
using System;
using SuperMap.Realspace;
namespace SuperMap.Desktop.UI
{
    internal class KMLFeature3DChangedEventArgs : EventArgs
    {
        private Feature3D m_feature3D = null;

        /// <summary>
        /// A null feature is stored unchecked and later returned as null.
        /// </summary>
        public KMLFeature3DChangedEventArgs(Feature3D feature3D)
        {
            this.m_feature3D = feature3D;
        }

        public Feature3D Feature3D
        {
            get
            {
                return this.m_feature3D;
            }
        }
    }
}
