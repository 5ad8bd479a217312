/*
 * Helpers for SuperGrid. ConvertFieldType maps recordset field types to .NET types, which
 * SuperGridCell uses to pick an editor. ValidateGrid throws ApplicationException when a grid lacks
 * a recordset, or, if asked, when that recordset is read-only.
 */
using System;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI.Controls;
using SuperMap.Layout;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// SuperGrid 的常用工具类
    /// </summary>
    internal class SuperGridUtlities
    {
        /// <summary>
        /// 将 SuperMap.Data.FieldType 转换成 .NET Framework 类型
        /// </summary>
        /// <param name="fieldType"></param>
        /// <returns></returns>
        internal static Type ConvertFieldType(FieldType fieldType)
        {
            switch (fieldType)
            {
                case FieldType.Boolean:
                    return typeof(bool);
                case FieldType.Byte:
                    return typeof(byte);
                // Text, Char and WChar all map to string, and so does any type not listed, so an
                // unknown field type is shown as a string instead of failing.
                case FieldType.Text:
                    return typeof(string);
                case FieldType.Date:
                    return typeof(DateTime);
                case FieldType.Double:
                    return typeof(double);
                case FieldType.Int16:
                    return typeof(short);
                case FieldType.Int32:
                    return typeof(int);
                case FieldType.Int64:
                    return typeof(long);
                // Binary fields become byte arrays; editor creation for them follows the same
                // factory path as every other type.
                case FieldType.LongBinary:
                    return typeof(byte[]);
                case FieldType.Single:
                    return typeof(float);
                case FieldType.Char:
                    return typeof(string);
                case FieldType.WChar:
                    return typeof(string);
                default:
                    return typeof(string);
            }
        }


        /// <summary>
        /// 对 SuperGrid 对象的必要条件进行验证
        /// 如果不能通过任何一项检查，则引发异常
        /// </summary>
        /// <param name="grid"></param>
        internal static void ValidateGrid(SuperGrid grid, bool ignoreReadOnly)
        {
            // The checks run in order, so the message names the first condition that fails: a null
            // grid is reported before a null recordset.
            if (grid == null)
            {
                throw new ApplicationException("Grid is null.");
            }
            if (grid.Recordset == null)
            {
                throw new ApplicationException("Recordset is null.");
            }
            // With ignoreReadOnly true only the grid and recordset are checked, as ShowHiddenFlag
            // does; passing false also rejects a read-only recordset, for callers about to edit.
            if (!ignoreReadOnly)
            {
                if (grid.Recordset.IsReadOnly)
                {
                    throw new ApplicationException("Can not edit a readonly recordset.");
                }
            }
        }

    }
}
