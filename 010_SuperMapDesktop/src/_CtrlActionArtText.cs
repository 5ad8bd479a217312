/*
 * Applies an art-text layout style to the text elements selected in the active layout window. Run
 * walks each selected text ID and turns a plain GeoText into a new GeoArtText over the same bounds
 * and text, or reuses an existing GeoArtText. It asks the virtual GetTemplateGeoArtText for a
 * template, copies the template's style onto the element with SetGeoArtTextStyle, and writes the
 * geometry back to the layout elements. Subclasses supply the actual look by overriding
 * GetTemplateGeoArtText. When exactly one text is selected, the art-text property panel is then
 * pointed at the restyled geometry.
 */
using System;
using System.Diagnostics;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 艺术字排版样式：排版样式类样本
    /// </summary>
    internal class _CtrlActionArtText : CtrlAction
    {
        /// <summary>
        /// XML格式的模板内容
        /// </summary>
        public string Template
        {
            get
            {
                // Holds the caller gallery item's CustomProperty, or stays empty when the caller
                // is not an IGalleryItem or the property is empty.
                string template = string.Empty;
                IGalleryItem buttonTextStyle = Caller as IGalleryItem;
                if (buttonTextStyle != null && buttonTextStyle.CustomProperty != string.Empty)
                {
                    template = buttonTextStyle.CustomProperty;
                }

                return template;
            }           
        }

        #region Construction

        public _CtrlActionArtText()
        {
        }

        public _CtrlActionArtText(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
            try
            {
                // Any exception raised here is written to the output window as a stack trace
                // instead of escaping the constructor.
                this.SetTextStyleTemplate(caller as IGalleryItem, string.Empty);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        /// <summary>
        /// 当前布局窗口的布局控件
        /// </summary>
        public MapLayoutControl LayoutControl
        {
            get
            {
                MapLayoutControl layoutControl = null;
                // This is null when the active form is not an IFormLayout or has no layout
                // control; Run and GetTemplateGeoArtText use the result without a null check.
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                if (formLayout != null && formLayout.MapLayoutControl != null)
                {
                    layoutControl = formLayout.MapLayoutControl;
                }
                
                return layoutControl;
            }
        }


        #region 重写方法
        public override void Run()
        {
            
             try
             {
                 // Enable returns true only when the active form is a FormLayout with selected
                 // text, so Run is normally reached only in that state; any exception is caught
                 // and logged below.
                 FormLayout layoutView = Application.ActiveForm as FormLayout;
                 if (layoutView.IsSelectedText)
                 {
                     LayoutElements elements = this.LayoutControl.MapLayout.Elements;
                     foreach (int ID in layoutView.SelectTextIDs)
                     {
                         // SeekID moves the elements cursor to this ID, and GetGeometry and
                         // SetGeometry then act on that current element, so the seek, get, set
                         // order matters for each ID.
                         elements.SeekID(ID);
                         Geometry geometrySource = elements.GetGeometry();
                         GeoArtText geoArtText = null;
                         // A plain text becomes a new GeoArtText built from its bounds and string,
                         // so the element keeps its place and content but changes type; an
                         // existing GeoArtText is restyled in place.
                         if (geometrySource is GeoText)
                         {
                             geoArtText = new GeoArtText(geometrySource.Bounds, (geometrySource as GeoText).Text);
                         }
                         else if (geometrySource is GeoArtText)
                         {
                             geoArtText = geometrySource as GeoArtText;
                         }

                         // A new template is built on every pass because SetGeoArtTextStyle
                         // disposes the template it is given.
                         GeoArtText templateGeoArtText = this.GetTemplateGeoArtText(this.Template);
                         this.SetGeoArtTextStyle(geoArtText, templateGeoArtText);
                         // Replaces the geometry of the element the cursor was moved to above.
                         elements.SetGeometry(geoArtText);                 
                     }

                     // The property panel is only refreshed for a single selection; the element is
                     // read back so the panel gets the geometry as stored, and nothing happens if
                     // it is not a GeoArtText.
                     if (layoutView.SelectTextIDs.Count == 1)
                     {
                         elements.SeekID(layoutView.SelectTextIDs[0]);
                         GeoArtText geometrySource = elements.GetGeometry() as GeoArtText;
                         if (geometrySource != null)
                         {
                             //更新属性窗口的状态
                             IDockBar propertyArtTextDockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];
                             // The panel is updated only when the dock bar's control is a visible
                             // _MapLayoutPropertyContainer whose current property control is a
                             // visible art-text control.
                             _MapLayoutPropertyContainer  propertyContainer = propertyArtTextDockbar.Control as _MapLayoutPropertyContainer;
                             if (propertyContainer!=null && propertyContainer.Visible)
                             {
                                 _GeometryPropertyArtTextControl propertyControl = propertyContainer.PropertyControl as _GeometryPropertyArtTextControl;
                                 if (propertyControl != null && propertyControl.Visible)
                                 {
                                     propertyControl.ElementGeometry = geometrySource;
                                 }
                             }                          
                             
                         }

                     }
                 }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            FormLayout layoutView = Application.ActiveForm as FormLayout;
            // Active only for a FormLayout that reports selected text; any other active form gives
            // false.
            return layoutView != null && layoutView.IsSelectedText;
        }

        #endregion

        public void SetTextStyleTemplate(IGalleryItem buttonTextStyle, string template)
        {
        }
        /// <summary>
        /// 根据模板类型获取艺术字实例
        /// 开发人员自定义操作
        /// </summary>
        public virtual GeoArtText GetTemplateGeoArtText(string template)
        {
            // The base template spans the whole layout bounds with the placeholder text
            // "template"; its bounds and text never reach the target, because SetGeoArtTextStyle
            // copies only style properties.
            GeoArtText geoArtText = new GeoArtText(this.LayoutControl.MapLayout.Bounds, "template");
            try
            {
                if (template != string.Empty)
                {
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return geoArtText;
        }

        /// <summary>
        /// 设置GeoArtText样式
        /// </summary>
        /// <param name="geoArtText"></param>
        /// <param name="template"></param>
        public void SetGeoArtTextStyle(GeoArtText geoArtText, GeoArtText template)
        {

            try
            {
                // Only style properties are copied; the target's text and bounds stay as they
                // were.
                geoArtText.FillType = template.FillType;
                geoArtText.Angle = template.Angle;
                geoArtText.FontHeight = template.FontHeight;
                geoArtText.FontName = template.FontName;
                geoArtText.FontWidth = template.FontWidth;
                geoArtText.IsHollow = template.IsHollow;
                geoArtText.IsOverallScaling = template.IsOverallScaling;
                geoArtText.IsShadow = template.IsShadow;
                geoArtText.IsVertical = template.IsVertical;
                geoArtText.Italic = template.Italic;
                geoArtText.PatternStyle = template.PatternStyle;
                geoArtText.PenColor = template.PenColor;
                geoArtText.PenStyle = template.PenStyle;
                geoArtText.PenWidth = template.PenWidth;
                geoArtText.ShadowColor = template.ShadowColor;
                geoArtText.ShadowOffsetX = template.ShadowOffsetX;
                geoArtText.ShadowOffsetY = template.ShadowOffsetY;
                // A fill image is copied only when the template has one, so otherwise the target
                // keeps whatever image it had.
                System.Drawing.Bitmap fillImage = template.GetFillImage();
                if (fillImage != null)
                {
                    geoArtText.SetFillImage(fillImage);
                }

                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The template is disposed whether or not copying succeeds, so callers must not
                // use it after this call.
                template.Dispose();
            }
        }

    }
}
