// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.Profile that part 058 uses and does not hold: plain, its native side is an empty block.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class Profile
    {
        // The scene is kept; the native analysis is an empty block in which nothing is computed.
        public unsafe Profile(Scene scene)
        {
            m_scene = scene;
            m_pUGProfile = (UGC.UGProfile*)NativeZero.New();
        }
        private unsafe void DisposeUGCObject()
        {
            NativeZero.Free(m_pUGProfile);
            m_pUGProfile = null;
            m_scene = null;
        }

        // The profile line's ends, kept as set (part 043's profile analysis).
        public Point3D StartPoint { get; set; }
        public Point3D EndPoint { get; set; }
        // No native analysis: nothing is built or cleared, a measured pixel has no 3D point, and the profile image is a blank
        // 1024 x 570 picture (the size part 043 scales its heights to).
        public bool Build() { return false; }
        public void Clear() { }
        public Point3D MeasurePoint3D(System.Drawing.Point point) { return new Point3D(); }
        public System.Drawing.Bitmap OutputProfileToBitMap() { return new System.Drawing.Bitmap(1024, 570); }
    }
}
