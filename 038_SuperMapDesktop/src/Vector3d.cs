/*
 * Provides a mutable three-component double vector with arithmetic helpers: length, normalization,
 * transforming a point by a matrix, dot and cross products, and rotation by angle and axis. Static
 * methods convert angles to Cartesian coordinates with the y axis vertical, and recover Euler
 * angles from three axis vectors.
 */
using System;
namespace SuperMap.Desktop
{
	internal class Vector3d
	{
		public double x;
		public double y;
		public double z;
		public Vector3d(double _x, double _y, double _z)
		{
			this.x = _x;
			this.y = _y;
			this.z = _z;
		}
		public Vector3d()
		{
		}
		public double Length()
		{
			return Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z);
		}
		/// <summary>
		/// Divides this vector's own fields in place and returns a copy, so the caller's vector is
		/// changed too; a zero-length vector gives NaN components.
		/// </summary>
		public Vector3d Normalize()
		{
			double length = this.Length();
			this.x /= length;
			this.y /= length;
			this.z /= length;
			return new Vector3d(this.x, this.y, this.z);
		}
		/// <summary>
		/// Treats this vector as a row point (x, y, z, 1): each result component is a column of
		/// rows 0 to 2 weighted by x, y and z, plus row 3 as a translation. Column 3 is never read,
		/// so no divide by w takes place.
		/// </summary>
		public Vector3d MultiplyMatrix(Matrix4d m)
		{
			double w = 1.0;
			double resultX = 0.0;
			double resultY = 0.0;
			double resultZ = 0.0;
			resultX = this.x * m.dd[0, 0] + this.y * m.dd[1, 0] + this.z * m.dd[2, 0] + w * m.dd[3, 0];
			resultY = this.x * m.dd[0, 1] + this.y * m.dd[1, 1] + this.z * m.dd[2, 1] + w * m.dd[3, 1];
			resultZ = this.x * m.dd[0, 2] + this.y * m.dd[1, 2] + this.z * m.dd[2, 2] + w * m.dd[3, 2];
			return new Vector3d(resultX, resultY, resultZ);
		}
		public double DotProduct(Vector3d vec)
		{
			return this.x * vec.x + this.y * vec.y + this.z * vec.z;
		}
		public Vector3d CrossProduct(Vector3d vec)
		{
			Vector3d result = new Vector3d();
			result.x = this.y * vec.z - this.z * vec.y;
			result.y = this.z * vec.x - this.x * vec.z;
			result.z = this.x * vec.y - this.y * vec.x;
			return result;
		}
		/// <summary>
		/// Rotates v by rfAngle radians about rkAxis as v + 2cos(a/2)(q×v) + 2q×(q×v), where q is
		/// sin(a/2) times the axis. This is a true rotation only if rkAxis has unit length.
		/// </summary>
		public Vector3d FromAngleAxis(Vector3d v, double rfAngle, Vector3d rkAxis)
		{
			double halfAngle = 0.5 * rfAngle;
			double sinHalf = Math.Sin(halfAngle);
			double cosHalf = Math.Cos(halfAngle);
			double qx = sinHalf * rkAxis.x;
			double qy = sinHalf * rkAxis.y;
			double qz = sinHalf * rkAxis.z;
			Vector3d axisVector = new Vector3d(qx, qy, qz);
			Vector3d uv = axisVector.CrossProduct(v);
			Vector3d uuv = axisVector.CrossProduct(uv);
			Vector3d scaledUv = new Vector3d(uv.x * 2.0 * cosHalf, uv.y * 2.0 * cosHalf, uv.z * 2.0 * cosHalf);
			Vector3d scaledUuv = new Vector3d(uuv.x * 2.0, uuv.y * 2.0, uuv.z * 2.0);
			return new Vector3d(v.x + scaledUv.x + scaledUuv.x, v.y + scaledUv.y + scaledUuv.y, v.z + scaledUv.z + scaledUuv.z);
		}
		public Vector3d Sub()
		{
			return new Vector3d
			{
				x = -this.x,
				y = -this.y,
				z = -this.z
			};
		}
		public static Vector3d Sub(Vector3d vector1, Vector3d vector2)
		{
			return new Vector3d(vector1.x - vector2.x, vector1.y - vector2.y, vector1.z - vector2.z);
		}
		public static Vector3d Plus(Vector3d vector1, Vector3d vector2)
		{
			return new Vector3d(vector1.x + vector2.x, vector1.y + vector2.y, vector1.z + vector2.z);
		}
		/// <summary>
		/// Angles are in radians. Latitude drives y, and longitude 0 points along +z; for example,
		/// (0, 0, 1) gives (0, 0, 1).
		/// </summary>
		public static Vector3d SphericalToCartesian(double dLongitude, double dLatitude, double dRadius)
		{
			double horizontalRadius = dRadius * Math.Cos(dLatitude);
			double x = horizontalRadius * Math.Sin(dLongitude);
			double y = dRadius * Math.Sin(dLatitude);
			double z = horizontalRadius * Math.Cos(dLongitude);
			return new Vector3d(x, y, z);
		}
		/// <summary>
		/// Same mapping with the radius fixed at 6378137.0 plus dDepth.
		/// </summary>
		public static Vector3d CaculatePipeSphericalToCartesian(double dLongitude, double dLatitude, double dDepth)
		{
			double horizontalRadius = (6378137.0 + dDepth) * Math.Cos(dLatitude);
			double x = horizontalRadius * Math.Sin(dLongitude);
			double y = (6378137.0 + dDepth) * Math.Sin(dLatitude);
			double z = horizontalRadius * Math.Cos(dLongitude);
			return new Vector3d(x, y, z);
		}
		/// <summary>
		/// Math.Asin returns a value in [-π/2, π/2], and the literal equals π/2. At either pole
		/// angleZ is set to 0 and angleX comes from vecY alone. If vecX.z is outside [-1, 1], Asin
		/// gives NaN, both comparisons fail, and the else branch runs.
		/// </summary>
		public static Vector3d ToEulerAnglesXYZ(Vector3d vecX, Vector3d vecY, Vector3d vecZ)
		{
			double angleX = 0.0;
			double angleY = 0.0;
			double angleZ = 0.0;
			angleY = Math.Asin(vecX.z);
			if (angleY < 1.5707963267948966)
			{
				if (angleY > -1.5707963267948966)
				{
					angleX = Math.Atan2(-vecY.z, vecZ.z);
					angleZ = Math.Atan2(-vecX.y, vecX.x);
				}
				else
				{
					double combinedAngle = Math.Atan2(vecY.x, vecY.y);
					angleZ = 0.0;
					angleX = angleZ - combinedAngle;
				}
			}
			else
			{
				double combinedAngle = Math.Atan2(vecY.x, vecY.y);
				angleZ = 0.0;
				angleX = combinedAngle - angleZ;
			}
			return new Vector3d(angleX, angleY, angleZ);
		}
	}
}
