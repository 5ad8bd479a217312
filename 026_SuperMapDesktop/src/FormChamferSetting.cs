/*
 * Carries the parameters for a chamfer or a fillet inside an event argument. The args object holds
 * a single IBaseSetting, and the constructor overload that runs decides its concrete type. The
 * three-argument overload builds a ChamferSetting with two distances and a clip flag. The
 * two-argument overload builds a FilletSetting with a radius and a clip flag, and the third
 * overload wraps a setting built elsewhere. A receiver must test the runtime type of Setting to
 * read the values, and those values stay mutable after the event is raised.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop;

    /// <summary>
    /// 圆角或者倒角
    /// </summary>
    internal class ChamferSettingChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The only state of the args. It is set once by whichever constructor ran and is exposed
        /// read-only through Setting.
        /// </summary>
        private IBaseSetting m_setting;

        public IBaseSetting Setting
        {
            get
            {
                return m_setting;
            }
        }

        /// <summary>
        /// The arguments go to ChamferSetting in the same order, distanceTwo first. Swapping the
        /// two distances at a call site would swap them in the setting.
        /// </summary>
        public ChamferSettingChangedEventArgs(double distanceTwo, double distanceOne, bool isClipSourceLine)
        {
            m_setting = new ChamferSetting(distanceTwo, distanceOne, isClipSourceLine);
        }

        public ChamferSettingChangedEventArgs(double radius, bool isClipSourceLine)
        {
            m_setting = new FilletSetting(radius, isClipSourceLine);
        }

        /// <summary>
        /// Stores the given setting as is, with no null check, so Setting can return null.
        /// </summary>
        public ChamferSettingChangedEventArgs(IBaseSetting setting)
        {
            m_setting = setting;
        }

    }

    /// <summary>
    /// Chamfer parameters are two distances and the clip flag. The properties have no range checks,
    /// so zero or negative distances are kept as given.
    /// </summary>
    internal class ChamferSetting : IBaseSetting
    {
        private bool m_isClipSourceLine;

        private double m_chamferDistanceTwo;

        private double m_chamferDistanceOne;
        public ChamferSetting(double distanceTwo, double distanceOne, bool isClipSourceLine)
        {
            this.m_isClipSourceLine = isClipSourceLine;

            this.m_chamferDistanceTwo = distanceTwo;

            this.m_chamferDistanceOne = distanceOne;
        }
        public bool IsClipSourceLine
        {
            get
            {
                return this.m_isClipSourceLine;
            }
            set
            {
                this.m_isClipSourceLine = value;
            }
        }
        public double ChamferDistanceTwo
        {
            get
            {
                return this.m_chamferDistanceTwo;
            }
            set
            {
                this.m_chamferDistanceTwo = value;
            }

        }
        public double ChamferDistanceOne
        {
            get
            {
                return this.m_chamferDistanceOne;
            }
            set
            {
                this.m_chamferDistanceOne = value;
            }
        }
    }

    /// <summary>
    /// Fillet parameters are a radius and the clip flag. The radius is stored without validation.
    /// </summary>
    internal class FilletSetting : IBaseSetting
    {
        private bool m_isClipSourceLine;

        private double m_radius;

        public FilletSetting(double radius, bool isClipSourceLine)
        {
            this.m_isClipSourceLine = isClipSourceLine;

            this.m_radius = radius;
        }
        public bool IsClipSourceLine
        {
            get
            {
                return this.m_isClipSourceLine;
            }
            set
            {
                this.m_isClipSourceLine = value;
            }
        }
        public double Radius
        {
            get
            {
                return this.m_radius;
            }
            set
            {
                this.m_radius = value;
            }
        }
    }
}
