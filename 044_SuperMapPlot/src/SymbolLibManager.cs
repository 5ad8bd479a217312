/*
 * Gives static access to plot symbol libraries: it closes a library by ID and reads the fewest and
 * the most edit points a symbol accepts, forwarding each request to Module1. Two private helpers
 * move GeoGraphicObject geometries between a Recordset and an array. GetCells reads each record's
 * geometry into the matching array slot. ModifyCells writes back the array entries whose ID
 * matches a record's geometry. The file also defines ActionGraphicObject, the 2D counterpart of
 * ActionGraphicObject3D, which holds an action code and four parameters.
 */
namespace SuperMap.Plot
{
    #region using

    using System;
    using System.Windows.Forms;
    using SuperMap.Data;
    using UGC;

    #endregion

    /// <summary>
    /// 符号管理类
    /// </summary>
    public class SymbolLibManager
    {
        /// <summary>
        /// 关闭某个符号库
        /// </summary>
        /// <param name="libID">符号库ID</param>
        public static void CloseSymbolLib(int libID)
        {
            // Library operations use the plot instance handle from GetPlotInstance, not the
            // default-style handle that SymbolDefaultStyle uses.
            IntPtr pPlot = Module1.GetPlotInstance();
            Module1.CloseSymbolLib(pPlot, libID);
        }

        /// <summary>
        /// 获取符号库中符号的定位点个数的最大值
        /// </summary>
        /// <param name="libId">符号库的ID</param >
        /// <param name="code">符号ID</param>
        /// <returns>返回最大编辑定位点的数目</returns>
        public static int GetSymbolMaxEidtPts(int libId, int code)
        {
            // An alias that returns exactly what GetSymbolMaxEidtPtsCount returns.
            return GetSymbolMaxEidtPtsCount(libId, code);
        }

        /// <summary>
        /// 获取符号库中符号的定位点个数的最大值
        /// </summary>
        /// <param name="libId">符号库的ID</param >
        /// <param name="code">符号ID</param>
        /// <returns>返回最大编辑定位点的数目</returns>
        public static int GetSymbolMaxEidtPtsCount(int libId, int code)
        {
            // Unlike CloseSymbolLib, no instance handle is fetched here: the library ID and symbol
            // code go straight to the native call.
            return Module1.GetMaxEditPoints(libId, code);
        }

        /// <summary>
        /// 获取符号库中符号的定位点个数的最小值
        /// </summary>
        /// <param name="libId">符号库的ID</param >
        /// <param name="code">符号ID</param>
        /// <returns>返回最小编辑定位点的数目</returns>
        public static int GetSymbolMinEidtPts(int libId, int code)
        {
            // An alias for GetSymbolMinEidtPtsCount, paired with the maximum so a caller can check
            // a point count against both bounds.
            return GetSymbolMinEidtPtsCount(libId, code);
        }

        /// <summary>
        /// 获取符号库中符号的定位点个数的最小值
        /// </summary>
        /// <param name="libId">符号库的ID</param >
        /// <param name="code">符号ID</param>
        /// <returns>返回最小编辑定位点的数目</returns>
        public static int GetSymbolMinEidtPtsCount(int libId, int code)
        {
            return Module1.GetMinEditPoints(libId, code);
        }


        #region 供二维引擎调用


        #region 供数据集保存符号使用

                #region 保存符号用（用的是recordDataset）
                /// <summary>
                /// Returns null for a null or empty recordset. Otherwise it returns an array with
                /// one slot per record, filled in record order.
                /// </summary>
                private static GeoGraphicObject[] GetCells(Recordset recordset)
                {
                    if (null != recordset && 0 != recordset.RecordCount)
                    {
                        int index = 0;
                        // The array is sized from RecordCount before iterating, so if MoveFirst
                        // fails it is returned with every slot null.
                        GeoGraphicObject[] cells = new GeoGraphicObject[recordset.RecordCount];
                        if (recordset.MoveFirst())
                        {
                            SuperMap.Data.Geometry gmt;
                            do
                            {
                                gmt = recordset.GetGeometry();
                                if (null != gmt)
                                {
                                    // The cast throws InvalidCastException when a record's
                                    // geometry is not a GeoGraphicObject.
                                    GeoGraphicObject unit = (GeoGraphicObject)gmt;
                                    cells[index] = unit;
                                }
                                // index advances even when a record has no geometry, so that slot
                                // stays null and later records keep their positions. For example,
                                // with three records and no geometry on the second, cells is
                                // [obj0, null, obj2].
                                index++;
                            }
                            while (recordset.MoveNext());
                        }
                        return cells;
                    }
                    else
                    {
                        return null;
                    }
                }

