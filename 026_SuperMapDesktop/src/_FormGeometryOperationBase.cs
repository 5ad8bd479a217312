/*
 * Runs a dialog in which the user picks an editable layer and decides, field by field, how the
 * attribute values of the selected objects are merged into the result of a geometry operation.
 * Setting FormMap fills the layer combo and assigns EditLayer, which rebuilds the field list and
 * weight combo from that layer's selection. List, radio and combo events then store each row's
 * choice in the FieldData held in the row's Tag. When OK is pressed the subclass's Execute runs;
 * it can call GetPropertyData to turn those choices into one value per field, and use the geometry
 * conversion and release helpers. The radio and combo handlers write data only when their control
 * has focus, so values set from code do not feed back into the rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 几何运算窗口
    /// </summary>
    internal partial class _FormGeometryOperationBase : SuperMap.Desktop.UI.UIForm
    {
        #region 内部类

        //设置属性值的时候，枚举用来选择不同的设置类型
        private enum _PropertyOperationType
        {
            /// <summary>
            /// 输出结果设置为空
            /// </summary>
            Null,
            /// <summary>
            /// 输出结果设置为求和结果
            /// </summary>
            Sum,
            /// <summary>
            /// 输出结果设置为平均值
            /// </summary>
            AVG,
            /// <summary>
            /// 输出结果设置为集合图形的某个属性
            /// </summary>
            Geometry
        }
        /// <summary>
        /// Holds the choice for one non-system field: how its output value is formed, which
        /// selected object supplies it, which field weights an average, and the value computed from
        /// these. InitControlValue creates one instance per list row and stores it in the row's
        /// Tag, where every handler finds it again.
        /// </summary>
        private class FieldData
        {
            private FieldInfo m_fieldInfo;
            private _PropertyOperationType m_propertyOperationType;
            /// <summary>
            /// Zero-based position in both the selection recordset and the geometry combo, whose
            /// items are added in recordset order. The list shows it plus one, so position 0 reads
            /// as the first object.
            /// </summary>
            private int m_geometryIndex;
            /// <summary>
            /// Null means an unweighted average. Otherwise it is a numeric field of the same
            /// dataset, taken from the Data of a weight combo item.
            /// </summary>
            private FieldInfo m_weightField;
            /// <summary>
            /// Filled by the first pass of GetPropertyData and read by its second pass. It stays
            /// null for the Null choice and whenever no branch computes a value.
            /// </summary>
            private object m_resultValue;

            /// <summary>
            /// New rows default to copying the value of the first selected object, which is why
            /// InitControlValue shows that object's value in the operation column right away.
            /// </summary>
            public FieldData(FieldInfo fieldInfo)
            {
                m_fieldInfo = fieldInfo;
                m_propertyOperationType = _PropertyOperationType.Geometry;
                m_weightField = null;  //权值默认为 No Weight
                m_geometryIndex = 0;   //对象索引默认为记录集的第一个记录
                m_resultValue = null;  //默认的结果值为null
            }

            internal FieldInfo FieldInfo
            {
                get
                {
                    return m_fieldInfo;
                }
                set
                {
                    m_fieldInfo = value;
                }
            }

            internal _PropertyOperationType PropertyOperationType
            {
                get
                {
                    return m_propertyOperationType;
                }
                set
                {
                    m_propertyOperationType = value;
                }
            }

            internal int GeometryIndex
            {
                get
                {
                    return m_geometryIndex;
                }
                set
                {
                    m_geometryIndex = value;
                }
            }

            internal FieldInfo WeightField
            {
                get
                {
                    return m_weightField;
                }
                set
                {
                    m_weightField = value;
                }
            }

            internal object ResultValue
            {
                get
                {
                    return m_resultValue;
                }
                set
                {
                    m_resultValue = value;
                }
            }
        }
        //点、线、面几何运算的操作类型
        public enum _OperationType
        {
            Union, //并集
            Intersect, //裁剪
            XOR, //异或
            JointLine, //合并线
            HoleyRegion, //打孔
            Combination //组合
        }

        #endregion

        #region 成员变量

        /// <summary>
        /// Assigned only through the FormMap setter, which ignores null, and read again by the OK
        /// handler to refresh the map after Execute.
        /// </summary>
        private IFormMap m_formMap;
        /// <summary>
        /// Stored by the constructor and returned by OperationType; no member of this class
        /// branches on it.
        /// </summary>
        private _OperationType m_operationType;
        /// <summary>
        /// The layer whose selection feeds every recordset in this class. It stays null when the
        /// map has no matching editable layer, and the Load handler then closes the form.
        /// </summary>
        private SuperMap.Mapping.Layer m_editLayer;

        //可编辑图层的数据集类型
        DatasetType m_resultDatasetType = SuperMap.Data.DatasetType.Image;

        #endregion

        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _FormGeometryOperationBase()
        {
            // With this constructor FormMap is never set, so no layer is chosen and, outside the
            // designer, the Load handler closes the form.
            InitializeComponent();
        }
        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="formMap"></param>
        /// <param name="operationType"></param>
        /// <param name="datasetType"></param>
        public _FormGeometryOperationBase(IFormMap formMap, _OperationType operationType, DatasetType datasetType)
        {
            InitializeComponent();
            m_operationType = operationType;
            // The dataset type must be stored before FormMap is assigned, because the FormMap
            // setter filters the map's layers by it; assigning FormMap first would match only CAD
            // layers and those of the field's initial type.
            m_resultDatasetType = datasetType;
            this.FormMap = formMap;
            // Runs after the controls exist and replaces the English texts from
            // InitializeComponent with resource strings.
            InitializeResources();
        }
        private void _FormGeometryOperationBase_Load(object sender, EventArgs e)
        {
            // Design mode skips the check so the designer can open the form without a map.
            if (!this.DesignMode)
            {
                //说明当前地图中没有可编辑图层,直接关闭窗体
                if (this.EditLayer == null)
                {
                    // No layer can be edited, so the dialog ends before the user can act on it.
                    this.Close();
                }
            }
        }

        #endregion

        #region 需要实现的虚方法 Execute（同时也是发送消息）
        /// <summary>
        /// Subclasses override this to perform the operation. The OK handler calls it before
        /// setting DialogResult, so an exception thrown here keeps the dialog open and is only
        /// written to the output window.
        /// </summary>
        protected virtual void Execute()
        {
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 功能：释放列表中的对象
        /// </summary>
        /// <param name="lines">对象列表</param>
        protected void ReleaseGeometryList(List<GeoLine> lines)
        {
            // A null or empty list is ignored.
            if (lines != null && lines.Count > 0)
            {
                for (int i = 0; i < lines.Count;i++ )
                {
                    GeoLine line = lines[i];
                    // ReleaseGeometry receives the local variable by ref, so whatever it does to
                    // that variable leaves the list's own entries unchanged.
                    CommonToolkit.ReleaseGeometry(ref line);
                }
            }
        }
        /// <summary>
        /// 求第一个点到第二个点的距离
        /// </summary>
        /// <param name="point1">点1</param>
        /// <param name="point2">点2</param>
        /// <returns>距离</returns>
        protected double GetDistance(Point2D point1, Point2D point2)
        {
            // Euclidean distance: for (0, 0) and (3, 4) it is the square root of 9 + 16, that is
            // 5.
            return Math.Sqrt(Math.Pow(point1.X - point2.X, 2) + Math.Pow(point1.Y - point2.Y, 2));
        }
        /// <summary>
        /// 把不同类型的对象转换为面对象
        /// </summary>
        /// <param name="geoObject">几何对象</param>
        /// <returns>面</returns>
        protected GeoRegion ConvertToRegion(Geometry geoObject)
        {
            // Stays null for compound geometries, for types with no conversion, and whenever a
            // step throws, since the catch below swallows the error.
            GeoRegion resultRegion = null;
            try
            {
                // Read before conversion so the region can be given the source style whichever
                // branch produced it.
                GeoStyle tempStyle = geoObject.Style;
                GeometryType type = geoObject.Type;
                switch (type)
                {
                    case GeometryType.GeoRegion:
                        // A clone is taken because the finally block releases the input geometry.
                        resultRegion = geoObject.Clone() as GeoRegion;
                        break;
                    case GeometryType.GeoRectangle:
                        resultRegion = (geoObject as GeoRectangle).ConvertToRegion();
                        break;
                    case GeometryType.GeoRoundRectangle:
                        // The curved shapes below are each converted with the same argument of
                        // 120.
                        resultRegion = (geoObject as GeoRoundRectangle).ConvertToRegion(120);
                        break;
                    case GeometryType.GeoCircle:                       
                        resultRegion = (geoObject as GeoCircle).ConvertToRegion(120);
                        break;
                    case GeometryType.GeoEllipse:
                        resultRegion = (geoObject as GeoEllipse).ConvertToRegion(120);
                        break;
                    case GeometryType.GeoPie:
                        resultRegion = (geoObject as GeoPie).ConvertToRegion(120);
                        break;
                    // Compound geometries are not converted and yield null.
                    case GeometryType.GeoCompound:
                        break;
                    default:
                        resultRegion = geoObject as GeoRegion;
                        break;
                }
                if (resultRegion != null)
                {
                    resultRegion.Style = tempStyle;
                }
            }
            catch
            {
            }
            finally
            {
                // The input is released on every path, including after an exception, so the caller
                // must not use the geometry it passed in once this returns.
                CommonToolkit.ReleaseGeometry(ref geoObject);
            }
            return resultRegion;
        }
        /// <summary>
        /// 把不同类型的对象转换为线对象
        /// </summary>
        /// <param name="geoObject">几何对象</param>
        /// <returns>线</returns>
        protected GeoLine ConvertToLine(Geometry geoObject)
        {
            // Stays null for types not listed, for paths that are not lines, and whenever a step
            // throws.
            GeoLine resultLine = null;
            try
            {
                GeoStyle tempStyle = geoObject.Style;
                switch (geoObject.Type)
                {
                    case GeometryType.GeoLine:
                        // Cloned because the finally block releases the input.
                        resultLine = geoObject.Clone() as GeoLine;
                        break;
                    case GeometryType.GeoArc:
                        // Arcs, curves and splines pass the argument 120, as in ConvertToRegion; a
                        // measured line converts without one.
                        resultLine = (geoObject as GeoArc).ConvertToLine(120);
                        break;
                    case GeometryType.GeoEllipticArc:
                        resultLine = (geoObject as GeoEllipticArc).ConvertToLine(120);
                        break;
                    case GeometryType.GeoCurve:
                        resultLine = (geoObject as GeoCurve).ConvertToLine(120);
                        break;
                    case GeometryType.GeoBSpline:
                        resultLine = (geoObject as GeoBSpline).ConvertToLine(120);
                        break;
                    case GeometryType.GeoLineM:
                        resultLine = (geoObject as GeoLineM).ConvertToLine();
                        break;
                    case GeometryType.GeoCardinal:
                        resultLine = (geoObject as GeoCardinal).ConvertToLine(120);
                        break;
                    case GeometryType.GeoChord:
                        resultLine = (geoObject as GeoChord).ConvertToLine(120);
                        break;
                    case GeometryType.GEOPATH:
                        // A path that is a line is copied, as a GeoLine is, since the finally
                        // block releases the input; any other path gives null.
                        resultLine = geoObject is GeoLine ? geoObject.Clone() as GeoLine : null;
                        break;
                    default:
                        break;
                }
                if (resultLine != null)
                {
                    // The source style is copied onto the new line whichever branch produced it.
                    resultLine.Style = tempStyle;
                }
            }
            catch
            {
            }
            finally
            {
                // As in ConvertToRegion, the input is released on every path, so callers must not
                // touch it afterwards.
                CommonToolkit.ReleaseGeometry(ref geoObject);
            }
            return resultLine;
        }
        #endregion

        #region 成员属性

        protected SuperMap.Mapping.Layer EditLayer
        {
            get
            {
                return m_editLayer;
            }
            set
            {
                if (m_editLayer != value)
                {
                    m_editLayer = value;
                }
                // InitControlValue runs for every non-null assignment, even of the same layer, so
                // assigning EditLayer always rebuilds the field list and weight combo and drops
                // any choices made so far. Null changes the field but leaves the controls as they
                // are.
                if (value != null)
                {
                    this.InitControlValue(value);
                }
            }
        }
        #endregion

        /// <summary>
        /// 功能：初始化资源文件
        /// </summary>
        private void InitializeResources()
        {
            this.m_clnHeaderFiled.Text  = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_ListViewHeader_Field;
            this.m_clnHeaderOperation.Text = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_ListViewHeader_Operation;
            this.m_clnHeaderFieldType.Text = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_FieldType;
            this.m_radioButtonNull.Text = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_BeNull;
            this.m_radioButtonAVG.Text  = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_AVG;
            this.m_radioButtonSum.Text  = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_SUM;
            this.m_radioButtonGeometry.Text = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_Geometry;
            this.m_buttonOK.Text        = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text    = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_labelEditLayer.Text = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_EditLayer;
        }

        /// <summary>
        /// 从下拉框中获取图层
        /// </summary>
        internal IFormMap FormMap
        {
            get
            {
                return m_formMap;
            }
            set
            {
                // A null map is ignored, leaving the previous map and layer list in place.
                if (value != null)
                {
                    this.m_formMap = value;
                    // Clears only the combo; EditLayer keeps its old value until one of the
                    // assignments below replaces it.
                    m_comboBoxEditLayer.Items.Clear();
                    List<Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(m_formMap.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        // A layer is offered only when it is editable and its dataset is either of
                        // the result type given to the constructor or a CAD dataset.
                        if (layer.IsEditable)
                        {
                            if (layer.Dataset.Type == m_resultDatasetType || layer.Dataset.Type == SuperMap.Data.DatasetType.CAD)
                            {
                                this.m_comboBoxEditLayer.Add(layer);
                                // The first offered layer with selected objects is chosen; later
                                // layers with selections are still added but do not replace it.
                                // Setting SelectedIndex from code does not change EditLayer,
                                // because the combo handler acts only with focus, so EditLayer is
                                // assigned here explicitly.
                                if (layer.Selection.Count > 0 && this.m_comboBoxEditLayer.SelectedIndex == -1)
                                {
                                    this.m_comboBoxEditLayer.SelectedIndex = this.m_comboBoxEditLayer.Items.Count - 1;
                                    EditLayer = layer;
                                }
                            }
                        }
                    }
                    // When no offered layer has a selection, the first one is used. Example:
                    // layers A without selection and B with two selected objects give B; A and C
                    // both without selection give A. With nothing offered, EditLayer stays as it
                    // was.
                    if (this.m_comboBoxEditLayer.Items.Count > 0 && this.m_comboBoxEditLayer.SelectedIndex == -1)
                    {
                        this.m_comboBoxEditLayer.SelectedIndex = 0;
                        EditLayer = this.m_comboBoxEditLayer.SelectedLayer;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the value passed to the constructor; this class only stores it.
        /// </summary>
        internal _OperationType OperationType
        {
            get
            {
                return m_operationType;
            }
        }

        /// <summary>
        /// 功能：设置图形下拉框中的值
        /// </summary>
        private void SetGeometryComboBox()
        {
            // Cleared first so it never holds objects of an earlier field. It stays empty when no
            // row is selected or the layer has no selected objects.
            this.m_comboBoxGeometry.Items.Clear();
            if (this.m_listView.SelectedItems.Count > 0)//说明有数据被选中
            {
                Recordset recordsetSelection = null;
                try
                {
                    if (this.EditLayer.Selection.Count > 0)//有数据被选中
                    {
                        recordsetSelection = this.EditLayer.Selection.ToRecordset();
                        // Only the first selected row supplies the field whose values label the
                        // items.
                        FieldData tempFieldData = this.m_listView.SelectedItems[0].Tag as FieldData;//取第一个Item
                        // One-based counter used only in the label; each item's data is the
                        // object's ID, which GetPropertyData later looks up with SeekID.
                        int index = 1;
                        if (recordsetSelection != null)  //不为空
                        {
                            while (!recordsetSelection.IsEOF)
                            {
                                //取出选中数据的ID和字段信息
                                Geometry geometry = recordsetSelection.GetGeometry();
                                int id = geometry.ID;
                                object value = recordsetSelection.GetObject(tempFieldData.FieldInfo.Name);
                                ComboBoxItem item = new ComboBoxItem(id, string.Format(SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_TheGeometry, index, tempFieldData.FieldInfo.Name, value));
                                this.m_comboBoxGeometry.Items.Add(item);
                                recordsetSelection.MoveNext();
                                index++;
                            }
                            // Restores the row's stored position. Items are added in recordset
                            // order, so position k is the object at step k of that recordset,
                            // shown as number k + 1.
                            this.m_comboBoxGeometry.SelectedIndex = tempFieldData.GeometryIndex;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    // Errors are written to the application output, and the finally block still
                    // disposes the recordset.
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
                finally
                {
                    if (recordsetSelection != null)
                    {
                        recordsetSelection.Dispose();
                        recordsetSelection = null;
                    }
                }
            }
        }
        /// <summary>
        /// 功能：根据选中的Item设置属性控件的值，该函数是在ComboBox失去焦点后调用
        /// </summary>
        /// <param name="type">设置值的类型</param>
        private void SetValue(_PropertyOperationType type)
        {
            Recordset recordset = null;
            try
            {
                // The recordset is opened for every choice and disposed in finally, though only
                // the Geometry branch reads from it.
                recordset = this.EditLayer.Selection.ToRecordset();
                foreach (ListViewItem item in this.m_listView.SelectedItems)
                {
                    FieldData fieldData = item.Tag as FieldData;
                    if (fieldData != null)
                    {
                        // Every selected row receives the new choice, even rows of different field
                        // types.
                        fieldData.PropertyOperationType = type;
                        switch (type)
                        {
                            case _PropertyOperationType.Null:
                                item.SubItems[m_clnHeaderOperation.Index].Text = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_BeNull;
                                break;
                            case _PropertyOperationType.AVG:
                                // With no weight field the text is the average label, a comma and
                                // the text of the weight combo's current item, index 0 being the
                                // no-weight entry; with a weight it is the formatted average text
                                // naming that item. Either way the combo must have a selected
                                // item, which the AVG handler ensures by selecting index 0 first.
                                if (fieldData.WeightField == null)
                                {
                                    item.SubItems[m_clnHeaderOperation.Index].Text = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_AVG + ", " + this.m_comboBoxWeigth.SelectedItem.ToString();
                                }
                                else
                                {
                                    item.SubItems[m_clnHeaderOperation.Index].Text = string.Format(SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_AVG_ListView, this.m_comboBoxWeigth.SelectedItem.ToString());
                                }
                                break;
                            case _PropertyOperationType.Sum:
                                item.SubItems[m_clnHeaderOperation.Index].Text = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_SUM;
                                break;
                            case _PropertyOperationType.Geometry:
                                // MoveTo takes the zero-based stored position; the text then shows
                                // it plus one, so position 2 reads as the third object.
                                recordset.MoveTo(fieldData.GeometryIndex);
                                object value = recordset.GetObject(fieldData.FieldInfo.Name);
                                item.SubItems[m_clnHeaderOperation.Index].Text = string.Format(SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_TheGeometry, fieldData.GeometryIndex + 1, fieldData.FieldInfo.Name, value);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (recordset != null)
                {
                    recordset.Dispose();
                    recordset = null;
                }
            }
        }
        /// <summary>
        /// 功能：几何运算后获取为属性对话框控件设置的值
        /// </summary>
        /// <returns>为输出数据集设置属性值</returns>
        protected Dictionary<string, object> GetPropertyData()
        {
            // Keys are field names. A field whose result is non-null but whose type is none of
            // those handled in the second pass gets no entry.
            Dictionary<string, object> AttributeValues = new Dictionary<string, object>();
            Recordset recordset = null;
            try
            {
                recordset = this.EditLayer.Selection.ToRecordset();
                // The first loop computes ResultValue for every row and the second converts and
                // stores them, so all rows are computed before any is added.
                if (recordset != null)
                {
                    //设置输出数据集的属性值类型，分为4类
                    foreach (ListViewItem item in this.m_listView.Items)
                    {
                        FieldData fieldData = item.Tag as FieldData;
                        if (fieldData != null)
                        {
                            if (fieldData.PropertyOperationType == _PropertyOperationType.Null)
                            {
                                fieldData.ResultValue = null;
                            }
                            else if (fieldData.PropertyOperationType == _PropertyOperationType.Sum)
                            {
                                //不为数值类型-->字符串类型
                                if (IsStringType(fieldData.FieldInfo.Type))
                                {
                                    // For text fields the values are joined in record order
                                    // through ProcessSum, skipping nulls: "ab", null and "c" give
                                    // "abc". Numeric fields use the recordset's SUM statistic
                                    // instead.
                                    recordset.MoveFirst();
                                    while (!recordset.IsEOF)
                                    {
                                        object value = recordset.GetObject(fieldData.FieldInfo.Name);
                                        ProcessSum(fieldData, value);
                                        recordset.MoveNext();
                                    }
                                }
                                else
                                {
                                    //数值类型的字段
                                    fieldData.ResultValue = recordset.Statistic(fieldData.FieldInfo.Name,StatisticMode.SUM);
                                }
                            }
                            else if (fieldData.PropertyOperationType == _PropertyOperationType.AVG && IsNumbericType(fieldData.FieldInfo.Type))
                            {
                                //权重不为空，接着判断权重和是否为0
                                if (fieldData.WeightField != null)
                                {
                                    // Weighted mean is the sum of value times weight divided by
                                    // the sum of the weights: values 10 and 20 with weights 1 and
                                    // 3 give (10 + 60) / 4 = 17.5. Records where either value is
                                    // null add nothing to the numerator.
                                    double totalWeight = recordset.Statistic(fieldData.WeightField.Name,SuperMap.Data.StatisticMode.SUM);
                                    if (totalWeight != 0)
                                    {
                                        object weightValue = null;
                                        object fieldValue = null;
                                        double newValue = 0;
                                        recordset.MoveFirst();
                                        while (!recordset.IsEOF)
                                        {
                                            // Note the names: fieldValue holds the field's
                                            // own value and weightValue holds the weight; the
                                            // product is the same either way.
                                            fieldValue = recordset.GetObject(fieldData.FieldInfo.Name);
                                            weightValue = recordset.GetObject(fieldData.WeightField.Name);
                                            if (fieldValue != null && weightValue != null)
                                            {
                                                newValue += Convert.ToDouble(fieldValue) * Convert.ToDouble(weightValue);
                                            }
                                            recordset.MoveNext();
                                        }
                                        fieldData.ResultValue = newValue / totalWeight;
                                    }
                                    else
                                    {
                                        // A weight total of zero yields 0 instead of a division.
                                        fieldData.ResultValue = 0;
                                    }
                                }
                                else
                                {//选中的对象都参与运算，必须是都是数值由才能参与运算
                                    // Unweighted mean is the SUM statistic over the record count,
                                    // so values 10 and 20 give 30 / 2 = 15. AVG on a non-numeric
                                    // field matches no branch and leaves ResultValue as it was.
                                    fieldData.ResultValue=recordset.Statistic(fieldData.FieldInfo.Name,StatisticMode.SUM)/recordset.RecordCount;
                                }
                            }
                            else if (fieldData.PropertyOperationType == _PropertyOperationType.Geometry && this.m_comboBoxGeometry.Items.Count > 0)
                            {
                                // The stored position indexes the geometry combo, whose item data
                                // is the object's ID, and SeekID moves the recordset to that
                                // object. The combo is filled by SetGeometryComboBox; when the ID
                                // is not found ResultValue is left unchanged.
                                SuperMap.Desktop.UI.ComboBoxItem cbItem = this.m_comboBoxGeometry.Items[fieldData.GeometryIndex] as SuperMap.Desktop.UI.ComboBoxItem;
                                int id = (int)cbItem.Data;
                                if (recordset.SeekID(id))
                                {
                                    fieldData.ResultValue = recordset.GetObject(fieldData.FieldInfo.Name);
                                }
                            }
                        }
                    }
                    //把得到的值存放到临时的数据结构中
                    foreach (ListViewItem item in this.m_listView.Items)
                    {
                        FieldData fieldData = item.Tag as FieldData;
                        if (fieldData != null)
                        {
                            // A missing result becomes the field's default value when the field is
                            // required, otherwise null.
                            if (fieldData.ResultValue == null)
                            {
                                //要求必须输入值的情况下，采用字段设置的值来为属性设置值
                                if (fieldData.FieldInfo.IsRequired)
                                {
                                    AttributeValues.Add(fieldData.FieldInfo.Name, fieldData.FieldInfo.DefaultValue);
                                }
                                else
                                {
                                    AttributeValues.Add(fieldData.FieldInfo.Name, null);
                                }
                            }
                            else
                            {
                                // Each result is converted to the field's own type, so a Sum of
                                // Int32 values, which Statistic returns as a double, is stored as
                                // Int32; Convert.ToInt32 rounds a double to the nearest integer,
                                // ties to even, and throws on overflow, which the catch below
                                // logs.
                                switch (fieldData.FieldInfo.Type)
                                {
                                    case FieldType.Text:
                                    case FieldType.WText:
                                        AttributeValues.Add(fieldData.FieldInfo.Name, Convert.ToString(fieldData.ResultValue));
                                        break;
                                    case FieldType.Double:
                                        AttributeValues.Add(fieldData.FieldInfo.Name, Convert.ToDouble(fieldData.ResultValue));
                                        break;
                                    case FieldType.Single:
                                        AttributeValues.Add(fieldData.FieldInfo.Name, Convert.ToSingle(fieldData.ResultValue));
                                        break;
                                    case FieldType.Int16:
                                        AttributeValues.Add(fieldData.FieldInfo.Name, Convert.ToInt16(fieldData.ResultValue));
                                        break;
                                    case FieldType.Int32:
                                        AttributeValues.Add(fieldData.FieldInfo.Name, Convert.ToInt32(fieldData.ResultValue));
                                        break;
                                    case FieldType.Int64:
                                        AttributeValues.Add(fieldData.FieldInfo.Name, Convert.ToInt64(fieldData.ResultValue));
                                        break;
                                    case FieldType.Boolean:
                                        AttributeValues.Add(fieldData.FieldInfo.Name, Convert.ToBoolean(fieldData.ResultValue));
                                        break;
                                    case FieldType.Byte:
                                        AttributeValues.Add(fieldData.FieldInfo.Name, Convert.ToByte(fieldData.ResultValue));
                                        break;
                                    case FieldType.Char:
                                        AttributeValues.Add(fieldData.FieldInfo.Name, Convert.ToChar(fieldData.ResultValue));
                                        break;
                                    case FieldType.DateTime:
                                        AttributeValues.Add(fieldData.FieldInfo.Name, Convert.ToDateTime(fieldData.ResultValue));
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any exception ends both loops; the dictionary is returned with whatever entries
                // were added before it, possibly none. Dictionary.Add also throws if one field
                // name occurs twice.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (recordset != null)
                {
                    recordset.Dispose();
                    recordset = null;
                }
            }
            return AttributeValues;
        }
        /// <summary>
        /// 功能：为FieldData类计算参与运算的对象的值
        /// </summary>
        /// <param name="data">FieldData对象</param>
        /// <param name="value">叠加的值</param>
        private void ProcessSum(FieldData data,object value)
        {
            try
            {
                // Null values are skipped. The first non-null value is stored unchanged; later
                // ones are added as doubles for numeric fields or appended for text fields, so 3,
                // null, 4 give 7.0. GetPropertyData calls this only for text fields.
                if (value != null)
                {
                    if (data.ResultValue == null)
                    {
                        data.ResultValue = value;
                    }
                    else
                    {
                        //字段值为数值类型进行运算
                        if (IsNumbericType(data.FieldInfo.Type))
                        {
                            data.ResultValue = Convert.ToDouble(data.ResultValue) + Convert.ToDouble(value);
                        }
                        //字段值为文本类型进行运算
                        else if (IsStringType(data.FieldInfo.Type))
                        {
                            // The string casts throw if a value is not a string; the catch logs it
                            // and keeps the total built so far.
                            data.ResultValue = (string)data.ResultValue + (string)value;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 功能：判断字段是否为数值类型
        /// </summary>
        /// <param name="type">字段类型</param>
        /// <returns>是否为数值类型</returns>
        private bool IsNumbericType(FieldType type)
        {
            bool result = false;
            try
            {
                // Byte, Boolean, Char and every other type count as non-numeric, so they get no
                // SUM statistic or average in GetPropertyData.
                if (type == FieldType.Double || type == FieldType.Int16 || type == FieldType.Int32 || type == FieldType.Int64 || type == FieldType.Single)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// 功能：判断字段是否为文本类型
        /// </summary>
        /// <param name="type">字段类型</param>
        /// <returns>是否为文本类型</returns>
        private bool IsStringType(FieldType type)
        {
            bool result = false;
            try
            {
                // Only these two types are joined as text by Sum.
                if (type == FieldType.Text || type == FieldType.WText)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// 功能：初始化控件的值，只在选中的编辑图层改变的情况下调用
        /// </summary>
        /// <param name="layer">选中的编辑图层</param>
        private void InitControlValue(Layer layer)
        {
            Recordset recordset = null;
            try
            {
                // Both controls are rebuilt from scratch, so earlier per-field choices are lost.
                this.m_comboBoxWeigth.Items.Clear();
                this.m_listView.Items.Clear();
                // The no-weight entry is a plain string at index 0; every other item is a
                // ComboBoxItem holding a FieldInfo, which is why the weight loops start at 1 and
                // index 0 maps to a null weight.
                this.m_comboBoxWeigth.Items.Add(SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_NoWeight);//对于权重的添加
                // Reads the dataset from EditLayer rather than the parameter; both are the same
                // layer when called from the EditLayer setter.
                DatasetVector datasetVector = this.EditLayer.Dataset as DatasetVector;
                if (layer.Selection.Count > 0)
                {
                    this.m_radioButtonNull.Enabled = true;
                    this.m_radioButtonSum.Enabled = true;
                    this.m_radioButtonAVG.Enabled = true;
                    this.m_radioButtonGeometry.Enabled = true;
                    this.m_comboBoxGeometry.Enabled = true;
                    // The weight combo stays disabled until an average is chosen.
                    this.m_comboBoxWeigth.Enabled = false;
                    recordset = this.EditLayer.Selection.ToRecordset();
                    if (datasetVector != null && recordset != null)
                    {
                        FieldInfos tempfieldinfos = datasetVector.FieldInfos;
                        ListViewItem lstItem = null;
                        foreach (FieldInfo info in tempfieldinfos)
                        {
                            if (!info.IsSystemField)
                            {
                                FieldData data = new FieldData(info);
                                lstItem = new ListViewItem(info.Name);
                                //设置字段类型
                                lstItem.SubItems.Add(new ListViewItem.ListViewSubItem(lstItem, CommonToolkit.FieldTypeWrap.GetFieldTypeName(data.FieldInfo.Type)));
                                // Read from the recordset's position right after ToRecordset,
                                // matching the default GeometryIndex of 0, so the label shows
                                // object number 1.
                                object value = recordset.GetObject(data.FieldInfo.Name);
                                //设置默认运算方式和运算结果,当前默认的对象是第一个
                                lstItem.SubItems.Add(new ListViewItem.ListViewSubItem(lstItem, string.Format(Desktop.Properties.MapEditorResources.String_GeometryOperation_TheGeometry,data.GeometryIndex + 1,data.FieldInfo.Name,value)));
                                lstItem.Tag = data;
                                this.m_listView.Items.Add(lstItem);
                            }
                            // This test sits outside the system-field check, so numeric system
                            // fields are offered as weights even though they get no list row.
                            if (info.Type == FieldType.Double || info.Type == FieldType.Int16 || info.Type == FieldType.Int32 || info.Type == FieldType.Int64 || info.Type == FieldType.Single)
                            {
                                ComboBoxItem cbItem = new ComboBoxItem(info, info.Name);
                                this.m_comboBoxWeigth.Items.Add(cbItem);
                            }
                        }
                        if (this.m_listView.Items.Count > 0)
                        {
                            // Selecting the first row raises SelectedIndexChanged, which sets the
                            // radios and combos for that row through SetContolValue.
                            this.m_listView.Items[0].Selected = true;
                        }
                    }
                }
                else
                {
                    // Without a selection the rows show only name and type, with no operation
                    // text, and every choice control is disabled.
                    FieldInfos tempfieldinfos = datasetVector.FieldInfos;
                    ListViewItem lstItem = null;
                    foreach (FieldInfo info in tempfieldinfos)
                    {
                        if (!info.IsSystemField)
                        {
                            FieldData data = new FieldData(info);
                            lstItem = new ListViewItem(info.Name);
                            //设置字段类型
                            lstItem.SubItems.Add(new ListViewItem.ListViewSubItem(lstItem, CommonToolkit.FieldTypeWrap.GetFieldTypeName(data.FieldInfo.Type)));
                            lstItem.Tag = data;
                            this.m_listView.Items.Add(lstItem);
                        }
                    }
                    this.m_radioButtonNull.Enabled = false;
                    this.m_radioButtonSum.Enabled = false;
                    this.m_radioButtonAVG.Enabled = false;
                    this.m_radioButtonGeometry.Enabled = false;
                    this.m_comboBoxGeometry.Enabled = false;
                    this.m_comboBoxWeigth.Enabled = false;
                    if (this.m_listView.Items.Count > 0)
                    {
                        // Selecting still raises SelectedIndexChanged, but that handler does
                        // nothing while the layer has no selected objects.
                        this.m_listView.Items[0].Selected = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (recordset != null)
                {
                    recordset.Dispose();
                    recordset = null;
                }
            }
        }
        /// <summary>
        /// 功能：根据选中项设置控件的值
        /// </summary>
        private void SetContolValue()
        {
            try
            {
                if (this.m_listView.SelectedItems.Count > 0)
                {
                    // The first selected row decides which choices are enabled and which radio is
                    // checked; the other selected rows are compared against it below.
                    FieldData firstData = this.m_listView.SelectedItems[0].Tag as FieldData;
                    if (firstData != null)
                    {
                        //首先判断字段的类型
                        this.m_radioButtonSum.Enabled = false;
                        this.m_radioButtonAVG.Enabled = false;
                        this.m_comboBoxWeigth.Enabled = false;
                        // Sum and AVG start disabled and are enabled by type: numeric fields allow
                        // both, with the weight combo only when the row already averages; text
                        // fields allow Sum only; Boolean, Byte, Char and other types allow
                        // neither. Null and Geometry are not changed here.
                        switch (firstData.FieldInfo.Type)
                        {
                            case FieldType.Double:
                            case FieldType.Single:
                            case FieldType.Int16:
                            case FieldType.Int32:
                            case FieldType.Int64:
                                {
                                    this.m_radioButtonSum.Enabled = true;
                                    this.m_radioButtonAVG.Enabled = true;
                                    if (firstData.PropertyOperationType == _PropertyOperationType.AVG)
                                    {
                                        this.m_comboBoxWeigth.Enabled = true;
                                    }
                                    break;
                                }
                            case FieldType.Text:
                            case FieldType.WText:
                                {
                                    this.m_radioButtonSum.Enabled = true;
                                    break;
                                }
                            case FieldType.Boolean:                               
                            case FieldType.Byte:
                            case FieldType.Char:

                            default:
                                break;
                        }
                        switch (firstData.PropertyOperationType)
                        {
                            case _PropertyOperationType.Null:
                                // Checking a radio from code raises its CheckedChanged, but those
                                // handlers store data only when the radio has focus, so this
                                // mainly updates the display.
                                this.m_radioButtonNull.Checked = true;
                                break;
                            case _PropertyOperationType.AVG:
                                this.m_radioButtonAVG.Checked = true;
                                if (firstData.WeightField == null)
                                {
                                    // Index 0 is the no-weight entry. Otherwise the loop selects
                                    // the item whose FieldInfo equals the stored weight, and
                                    // leaves the selection as it was when none matches.
                                    this.m_comboBoxWeigth.SelectedIndex = 0;
                                }
                                else
                                {
                                    for (int i = 1; i < this.m_comboBoxWeigth.Items.Count; i++)
                                    {
                                        SuperMap.Desktop.UI.ComboBoxItem tempItem = this.m_comboBoxWeigth.Items[i] as SuperMap.Desktop.UI.ComboBoxItem;
                                        if (tempItem != null && tempItem.Data.Equals(firstData.WeightField))
                                        {
                                            this.m_comboBoxWeigth.SelectedIndex = i;
                                        }
                                    }
                                }
                                break;
                            case _PropertyOperationType.Sum:
                                this.m_radioButtonSum.Checked = true;
                                break;
                            case _PropertyOperationType.Geometry:
                                this.m_radioButtonGeometry.Checked = true;//在这里行为和按回车输入是一样的
                                // Refills the object list for the first selected field and
                                // reselects its stored position.
                                this.SetGeometryComboBox();
                                break;
                            default:
                                break;
                        }
                    }
                    // If any other selected row has a different choice, all four radios are
                    // cleared to show a mixed selection and the loop stops. With matching choices,
                    // a different object or weight clears only that combo's selection.
                    for (int i = 1; i < this.m_listView.SelectedItems.Count; i++)
                    {
                        FieldData fieldData = this.m_listView.SelectedItems[i].Tag as FieldData;
                        if (fieldData != null)
                        {
                            if (fieldData.PropertyOperationType != firstData.PropertyOperationType)
                            {
                                this.m_radioButtonNull.Checked = false;
                                this.m_radioButtonAVG.Checked = false;
                                this.m_radioButtonSum.Checked = false;
                                this.m_radioButtonGeometry.Checked = false;
                                break;
                            }
                            else
                            {
                                if (this.m_radioButtonGeometry.Checked && fieldData.GeometryIndex != firstData.GeometryIndex)
                                {
                                    this.m_comboBoxGeometry.SelectedIndex = -1;
                                }
                                if (this.m_radioButtonAVG.Checked && fieldData.WeightField != firstData.WeightField)
                                {
                                    this.m_comboBoxWeigth.SelectedIndex = -1;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        //选择改变，改变当前行的属性运算结果
        private void m_listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            //编辑图层有选中对象时才更新控件
            if (this.EditLayer.Selection.Count > 0)
            {
                // Runs only while the layer has selected objects; otherwise the choice controls
                // stay as InitControlValue disabled them.
                this.SetContolValue();
            }
        }
        //操作列表
        private void m_listView_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+A selects every row; each row's change raises SelectedIndexChanged, so
                // SetContolValue runs once per newly selected row.
                if (e.KeyCode == Keys.A && e.Control)
                {
                    foreach (ListViewItem item in this.m_listView.Items)
                    {
                        item.Selected = true;//选中所有的节点
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        //统计
        private void m_radioButtonSum_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The focus test ignores changes made from code, such as by SetContolValue, so
                // only a user click rewrites the selected rows.
                if (this.m_radioButtonSum.Checked && this.m_radioButtonSum.Focused)
                {
                    this.SetValue(_PropertyOperationType.Sum);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        //几何
        private void m_radioButtonGeometry_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Enabling follows the checked state whether or not the user caused it. Losing the
                // check also clears the object selection, and the combo handler ignores that
                // change because the combo lacks focus.
                if (this.m_radioButtonGeometry.Checked)
                {
                    this.m_comboBoxGeometry.Enabled = true;
                }
                else
                {
                    this.m_comboBoxGeometry.Enabled = false;
                    this.m_comboBoxGeometry.SelectedIndex = -1;
                }
                if (this.m_radioButtonGeometry.Checked && this.m_radioButtonGeometry.Focused)
                {
                    // After the choice is stored, SetContolValue refreshes the controls, which
                    // also fills the object combo for the first selected row.
                    this.SetValue(_PropertyOperationType.Geometry);
                    SetContolValue();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        //几何中的下拉列表框
        private void m_comboBoxGeometry_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a user choice is stored; refills and clears made from code pass through
                // without changing any row.
                if (this.m_comboBoxGeometry.Focused)
                {
                    FieldData fieldData = null;
                    foreach (ListViewItem item in this.m_listView.SelectedItems)
                    {
                        fieldData = item.Tag as FieldData;
                        if (fieldData != null)
                        {
                            // Every selected row gets the same zero-based position, even rows of
                            // other fields, since positions index the same selection.
                            fieldData.GeometryIndex = this.m_comboBoxGeometry.SelectedIndex;
                        }
                    }
                    // Rewrites the operation text of all selected rows to name the chosen object
                    // and its value.
                    this.SetValue(_PropertyOperationType.Geometry);
                }
                
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        //平均
        private void m_radioButtonAVG_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_radioButtonAVG.Checked)
                {
                    // Enabling and defaulting to index 0 happen before SetValue, which reads the
                    // combo's selected item for the row text.
                    this.m_comboBoxWeigth.Enabled = true;
                    if (this.m_comboBoxWeigth.SelectedIndex == -1)
                    {
                        this.m_comboBoxWeigth.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Losing the check clears and disables the weight combo; the combo handler
                    // ignores this because the combo lacks focus.
                    this.m_comboBoxWeigth.SelectedIndex = -1;
                    this.m_comboBoxWeigth.Enabled = false;
                }
                if (this.m_radioButtonAVG.Checked && this.m_radioButtonAVG.Focused)
                {
                    this.SetValue(_PropertyOperationType.AVG);
                    SetContolValue();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        //权重——值
        private void m_comboBoxWeigth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a user choice is stored; selections set from code by SetContolValue or the
                // AVG handler change no row.
                if (this.m_comboBoxWeigth.Focused)
                {
                    FieldData data;
                    foreach (ListViewItem item in this.m_listView.SelectedItems)
                    {
                        data = item.Tag as FieldData;
                        if (data != null)
                        {
                            //说明是无权重方式
                            if (this.m_comboBoxWeigth.SelectedIndex == 0)
                            {
                                // Index 0 is the no-weight entry and maps to a null WeightField.
                                data.WeightField = null;
                            }
                            else
                            {
                                SuperMap.Desktop.UI.ComboBoxItem cbItem = this.m_comboBoxWeigth.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem;
                                if (cbItem != null)
                                {
                                    data.WeightField = cbItem.Data as FieldInfo;
                                }
                            }
                            // SetValue sits inside the loop, so it runs once per selected row and
                            // each run rewrites the choice and text of all selected rows.
                            this.SetValue(_PropertyOperationType.AVG);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        //Null
        private void m_radioButtonNull_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_radioButtonNull.Checked && this.m_radioButtonNull.Focused)
                {
                    // Stores Null for every selected row, so GetPropertyData gives those fields
                    // their default value when required, otherwise null.
                    this.SetValue(_PropertyOperationType.Null);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        //由于编辑图层的改变
        private void m_comboBoxEditLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a user choice of another layer replaces EditLayer, which rebuilds the field
                // list; the FormMap setter changes the index from code and assigns EditLayer
                // itself.
                if (this.m_comboBoxEditLayer.Focused)
                {
                    if (this.EditLayer != this.m_comboBoxEditLayer.SelectedLayer)
                    {
                        this.EditLayer = this.m_comboBoxEditLayer.SelectedLayer;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor covers Execute and the map refresh.
                this.Cursor = Cursors.WaitCursor;
                this.Execute();
                // Set only after Execute returns; if Execute throws, the catch logs it and the
                // dialog stays open. The map is then refreshed so the edit appears.
                this.DialogResult = DialogResult.OK;
                this.FormMap.MapControl.Map.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The cursor is restored on both the normal and the error path.
                this.Cursor = Cursors.Default;
            }
        }
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The button also has DialogResult Cancel and is the form's CancelButton, so a click
            // and the Escape key both end here with the same result.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
