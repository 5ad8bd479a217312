/*
 * Carries one map image result to the caller: a URL, the raw image bytes, a custom response text,
 * and a MapParam with the adjusted extent and size of the returned image. Clone goes through the
 * copy constructor. That constructor gives the copy its own MapParam but shares the byte array and
 * the strings. Serialization stores the four fields under the keys C, MB, MU and R.
 */
namespace SuperMap.IS.Utility
{
    #region Namespaces

    using System;
    using System.Security.Permissions;
    using System.Runtime.Serialization;

    #endregion Namespaces

    /// <summary>
    /// <para>地图图像类，用于传递下载的地图图像的地址和数据信息。</para>
    /// </summary>
    [Serializable]
    public sealed class MapImage : ICloneable, ISerializable
    {
            /// <summary> <para>对GetImage()请求的出图参数进行修正，根据相应的修正情况返回地图参数</para></summary>
        public MapParam ReturnMapParam; // 返回的地图参数，表示对原GetImage出图参数的修正，仅包含返回图片（切片）的显示范围和大小(宽高)信息。

        /// <summary><para>用于存储地图URL地址。</para></summary>
        public string MapUrl;

        /// <summary><para>用于存储服务端生成的地图图片的二进制码流数据。</para></summary>
        public byte[] MapBinaryData;

        /// <summary>自定义服务响应信息</summary> 
        public string CustomResponse;

        /// <summary><para>构建一个新的 MapImage 对象。</para></summary>
        public MapImage() { }

        public MapImage(MapImage mapImage)
        {
            // ReturnMapParam is copied only when it is present. A null value stays null rather
            // than being passed to the MapParam copy constructor.
            if (mapImage.ReturnMapParam != null)
            {
                this.ReturnMapParam = new MapParam(mapImage.ReturnMapParam);
            }
            this.MapUrl = mapImage.MapUrl;
            // Only the array reference is copied, so writing into MapBinaryData through either
            // object changes the bytes that both objects see.
            this.MapBinaryData = mapImage.MapBinaryData;
            this.CustomResponse = mapImage.CustomResponse;
        }

        private MapImage(SerializationInfo info, StreamingContext context)
        {
            this.CustomResponse = info.GetString("C");
            this.MapBinaryData = (Byte[])info.GetValue("MB", typeof(Byte[]));
            this.MapUrl = info.GetString("MU");
            this.ReturnMapParam = (MapParam)info.GetValue("R", typeof(MapParam));
        }

        [SecurityPermission(
            SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("C", this.CustomResponse);
            info.AddValue("MB", this.MapBinaryData);
            info.AddValue("MU", this.MapUrl);
            info.AddValue("R", this.ReturnMapParam);
        }

        /// <summary>
        /// <para>克隆一个 MapImage 对象。</para>
        /// </summary>
        /// <returns>MapImage 的克隆的一个副本。</returns>
        public object Clone()
        {
            return new MapImage(this);
        }
    }
}