                private static void ModifyCells(Recordset recordset, GeoGraphicObject[] arr)
                {
                    // Does nothing when the recordset or the array is null or empty, or when the
                    // cursor cannot move to the first record.
                    if (null != recordset && 0 != recordset.RecordCount && null != arr && 0 != arr.Length
                        && recordset.MoveFirst())
                    {
                        int i;
                        GeoGraphicObject targetObj;
                        do
                        {
                            recordset.Edit();
                            Geometry gmt = recordset.GetGeometry();
                            if (null == gmt)
                            {
                                // Inside a do-while, continue jumps to the MoveNext condition, so
                                // a record without geometry is skipped and the loop still
                                // advances.
                                continue;
                            }

                            targetObj = null;
                            // Each record triggers a linear search of arr by ID. Null entries are
                            // passed over, and when IDs repeat the first match wins.
                            for (i = 0; i < arr.Length; i++)
                            {
                                if (null != arr[i] && gmt.ID == arr[i].ID)
                                {
                                    targetObj = arr[i];
                                    break;
                                }
                            }

                            if (null != targetObj)
                            {
                                // Only matched records are written and committed; a record with no
                                // matching array entry keeps its stored geometry.
                                recordset.SetGeometry(targetObj);
                                recordset.Update();
                            }
                        }
                        while (recordset.MoveNext());
                    }
                }
                #endregion

        #endregion
        #endregion

    }

    #region 符号库管理类内部供GUI使用的类

    /// <summary>
    /// 二维标绘元素逻辑操作结构体
    /// </summary>
    public class ActionGraphicObject
    {
        #region 构造函数
        /// <summary>构造函数
        /// </summary>        
        public ActionGraphicObject()
        {
            // Uses the same defaults as ActionGraphicObject3D: -1 for every integer and an empty
            // string, marking parameters that have not been set.
            action=-1;
            param1=-1;
            param2=-1;
            param3=-1;
            param4 ="";
        }
        #endregion

        #region 属性       
        /// <summary>
        /// 编辑的类型
        /// </summary>
        public int Action
        {
            get
            {
                return this.action;
            }
            set
            {
                this.action = value;
            }
        }
        /// <summary>
        /// 参数1
        /// </summary>
        public int Parma1
        {
            get
            {
                return this.param1;
            }
            set
            {
                this.param1 = value;
            }
        }

        /// <summary>
        ///参数2
        /// </summary>
        public int Parma2
        {
            get
            {
                return this.param2;
            }
            set
            {
                this.param2 = value;
            }
        }
        /// <summary>
        /// 参数3
        /// </summary>
        public int Parma3
        {
            get
            {
                return this.param3;
            }
            set
            {
                this.param3 = value;
            }
        }
        /// <summary>
        /// 参数4
        /// </summary>
        public string Parma4
        {
            get
            {
                return this.param4;
            }
            set
            {
                this.param4 = value;
            }
        }
        #endregion

        #region private members
        /// <summary>
        /// 编辑的类型
        /// </summary>
        private int action;
        /// <summary>
        /// 参数1
        /// </summary>
        private int param1;
        /// <summary>
        ///参数2
        /// </summary>
        private int param2;
        /// <summary>
        /// 参数3
        /// </summary>
        private int param3;
        /// <summary>
        /// 参数4
        /// </summary>
        private string param4;
        #endregion
    }
    #endregion
}
