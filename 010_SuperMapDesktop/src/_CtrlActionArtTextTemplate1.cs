/*
 * Sample layout-style item that overrides the art-text template. It returns a GeoArtText with a
 * radial fill, vertical layout, shadow and a red triangle pen, and the base _CtrlActionArtText.Run
 * copies these settings onto each selected text element.
 */
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 艺术字排版样式：排版样式子项样本。设置模板内容。
    /// </summary>
    internal class _CtrlActionArtTextTemplate1 : _CtrlActionArtText
    {
        #region Construction

        public _CtrlActionArtTextTemplate1()
        {

        }


        public _CtrlActionArtTextTemplate1(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion

        #region public方法
        /// <summary>
        /// 获取模板的GeoArtText
        /// </summary>
        public override GeoArtText GetTemplateGeoArtText(string template)
        {
            // The bounds and "AaBb" text are never copied to the target, since the base class
            // copies only style properties.
            GeoArtText geoArtText = new GeoArtText(this.LayoutControl.MapLayout.Bounds, "AaBb");
            geoArtText.FillType = GeoArtTextFillType.Radiate;
            geoArtText.FontName = "微软雅黑";
            geoArtText.IsHollow = false;
            geoArtText.IsOverallScaling = false;
            geoArtText.IsShadow = true;
            geoArtText.IsVertical = true;
            geoArtText.Italic = false;

            GeoStyle style = new GeoStyle();
            style.FillSymbolID = 3;
            style.FillBackColor = Color.White;
            style.FillBackOpaque = false;
            // FillSymbolID is assigned twice, and this later value of 17 is the one the style
            // keeps.
            style.FillSymbolID = 17;  //矩形填充
            style.FillGradientMode = SuperMap.Data.FillGradientMode.Radial;  //0 None 渐变 1 Linear  2 Radial 放射形
            style.FillOpaqueRate = 100;   //0~100 设置透明度
            style.FillGradientOffsetRatioX = 100;    //0~100
            style.FillGradientOffsetRatioY = 0;      //0~100           
            geoArtText.PatternStyle = style;


            geoArtText.PenColor = Color.Red;
            geoArtText.PenStyle = GeoArtTextPenStyle.Triangle;
            geoArtText.ShadowColor = Color.SkyBlue;


            return geoArtText;
        }

        public override bool Enable()
        {
            // Availability is the same as the base class: a layout form with selected text.
            return base.Enable();
        }        

        #endregion
    }
}
