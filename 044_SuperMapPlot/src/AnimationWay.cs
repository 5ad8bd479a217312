/*
 * Exposes a native way (path-movement) animation through the inherited m_pAnimation pointer, and
 * every method casts that pointer to UGWayAnimation before forwarding to it, so the object behind
 * it must be a way animation. Values are translated at the boundary. Booleans cross as bytes,
 * where 1 and 0 go out and any nonzero byte comes back as true. Colors go through
 * SuperMap.Data.Convertor, and the path type is cast between the managed and native enums by
 * numeric value. The class keeps no state of its own, so every getter reflects the native object
 * at the time of the call.
 */
using System.Drawing;
namespace SuperMap.Plot
{
    /// <summary>
    /// 位移动画(直线)类
    /// </summary>
    /// <remarks>位移动画(直线)类
    /// 该类用于负责沿直线路径移动的动画设置
    /// AnimationWay类是用于管理沿直线移动的动画对象
    /// 当作一个点或直线型的动画，播放该动画时图元将以某种方式沿直线或曲线移动
    /// 用户可以初始化移动路径(第一级路径)以及第二级路径和第二级路径弧线的移动速度
    /// 若第一级路径为 2 点，则第二级路径下面的点有效。
    /// 若第二级路径第一个点和第一级路径的第一个点重合，则第二级的第一个点无效，
    /// 然后按此规则类推判断。
    /// 第二级路径至少有两个有效点，否则移动无效。
    /// </remarks>
    public class AnimationWay : AnimationGO
    {
        /// <summary>
        /// 设置线型 
        /// </summary>
        /// <param name="pathType">线型</param>
        /// <remarks>设置线型,有直线,曲线 
        /// 设置线型 
        /// 直线模式：一级路径中，只取前两个点作为路径点 
        /// 多段线模式：一级路径中，按顺序一级路径中的点作为路径点 
        /// 多段弧线模式：一级路径中，按顺序将相邻的三个点作为圆弧上的点，中间的点为弧线点；一级路径中相邻的三点中，起点为前两点的中点，终点为后两点的中点。一级路径中的所有奇数点为定点，偶数点为弧上的点。
        /// 注意：若奇数点构成一条直线，则不允许取该奇数点为定点
        /// Bezier曲线模式：通过用户坐标串按顺序将所有点去构造Bezier曲线
        /// </remarks>
        public unsafe void SetPathType(PathType pathType)
        {
            ((UGC.UGWayAnimation*)m_pAnimation)->SetPathType((UGC.PATHTYPE)pathType);
        }

        /// <summary>
        /// 获取线型
        /// </summary>
        /// <returns></returns>
        /// <remarks>返回线型</remarks>
        public unsafe PathType GetPathType()
        {
            // The native value is cast straight to PathType, so each PathType member must have the
            // same numeric value as the matching native PATHTYPE member, or the wrong path type is
            // reported.
            return (PathType)((UGC.UGWayAnimation*)m_pAnimation)->GetPathType();
        }

