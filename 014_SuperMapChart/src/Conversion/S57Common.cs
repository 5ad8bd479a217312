namespace SuperMap.Chart.Conversion
{
	/// <summary> 海图导出进度事件处理 </summary>
	public delegate void ExportChartSteppedEventHandler(object sender, ExportChartSteppedEventArgs e);

	/// <summary> 海图文件类型 </summary> 
	public enum FileTypeChart
	{
		/// <summary> Null data type </summary>
		None = 0,
		/// <summary> S-57 files </summary> 
		S57 = 0x28
	}

	/// <summary> 海图导入进度事件处理 </summary>
	public delegate void ImportChartSteppedEventHandler(object sender, ImportChartSteppedEventArgs e);

}
