/*
 * Each class here mirrors a parameter or result type from SuperMap.IS.Utility, AjaxControl.Utility
 * or System.Data as a flat class with lowercase public fields, plus static converters that copy
 * values across. ConvertFrom builds the flat copy from the richer object, and ConvertTo, where
 * present, builds a new richer object from the flat one. Enum-typed properties travel as plain
 * ints through casts in both directions. Nested objects and arrays are converted by calling the
 * matching converter of the nested type, so one top-level call walks the whole object graph. A
 * null argument to any converter shown returns null rather than throwing.
 */
using System;
using System.Web;
using System.Drawing;
using System.Resources;
using SuperMap.IS.Utility;
using SuperMap.IS.AjaxControl.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// Flat copy of Utility.PJSpheroid, with the spheroid type carried as the integer value of
    /// Utility.PJSpheroidType.
    /// </summary>
    public sealed class PJSpheroid
    {
        public double axis;
        public double flatten;
        public string name;
        public int type;

        /// <summary>
        /// Copies the four values field by field into a fresh object; returning null for null input
        /// lets enclosing converters pass optional members straight through without their own
        /// checks.
        /// </summary>
        public static PJSpheroid ConvertFrom(Utility.PJSpheroid objectR)
        {
            if (objectR == null)
                return null;
            PJSpheroid objectJ = new PJSpheroid();
            objectJ.axis = objectR.Axis;
            objectJ.flatten = objectR.Flatten;
            objectJ.name = objectR.Name;
            // The enum cast keeps only the underlying number: a member whose value is 7 becomes 7,
            // and the member name is lost.
            objectJ.type = (int)objectR.Type;
            return objectJ;
        }
        public static Utility.PJSpheroid ConvertTo(PJSpheroid objectJ)
        {
            if (objectJ == null)
                return null;
            Utility.PJSpheroid objectR = new Utility.PJSpheroid();
            objectR.Axis = objectJ.axis;
            objectR.Flatten = objectJ.flatten;
            objectR.Name = objectJ.name;
            // Casting an int to an enum never throws in C#, so a number with no matching
            // PJSpheroidType member is stored as that raw value instead of being rejected here.
            objectR.Type = (Utility.PJSpheroidType)objectJ.type;
            return objectR;
        }
    }

    /// <summary>
    /// Flat copy of Utility.CopyDatasetParam, the inputs for copying a source dataset to a result
    /// dataset with a chosen encoding.
    /// </summary>
    public sealed class CopyDatasetParam
    {
        public string sourceDataset;
        public int encodedType;
        public string resultDataset;
        public bool overwriteIfExists;

        public static CopyDatasetParam ConvertFrom(Utility.CopyDatasetParam objectR)
        {
            if (objectR == null)
                return null;
            CopyDatasetParam objectJ = new CopyDatasetParam();
            objectJ.sourceDataset = objectR.SourceDataset;
            // EncodedType goes out as its integer value; ConvertTo casts the same number back, so
            // a round trip keeps the value unchanged.
            objectJ.encodedType = (int)objectR.EncodedType;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }
        public static Utility.CopyDatasetParam ConvertTo(CopyDatasetParam objectJ)
        {
            if (objectJ == null)
                return null;
            Utility.CopyDatasetParam objectR = new Utility.CopyDatasetParam();
            objectR.SourceDataset = objectJ.sourceDataset;
            // Any int is accepted by this cast, including values outside the EncodedType members.
            objectR.EncodedType = (Utility.EncodedType)objectJ.encodedType;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }

    /// <summary>
    /// Flat copy of Utility.ResultDatasetCopyParam; the projection translator is a nested object
    /// and three enum-typed settings travel as ints.
    /// </summary>
    public sealed class ResultDatasetCopyParam
    {
        public bool buildPyramid;
        public int encodeType;
        public PJTranslator pJTranslator;
        public int usePJConvert;
        public bool copyFieldIndex;
        public int indexType;
        public bool keepSmID;
        public bool isVector;

        public static ResultDatasetCopyParam ConvertFrom(Utility.ResultDatasetCopyParam objectR)
        {
            if (objectR == null)
                return null;
            ResultDatasetCopyParam objectJ = new ResultDatasetCopyParam();
            objectJ.buildPyramid = objectR.BuildPyramid;
            objectJ.encodeType = (int)objectR.EncodeType;
            // The nested translator is handed to PJTranslator.ConvertFrom, so what a null
            // PJTranslator produces is decided by that converter, not here.
            objectJ.pJTranslator = PJTranslator.ConvertFrom(objectR.PJTranslator);
            // UsePJConvert and IndexType are enums on the server type; both are flattened to their
            // numeric values exactly like encodeType.
            objectJ.usePJConvert = (int)objectR.UsePJConvert;
            objectJ.copyFieldIndex = objectR.CopyFieldIndex;
            objectJ.indexType = (int)objectR.IndexType;
            objectJ.keepSmID = objectR.KeepSmID;
            objectJ.isVector = objectR.IsVector;
            return objectJ;
        }
        public static Utility.ResultDatasetCopyParam ConvertTo(ResultDatasetCopyParam objectJ)
        {
            if (objectJ == null)
                return null;
            Utility.ResultDatasetCopyParam objectR = new Utility.ResultDatasetCopyParam();
            objectR.BuildPyramid = objectJ.buildPyramid;
            objectR.EncodeType = (Utility.EncodedType)objectJ.encodeType;
            // ConvertTo mirrors ConvertFrom member for member, building a new translator object
            // through PJTranslator.ConvertTo rather than reusing the flat one.
            objectR.PJTranslator = PJTranslator.ConvertTo(objectJ.pJTranslator);
            objectR.UsePJConvert = (Utility.UsePJConvert)objectJ.usePJConvert;
            objectR.CopyFieldIndex = objectJ.copyFieldIndex;
            objectR.IndexType = (Utility.IndexType)objectJ.indexType;
            objectR.KeepSmID = objectJ.keepSmID;
            objectR.IsVector = objectJ.isVector;
            return objectR;
        }
    }

    /// <summary>
    /// Flat copy of Utility.CreateDatasetParam: dataset name, encoding, layer type, bounds,
    /// character set and an overwrite flag.
    /// </summary>
    public sealed class CreateDatasetParam
    {
        public string dataset;
        public int encodedType;
        public int layerType;
        public MapRect bounds;
        public int charset;
        public bool overwriteIfExists;

        public static CreateDatasetParam ConvertFrom(Utility.CreateDatasetParam objectR)
        {
            if (objectR == null)
                return null;
            CreateDatasetParam objectJ = new CreateDatasetParam();
            objectJ.dataset = objectR.Dataset;
            objectJ.encodedType = (int)objectR.EncodedType;
            objectJ.layerType = (int)objectR.LayerType;
            // Bounds are converted through MapRect.ConvertFrom; unlike CustomTileLayer below, no
            // null check is made here before the call.
            objectJ.bounds = MapRect.ConvertFrom(objectR.Bounds);
            objectJ.charset = (int)objectR.Charset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }
        public static Utility.CreateDatasetParam ConvertTo(CreateDatasetParam objectJ)
        {
            if (objectJ == null)
                return null;
            Utility.CreateDatasetParam objectR = new Utility.CreateDatasetParam();
            objectR.Dataset = objectJ.dataset;
            objectR.EncodedType = (Utility.EncodedType)objectJ.encodedType;
            // LayerType and Charset are cast back from ints in the same way as EncodedType, so
            // their numbers must match the server enums.
            objectR.LayerType = (Utility.LayerType)objectJ.layerType;
            objectR.Bounds = MapRect.ConvertTo(objectJ.bounds);
            objectR.Charset = (Utility.Charset)objectJ.charset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }

    /// <summary>
    /// Flat result of a dataset operation; it has only ConvertFrom, so results flow one way, from
    /// server object to flat copy.
    /// </summary>
    public sealed class DatasetOperateResult
    {
        public string resultDataset;
        public bool succeed;
        public string message;
        public MapRect bounds;

        public static DatasetOperateResult ConvertFrom(Utility.DatasetOperateResult objectR)
        {
            if (objectR == null)
                return null;
            DatasetOperateResult objectJ = new DatasetOperateResult();
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.succeed = objectR.Succeed;
            objectJ.message = objectR.Message;
            // The bounds of the result go through MapRect.ConvertFrom like the other rectangle
            // members in these classes.
            objectJ.bounds = MapRect.ConvertFrom(objectR.Bounds);
            return objectJ;
        }
    }

    /// <summary>
    /// Flat copy of Utility.Field describing one attribute column: naming, size, precision, flags
    /// and the field type as an int.
    /// </summary>
    public sealed class Field
    {
        public bool allowZeroLength;
        public bool autoIncremental;
        public string caption;
        public string defaultValue;
        public string format;
        public bool descending;
        public string name;
        public int precision;
        public bool required;
        public int scaleFactor;
        public int size;
        public int type;
        public bool variableLength;

        public static Field ConvertFrom(Utility.Field objectR)
        {
            if (objectR == null)
                return null;
            Field objectJ = new Field();
            objectJ.allowZeroLength = objectR.AllowZeroLength;
            objectJ.autoIncremental = objectR.AutoIncremental;
            objectJ.caption = objectR.Caption;
            objectJ.defaultValue = objectR.DefaultValue;
            objectJ.format = objectR.Format;
            objectJ.descending = objectR.Descending;
            objectJ.name = objectR.Name;
            objectJ.precision = objectR.Precision;
            objectJ.required = objectR.Required;
            objectJ.scaleFactor = objectR.ScaleFactor;
            objectJ.size = objectR.Size;
            // Only the type is an enum; every other member is copied as its own value, so changing
            // a Utility.Field property type means changing the matching field here and both
            // converters.
            objectJ.type = (int)objectR.Type;
            objectJ.variableLength = objectR.VariableLength;
            return objectJ;
        }
        /// <summary>
        /// Builds a new Utility.Field from the flat fields; FieldType is rebuilt from the int with
        /// an unchecked cast.
        /// </summary>
        public static Utility.Field ConvertTo(Field objectJ)
        {
            if (objectJ == null)
                return null;
            Utility.Field objectR = new Utility.Field();
            objectR.AllowZeroLength = objectJ.allowZeroLength;
            objectR.AutoIncremental = objectJ.autoIncremental;
            objectR.Caption = objectJ.caption;
            objectR.DefaultValue = objectJ.defaultValue;
            objectR.Format = objectJ.format;
            objectR.Descending = objectJ.descending;
            objectR.Name = objectJ.name;
            objectR.Precision = objectJ.precision;
            objectR.Required = objectJ.required;
            objectR.ScaleFactor = objectJ.scaleFactor;
            objectR.Size = objectJ.size;
            objectR.Type = (Utility.FieldType)objectJ.type;
            objectR.VariableLength = objectJ.variableLength;
            return objectR;
        }
    }

    /// <summary>
    /// Flat result of a field operation, naming the output field; like DatasetOperateResult it is
    /// converted in one direction only.
    /// </summary>
    public sealed class FieldOperateResult
    {
        public string outField;
        public bool succeed;
        public string message;
        public MapRect bounds;

        public static FieldOperateResult ConvertFrom(Utility.FieldOperateResult objectR)
        {
            if (objectR == null)
                return null;
            FieldOperateResult objectJ = new FieldOperateResult();
            objectJ.outField = objectR.OutField;
            objectJ.succeed = objectR.Succeed;
            objectJ.message = objectR.Message;
            objectJ.bounds = MapRect.ConvertFrom(objectR.Bounds);
            return objectJ;
        }
    }

    /// <summary>
    /// Flat copy of Utility.GetFieldParam: the dataset and the field name to look up, both copied
    /// as plain strings.
    /// </summary>
    public sealed class GetFieldParam
    {
        public string dataset;
        public string fieldName;

        public static GetFieldParam ConvertFrom(Utility.GetFieldParam objectR)
        {
            if (objectR == null)
                return null;
            GetFieldParam objectJ = new GetFieldParam();
            objectJ.dataset = objectR.Dataset;
            objectJ.fieldName = objectR.FieldName;
            return objectJ;
        }
        public static Utility.GetFieldParam ConvertTo(GetFieldParam objectJ)
        {
            if (objectJ == null)
                return null;
            Utility.GetFieldParam objectR = new Utility.GetFieldParam();
            objectR.Dataset = objectJ.dataset;
            objectR.FieldName = objectJ.fieldName;
            return objectR;
        }
    }

    /// <summary>
    /// Flat result of looking up one field; only ConvertFrom exists.
    /// </summary>
    public sealed class GetFieldResult
    {
        public Field field;
        public bool succeed;
        public string message;

        public static GetFieldResult ConvertFrom(Utility.GetFieldResult objectR)
        {
            if (objectR == null)
                return null;
            GetFieldResult objectJ = new GetFieldResult();
            // The nested field goes through Field.ConvertFrom, so a null Field on the server
            // result gives a null field here while succeed and message are still copied.
            objectJ.field = Field.ConvertFrom(objectR.Field);
            objectJ.succeed = objectR.Succeed;
            objectJ.message = objectR.Message;
            return objectJ;
        }
    }

    /// <summary>
    /// Flat result of an external table operation with both directions; all three members are plain
    /// values copied directly.
    /// </summary>
    public sealed class ExternalTableOperatorResult
    {
        public string externalTableName;
        public bool succeed;
        public string message;

        public static ExternalTableOperatorResult ConvertFrom(Utility.ExternalTableOperatorResult objectR)
        {
            if (objectR == null)
                return null;
            ExternalTableOperatorResult objectJ = new ExternalTableOperatorResult();
            objectJ.externalTableName = objectR.ExternalTableName;
            objectJ.succeed = objectR.Succeed;
            objectJ.message = objectR.Message;
            return objectJ;
        }
        public static Utility.ExternalTableOperatorResult ConvertTo(ExternalTableOperatorResult objectJ)
        {
            if (objectJ == null)
                return null;
            Utility.ExternalTableOperatorResult objectR = new Utility.ExternalTableOperatorResult();
            objectR.ExternalTableName = objectJ.externalTableName;
            objectR.Succeed = objectJ.succeed;
            objectR.Message = objectJ.message;
            return objectR;
        }
    }

    /// <summary>
    /// Flat result listing external table names, with converters in both directions.
    /// </summary>
    public sealed class GetExternalTableNamesResult
    {
        public string[] externalTableNames;
        public bool succeed;
        public string message;

        public static GetExternalTableNamesResult ConvertFrom(Utility.GetExternalTableNamesResult objectR)
        {
            if (objectR == null)
                return null;
            GetExternalTableNamesResult objectJ = new GetExternalTableNamesResult();
            // The string array is assigned, not copied: both objects then hold the same array
            // instance, so changing an element through one is seen through the other.
            objectJ.externalTableNames = objectR.ExternalTableNames;
            objectJ.succeed = objectR.Succeed;
            objectJ.message = objectR.Message;
            return objectJ;
        }
        public static Utility.GetExternalTableNamesResult ConvertTo(GetExternalTableNamesResult objectJ)
        {
            if (objectJ == null)
                return null;
            Utility.GetExternalTableNamesResult objectR = new Utility.GetExternalTableNamesResult();
            objectR.ExternalTableNames = objectJ.externalTableNames;
            objectR.Succeed = objectJ.succeed;
            objectR.Message = objectJ.message;
            return objectR;
        }
    }

    /// <summary>
    /// Flat result holding a list of fields; each element is converted separately so the arrays are
    /// new even though the Field objects come from Field converters.
    /// </summary>
    public sealed class GetFieldsResult
    {
        public Field[] fields;
        public bool succeed;
        public string message;

        public static GetFieldsResult ConvertFrom(Utility.GetFieldsResult objectR)
        {
            if (objectR == null)
                return null;
            GetFieldsResult objectJ = new GetFieldsResult();

            // A null Fields array leaves fields null, while an empty array yields a new empty
            // array of length 0; a null element becomes a null entry because Field.ConvertFrom
            // returns null for it.
            if (objectR.Fields != null)
            {
                objectJ.fields = new Field[objectR.Fields.Length];
                for (int i = 0; i < objectR.Fields.Length; i++)
                {
                    objectJ.fields[i] = Field.ConvertFrom(objectR.Fields[i]);
                }
            }

            objectJ.succeed = objectR.Succeed;
            objectJ.message = objectR.Message;
            return objectJ;
        }
        public static Utility.GetFieldsResult ConvertTo(GetFieldsResult objectJ)
        {
            if (objectJ == null)
                return null;
            Utility.GetFieldsResult objectR = new Utility.GetFieldsResult();
            // Same rule going back: null stays null, and a length-3 array gives a new length-3
            // Utility.Field array filled by Field.ConvertTo in the same order.
            if (objectJ.fields != null)
            {
                objectR.Fields = new Utility.Field[objectJ.fields.Length];
                for (int i = 0; i < objectJ.fields.Length; i++)
                {
                    objectR.Fields[i] = Field.ConvertTo(objectJ.fields[i]);
                }
            }
            objectR.Succeed = objectJ.succeed;
            objectR.Message = objectJ.message;
            return objectR;
        }
    }

    /// <summary>
    /// Flat copy of an AjaxControl.Utility.LayerItem, describing a layer entry with caption, order,
    /// render style and visible and queryable flags.
    /// </summary>
    public class LayerItem
    {
        /// <summary>
        /// Being readonly, value can only be set by a constructor; objects made with the public
        /// constructor keep 0, and only the private constructor used by ConvertFrom sets it from
        /// the server item.
        /// </summary>
        public readonly int value;
        public int order;
        public int renderStyle;
        public string caption;
        public bool visibleChecked;
        public bool queryableChecked;

        /// <summary>
        /// Sets the defaults of a new item: empty caption, visible, render style 0; order and
        /// queryableChecked keep the language defaults 0 and false.
        /// </summary>
        public LayerItem()
        {
            this.caption = string.Empty;
            this.visibleChecked = true;
            this.renderStyle = 0;
        }

        /// <summary>
        /// Applies the same defaults as the public constructor and also fixes value, which
        /// ConvertFrom needs because the field cannot be assigned afterwards.
        /// </summary>
        private LayerItem(int value)
        {
            this.caption = string.Empty;
            this.visibleChecked = true;
            this.renderStyle = 0;
            this.value = value;
        }

        public static LayerItem ConvertFrom(AjaxControl.Utility.LayerItem layerItemR)
        {
            if (layerItemR == null)
                return null;
            // The value has to go through the constructor; the remaining members are then
            // overwritten from the server item, so the constructor defaults only survive where the
            // server item supplies no different value.
            LayerItem layerItemJ = new LayerItem(layerItemR.Value);
            layerItemJ.caption = layerItemR.Caption;
            layerItemJ.order = layerItemR.Order;
            layerItemJ.queryableChecked = layerItemR.QueryableChecked;
            // RenderStyle is an AjaxControl.Utility enum and is sent as its number, cast back in
            // ConvertTo.
            layerItemJ.renderStyle = (int)layerItemR.RenderStyle;
            layerItemJ.visibleChecked = layerItemR.VisibleChecked;
            return layerItemJ;
        }

        public static AjaxControl.Utility.LayerItem ConvertTo(LayerItem layerItemJ)
        {
            if (layerItemJ == null)
                return null;
            // The server LayerItem is also built with its value as a constructor argument, so
            // value is carried both ways.
            AjaxControl.Utility.LayerItem layerItemR = new AjaxControl.Utility.LayerItem(layerItemJ.value);
            layerItemR.Caption = layerItemJ.caption;
            layerItemR.Order = layerItemJ.order;
            layerItemR.QueryableChecked = layerItemJ.queryableChecked;
            layerItemR.RenderStyle = (AjaxControl.Utility.RenderStyle)layerItemJ.renderStyle;
            layerItemR.VisibleChecked = layerItemJ.visibleChecked;
            return layerItemR;
        }
    }

    /// <summary>
    /// Reduces a System.Data.DataTable to column names and rows of strings; there is only
    /// ConvertFrom, so the table flows one way.
    /// </summary>
    public sealed class DataTable
    {
        public DataColumn[] columns;
        public DataRow[] rows;

        public static DataTable ConvertFrom(System.Data.DataTable objectR)
        {
            if (objectR == null)
                return null;
            DataTable objectJ = new DataTable();
            // A table with no columns leaves columns null instead of an empty array, unlike
            // GetFieldsResult, which keeps an empty array empty; readers must treat null as no
            // columns.
            if (objectR.Columns != null && objectR.Columns.Count > 0)
            {
                objectJ.columns = new DataColumn[objectR.Columns.Count];
                for (int i = 0; i < objectR.Columns.Count; i++)
                {
                    objectJ.columns[i] = DataColumn.ConvertFrom(objectR.Columns[i]);
                }
            }
            // Rows follow the same rule: zero rows give a null rows field, and for three rows the
            // array has length 3 filled in table order.
            if (objectR.Rows != null && objectR.Rows.Count > 0)
            {
                objectJ.rows = new DataRow[objectR.Rows.Count];
                for (int j = 0; j < objectR.Rows.Count; j++)
                {
                    objectJ.rows[j] = DataRow.ConvertFrom(objectR.Rows[j]);
                }
            }
            return objectJ;
        }
    }

    /// <summary>
    /// Keeps only a column's name; data type and other column settings are dropped.
    /// </summary>
    public sealed class DataColumn
    {
        public string columnName;

        public static DataColumn ConvertFrom(System.Data.DataColumn objectR)
        {
            if (objectR == null)
                return null;
            DataColumn objectJ = new DataColumn();
            objectJ.columnName = objectR.ColumnName;
            return objectJ;
        }
    }

    /// <summary>
    /// Flat copy of one table row as strings; values follow the order of the row's ItemArray, which
    /// is the table's column order, so values[i] belongs to columns[i].
    /// </summary>
    public sealed class DataRow
    {
        public string[] values;

        public static DataRow ConvertFrom(System.Data.DataRow objectR)
        {
            if (objectR == null)
                return null;
            DataRow objectJ = new DataRow();
            // ItemArray returns a new object array holding every cell of the row, one per column.
            object[] values = objectR.ItemArray;
            // A row with no cells leaves values null rather than an empty array, matching how
            // DataTable treats empty collections.
            if (values != null && values.Length > 0)
            {
                objectJ.values = new string[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    // Only true null cells stay null; DBNull.Value is an object, so database nulls
                    // go through ToString and become an empty string. ToString also follows the
                    // current culture, so a double 1.5 may appear as 1,5.
                    if (values[i] != null)
                        objectJ.values[i] = values[i].ToString();
                }
            }
            return objectJ;
        }
    }

    /// <summary>
    /// Flat copy of Utility.GeometryImage: the image URL and the parameters that were used to draw
    /// the returned geometries.
    /// </summary>
    public sealed class GeometryImage
    {
        public string geometryUrl;
        public GeometryParam returnGeometryParam;

        public static GeometryImage ConvertFrom(Utility.GeometryImage objectR)
        {
            if (objectR == null)
                return null;
            GeometryImage objectJ = new GeometryImage();
            objectJ.geometryUrl = objectR.GeometryUrl;
            // The nested parameters go through GeometryParam.ConvertFrom below, which in turn
            // converts geometries, styles and view settings.
            objectJ.returnGeometryParam = GeometryParam.ConvertFrom(objectR.ReturnGeometryParam);
            return objectJ;
        }
        public static Utility.GeometryImage ConvertTo(GeometryImage objectJ)
        {
            if (objectJ == null)
                return null;
            Utility.GeometryImage objectR = new Utility.GeometryImage();
            objectR.GeometryUrl = objectJ.geometryUrl;
            objectR.ReturnGeometryParam = GeometryParam.ConvertTo(objectJ.returnGeometryParam);
            return objectR;
        }
    }

    /// <summary>
    /// Flat copy of Utility.GeometryParam: geometries with their styles, a default style, and the
    /// viewer, center, scale, view bounds and coordinate system describing the map view.
    /// </summary>
    public sealed class GeometryParam
    {
        public Geometry[] geometries;
        public Style[] styles;
        public Style defaultStyle;
        public PixelRect viewer;
        public MapCoord center;
        public double mapScale;
        public MapRect viewBounds;
        public PJCoordSys pJCoordSys;

        public static GeometryParam ConvertFrom(Utility.GeometryParam objectR)
        {
            if (objectR == null)
                return null;
            GeometryParam objectJ = new GeometryParam();

            // Geometries and styles are converted into new arrays element by element; a null array
            // stays null and an empty one stays empty. The two arrays are converted independently,
            // so their lengths are not checked against each other.
            if (objectR.Geometries != null)
            {
                objectJ.geometries = new Geometry[objectR.Geometries.Length];
                for (int i = 0; i < objectR.Geometries.Length; i++)
                {
                    objectJ.geometries[i] = Geometry.ConvertFrom(objectR.Geometries[i]);
                }
            }
            if (objectR.Styles != null)
            {
                objectJ.styles = new Style[objectR.Styles.Length];
                for (int i = 0; i < objectR.Styles.Length; i++)
                {
                    objectJ.styles[i] = Style.ConvertFrom(objectR.Styles[i]);
                }
            }
            // The single-object members are each handed to their own converter; none is
            // null-checked here, so null handling rests with Style, PixelRect, MapCoord, MapRect
            // and PJCoordSys.
            objectJ.defaultStyle = Style.ConvertFrom(objectR.DefaultStyle);
            objectJ.viewer = PixelRect.ConvertFrom(objectR.Viewer);
            objectJ.center = MapCoord.ConvertFrom(objectR.Center);
            // The scale is a double and is copied as is.
            objectJ.mapScale = objectR.MapScale;
            objectJ.viewBounds = MapRect.ConvertFrom(objectR.ViewBounds);
            objectJ.pJCoordSys = PJCoordSys.ConvertFrom(objectR.PJCoordSys);

            return objectJ;
        }
        public static Utility.GeometryParam ConvertTo(GeometryParam objectJ)
        {
            if (objectJ == null)
                return null;
            Utility.GeometryParam objectR = new Utility.GeometryParam();
            // ConvertTo mirrors ConvertFrom: new Utility arrays of the same length, filled in the
            // same order, and each single member rebuilt by its ConvertTo.
            if (objectJ.geometries != null)
            {
                objectR.Geometries = new Utility.Geometry[objectJ.geometries.Length];
                for (int i = 0; i < objectJ.geometries.Length; i++)
                {
                    objectR.Geometries[i] = Geometry.ConvertTo(objectJ.geometries[i]);
                }
            }
            if (objectJ.styles != null)
            {
                objectR.Styles = new Utility.Style[objectJ.styles.Length];
                for (int i = 0; i < objectJ.styles.Length; i++)
                {
                    objectR.Styles[i] = Style.ConvertTo(objectJ.styles[i]);
                }
            }
            objectR.DefaultStyle = Style.ConvertTo(objectJ.defaultStyle);
            objectR.Viewer = PixelRect.ConvertTo(objectJ.viewer);
            objectR.Center = MapCoord.ConvertTo(objectJ.center);
            objectR.MapScale = objectJ.mapScale;
            objectR.ViewBounds = MapRect.ConvertTo(objectJ.viewBounds);
            objectR.PJCoordSys = PJCoordSys.ConvertTo(objectJ.pJCoordSys);

            return objectR;
        }
    }

    /// <summary>
    /// Flat copy of an AjaxControl.Utility.CustomTileLayer: id, tile id and URL patterns, scale
    /// range, interval, opacity, z-order, tile size and two bounding rectangles.
    /// </summary>
    public sealed class CustomTileLayer
    {
        public string id;
        public string tileIDPattern;
        public string tileUrlPattern;
        public MapRect visibleBounds;
        public double maxScale;
        public double minScale;
        public int interval;
        public double opacity;
        public int zIndex;
        public int tileWidth;
        public int tileHeight;
        public MapRect layerBounds;

        public static CustomTileLayer ConvertFrom(AjaxControl.Utility.CustomTileLayer objectR)
        {
            if (objectR == null)
                return null;
            CustomTileLayer objectJ = new CustomTileLayer();
            objectJ.id = objectR.ID;
            objectJ.tileIDPattern = objectR.TileIDPattern;
            objectJ.tileUrlPattern = objectR.TileUrlPattern;
            // Both rectangles are converted only when present; a null VisibleBounds or LayerBounds
            // leaves the flat field at its default null without calling MapRect.ConvertFrom.
            if (objectR.VisibleBounds != null)
                objectJ.visibleBounds = MapRect.ConvertFrom(objectR.VisibleBounds);
            // Scales, opacity and sizes are copied unchanged; no range checks are made on them
            // here in either direction.
            objectJ.maxScale = objectR.MaxScale;
            objectJ.minScale = objectR.MinScale;
            objectJ.interval = objectR.Interval;
            objectJ.opacity = objectR.Opacity;
            objectJ.zIndex = objectR.ZIndex;
            objectJ.tileWidth = objectR.TileWidth;
            objectJ.tileHeight = objectR.TileHeight;
            if (objectR.LayerBounds != null)
                objectJ.layerBounds = MapRect.ConvertFrom(objectR.LayerBounds);

            return objectJ;
        }
        public static AjaxControl.Utility.CustomTileLayer ConvertTo(CustomTileLayer objectJ)
        {
            if (objectJ == null)
                return null;
            AjaxControl.Utility.CustomTileLayer objectR = new AjaxControl.Utility.CustomTileLayer();
            objectR.ID = objectJ.id;
            objectR.TileIDPattern = objectJ.tileIDPattern;
            objectR.TileUrlPattern = objectJ.tileUrlPattern;
            // The same null checks guard the way back, so a flat layer without bounds yields a
            // server layer whose bounds properties are not assigned.
            if (objectJ.visibleBounds != null)
                objectR.VisibleBounds = MapRect.ConvertTo(objectJ.visibleBounds);
            objectR.MaxScale = objectJ.maxScale;
            objectR.MinScale = objectJ.minScale;
            objectR.Interval = objectJ.interval;
            objectR.Opacity = objectJ.opacity;
            objectR.ZIndex = objectJ.zIndex;
            objectR.TileWidth = objectJ.tileWidth;
            objectR.TileHeight = objectJ.tileHeight;
            if (objectJ.layerBounds != null)
                objectR.LayerBounds = MapRect.ConvertTo(objectJ.layerBounds);

            return objectR;
        }
    }

    /// <summary>
    /// Flat copy of Utility.LabelAvoidPriority with one nullable priority per label position around
    /// an anchor; null is kept separate from 0 in both directions.
    /// </summary>
    public sealed class LabelAvoidPriority
    {
        public int? baseCenter;
        public int? baseLeft;
        public int? baseRight;
        public int? bottomCenter;
        public int? bottomLeft;
        public int? bottomRight;
        public int? center;
        public int? centerLeft;
        public int? centerRight;
        public int? topCenter;
        public int? topLeft;
        public int? topRight;

        /// <summary>
        /// Copies each nullable value directly, so a position with no value on the server object
        /// stays null here instead of becoming 0.
        /// </summary>
        public static LabelAvoidPriority ConvertFrom(SuperMap.IS.Utility.LabelAvoidPriority lapR)
        {
            if (lapR == null)
                return null;
            LabelAvoidPriority lapJ = new LabelAvoidPriority();
            lapJ.baseCenter = lapR.BaseCenter;
            lapJ.baseLeft = lapR.BaseLeft;
            lapJ.baseRight = lapR.BaseRight;
            lapJ.bottomCenter = lapR.BottomCenter;
            lapJ.bottomLeft = lapR.BottomLeft;
            lapJ.bottomRight = lapR.BottomRight;
            lapJ.center = lapR.Center;
            lapJ.centerLeft = lapR.CenterLeft;
            lapJ.centerRight = lapR.CenterRight;
            lapJ.topCenter = lapR.TopCenter;
            lapJ.topLeft = lapR.TopLeft;
            lapJ.topRight = lapR.TopRight;
            return lapJ;
        }

        /// <summary>
        /// The reverse copy carries nulls back the same way; the flat object keeps no other state,
        /// so a round trip returns the same twelve values.
        /// </summary>
        public static SuperMap.IS.Utility.LabelAvoidPriority ConvertTo(LabelAvoidPriority lapJ)
        {
            if (lapJ == null)
                return null;
            SuperMap.IS.Utility.LabelAvoidPriority lapR = new SuperMap.IS.Utility.LabelAvoidPriority();
            lapR.BaseCenter = lapJ.baseCenter;
            lapR.BaseLeft = lapJ.baseLeft;
            lapR.BaseRight = lapJ.baseRight;
            lapR.BottomCenter = lapJ.bottomCenter;
            lapR.BottomLeft = lapJ.bottomLeft;
            lapR.BottomRight = lapJ.bottomRight;
            lapR.Center = lapJ.center;
            lapR.CenterLeft = lapJ.centerLeft;
            lapR.CenterRight = lapJ.centerRight;
            lapR.TopCenter = lapJ.topCenter;
            lapR.TopLeft = lapJ.topLeft;
            lapR.TopRight = lapJ.topRight;
            return lapR;
        }
    }

    /// <summary>
    /// Flat copy of Utility.DatasourceParam: name, alias, engine type as an int, open flags and
    /// password.
    /// </summary>
    public class DatasourceParam
    {
        public string name;
        public string alias;
        public int type;
        public bool readOnly;
        public bool transacted;
        public bool exclusive;
        public bool encrypt;
        public string password;

        /// <summary>
        /// Copies every member, including the password, into the flat object; the engine type is
        /// sent as its DataEngineType number.
        /// </summary>
        public static DatasourceParam ConvertFrom(Utility.DatasourceParam dspR)
        {
            if (dspR == null)
                return null;
            DatasourceParam dspJ = new DatasourceParam();
            dspJ.name = dspR.Name;
            dspJ.alias = dspR.Alias;
            dspJ.encrypt = dspR.Encrypt;
            dspJ.exclusive = dspR.Exclusive;
            dspJ.readOnly = dspR.ReadOnly;
            dspJ.transacted = dspR.Transacted;
            dspJ.password = dspR.Password;
            dspJ.type = (int)dspR.Type;
            return dspJ;
        }

        /// <summary>
        /// ConverTo reverses ConvertFrom, building a new Utility.DatasourceParam and casting the
        /// int type back to DataEngineType; callers must use this exact name.
        /// </summary>
        public static Utility.DatasourceParam ConverTo(DatasourceParam dspJ)
        {
            if (dspJ == null)
                return null;
            Utility.DatasourceParam dspR = new Utility.DatasourceParam();
            dspR.Name = dspJ.name;
            dspR.Alias = dspJ.alias;
            dspR.Encrypt = dspJ.encrypt;
            dspR.Exclusive = dspJ.exclusive;
            dspR.Password = dspJ.password;
            dspR.ReadOnly = dspJ.readOnly;
            dspR.Transacted = dspJ.transacted;
            dspR.Type = (Utility.DataEngineType)dspJ.type;
            return dspR;
        }
    }

    /// <summary>
    /// Flat copy of Utility.AllocateParam: network settings, allocation mode as an int, direction
    /// and connectivity flags, and one return option for each of the four result parts.
    /// </summary>
    public class AllocateParam
    {
        public NetworkParams networkParams;
        public int allocateMode;
        public bool fromCenter;
        public bool connected;
        public DataReturnOption resultRouteOption;
        public DataReturnOption resultCenterOption;
        public DataReturnOption resultCenterNodesTableOption;
        public DataReturnOption resultCenterEdgesTableOption;

        public static AllocateParam ConvertFrom(Utility.AllocateParam apr)
        {
            if (apr == null)
                return null;
            AllocateParam apj = new AllocateParam();
            // Network settings and each return option are converted by their own types'
            // converters; what a null nested value becomes is decided by those converters.
            apj.networkParams = NetworkParams.ConvertFrom(apr.NetworkParams);
            apj.allocateMode = (int)apr.AllocateMode;
            apj.fromCenter = apr.FromCenter;
            apj.connected = apr.Connected;
            // The four options are assigned in a different order than they are declared, but each
            // assignment is independent, so the order does not change the result.
            apj.resultCenterOption = DataReturnOption.ConvertFrom(apr.ResultCenterOption);
            apj.resultRouteOption = DataReturnOption.ConvertFrom(apr.ResultRouteOption);
            apj.resultCenterNodesTableOption = DataReturnOption.ConvertFrom(apr.ResultCenterNodesTableOption);
            apj.resultCenterEdgesTableOption = DataReturnOption.ConvertFrom(apr.ResultCenterEdgesTableOption);
            return apj;
        }

        public static Utility.AllocateParam ConvertTo(AllocateParam apj)
        {
            if (apj == null)
                return null;
            Utility.AllocateParam apr = new Utility.AllocateParam();
            apr.NetworkParams = NetworkParams.ConvertTo(apj.networkParams);
            // The allocation mode is cast back to AllocateType from the int, with no check that
            // the number names a member.
            apr.AllocateMode = (Utility.AllocateType)apj.allocateMode;
            apr.FromCenter = apj.fromCenter;
            apr.Connected = apj.connected;
            apr.ResultRouteOption = DataReturnOption.ConvertTo(apj.resultRouteOption);
            apr.ResultCenterOption = DataReturnOption.ConvertTo(apj.resultCenterOption);
            apr.ResultCenterNodesTableOption = DataReturnOption.ConvertTo(apj.resultCenterNodesTableOption);
            apr.ResultCenterEdgesTableOption = DataReturnOption.ConvertTo(apj.resultCenterEdgesTableOption);
            return apr;
        }
    }
    /// <summary>
    /// Flat result of an allocation: success flag, message, and one DataResult for the routes, the
    /// centers and the center node and edge tables; only ConvertFrom exists.
    /// </summary>
    public class AllocateResult
    {
        public bool succeed;
        public string message;
        public DataResult resultRouteData;
        public DataResult resultCenterData;
        public DataResult resultCenterNodesTableData;
        public DataResult resultCenterEdgesTableData;

        public static AllocateResult ConvertFrom(Utility.AllocateResult arr)
        {
            if (arr == null)
                return null;
            AllocateResult ars = new AllocateResult();
            ars.succeed = arr.Succeed;
            ars.message = arr.Message;
            // Each part goes through DataResult.ConvertFrom, so a part the server left null
            // becomes null here while the other parts are still converted.
            ars.resultRouteData = DataResult.ConvertFrom(arr.ResultRouteData);
            ars.resultCenterData = DataResult.ConvertFrom(arr.ResultCenterData);
            ars.resultCenterEdgesTableData = DataResult.ConvertFrom(arr.ResultCenterEdgesTableData);
            ars.resultCenterNodesTableData = DataResult.ConvertFrom(arr.ResultCenterNodesTableData);
            return ars;
        }
    }

    /// <summary>
    /// Flat copy of Utility.DataResult: its own success and message, the return option used, the
    /// dataset name, the recordset and the actual record count.
    /// </summary>
    public class DataResult
    {
        public bool succeed;
        public string message;
        public DataReturnOption returnOption;
        public string dataset;
        public Recordset recordset;
        public int actualRecordCount;

        public static DataResult ConvertFrom(Utility.DataResult drr)
        {
            if (drr == null)
                return null;
            DataResult drj = new DataResult();
            drj.succeed = drr.Succeed;
            drj.message = drr.Message;
            // The return option and recordset are converted by their own converters; dataset and
            // actualRecordCount are copied as plain values.
            drj.returnOption = DataReturnOption.ConvertFrom(drr.ReturnOption);
            drj.dataset = drr.Dataset;
            drj.recordset = Recordset.ConvertFrom(drr.Recordset);
            drj.actualRecordCount = drr.ActualRecordCount;
            return drj;
        }

        /// <summary>
        /// Reverse of ConvertFrom, used where a DataResult must be passed back to the server types;
        /// it rebuilds the option and recordset through their ConvertTo methods.
        /// </summary>
        public static Utility.DataResult ConvertTo(DataResult drj)
        {
            if (drj == null)
                return null;
            Utility.DataResult drr = new Utility.DataResult();
            drr.Succeed = drj.succeed;
            drr.Message = drj.message;
            drr.ReturnOption = DataReturnOption.ConvertTo(drj.returnOption);
            drr.Dataset = drj.dataset;
            drr.Recordset = Recordset.ConvertTo(drj.recordset);
            drr.ActualRecordCount = drj.actualRecordCount;
            return drr;
        }
    }
}
