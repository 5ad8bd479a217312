/*
 * Applies a style template file chosen by the user to every selected element in the active layout.
 * Run picks a file filter from the geometry type that _GeometryToolkit reports for the whole
 * layout. It reads the file as one XML string, then fetches, restyles, writes back and disposes
 * each selected geometry in turn. Text and 3D text geometries load the XML into their TextStyle,
 * and all other geometries load it into a new GeoStyle. Enable uses the same layout-level type and
 * stays off when it is GeoOther.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 输入风格模版类
    /// </summary>
    internal class _CtrlActionInputStyleTemplate : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionInputStyleTemplate()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_caller">执行者</param>
        /// <param name="formClass">窗口类型</param>
        public _CtrlActionInputStyleTemplate(IBaseItem _caller, IForm formClass)
            : base(_caller, formClass)
        {
        }

        /// <summary>
        /// 执行输入风格模版
        /// </summary>
        public override void Run()
        {
            // Declared outside the try so the reader can be closed after the catch, including when
            // an exception was logged.
            StreamReader sr = null;

            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // This layout-wide type sets the file filter and also decides how region elements
                // are restyled further down.
                _GeometryType geoType = _GeometryToolkit.GetGeometryType(formLayout.MapLayoutControl.MapLayout);

                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Title = CoreResources.String_OpenFileDialogTitle_InputTemplet;
                // A text layout gets the text-style filter; every other type gets the general
                // style-template filter.
                if (geoType == _GeometryType.GeoText)
                {
                    fileDialog.Filter = LayoutViewResources.String_TextStyleFilter;
                }
                else
                {
                    fileDialog.Filter = CoreResources.String_FilterStyleTemplate;
                }

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    sr = new StreamReader(fileDialog.FileName);
                    // The file is read once, and the same XML string is applied to every selected
                    // element.
                    string strXML = sr.ReadToEnd();
                    LayoutSelection layoutSel = formLayout.MapLayoutControl.MapLayout.Selection;

                    // With a null or empty selection no element changes, but the layout is still
                    // refreshed below.
                    if (layoutSel != null && layoutSel.Count > 0)
                    {
                        for (int i = 0; i < layoutSel.Count; i++)
                        {
                            // GetGeometry and SetGeometry below work on the element located by
                            // this SeekID call, so the seek has to come first for each selected
                            // ID.
                            formLayout.MapLayoutControl.MapLayout.Elements.SeekID(layoutSel[i]);
                            Geometry geo = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();

                            if (geo != null)
                            {
                                // Text geometries take the XML into their own TextStyle; only
                                // non-text geometries build a GeoStyle from it.
                                if (geo.Type == GeometryType.GeoText)
                                {
                                    ((GeoText)geo).TextStyle.FromXML(strXML);
                                }
                                else if (geo.Type == GeometryType.GeoText3D)
                                {
                                    ((GeoText3D)geo).TextStyle.FromXML(strXML);
                                }
                                else
                                {
                                    GeoStyle style = new GeoStyle();
                                    style.FromXML(strXML);
                                    // Region element in a region layout: the template's line
                                    // colour, width and symbol are replaced by the element's own.
                                    // Because geoType is not GeoLine, the else branch below then
                                    // assigns this merged style.
                                    if (_GeometryToolkit.GetGeometryType(geo) == _GeometryType.GeoRegion && geoType==_GeometryType.GeoRegion)
                                    {
                                        style.LineColor = geo.Style.LineColor;
                                        style.LineWidth = geo.Style.LineWidth;
                                        style.LineSymbolID = geo.Style.LineSymbolID;
                                    }
                                    // Region element in a line layout: only the template's line
                                    // properties are copied onto the element's existing style, and
                                    // its fill is left as it was.
                                    if (_GeometryToolkit.GetGeometryType(geo) == _GeometryType.GeoRegion && geoType == _GeometryType.GeoLine)
                                    {
                                        geo.Style.LineColor = style.LineColor;
                                        geo.Style.LineWidth = style.LineWidth;
                                        geo.Style.LineSymbolID = style.LineSymbolID;
                                    }
                                    else
                                    {
                                        geo.Style = style;
                                    }
                                }
                                // Writes the changed geometry back to the element located by
                                // SeekID, then disposes the fetched geometry.
                                formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(geo);
                                geo.Dispose();
                            }
                        }
                        // Raises the selection-changed event with the selection size so that
                        // listeners, such as the element-count box, update.
                        formLayout.MapLayoutControl.OnElementSelectChanged(new ElementSelectChangedEventArgs(layoutSel.Count));
                    }
                    
                    formLayout.MapLayoutControl.MapLayout.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // Runs after both the success path and the catch, so the file is closed either way.
            if (sr != null)
            {
                sr.Close();
            }
        }

        /// <summary>
        /// 是否可用,根据风格情况更改
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool result = false;

            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // If the active form is not an IFormLayout, this throws and the empty catch leaves
                // the result false.
                result = _GeometryToolkit.GetGeometryType(formLayout.MapLayoutControl.MapLayout) != _GeometryType.GeoOther;
            }
            catch
            { 
            }

            return result;
        }
    }
}
