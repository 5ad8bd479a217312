using System.Collections.Generic;
using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    ///<summary>
    ///元数据服务接口。
    ///</summary>
    public interface IMetadataService : IService
    {
        ///<summary>
        ///查询数据集元数据。
        ///</summary>
        ///<param name="queryParam">元数据查询参数类。</param>
        ///<param name="option">查询选项。</param>
        ///<returns>返回 System.Collections.Generic.Dictionary。</returns>
        Dictionary<string, List<int>> QueryMetadata(MetadataQueryParam queryParam, int option);

        ///<summary>
        ///刷新数据集元数据。
        ///</summary>
        ///<param name="datasource">数据源。</param>
        ///<returns>返回 bool。</returns>
        bool FlushMetadata(string datasource);

        ///<summary>
        ///获取元数据信息。
        ///</summary>
        ///<param name="param">获取元数据参数类。</param>
        ///<returns>返回 Metadata 对象。
        ///</returns>
        Metadata GetMetadata(MetadataParam param);

        ///<summary>
        ///入库元数据信息。
        ///</summary>
        ///<param name="metadata">元数据类。</param>
        ///<returns>返回 bool 。
        ///</returns>
        bool ImportMetadata(Metadata metadata);

    }
}
