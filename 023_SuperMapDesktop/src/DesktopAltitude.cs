/*
 * Holds an altitude setting as two parts, a mode (Clamp, Absolute and Relative are the values
 * handled) and an underground flag, and converts it to and from the scene's AltitudeMode. The Fill
 * overloads set one or both parts, or split an AltitudeMode back into them. The AltitudeMode
 * getter combines the two parts again. A new instance starts as Clamp with the flag off.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 用于表示关系图层的高度值类型
    /// </summary>
    internal class DesktopAltitude
    {
        private DesktopAltitudeMode m_desktopAltitudeMode;
        /// <summary>
        /// Only matters for Absolute and Relative; the getter ignores it when the mode is Clamp.
        /// </summary>
        private bool m_isUseUnderMode;

        public DesktopAltitudeMode DesktopAltitudeMode
        {
            get
            {
                return m_desktopAltitudeMode;
            }
        }

        public bool IsUseUnderMode
        {
            get
            {
                return m_isUseUnderMode;
            }
        }

        public AltitudeMode AltitudeMode
        {
            get
            {
                // The default covers any mode other than the three tested below, so such a mode
                // reads back as Clamp2Terrain.
                AltitudeMode altitudeMode = AltitudeMode.Clamp2Terrain;
                if (DesktopAltitudeMode == DesktopAltitudeMode.Clamp)
                {
                    altitudeMode = AltitudeMode.Clamp2Terrain;
                }
                else if (DesktopAltitudeMode == DesktopAltitudeMode.Absolute)
                {
                    altitudeMode = IsUseUnderMode ? AltitudeMode.AbsoluteUnderGround : AltitudeMode.Absolute;
                }
                else if (DesktopAltitudeMode == DesktopAltitudeMode.Relative)
                {
                    // For example, Relative with the flag on yields RelativeToGroundUnderground,
                    // and Relative with the flag off yields RelativeToGround.
                    altitudeMode = IsUseUnderMode ? AltitudeMode.RelativeToGroundUnderground : AltitudeMode.RelativeToGround;
                }
                return altitudeMode;
            }
        }

        public DesktopAltitude()
        {
            this.m_desktopAltitudeMode = DesktopAltitudeMode.Clamp;
            this.m_isUseUnderMode = false;
        }

        public void Fill(DesktopAltitudeMode mode, bool isUnder)
        {
            this.m_desktopAltitudeMode = mode;
            this.m_isUseUnderMode = isUnder;
        }

        /// <summary>
        /// Changes only the mode, and the underground flag keeps its earlier value. So
        /// Fill(Absolute) after Fill(Relative, true) reads back as AbsoluteUnderGround.
        /// </summary>
        public void Fill(DesktopAltitudeMode mode)
        {
            this.m_desktopAltitudeMode = mode;
        }

        public void Fill(bool isUnder)
        {
            this.m_isUseUnderMode = isUnder;
        }

        /// <summary>
        /// Inverse of the AltitudeMode getter for the five values tested; any other value leaves
        /// both fields unchanged.
        /// </summary>
        public void Fill(AltitudeMode mode)
        {
            if (mode == AltitudeMode.Clamp2Terrain)
            {
                this.m_desktopAltitudeMode = DesktopAltitudeMode.Clamp;
                this.m_isUseUnderMode = false;
            }
            else if (mode == AltitudeMode.Absolute)
            {
                this.m_desktopAltitudeMode = DesktopAltitudeMode.Absolute;
                this.m_isUseUnderMode = false;
            }
            else if (mode == AltitudeMode.RelativeToGround)
            {
                this.m_desktopAltitudeMode = DesktopAltitudeMode.Relative;
                this.m_isUseUnderMode = false;
            }
            else if (mode == AltitudeMode.AbsoluteUnderGround)
            {
                this.m_desktopAltitudeMode = DesktopAltitudeMode.Absolute;
                this.m_isUseUnderMode = true;
            }
            else if (mode == AltitudeMode.RelativeToGroundUnderground)
            {
                this.m_desktopAltitudeMode = DesktopAltitudeMode.Relative;
                this.m_isUseUnderMode = true;
            }
        }
    }
}
