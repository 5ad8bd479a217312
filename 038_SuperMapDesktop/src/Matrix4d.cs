namespace SuperMap.Desktop
{
	/// <summary>
	/// 4×4 matrix in row-vector form (row 3 holds the translation), read by Vector3d.MultiplyMatrix.
	/// </summary>
	internal class Matrix4d
	{
		public double[,] dd = new double[4, 4];
	}
}
