/*
 * Wraps a scene node animation together with a cached copy of its 3D line track, and keeps the
 * animation's duration and its flying speed in step. The constructor reads the track from the
 * animation and sets the speed to the track distance divided by the animation Length. If the
 * animation has no track, the constructor disables it instead. Distance measures the current
 * Track, using a longitude/latitude length on a Globe scene. While a cached track exists, setting
 * Speed recomputes Length from that distance, and setting TotalTime recomputes the speed. The
 * Track getter prefers the animation's own track and refreshes the cached clone when their XML
 * differs.
 */
namespace SuperMap.Desktop
{
    internal class NodeAnimationInstance : System.IDisposable
    {
        /// <summary>
        /// Scene type given at construction; GetTrackLength uses it to decide whether distance is
        /// measured in longitude/latitude terms.
        /// </summary>
        private SuperMap.Realspace.SceneType m_sceneType;
        private SuperMap.Data.GeoLine3D m_track;
        /// <summary>
        /// Default speed in metres per second, kept as is when the constructor finds no track.
        /// </summary>
        private double m_speed = 1.7;

        /// <summary>
        /// NodeAnimationInstance的构造函数
        /// </summary>
        /// <param name="nodeAnimation">三维飞行动画类，它提供了三维场景物体的位置动画功能。</param>
        /// <param name="name">节点名称</param>
        /// <param name="caption">节点标题</param>
        /// <param name="sceneType">场景类型</param>
        public NodeAnimationInstance(SuperMap.Data.NodeAnimation nodeAnimation,
            string name, string caption, SuperMap.Realspace.SceneType sceneType)
        {
            this.m_sceneType = sceneType;
            this.Name = name;
            this.Caption = caption;
            this.NodeAnimation = nodeAnimation;

            if (NodeAnimation.GetTrack() != null)
            {
                SuperMap.Data.GeoLine3D geoLine3D = NodeAnimation.GetTrack() as SuperMap.Data.GeoLine3D;
                m_track = geoLine3D;
                // Speed is distance over duration: a 340 m track with Length 200 gives 1.7.
                // Distance goes through the Track getter, which reads m_track, so m_track must be
                // assigned before this line.
                this.m_speed = 1 * this.Distance / NodeAnimation.Length;//距离/时间的比值，单位米/秒
            }
            else
            {
                //NodeAnimation节点无路径，置为不可用状态
                nodeAnimation.IsEnabled = false;
            }

            this.ShowTrack = false;
            this.InputMode = InputMode.Draw;
        }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 节点标题
        /// </summary>
        public string Caption
        {
            get;
            set;
        }

        /// <summary>
        /// 节点键值
        /// </summary>
        public string Key
        {
            get;
            set;
        }

        /// <summary>
        /// 动画对象
        /// </summary>
        public SuperMap.Data.NodeAnimation NodeAnimation
        {
            get;
            set;
        }

        /// <summary>
        /// 路径对象
        /// </summary>
        public SuperMap.Data.GeoLine3D Track
        {
            get
            {
                // A positive Length makes the getter read the track from the animation object;
                // otherwise the cached copy is returned as is.
                if (NodeAnimation.Length > 0)
                {//如果内存中的路径与动画里路径不一致，则以动画对象为准
                    SuperMap.Data.GeoLine3D track = NodeAnimation.GetTrack() as SuperMap.Data.GeoLine3D;
                    if (track != null)
                    {
                        // The two tracks are compared by their XML text. On a mismatch the cache
                        // is replaced with a clone, but the animation's own instance is what is
                        // returned.
                        if (m_track.ToXML() != track.ToXML())
                        {
                            m_track = NodeAnimation.GetTrack().Clone() as SuperMap.Data.GeoLine3D;
                        }
                        return track;
                    }
                    return null;
                }
                else
                {
                    return m_track;
                }

            }
            set
            {
                if (this.NodeAnimation != null && value != null)
                {
                    this.NodeAnimation.SetTrack(value as SuperMap.Data.Geometry3D);
                    // An empty line resets the time position and Length to zero and disables the
                    // animation, so HasTrack then reports false.
                    if (value.IsEmpty)
                    {
                        this.NodeAnimation.TimePostition = 0;
                        this.NodeAnimation.Length = 0;
                        this.NodeAnimation.IsEnabled = false;
                    }
                }
                // Assigning null clears the cached track.
                m_track = value == null ? null : value.Clone() as SuperMap.Data.GeoLine3D;
            }
        }

        /// <summary>
        /// 判断动画对象中是否存在路径
        /// </summary>
        public bool HasTrack
        {
            get
            {
                // Length is tested first, so a zero-length animation reports no track without
                // reading Track.
                return NodeAnimation.Length > 0 && this.Track != null;
            }
        }

        /// <summary>
        /// 路径距离
        /// </summary>
        public double Distance
        {
            get
            {
                return this.GetTrackLength(this.Track, this.m_sceneType);
            }
        }

        /// <summary>
        /// 路径动画相关属性，表示飞行速度，单位米/秒
        /// </summary>
        public double Speed
        {
            get
            {
                return this.m_speed;
            }
            set
            {
                // Length is derived only when a track is cached: for a 340 m track, speed 2 gives
                // Length 170 seconds. Otherwise only the stored speed changes.
                if (this.m_track != null)
                {
                    this.NodeAnimation.Length = 1 * this.Distance / value;
                }
                this.m_speed = value;
            }
        }
        
        /// <summary>
        /// 路径动画相关属性，表示动画时间，单位秒
        /// </summary>
        public double TotalTime
        {
            get
            {
                return this.NodeAnimation.Length;
            }
            set
            {
                this.NodeAnimation.Length = value;
                // The new Length is the divisor, so Length 100 over a 340 m track gives speed 3.4.
                if (this.m_track != null)
                {
                    // The speed is stored directly, so Length keeps the value just assigned.
                    this.m_speed = 1 * this.Distance / this.NodeAnimation.Length;
                }
            }
        }

        /// <summary>
        /// 显示路径对象
        /// </summary>
        public bool ShowTrack
        {
            get;
            set;
        }

        /// <summary>
        /// 路径编辑模式
        /// </summary>
        public InputMode InputMode
        {
            get;
            set;
        }

        /// <summary>
        /// 获取路径距离
        /// </summary>
        /// <param name="geoLine3D">路径对象</param>
        /// <returns>路径距离</returns>
        private double GetTrackLength(SuperMap.Data.GeoLine3D geoLine3D,
            SuperMap.Realspace.SceneType sceneType)
        {
            // Starts from the planar length of the line; a null line gives 0.
            double length = geoLine3D == null ? 0 : geoLine3D.Length;
            try
            {
                // On a Globe scene the line is measured as longitude/latitude coordinates. If that
                // computation throws, the stack trace is logged and the planar length is kept.
                if (geoLine3D != null && sceneType == SuperMap.Realspace.SceneType.Globe)
                {
                    SuperMap.Data.PrjCoordSys prjCoordSys = new SuperMap.Data.PrjCoordSys(SuperMap.Data.PrjCoordSysType.EarthLongitudeLatitude);
                    length = SuperMap.Data.Geometrist.ComputeLength(geoLine3D, prjCoordSys);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return length;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Releases the cached clone held in m_track; the track object held by NodeAnimation is
            // not released here.
            if (this.Track != null)
            {
                CommonToolkit.ReleaseGeometry(ref this.m_track);
            }
        }
    }
}
