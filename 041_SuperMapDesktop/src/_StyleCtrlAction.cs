/*
 * Decides which of four style kinds apply to map layers, geometries and selections: point marker,
 * line, fill and text. It also collects the current style of each kind for the style controls.
 * Static helpers map an EnableType to fixed lists of dataset types and geometry types and test
 * membership, recursing into compound geometries. An instance is bound to either a map window or a
 * layout window. CheckCurrentStyle clears the four cached styles, then fills them from the first
 * matching selected objects or from layer settings, and stops as soon as all four are found. The
 * static RefreshUI event lets any caller ask every subscriber to refresh the style display.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using SuperMap.Data;
using static SuperMap.Data.Toolkit;
using SuperMap.Mapping;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;
using System.Drawing.Imaging;

namespace SuperMap.Desktop
{
    internal class _StyleCtrlAction
    {
        /// <summary>
        /// Picks one of the four type tables below; each value maps to one dataset-type list and
        /// one geometry-type list.
        /// </summary>
        public enum EnableType
        {
            Point,
            Line,
            Region,
            Text
        };

        /// <summary>
        /// Exactly one of these two is set, depending on which constructor was used.
        /// CheckCurrentStyle reads the map when m_formMap is non-null and otherwise reads the
        /// layout.
        /// </summary>
        private IFormMap m_formMap;
        private IFormLayout m_formLayout;

        /// <summary>
        /// These tables are shared static arrays. GetDatasetTypes and GetGeometryTypes hand them
        /// out directly, so writing into a returned array changes every later check.
        /// </summary>
        private static DatasetType[] PointDatasetType = new DatasetType[] { DatasetType.Point, DatasetType.Point3D };
        /// <summary>
        /// Region and Region3D appear in both this list and RegionDatasetType. A Region layer is
        /// therefore enabled for Line as well as Region, and GetEnalbeStyle(layer) clones the same
        /// layer style into both the line slot and the fill slot.
        /// </summary>
        private static DatasetType[] LineDatasetType = new DatasetType[]{DatasetType.Line ,DatasetType.Network, DatasetType.Network3D , DatasetType.LineM, DatasetType.Region, DatasetType.Line3D, DatasetType.Region3D};
        private static DatasetType[] RegionDatasetType = new DatasetType[]{DatasetType.Region, DatasetType.Region3D};
        /// <summary>
        /// CAD datasets count as text-enabled, which also makes them the layers whose selections
        /// CheckCurrentStyle reads.
        /// </summary>
        private static DatasetType[] TextDatasetType = new DatasetType[]{DatasetType.Text,DatasetType.CAD};

        private static GeometryType[] PointGeometryType = new GeometryType[]{GeometryType.GeoPoint};
        /// <summary>
        /// Area shapes such as GeoRegion, GeoCircle and GeoPie are in both this list and
        /// RegionGeometryType. One region geometry therefore fills both the line slot and the fill
        /// slot in GeoStyleByGeometry.
        /// </summary>
        private static GeometryType[] LineGeometryType = new GeometryType[] { GeometryType.GeoLine, GeometryType.GeoRegion, GeometryType.GeoLineM, GeometryType.GeoBSpline, GeometryType.GeoCurve, GeometryType.GeoArc, GeometryType.GeoChord, GeometryType.GeoPie, GeometryType.GeoEllipticArc, GeometryType.GeoEllipse, GeometryType.GeoRectangle, GeometryType.GeoRoundRectangle, GeometryType.GeoCircle, GeometryType.GeoCardinal };
        private static GeometryType[] RegionGeometryType = new GeometryType[] { GeometryType.GeoRegion, GeometryType.GeoRectangle, GeometryType.GeoRoundRectangle, GeometryType.GeoCircle, GeometryType.GeoEllipse, GeometryType.GeoPie };
        private static GeometryType[] TextGeometryType = new GeometryType[] { GeometryType.GeoText, GeometryType.GeoText3D };

        /// <summary>
        /// Filled by GetEnableStyle with the selection's IDs in selection order, and replaced on
        /// each call that sees a non-empty selection.
        /// </summary>
        private List<int> m_selectionIDs;

        /// <summary>
        /// Only m_formMap is set here, which routes CheckCurrentStyle to the map branch.
        /// </summary>
        public _StyleCtrlAction(IFormMap formMap)
        {
            m_formMap = formMap;
        }
        /// <summary>
        /// Only m_formLayout is set here, so CheckCurrentStyle takes the layout branch.
        /// </summary>
        public _StyleCtrlAction(IFormLayout formLayout)
        {
            m_formLayout = formLayout;
        } 

        /// <summary>
        /// 刷新UI，又是用于查询到当前结果集的刷新。
        /// </summary>
        public static event EventHandler RefreshUI;

        /// <summary>
        /// 刷新主界面当前控件对应控件属性。
        /// </summary>
        /// <param name="sender"></param>
        public static void RefreshStyleUI(object sender)
        {
            // Raised only when there is at least one subscriber and a non-null sender. The event
            // args are passed as null, so handlers must not read them. Because the event is
            // static, every subscriber hears requests from every caller.
            if (null != RefreshUI && null != sender)
            {
                RefreshUI(sender, null);
            }
        }

        public static GeometryType[] GetGeometryTypes(EnableType type)
        {
            // The returned table is null for any EnableType value outside the four named cases;
            // the callers below then throw on it inside their own try and return false.
            GeometryType[] Types = null;
            try
            {
                switch(type)
                {
                    case EnableType.Point:
                        Types = PointGeometryType;
                        break;
                    case EnableType.Line:
                        Types = LineGeometryType;

                        break;
                    case EnableType.Region:
                        Types = RegionGeometryType;

                        break;
                    case EnableType.Text :
                        Types = TextGeometryType;

                        break;
                }
            }
            catch
            {
            }
            return Types;
        }

        public static DatasetType[] GetDatasetTypes(EnableType type)
        {
            // Works like GetGeometryTypes, but over the dataset tables; an unnamed enum value
            // likewise leaves the result null.
            DatasetType[] Types = null;
            try
            {
                switch (type)
                {
                    case  EnableType.Point :
                        Types = PointDatasetType;
                        break;
                    case   EnableType.Line :
                        Types = LineDatasetType;
                        break;
                    case  EnableType.Region :
                        Types = RegionDatasetType;
                        break;
                    case  EnableType.Text :
                        Types = TextDatasetType;
                        break;
                }
            }
            catch
            {
            }
            return Types;
        }

        /// <summary>
        /// A non-compound geometry matches when its type is in the table. A GeoCompound matches
        /// when any of its parts does, checked recursively. For example, a compound holding one
        /// GeoPoint and one GeoText is enabled for both Point and Text. A null geometry, or a null
        /// table, throws inside the try and yields false.
        /// </summary>
        public static bool IsEnableGeometry(EnableType enableType, Geometry geometry)
        {
            Boolean enable = false;
            try
            {
                GeometryType[] geoTypes = GetGeometryTypes(enableType);
                if (geometry.Type != GeometryType.GeoCompound)
                {
                    for (int i = 0; i < geoTypes.Length; i++)
                    {
                        if (geometry.Type == geoTypes[i])
                        {
                            enable = true;
                            break;
                        }
                    }
                }
                else
                {
                    // GeoCompound parts are checked in part order, and nested compounds recurse
                    // again. An empty compound, with PartCount 0, gives false.
                    GeoCompound geoCompound = geometry as GeoCompound;
                    for (int j = 0; j < geoCompound.PartCount; j++)
                    {
                        if (IsEnableGeometry(enableType, geoCompound[j]))
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return enable;
        }

        /// <summary>
        /// Runs the same test as the overload above, but also clones the style of the first
        /// matching leaf geometry, searching depth-first, into style. When nothing matches, style
        /// keeps its incoming value.
        /// </summary>
        public static bool IsEnableGeometry(EnableType enableType, Geometry geometry, ref GeoStyle style)
        {
            Boolean enable = false;
            try
            {
                GeometryType[] geoTypes = GetGeometryTypes(enableType);
                if (geometry.Type != GeometryType.GeoCompound)
                {
                    for (int i = 0; i < geoTypes.Length; i++)
                    {
                        if (geometry.Type == geoTypes[i])
                        {
                            style = geometry.Style.Clone();
                            enable = true;
                            break;
                        }
                    }
                }
                else
                {
                    GeoCompound geoCompound = geometry as GeoCompound;
                    for (int j = 0; j < geoCompound.PartCount; j++)
                    {
                        if (IsEnableGeometry(enableType, geoCompound[j], ref style))
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return enable;
        }

        /// <summary>
        /// Returns true when the layer has a dataset whose type is in the table. A layer with no
        /// dataset gives false, and a null layer throws and is swallowed, also giving false.
        /// </summary>
        public static bool IsEnableLayer(EnableType enableType, Layer layer)
        {
            bool enable = false;
            try
            {
                DatasetType[] datasetTypes = GetDatasetTypes(enableType);
                for (int i = 0; i < datasetTypes.Length; i++)
                {
                    if (layer.Dataset != null && layer.Dataset.Type == datasetTypes[i])
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }

        public static bool IsEnableLayer(EnableType enableType, Layer layer, ref GeoStyle resultStyle)
        {
            bool enable = false;
            try
            {
                DatasetType[] datasetTypes = GetDatasetTypes(enableType);
                for (int i = 0; i < datasetTypes.Length; i++)
                {
                    if (layer.Dataset != null && layer.Dataset.Type == datasetTypes[i])
                    {
                        enable = true;
                        // enable is already true when this line runs. A layer whose
                        // AdditionalSetting is not a LayerSettingVector makes this line throw, yet
                        // the method still returns true, with resultStyle keeping its incoming
                        // value.
                        resultStyle = (layer.AdditionalSetting as LayerSettingVector).Style;
                        break;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }

        /// <summary>
        /// Gives the same answer as IsEnableLayer without the ref. Here, though, a layer with no
        /// dataset reaches Dataset.Type, throws, and ends in the catch, which also returns false.
        /// </summary>
        public static bool EnableLayerType(Layer layer, EnableType enalbeTyle)
        {
            bool enable = false;
            try
            {
                DatasetType[] types = GetDatasetTypes(enalbeTyle);
                foreach (DatasetType type in types)
                {
                    if (layer.Dataset.Type == type)
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch
            {

            }
            return enable;
        }

        /// <summary>
        /// An empty or null selection returns false without building a recordset. Otherwise the
        /// selection's recordset is walked, and the method returns true at the first geometry
        /// IsEnableGeometry accepts.
        /// </summary>
        public bool EnableGeometryType(Selection selection, EnableType enableType)
        {
            bool result = false;
            Recordset selectionRecordset = null;
            try
            {
                if (selection != null && selection.Count > 0)
                {
                    selectionRecordset = selection.ToRecordset();

                    if (selectionRecordset != null)
                    {
                        Geometry geo = null;
                        // The cursor advances only on a miss, so the loop ends either at EOF or
                        // with the cursor left on the first matching record.
                        while (!selectionRecordset.IsEOF)
                        {
                            geo = selectionRecordset.GetGeometry();

                            if (IsEnableGeometry(enableType, geo))
                            {
                                result = true;
                                break;
                            }
                            else
                            {
                                selectionRecordset.MoveNext();
                            }
                        }
                        geo.Dispose();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                // Runs whether the scan finished, matched or threw, so the recordset built above
                // is disposed on every path.
                if (selectionRecordset != null)
                {
                    selectionRecordset.Dispose();
                    selectionRecordset = null;
                }
            }
            return result;
        }

        #region 取当前设置

        /// <summary>
        /// The four cached styles stay null until CheckCurrentStyle or one of the style readers
        /// fills them. A null slot means no matching object or layer setting was found for that
        /// kind.
        /// </summary>
        private GeoStyle m_currentMarkStyleUI;

        internal GeoStyle CurrentMarkStyleUI
        {
            get { return m_currentMarkStyleUI; }
            set { m_currentMarkStyleUI = value; }
        }

        private GeoStyle m_currentLineStyleUI;

        internal GeoStyle CurrentLineStyleUI
        {
            get { return m_currentLineStyleUI; }
            set { m_currentLineStyleUI = value; }
        }

        private GeoStyle m_currentFillStyleUI;

        internal GeoStyle CurrentFillSytleUI
        {
            get { return m_currentFillStyleUI; }
            set { m_currentFillStyleUI = value; }
        }

        private TextStyle m_currentTextStyleUI;

        internal TextStyle CurrentTextStyleUI
        {
            get { return m_currentTextStyleUI; }
            set { m_currentTextStyleUI = value; }
        }
        /// <summary>
        /// 检查当前地图图层选择集以及图层是否有对象资源，有的话将对象提取出来。
        /// </summary>
        internal void CheckCurrentStyle()
        {
            // The slots are cleared first, so a kind with nothing matching stays null instead of
            // keeping a style from an earlier check. This also makes the readers' "fill only if
            // still empty" tests start from scratch.
            m_currentMarkStyleUI = null;
            m_currentLineStyleUI = null;
            m_currentFillStyleUI = null;
            m_currentTextStyleUI = null;
            try
            {
                if (null != m_formMap)//地图模块
                {
                    Layer layer = null;
                    bool result = false;

                    // Active layers are tried in order, and within one layer the selection is read
                    // before the layer setting. The loop stops once all four slots are filled, so
                    // earlier layers and selected objects take precedence for every kind. result
                    // is reset on each pass only when one of the readers runs; otherwise it stays
                    // false.
                    for (int i = 0; i < m_formMap.ActiveLayers.Length; i++)
                    {
                        layer = m_formMap.ActiveLayers[i];
                        // Selections are read only from layers that are not groups, are editable,
                        // sit on writable datasets, have a dataset type in the text list (Text or
                        // CAD), and have at least one selected object.
                        if (!(layer is LayerGroup) && layer.IsEditable && !layer.Dataset.IsReadOnly && IsEnableLayer(EnableType.Text, layer) && layer.Selection.Count > 0)
                        {
                            result = GetEnableStyle(layer.Selection);
                        }
                        //检查LayerSetting中是否存在样式
                        if (!result && null != layer.AdditionalSetting)
                        {
                            // The layer-setting reader fills only the point, line and fill slots,
                            // so this is true only if a text style was already found in an earlier
                            // selection.
                            result = GetEnalbeStyle(layer);
                        }
                        layer = null;
                        if (result)
                        {
                            break;
                        }
                    }
                }
                else//布局模块
                {
                    // Reached only when no map window was given. A missing layout throws here and
                    // is swallowed, leaving all four slots null. The reader's true/false result is
                    // not used.
                    LayoutSelection selection = m_formLayout.MapLayoutControl.MapLayout.Selection;
                    if (selection.Count > 0)
                    {
                        GetEnalbeStyle(selection);
                    }
                }
            }
            catch
            {
            }
        }

        internal bool GetEnalbeStyle(LayoutSelection selection)
        {
            bool result = false;
            Geometry geometry = null;
            try
            {
                // Each selected layout element is read by its ID and handed to GeoStyleByGeometry.
                // Compounds are split so each part is tested, and the loop stops as soon as all
                // four slots are filled, leaving the rest of the selection unread.
                for (int i = 0; i < selection.Count; i++)
                {
                    // SeekID positions the layout elements' cursor, and the GetGeometry call that
                    // follows reads the element at that position.
                    m_formLayout.MapLayoutControl.MapLayout.Elements.SeekID(selection[i]);
                    geometry = m_formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();

                    if (geometry.Type == GeometryType.GeoCompound)
                    {
                        GeoCompound geoCom = geometry as GeoCompound;
                        for (int j = 0; j < geoCom.PartCount; j++)
                        {
                            result = GeoStyleByGeometry(geoCom[j]);
                            if (result)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        result = GeoStyleByGeometry(geometry);
                    }
                    if (result)
                    {
                        break;
                    }

                    // The geometry is disposed before moving on. On the break path above it is
                    // still set, and the finally block disposes it instead.
                    if (null != geometry)
                    {
                        geometry.Dispose();
                        geometry = null;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (null != geometry)
                {
                    geometry.Dispose();
                    geometry = null;
                }
            }
            return result;
        }

        internal bool GetEnalbeStyle(Layer layer)
        {
            try
            {
                // Only a vector setting is read here. For any other setting type the cast gives
                // null, and no slot is filled.
                LayerSettingVector setting = (layer.AdditionalSetting as LayerSettingVector);
                if (null != setting)
                {
                    // Each slot is filled only while still empty, so a style already taken from a
                    // selected object wins over the layer's default style.
                    if (null == m_currentMarkStyleUI && IsEnableLayer(EnableType.Point, layer))
                    {
                        m_currentMarkStyleUI = setting.Style.Clone();
                    }
                    if (null == m_currentLineStyleUI && IsEnableLayer(EnableType.Line, layer))
                    {
                        m_currentLineStyleUI = setting.Style.Clone();
                    }
                    if (null == m_currentFillStyleUI && IsEnableLayer(EnableType.Region, layer))
                    {
                        m_currentFillStyleUI = setting.Style.Clone();
                    }
                }
            }
            catch
            {

            }
            // No text style is set in this method, so this is true only when a text style was
            // already found from a selection before the call.
            return null != m_currentMarkStyleUI && null != m_currentLineStyleUI && null != m_currentFillStyleUI && null != m_currentTextStyleUI;
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="layerSelection"></param>
        internal bool GetEnableStyle(Selection layerSelection)
        {
            bool result = false;
            Recordset recordset = null;
            try
            {
                if (null != layerSelection && layerSelection.Count > 0)
                {
                    // The IDs are copied before the recordset is built, and each ID is then sought
                    // in it. Objects are therefore visited in selection order, and the search
                    // stops at the first object that completes all four slots.
                    m_selectionIDs = new List<int>();
                    for (int i = 0; i < layerSelection.Count; i++)
                    {
                        m_selectionIDs.Add(layerSelection[i]);
                    }

                    recordset = layerSelection.ToRecordset();
                    if (null != recordset)
                    {
                        Geometry geometry = null;

                        foreach (int index in m_selectionIDs)
                        {
                            recordset.SeekID(index);

                            geometry = recordset.GetGeometry();

                            // Compound geometries are checked part by part. Because
                            // GeoStyleByGeometry fills slots cumulatively, earlier parts and
                            // earlier objects take precedence.
                            if (geometry.Type == GeometryType.GeoCompound)
                            {
                                GeoCompound geoCom = geometry as GeoCompound;
                                for (int i = 0; i < geoCom.PartCount; i++)
                                {
                                    result = GeoStyleByGeometry(geoCom[i]);
                                    if (result)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                result = GeoStyleByGeometry(geometry);
                            }
                            if (result)
                            {
                                break;
                            }

                            if (null != geometry)
                            {
                                geometry.Dispose();
                                geometry = null;
                            }
                        }
                        // Reached after a break, when the last geometry read is still undisposed;
                        // after a full pass this is already null.
                        if(null != geometry)
                        {
                            geometry.Dispose();
                            geometry = null;
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The release sits in finally, so the recordset is handed to
                // CommonToolkit.ReleaseRecordset on normal exit and after a swallowed exception
                // alike.
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            return result;
        }

        /// <summary>
        /// 检查当前对象的风格
        /// </summary>
        /// <returns>是否能够获得全部样式</returns>
        private bool GeoStyleByGeometry(Geometry geometry)
        {
            try
            {
                // A non-text geometry with no style gets a blank GeoStyle, so the Clone calls
                // below have something to copy. Text geometries are left untouched, and their slot
                // is filled from TextStyle instead.
                if (geometry.Type != GeometryType.GeoText && geometry.Type != GeometryType.GeoText3D && geometry.Style == null)
                {
                    try
                    {
                        geometry.Style = new GeoStyle();
                    }
                    catch
                    {
                    }
                }

                // A GeoRegion passes both the Line test and the Region test, so it fills both
                // slots with clones of its one style. A GeoPoint fills only the mark slot.
                if (null == m_currentMarkStyleUI && IsEnableGeometry(EnableType.Point, geometry))
                {
                    m_currentMarkStyleUI = geometry.Style.Clone();
                }
                if (null == m_currentLineStyleUI && IsEnableGeometry(EnableType.Line, geometry))
                {
                    m_currentLineStyleUI = geometry.Style.Clone();
                }
                if (null == m_currentFillStyleUI && IsEnableGeometry(EnableType.Region, geometry))
                {
                    m_currentFillStyleUI = geometry.Style.Clone();
                }
                if (null == m_currentTextStyleUI && IsEnableGeometry(EnableType.Text, geometry))
                {
                    // The text slot is filled only when the geometry casts to GeoText; a text-type
                    // geometry that does not cast leaves the slot empty.
                    GeoText gs = geometry as GeoText;
                    if (null != gs)
                    {
                        m_currentTextStyleUI = gs.TextStyle.Clone();
                    }
                }
            }
            catch
            {
            }
            // Returns true only when all four slots are filled, which is the signal both selection
            // readers use to stop early.
            return null != m_currentMarkStyleUI && null != m_currentLineStyleUI && null != m_currentFillStyleUI && null != m_currentTextStyleUI;
        }
        #endregion
    }
}
