/*
 * Keeps a SuperMap.UI Action together with a TrackMode, both set once by the constructor and
 * exposed only through read-only properties, so the pair cannot change after creation.
 */
using System;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class MapsStateStore
    {
        #region Fields

        private SuperMap.UI.Action m_action;
        private SuperMap.UI.TrackMode m_trackMode;
        #endregion

        #region Constructors

        /// <summary>
        /// The arguments are stored as given, without checks, and the properties return them
        /// unchanged.
        /// </summary>
        internal MapsStateStore(SuperMap.UI.Action action, SuperMap.UI.TrackMode trackMode)
        {
            m_action = action;
            m_trackMode = trackMode;
        }

        #endregion

        #region Properties

        internal SuperMap.UI.Action Action
        {
            get { return m_action; }
        }

        internal SuperMap.UI.TrackMode TrackMode
        {
            get { return m_trackMode; }
        }

        #endregion
    }
}
