namespace SuperMap.IS.WebControls
{
	/// <summary>
	/// 与地图控件关联的控件接口
	/// </summary>
	public interface IBaseControl
    {
        /// <summary>
        /// 关联的地图控件ID
        /// </summary>
        string MapControlID
        {
            // Identifies the map control; MapControl below exposes it and has no setter.
            get;
            set;
        }

        /// <summary>
        /// 关联的地图控件，只读
        /// </summary>
        MapControl MapControl
        {
            get;
        }
    }
}
