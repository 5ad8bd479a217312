/*
 * Contract for controls bound by ID to a map control they resolve.
 */
namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// IBaseControl定义了与地图控件关联的控件的基础接口。
    /// </summary>
    public interface IBaseControl
    {
        string MapControlID{ get; set; }
        
        MapControl MapControl { get;}
       
    }
}
