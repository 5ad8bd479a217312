/*
 * Builds and refreshes the property tab for a graduated-symbol theme layer. The constructor reuses
 * the property control already registered in m_dicThemeControlType or creates and registers one,
 * binds it to the layer, and adds it as a tab. ShowThemePropery rebinds that control to a new
 * theme object built from the layer's theme. ChangeExpressionList finds the tab bound to a given
 * layer and passes it the join fields from a temporary recordset. Exceptions in each method are
 * written to the application output as stack traces rather than rethrown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 等级符号专题图选项卡控件
    /// </summary>
    internal class _ThemeGraduatedSymbolPropertyManager :_ThemePropertyManager
    {
        private System.ComponentModel.IContainer components;

        #region 构造函数

        /// <summary>
        /// 等级符号专题图选项卡控件
        /// </summary>
        public _ThemeGraduatedSymbolPropertyManager(Layer layer)
        {
            try
            {
                // The as-cast yields null when the layer's theme is another type, and that null is
                // then handed to the property control as its Theme.
                ThemeGraduatedSymbol themeGraduatedSymbol = layer.Theme as ThemeGraduatedSymbol;
                _ThemeGraduatedSymbolProperty themeGraduatedSymbolProperty = null;
                // Looks up a control already registered for this type so that repeated
                // construction reuses one instance instead of building another.
                Control control = GetControlByType(_ThemePropertyManager.ThemeUserControlType.GraduatedSymbolProperty);
                if (control != null)
                {
                    themeGraduatedSymbolProperty = control as _ThemeGraduatedSymbolProperty;
                }
                else
                {
                    themeGraduatedSymbolProperty = new _ThemeGraduatedSymbolProperty();
                    // Registering the new control lets later GetControlByType calls in this class
                    // find it.
                    m_dicThemeControlType.Add(_ThemePropertyManager.ThemeUserControlType.GraduatedSymbolProperty, themeGraduatedSymbolProperty);
                }
                // Rebinding is skipped when both the map form and the theme already match, so a
                // reused control keeps its current state.
                if (themeGraduatedSymbolProperty.FormMap != this.FormMap || themeGraduatedSymbolProperty.Theme != themeGraduatedSymbol)
                {
                    themeGraduatedSymbolProperty.DatasetVector = layer.Dataset as DatasetVector;
                    themeGraduatedSymbolProperty.FormMap = this.FormMap;
                    themeGraduatedSymbolProperty.Layer = layer;
                    themeGraduatedSymbolProperty.Theme = themeGraduatedSymbol;
                }
                this.AddUserControl(themeGraduatedSymbolProperty, MapViewResources.String_Theme_Property);
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, and whatever setup ran before the failure is
                // kept.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 方法
        public override void ShowThemePropery(Layer layer)
        {
            try
            {
                if (layer.Theme != null)
                {
                    // Passes a new ThemeGraduatedSymbol built from the layer's theme rather than
                    // the layer's own theme instance.
                    ThemeGraduatedSymbol themeGraduatedSymbol = new ThemeGraduatedSymbol(layer.Theme as ThemeGraduatedSymbol);
                    // 根据主题类型弹出指定界面
                    Control control = GetControlByType(_ThemePropertyManager.ThemeUserControlType.GraduatedSymbolProperty);
                    // When no control has been registered, nothing is rebound, but the manager is
                    // still shown below.
                    if (control != null)
                    {
                        (control as _ThemeGraduatedSymbolProperty).DatasetVector = layer.Dataset as DatasetVector;
                        (control as _ThemeGraduatedSymbolProperty).FormMap = this.FormMap;
                        (control as _ThemeGraduatedSymbolProperty).Layer = layer;
                        (control as _ThemeGraduatedSymbolProperty).Theme = themeGraduatedSymbol;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Runs after the try/catch, so the manager becomes visible even when the layer has no
            // theme or binding failed.
            this.Visible = true;
        }

        public override void ChangeExpressionList(Layer layer)
        {
            Recordset joinRecordset = null;
            try
            {
                foreach (TabPage tabPage in this.TabPages)
                {
                    // Only the first control of each page is checked, and a page with no controls
                    // throws, which the catch below logs.
                    Control control = tabPage.Controls[0];
                    _ThemeGraduatedSymbolProperty themePro = control as _ThemeGraduatedSymbolProperty;

                    if (themePro != null && themePro.Layer == layer)
                    {
                        joinRecordset = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinRecordset(layer,true);
                        themePro.ChangeJoinFields(joinRecordset);
                        // Stops at the first tab bound to this layer, so at most one join
                        // recordset is opened.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The recordset is disposed once the control has used it, even after an exception.
                // It stays null when no tab matched.
                if (joinRecordset != null)
                {
                    joinRecordset.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// 资源项释放操作
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
