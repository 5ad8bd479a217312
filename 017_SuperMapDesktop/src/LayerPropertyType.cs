/*
 * Bit flags that mark a layer as vector, grid, image or group, and can be combined.
 */
using SuperMap.Mapping;
using System;

namespace SuperMap.Desktop
{
    [Flags]
	internal enum LayerPropertyType
	{
		Unknown = 0,

		Vector = 1,
		Grid = 2,
		Image = 4,
		Group = 8
	}
}
