using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 编辑状态下的编辑模式
	/// </summary>
	internal enum EditStateAction
	{
		None,			//空 无编辑模式
		SplitByLine,		//线分割几何对象
		SplitByRegion,	//面分割几何对象
		ClipRegionByLine,	//线裁剪面
		ClipRegionByRegion,	//面裁剪面
		ClipSelectedRegionByLine,	//线裁剪选中的面
		DeleteGeometry,	//删除几何对象
		GeometryMirror,	//几何对象镜像
		Trim,			//修剪几何对象
		StyleBrush,		//风格刷
		PropertyBrush,	//属性刷
		Break,			//打断几何对象
		Extend,			//延伸几何对象
		Offset,			//偏移几何对象
		MoveObj,		//移动对象
		CopyObj,		//复制对象
		PointsAverageError,	//点数据平差(点对象的均匀化)
		Erase,			//擦除
		PartialUpdate,	//局部更新CAD数据集查询的对象
		Explode,		//离散几何对象中的子对象
		Joint,          //接边
        HoleyRegion,    //带孔多边形操作
	}
}
