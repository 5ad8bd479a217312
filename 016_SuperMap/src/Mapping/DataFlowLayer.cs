/*
 * Wraps a native layer that is cast to UGC.UGStreamLayer for most calls. Each property and
 * SetSimplifyScale first checks that the pointer inherited from DynamicLayer is still set, throws
 * ObjectDisposedException once it has been cleared, and then reads or writes a setting through
 * Module1. Entries are tracked in m_featureDict: the Reset override creates it and leaves the base
 * geometry dictionary null, and ClearHandle marks each feature's geometry disposable before
 * forgetting the pointer. Field names and the default style come from managed fields. Port,
 * message type, mode, symbol angle and wake counts come from the native side, with fixed fallbacks
 * when a needed native sub-object is null.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Mapping
{
    /// <summary>
    /// 数据流图层类
    /// </summary>
    public partial class DataFlowLayer : DynamicLayer
    {
        /// <summary>
        /// Names of the key, X and Y fields, returned unchanged by KeyFieldName, XFieldName and
        /// YFieldName; those properties have no setters, so these fields are where the values are
        /// kept.
        /// </summary>
        protected string m_strKeyField;
        protected string m_strXField;
        protected string m_strYField;

        /// <summary>
        /// Cached default style: the DefaultStyle getter returns this field, and its setter writes
        /// it before pushing the style's handle to the native side, so the getter reflects the last
        /// value set rather than native state.
        /// </summary>
        protected GeoStyle m_defaultGeoStyle;

        /// <summary>
        /// 与注册的图形类型不一致的出错图形
        /// </summary>
        protected Dictionary<string, Feature> m_featureDict;

        /// <summary>
        /// 清空图形对象集合
        /// </summary>
        protected override unsafe void Reset()
        {
            // Reset is called from the base constructor through virtual dispatch, so this runs
            // before DataFlowLayer's own constructor body. The base geometry dictionary is set to
            // null because this layer keeps its entries in m_featureDict instead.
            m_geometryDict = null;
            m_featureDict = new Dictionary<string, Feature>();
            // These are the calls the base IsVisible, IsSymbolScalable and SymbolScale setters
            // make, so the layer starts visible, with symbol scaling off and a symbol scale of
            // 1.0.
            Module1.bqdo((UGC.UGDynamicLayerBase*)m_pUGDynamicLayer, 1);
            Module1.bqdp((UGC.UGDynamicLayerBase*)m_pUGDynamicLayer, 0);
            Module1.bqdq((UGC.UGDynamicLayerBase*)m_pUGDynamicLayer, 1.0);
        }
        /// <summary>
        /// 清空 DynamicLayer 的句柄
        /// </summary>
        unsafe internal new void ClearHandle()
        {
            // The pointer is cleared first, so every property throws ObjectDisposedException from
            // here on. This method hides the base ClearHandle rather than overriding it, so a call
            // through a DynamicLayer reference runs the base version, which walks m_geometryDict
            // instead.
            m_pUGDynamicLayer = null;
            if (m_featureDict != null)
            {
                foreach (Feature feature in m_featureDict.Values)
                {
                    // Each feature's geometry is marked disposable before its handle is cleared,
                    // the same order the base uses for plain geometries; the dictionary is emptied
                    // afterwards so a repeated call finds nothing to process.
                    feature.GetGeometry().SetIsDisposable(true);
                    feature.GetGeometry().ClearHandle();
                }
                m_featureDict.Clear();
            }
        }

        /// <summary>
        /// 可视化层使用完成后需要释放资源。
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The true path is the explicit Dispose call, and DisposeForc throws
            // InvalidOperationException unless SetIsDisposable(true) was called first; the finally
            // blocks make the base Dispose run on both paths even when the first step throws.
            if (disposing)
            {
                try
                {
                    DisposeForc();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // The false path skips the disposable check and calls DisposeInternal
                    // directly.
                    DisposeInternal();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// 获取数据流的端口号通过端口号可以获取数据流。
        /// </summary>
        unsafe public int Port
        {
            get
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // -1 is the result whenever bqej returns null, so it marks an unavailable port
                // rather than a real port number.
                int iReturn = -1;

                if (Module1.bqej((UGC.UGStreamLayer*)pDynamicLayer) != null)
                {
                    iReturn = Module1.bqee(Module1.bqej((UGC.UGStreamLayer*)m_pUGDynamicLayer));
                }

                return iReturn;

            }
            set
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // When bqej returns null the assignment is dropped without any exception, and a
                // later get returns -1.
                if (Module1.bqej((UGC.UGStreamLayer*)pDynamicLayer) != null)
                {
                    Module1.bqed(Module1.bqej((UGC.UGStreamLayer*)m_pUGDynamicLayer), value);
                }
            }
        }

        /// <summary>
        /// 获取数据流传送的类型。
        /// ~
        /// DataFlowMessageType 类型 
        /// ~
        /// </summary>
        unsafe public DataFlowMessageType MessageType
        {
            get
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // The adapter is reached through bqel, while Port and Mode go through bqej; a null
                // bqel result skips the switch entirely.
                if (Module1.bqel((UGC.UGStreamLayer*)pDynamicLayer) != null)
                {
                    UGC.UGMessageAdapter.UGMessageAdapterType emumDataFlowAdaperType = Module1.bqdv(
                        Module1.bqel((UGC.UGStreamLayer*)m_pUGDynamicLayer));

                    switch (emumDataFlowAdaperType)
                    {
                        case UGC.UGMessageAdapter.UGMessageAdapterType.CSV:
                            return DataFlowMessageType.CSV;
                        case UGC.UGMessageAdapter.UGMessageAdapterType.Json:
                            return DataFlowMessageType.Json;
                        case UGC.UGMessageAdapter.UGMessageAdapterType.GeoJson:
                            return DataFlowMessageType.GeoJson;
                        case UGC.UGMessageAdapter.UGMessageAdapterType.UserDefine:
                            return DataFlowMessageType.UserDefine;
                        default:
                            break;
                    }

                }

                // Both an unmapped adapter type and a null bqel result end here, so a UserDefine
                // result alone does not show that a user-defined adapter exists.
                return DataFlowMessageType.UserDefine;

            }
        }

        /// <summary>
        /// “获取数据流模式” .
        /// “模式是”服务器“或”客户端“ ”。
        /// </summary>
        unsafe public DataFlowMode Mode
        {
            get
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                UGC.UGMessageTransport.UGMessageTransportType emumDataFlowTransportType;

                // The transport is read through the same bqej sub-object that Port uses.
                if (Module1.bqej((UGC.UGStreamLayer*)pDynamicLayer) != null)
                {
                    emumDataFlowTransportType = Module1.bqef(Module1.bqej((UGC.UGStreamLayer*)m_pUGDynamicLayer));

                    switch (emumDataFlowTransportType)
                    {
                        case UGC.UGMessageTransport.UGMessageTransportType.SocketServer:
                            return DataFlowMode.SocketServer;
                        case UGC.UGMessageTransport.UGMessageTransportType.SocketClient:
                            return DataFlowMode.SocketClient;
                        default:
                            break;
                    }
                }
                // SocketServer is the fallback both for a null bqej result and for any transport
                // type other than the two mapped ones, so this value on its own does not prove a
                // server transport.
                return DataFlowMode.SocketServer;
            }
        }

        /// <summary>
        /// 设置要素取点的距离，如果该值小于或等于 0，则每个点都显示；如果大于 0 的话，则要素与要素之间按指定长度截取点进行显示，如果为截取到点则不绘制该要素。
        /// </summary>
        unsafe public void SetSimplifyScale(double dScale)
        {
            UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
            if (pDynamicLayer == null)
            {
                throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // dScale is passed through unchecked, so zero and negative values are accepted; per
            // the summary, those make every point display.
            Module1.bqeh((UGC.UGStreamLayer*)pDynamicLayer, dScale);
        }

        /// <summary>
        /// 获取或设置数据流图层的默认风格“ “使用设定默认数据中的数据值不属于缺失 。
        /// </summary>
        unsafe public GeoStyle DefaultStyle
        {
            get
            {
                // Check this object is disposed
                if (m_pUGDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Returned from the managed field, not read back from the native layer.
                return m_defaultGeoStyle;
            }
            set
            {
                // Check this object is disposed
                if (m_pUGDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // The field is updated before the native check, so when bqem returns null the new
                // style is still kept and returned by the getter even though it never reached the
                // native layer.
                m_defaultGeoStyle = value;

                if (Module1.bqem((UGC.UGStreamLayer*)m_pUGDynamicLayer) != null)
                {
                    // Only the style's native handle crosses over; the GeoStyle object itself
                    // stays referenced by m_defaultGeoStyle.
                    Module1.bqdw(Module1.bqem((UGC.UGStreamLayer*)m_pUGDynamicLayer), value.ugcHandle);
                }
            }
        }

        /// <summary>
        /// 获取数据流的 Key 的字段名称。
        /// </summary>
        unsafe public string KeyFieldName
        {
            get
            {
                // Check this object is disposed
                if (m_pUGDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Returned as stored, with no native call.
                return m_strKeyField;
            }
        }
        /// <summary>
        /// 获取存储 X 坐标的字段名称。
        /// </summary>
        unsafe public string XFieldName
        {
            get
            {
                // Check this object is disposed
                if (m_pUGDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return m_strXField;
            }
        }
        /// <summary>
        /// 获取存储 Y 坐标的字段名称。
        /// </summary>
        unsafe public string YFieldName
        {
            get
            {
                // Check this object is disposed
                if (m_pUGDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return m_strYField;
            }
        }

        /// <summary>
        /// 图像的方向(角度)是否根据其形状的方向自动旋转。
        /// </summary>
        unsafe public bool AutoSymbolAngle
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // true is sent as byte 1 and false as 0; the getter below treats any nonzero byte
                // as true.
                Module1.bqen((UGC.UGStreamLayer*)pDynamicLayer, (byte)(value ? 1 : 0));
            }
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return Module1.bqeo((UGC.UGStreamLayer*)pDynamicLayer) == 0 ? false : true;
            }
        }

        /// <summary>
        /// 获取或设置几何对象尾迹所保留的节点个数。
        /// </summary>
        unsafe public int LineWakeNodeNumber
        {
            set
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Negative counts are rejected before the cast to uint, so -1 can never reach the
                // native side as 4294967295; 0 is allowed.
                if (value < 0)
                {
                    throw (new ArgumentOutOfRangeException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanZero)));
                }

                // Values set here lie between 0 and int.MaxValue, so the cast back to int in the
                // getter returns them unchanged: 5 is sent as 5u and reads back as 5.
                Module1.bqer((UGC.UGStreamLayer*)pDynamicLayer, (uint)value);
            }
            get
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                return (int)Module1.bqes((UGC.UGStreamLayer*)pDynamicLayer);
            }
        }

        /// <summary>
        /// 获取设置点状对象静止前移动的尺寸。
        /// </summary>
        unsafe public int PointWakeNumber
        {
            set
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Same rule as LineWakeNodeNumber: 0 passes and -1 throws
                // ArgumentOutOfRangeException before any cast to uint.
                if (value < 0)
                {
                    throw (new ArgumentOutOfRangeException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanZero)));
                }

                Module1.bqep((UGC.UGStreamLayer*)pDynamicLayer, (uint)value);
            }
            get
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DataFlowLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // The uint returned by bqeq is cast to int, which is exact for any value that was
                // set through the setter above.
                return (int)Module1.bqeq((UGC.UGStreamLayer*)pDynamicLayer);
            }
        }
    }
}
