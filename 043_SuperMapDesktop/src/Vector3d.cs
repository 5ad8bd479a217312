/*
 * Holds a three-component vector in public fields and computes its Euclidean length, for example
 * (3, 4, 0) giving 5.
 */
using System;

namespace SuperMap.Desktop
{
	class Vector3d
	{
		#region 字段与属性

		public double x;
		public double y;
		public double z;

		#endregion

		#region 构造函数

        public Vector3d()
		{
		}

        public Vector3d(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		#endregion

		public double Length()
		{
			return Math.Sqrt(x * x + y * y + z * z);
		}
	}
}