        /// <summary>
        /// 移除此index点的坐标串
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool RemovePathPtAt(int index)
        {
            // The result is staged as a byte and then compared against zero, so any nonzero native
            // result (for example 2) becomes true.
            byte result;
            // A zero from the native removal means it failed, for example for an index with no
            // point, and the method then returns false.
            if (((UGC.UGWayAnimation*)m_pAnimation)->RemovePathPtAt(index) == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        /// <summary>
        /// 取第一级路径的点数
        /// </summary>
        /// <returns></returns>
        /// <remarks>返回轨迹线的第一级路径中的点的个数，不一定是坐标串的点的个数</remarks>
        public unsafe int GetPathPtCount()
        {
            // The count is read from the native object on each call and is not cached here, so it
            // reflects any earlier RemovePathPtAt or RemoveAllPathPt.
            return ((UGC.UGWayAnimation*)m_pAnimation)->GetPathPtCount();
        }

        /// <summary>
        /// 删除所有的轨迹线上的点
        /// </summary>
        public unsafe void RemoveAllPathPt()
        {
            ((UGC.UGWayAnimation*)m_pAnimation)->RemoveAllPathPt();
        }

        /// <summary>
        /// 是否显示轨迹线
        /// </summary>
        /// <param name="bShowPathTrack"></param>
        /// <remarks>参数为 True 表示显示；为false 表示不显示</remarks>
        public unsafe void ShowPathTrack([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowPathTrack)
        {
            ((UGC.UGWayAnimation*)m_pAnimation)->ShowPathTrack(bShowPathTrack ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// 返回是否显示轨迹线
        /// </summary>
        /// <returns></returns>
        /// <remarks>返回 True 表示显示中；返回 False 表示不显示</remarks>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool isShowPathTrack()
        {
            // This uses the same zero/nonzero normalization as RemovePathPtAt, so only a native
            // zero yields false.
            byte result;
            // This calls the parameterless native ShowPathTrack, which acts as the getter; the
            // one-argument overload used by ShowPathTrack(bool) is the setter.
            if (((UGC.UGWayAnimation*)m_pAnimation)->ShowPathTrack() == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        /// <summary>
        /// 是否按轨迹方向旋转
        /// </summary>
        /// <param name="bPathTrack"></param>
        /// <remarks>参数为False 表示动画模型沿着轨迹移动时只定位不按轨迹方向变换位置
        /// 为true 表示动画模型沿着轨迹移动时不仅定位而且还按照轨迹方向变换位置</remarks>
        public unsafe void SetPathTrackDir([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bPathTrack)
        {
            ((UGC.UGWayAnimation*)m_pAnimation)->SetPathTrackDir(bPathTrack ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// 取按轨迹方向旋转状态
        /// </summary>
        /// <returns></returns>
        /// <remarks>True 表示动画模型沿着轨迹移动时不仅定位而且还按照轨迹方向变换位置
        /// False 表示动画模型沿着轨迹移动时只定位不按轨迹方向变换位置</remarks>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool GetPathTrackDir()
        {
            // The native rotate-along-path flag is normalized here, so a nonzero value reads as
            // true.
            byte result;
            // This reads back the value stored by SetPathTrackDir, which sends 1 for true and 0
            // for false.
            if (((UGC.UGWayAnimation*)m_pAnimation)->GetPathTrackDir() == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        /// <summary>
        /// 设置轨迹线线宽度
        /// </summary>
        /// <param name="width"></param>
        public unsafe void SetTrackLineWidth(double width)
        {
            ((UGC.UGWayAnimation*)m_pAnimation)->SetTrackLineWidth(width);
        }

        /// <summary>
        /// 取轨迹线线宽度
        /// </summary>
        /// <returns></returns>
        public unsafe double GetTrackLineWidth()
        {
            // The width is passed through unchanged, with no unit conversion or range check in
            // this wrapper.
            return ((UGC.UGWayAnimation*)m_pAnimation)->GetTrackLineWidth();
        }

        /// <summary>
        /// 设置轨迹线颜色
        /// </summary>
        /// <param name="nColor"></param>
        public unsafe void SetTrackLineColor(Color  nColor)
        {
            ((UGC.UGWayAnimation*)m_pAnimation)->SetTrackLineColor(SuperMap.Data.Convertor.ToUGColor(nColor));
        }

        /// <summary>
        /// 取轨迹线颜色
        /// </summary>
        /// <returns></returns>
        public unsafe Color GetTrackLineColor()
        {
            // ToColor turns the native color back into a System.Drawing.Color, which mirrors the
            // ToUGColor conversion done in SetTrackLineColor.
            return SuperMap.Data.Convertor.ToColor(((UGC.UGWayAnimation*)m_pAnimation)->GetTrackLineColor());
        }
    }
}
