/*
 * Holds the display style of a vector layer as one owned GeoStyle created at construction. The
 * copy constructor, Reset and the Style setter all copy into that object with GeoStyle.Reset
 * rather than replacing it. ClearHandle releases it, after which Type and Style throw
 * ObjectDisposedException.
 */
namespace SuperMap.Mapping
{
    using SuperMap.Data;
    using System;

    public class LayerSettingVector : LayerSetting
    {
        private GeoStyle m_geoStyle;

        public LayerSettingVector(LayerSettingVector layerSettingVector)
        {
            this.m_geoStyle = GeoStyle.CreateObjectsManagedInstance();
            // Reading Style on the source throws ObjectDisposedException if the source's style has
            // been released.
            this.m_geoStyle.Reset(layerSettingVector.Style);
        }

        public LayerSettingVector()
        {
            this.m_geoStyle = GeoStyle.CreateObjectsManagedInstance();
        }

        internal override void ClearHandle()
        {
            GeoStyle geoStyle = this.m_geoStyle;
            if (geoStyle != null)
            {
                geoStyle.ClearHandle();
                this.m_geoStyle = null;
            }
        }

        internal override void Reset(LayerSetting layserSetting)
        {
            // The cast throws InvalidCastException for a non-vector setting; the source style is
            // then copied into the existing object.
            GeoStyle style = ((LayerSettingVector) layserSetting).Style;
            this.m_geoStyle.Reset(style);
        }

        public override unsafe LayerSettingType Type
        {
            get
            {
                if ((this.m_geoStyle == null) || (this.m_geoStyle.ugcHandle == null))
                {
                    throw new ObjectDisposedException("LayerSettingVector", RS.GetString(RS.HasDisposed));
                }
                return LayerSettingType.Vector;
            }
        }

        public unsafe GeoStyle Style
        {
            get
            {
                if ((this.m_geoStyle == null) || (this.m_geoStyle.ugcHandle == null))
                {
                    throw new ObjectDisposedException("LayerSettingVector", RS.GetString(RS.HasDisposed));
                }
                return this.m_geoStyle;
            }
            set
            {
                if ((this.m_geoStyle == null) || (this.m_geoStyle.ugcHandle == null))
                {
                    throw new ObjectDisposedException("LayerSettingVector", RS.GetString(RS.HasDisposed));
                }
                // A value whose native handle has been released is rejected before anything is
                // copied.
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                this.m_geoStyle.Reset(value);
            }
        }
    }
}
