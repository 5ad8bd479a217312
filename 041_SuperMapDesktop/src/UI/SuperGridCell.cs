/*
 * Builds the data cell that a grid column shares across its rows. Every constructor attaches the
 * same value model, value controller and context-menu controller. The field-based constructor also
 * picks an editor from the field type, chooses a read-only or normal view, and sets the editor's
 * null and edit rules. Its two handlers turn DateTime values into text with the current thread
 * culture's "G" pattern whenever the editor converts a value.
 */
using System;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SuperMap.Data;
using SourceGrid.Cells.Virtual;
using DevAge.ComponentModel;
using System.Threading;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Models;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 数据表单元格对象
    /// </summary>
    internal class SuperGridCell : CellVirtual
    {
        /// <summary>
        /// 使用默认的构造函数构造对象
        /// 构造的对象可以作为行首单元和空白表示列使用
        /// </summary>
        public SuperGridCell()
            : base()
        {
            // These three additions are repeated in every constructor, so any change here must be
            // copied to the other two.
            this.Model.AddModel(new SuperGridCellValueModel());
            this.AddController(new SuperGridCellValueController());
            this.AddController(new SuperGridContextMenuController());
        }

        /// <summary>
        /// 指定值类型时的构造函数
        /// </summary>
        /// <param name="type"></param>
        public SuperGridCell(Type type)
            : base(type)
        {
            this.Model.AddModel(new SuperGridCellValueModel());
            this.AddController(new SuperGridCellValueController());
            this.AddController(new SuperGridContextMenuController());
        }
        
        
        /// <summary>
        /// 利用指定的字段信息和只读属性创建单元格
        /// </summary>
        /// <param name="fieldInfo"></param>
        /// <param name="isGridReadOnly"></param>
        public SuperGridCell(FieldInfo fieldInfo, bool isGridReadOnly)
            : base()
        {
            this.Model.AddModel(new SuperGridCellValueModel());
            this.AddController(new SuperGridCellValueController());
            this.AddController(new SuperGridContextMenuController());
            //设置编辑状态
            Type valueType = SuperGridUtlities.ConvertFieldType(fieldInfo.Type);
            // The editor type follows ConvertFieldType; for example FieldType.Date gives DateTime,
            // and unlisted types fall back to string. Editor is tested for null below before any
            // handler is attached.
            this.Editor = SourceGrid.Cells.Editors.Factory.Create(valueType);

            //系统字段和只读数据集视为只读单元格
            if(isGridReadOnly || fieldInfo.IsSystemField)
            {
                // A read-only recordset and a system field both get the shared system-field view,
                // which SuperGridColumn.ReadOnly later reads back as read-only.
                this.View = SuperGridDefault.SystemFieldView;
            }
            else
            {
                this.View = SuperGridDefault.NormalView;
            }

            //编辑器属性初始化
            if (this.Editor != null)
            {
                //先移除再添加，避免重复添加委托
                this.Editor.ConvertingValueToDisplayString -= new ConvertingObjectEventHandler(Editor_ConvertingValueToDisplayString);
                this.Editor.ConvertingValueToObject -= new ConvertingObjectEventHandler(Editor_ConvertingValueToObject);
                //将格式化文本的委托按住
                this.Editor.ConvertingValueToDisplayString += new ConvertingObjectEventHandler(Editor_ConvertingValueToDisplayString);
                this.Editor.ConvertingValueToObject += new ConvertingObjectEventHandler(Editor_ConvertingValueToObject);
                
                // Required fields make the editor reject null, while optional fields accept it.
                this.Editor.AllowNull = !fieldInfo.IsRequired;
                //当前数据集或当前字段不是只读的才允许编辑
                this.Editor.EnableEdit = !isGridReadOnly && !fieldInfo.IsSystemField;
            }
        }
       

        /// <summary>
        /// 单元格的值从显示文本被转换为 Object 变量时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Editor_ConvertingValueToObject(object sender, ConvertingObjectEventArgs e)
        {
            // A sender that is not an EditorBase marks the conversion as failed instead of
            // formatting anything.
            EditorBase editor = sender as EditorBase;
            if (editor == null)
            {
                e.ConvertingStatus = ConvertingStatus.Error;
                return;
            }

            // Only a DateTime headed for a string is handled here; any other case leaves e
            // untouched.
            if (e.DestinationType == typeof(string) && e.Value is DateTime)
            {
                if (e.Value != null)
                {
                    // "G" is the general pattern: the culture's short date followed by its long
                    // time.
                    IFormatProvider culture = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
                    //set the converted values
                    e.Value = ((DateTime)e.Value).ToString("G", culture);
                    e.ConvertingStatus = ConvertingStatus.Completed;
                }
            }
        }

        /// <summary>
        /// 单元格的值从 Object 类型被转换为显示文本后发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Editor_ConvertingValueToDisplayString(object sender, ConvertingObjectEventArgs e)
        {
            EditorBase editor = sender as EditorBase;
            if (editor == null)
            {
                e.ConvertingStatus = ConvertingStatus.Error;
                return;
            }

            // Unlike the handler above, this one formats any DateTime value whatever the
            // destination type.
            if (e.Value is DateTime)
            {
                if (e.Value != null)
                {
                    IFormatProvider culture = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
                    //set the converted values
                    e.Value = ((DateTime)e.Value).ToString("G", culture);
                    e.ConvertingStatus = ConvertingStatus.Completed;
                }
            }
        }
    }
}
