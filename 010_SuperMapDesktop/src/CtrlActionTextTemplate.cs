/*
 * Builds "AaBb" preview icons for text-style gallery buttons and applies a button's text style
 * when it is run. _CtrlActionTextTemplate overrides ChangeTextStyle so that the incoming style is
 * replaced by a copy of the supplied one. It also renders the preview bitmap that becomes the
 * button's image. _CtrlActionTemplateCapital draws that preview as soon as it is constructed, if
 * the button already has a current style. On Run it reads the style again and passes it through
 * ChangeTextStyles into the inherited SetTextStyle, then records a usage event for the function.
 */
using System;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI.Controls;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
	/// <summary>
	/// <para>父类 SuperMap.Desktop._CtrlActionTextStyle </para>
	/// </summary>

	internal class _CtrlActionTextTemplate : _CtrlActionTextStyle
	{
		public _CtrlActionTextTemplate(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		/// <summary>
		/// The empty override means this action does nothing when asked to set its UI style.
		/// </summary>
		protected override void SetUIStyle()
		{
		}

		/// <summary>
		/// 被设置的函数
		/// </summary>
		protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
		{
			try
			{
				// The passed-in style is ignored and a clone of changeData is returned instead. If
				// changeData is not a TextStyle, the cast gives null and the call throws. The
				// error is then logged and the original style comes back unchanged.
				style = (changeData as TextStyle).Clone();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return style;
		}

		public void ChangeTextStyles(TextStyle textStyle)
		{
			SetTextStyle(textStyle);
		}

		/// <summary>
		/// 设置一个文本显示的模版
		/// </summary>
		/// <param name="buttonTextStyle"></param>
		/// <param name="textStyle"></param>
		public void SetTextStyleTemplate(IButtonGallery buttonTextStyle, TextStyle textStyle)
		{
			try
			{
				// The preview works on a copy, so the button's real style keeps its own rotation,
				// alignment and size.
				TextStyle textStyleTemp = new TextStyle(textStyle);
				textStyleTemp.Rotation = 0;
				textStyleTemp.FontWidth = 0;
				textStyleTemp.Alignment = TextAlignment.TopLeft;
				// A fixed size of 6 makes every preview the same height, whatever font height the
				// source style uses.
				textStyleTemp.IsSizeFixed = true;
				if (textStyleTemp.FontHeight != 6)
				{
					textStyleTemp.FontHeight = 6;
				}

				// (2, 10) is the top-left anchor inside the 52×32 bitmap. Together with the
				// TopLeft alignment it keeps the sample text within the icon.
				Point2D textStlyePoint = new Point2D(2, 10);
				TextPart textPart = new TextPart("AaBb", textStlyePoint);
				GeoText geoText = new GeoText(textPart, textStyleTemp);

				//将生成的文本符号绘制在文本符号按钮的图标上
				System.Drawing.Bitmap bitmapText = new Bitmap(52, 32);
				System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage((System.Drawing.Image)bitmapText);

				// The Graphics is disposed once drawing is finished. The bitmap itself stays alive
				// as the button's image.
				Toolkit.Draw(geoText, new SuperMap.Data.Resources(), graphics);
				graphics.Dispose();
				buttonTextStyle.Image = bitmapText;

			}
			catch { }
		}
	}

	/// <summary>
	/// 判断该文本框为大写字母样板
	/// </summary>
	internal class _CtrlActionTemplateCapital : _CtrlActionTextTemplate
	{
		public _CtrlActionTemplateCapital(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			// The preview is drawn at construction, so the icon reflects the current style before
			// the button is ever clicked.
			IButtonGallery button = (base.Caller as IButtonGallery);
			TextStyle textStyle = _Toolkit.GetCurrentTextStyle(button);
			if (textStyle != null)
			{
				SetTextStyleTemplate(button, textStyle);
			}
		}

		public override void Run()
		{
			try
			{
				IButtonGallery button = (base.Caller as IButtonGallery);
				TextStyle textStyle = _Toolkit.GetCurrentTextStyle(button);

				if (textStyle != null)
				{
					ChangeTextStyles(textStyle);
				}

				// The usage event is recorded whether or not a style was found and applied.
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)472321);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)472321);
			}
		}
	}
}
