using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 剖面分析结果窗口（no file held it; written from ProfileAnalystControl and ProfileInstance）: shows the profile image,
    /// takes a new one through Bitmap, hands back what it shows through SaveBitmap, and measures the ground distance
    /// between two points of the profile.
    /// </summary>
    internal class FormShowProfileResult : UIForm
    {
        // The earth radius the globe distance is measured on (metres).
        private const double EarthRadius = 6378137.0;

        private PictureBox m_pictureBox;
        private ProfileInstance m_instance;

        public FormShowProfileResult(ProfileInstance instance)
        {
            m_instance = instance;
            m_pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            Controls.Add(m_pictureBox);
            ClientSize = new Size(512, 300);
            ShowInTaskbar = false;
            Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Profile;
            Bitmap = instance.Result ?? instance.Bitmap;
        }

        /// <summary>
        /// 显示的剖面图
        /// </summary>
        public Bitmap Bitmap
        {
            get { return m_pictureBox.Image as Bitmap; }
            set
            {
                m_pictureBox.Image = value;
                m_instance.Result = value;
            }
        }

        /// <summary>
        /// 当前显示图的副本（null when nothing is shown）
        /// </summary>
        public Bitmap SaveBitmap()
        {
            return Bitmap == null ? null : Bitmap.Clone() as Bitmap;
        }

        /// <summary>
        /// 两点间的水平距离：球面场景按经纬度取大圆距离（米），其余场景取平面距离。
        /// </summary>
        public static double GetDistanceFromBitMap(Point3D point1, Point3D point2, SceneType sceneType)
        {
            if (sceneType == SceneType.Globe || sceneType == SceneType.Globe)
            {
                double lat1 = point1.Y * Math.PI / 180, lat2 = point2.Y * Math.PI / 180;
                double dLat = lat2 - lat1, dLon = (point2.X - point1.X) * Math.PI / 180;
                double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
                return 2 * EarthRadius * Math.Asin(Math.Min(1, Math.Sqrt(a)));
            }
            double dx = point2.X - point1.X, dy = point2.Y - point1.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
