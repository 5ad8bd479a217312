/*
 * Applies a whole text style template to the selected text on the active map. It derives from the
 * text-style action, leaves the UI style untouched, and replaces the style-change step with a full
 * copy of the template's settings. It also renders a small preview image of a template style for a
 * gallery button.
 */
using System;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本样式模板的Action,完成ChangeTextStyle方法
    /// </summary>
    internal class _CtrlActionTextTemplate : _CtrlActionTextStyle 
    {
        public _CtrlActionTextTemplate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override void SetUIStyle()
        {
            // 不做样式设置
        }

        /// <summary>
        /// Adds one condition to the base check: the map must have at least one selection.
        /// </summary>
        protected override bool CheckEnable()
        {
            try
            {
                if (base.CheckEnable())
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    // If the active form is not a map, formMap is null and the exception is
                    // swallowed, so IsEnable keeps the base result.
                    Selection[] selection = formMap.MapControl.Map.FindSelection(true);
                    if (selection.Length == 0)
                        IsEnable = false;
                }
            }
            catch
            {
            }
            return IsEnable;
        }

        /// <summary>
        /// 只取changeData的TextStyle中相应的参数用于重构目标
        /// </summary>
        /// <param name="style">目标</param>
        /// <param name="changeData">所用于重构目标的数据</param>
        /// <returns>重构后的目标</returns>
        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                // Round-tripping through XML copies every setting of the template onto the target.
                // If changeData is not a TextStyle, the cast gives null, the exception is logged
                // and the style is returned unchanged.
                style.FromXML((changeData as TextStyle).ToXML());
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        /// <summary>
        /// 改变文本风格
        /// </summary>
        /// <param name="textStyle">文本风格</param>
        public void ChangeTextStyles(TextStyle textStyle)
        {
            base.SetTextStyle(textStyle);
        }

        /// <summary>
        /// 设置文本样式模板
        /// </summary>
        /// <param name="buttonTextStyle">当前显示为文本样式模板的按钮</param>
        /// <param name="textStyle">当前用于设置文本样式模板的文本风格</param>
        public void SetTextStyleTemplate(IButtonGallery buttonTextStyle, TextStyle textStyle)
        {
            try
            {
                // Works on a copy so the caller's style is not altered by the preview settings
                // below.
                TextStyle ts = new TextStyle(textStyle);
                ts.Rotation = 0;
                ts.FontWidth = 0;
                ts.Alignment = TextAlignment.TopLeft;
                ts.IsSizeFixed = true;
                if (ts.FontHeight != 6)
                {
                    ts.FontHeight = 6;
                }
                // The sample text "AaBb" is drawn at (2, 10) with a fixed height of 6 inside a 52
                // by 32 bitmap.
                Point2D point = new Point2D(2, 10);
                TextPart textPart = new TextPart("AaBb", point);
                GeoText geoText = new GeoText(textPart, ts);
                Bitmap bitmap = new Bitmap(52, 32);
                Graphics g = Graphics.FromImage(bitmap);
                SuperMap.Data.Toolkit.Draw(geoText, new SuperMap.Data.Resources(), g);
                geoText.Dispose();
                // Any exception from this method is swallowed, so the button keeps its previous
                // image.
                g.Dispose();
                buttonTextStyle.Image = bitmap;
            }
            catch
            {
            }
        }
    }
}
