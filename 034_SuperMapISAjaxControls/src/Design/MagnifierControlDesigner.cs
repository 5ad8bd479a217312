/*
 * Gives the magnifier control its design-time behavior. On initialization it copies the control's
 * client script into the project, it offers Refresh and Clear verbs, and it renders a static HTML
 * preview of the control's header. Changes to the map control reported by the base designer go to
 * the same two verb handlers: refresh when the map has a non-empty MapUrl, clear otherwise. Both
 * handlers re-render the preview through UpdateDesignTimeHtml, which calls back into
 * GetDesignTimeHtml, and GetFontStyle turns the header font into inline CSS. The Enabled flag of
 * the second verb in _verbs is the state the handlers share.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.IS.AjaxControls.Design
{
	/// <summary>
	/// 这个类是一个设计器，为开发环境提供对鹰眼控件的设计支持，
	/// </summary>
	public class MagnifierControlDesigner :BaseControlDesigner
	{
		#region VerbCollection 属性集合

		/// <summary>
		/// Filled once, on the first Verbs read that finds the base collection empty; index 1 is
		/// the Clear verb whose Enabled flag the handlers toggle.
		/// </summary>
		private DesignerVerbCollection _verbs;
		private MagnifierControl magnifierControl;
		private MapControl mapControl;
		#endregion

		#region Implementation of ControlDesigner

		/// <summary>
		/// 初始化控件设计器。
		/// </summary>
		/// <param name="component">控件的属性。</param>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			base.Initialize(component);
			// Kept for GetDesignTimeHtml, which reads every preview property from this reference.
			magnifierControl = (MagnifierControl)component;
            try
            {
                //将自定义JavaScript 添加到目标工程里，在项目里创建XmlScriptEngine文件夹
                bool result = true;
                // A failed copy only shows a warning and the designer still loads; any exception
                // from the copy or the message box is swallowed by the empty catch.
                if (!DesignerUtility.CreateScriptFile(this.RootDesigner, magnifierControl, "SuperMap.IS.MagnifierControl"))
                {
                    result = false;
                }
                if (!result)
                {
                    MessageBox.Show("Error when creating script file! " + magnifierControl.ID + " may not run correctly!");
                }
            }
            catch
            {
            }
        }        

        /// <summary>
        /// 释放占用的资源。
        /// </summary>
        /// <param name="disposing">一个布尔值. 如果被释放则为true.</param>
        protected override void Dispose(bool disposing)
        {
        	base.Dispose(disposing);
        }
		/// <summary>
		/// 获取设计时显示的动词集合。
		/// </summary>
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs
		{
			get
			{
				// When the base designer already supplies verbs, those are shown instead and this
				// designer's own two-verb list is not built.
				if (base.Verbs.Count != 0)
				{
					return base.Verbs;
				}

				if (_verbs == null)
				{
					_verbs = new System.ComponentModel.Design.DesignerVerbCollection();
					_verbs.Add(
						new System.ComponentModel.Design.DesignerVerb(
							"Refresh Magnifier",
							new System.EventHandler(this.OnItemRefreshCompassListSelected)
							)
						);
					_verbs.Add
						(
						new System.ComponentModel.Design.DesignerVerb
						(
							"Clear Magnifier",
							new System.EventHandler(this.OnItemClearCompassSelected)
						)
						);

				}
				return _verbs;
			}
		}

		#region Verbs_Event

		private void OnItemRefreshCompassListSelected(object sender, System.EventArgs args)
		{
			try
			{
				// Re-enables the Clear verb, then asks the designer to re-render the preview from
				// the current property values.
				_verbs[1].Enabled = true;
				UpdateDesignTimeHtml();
				
			}
			catch
			{
			}
			
		}
		private void OnItemClearCompassSelected(object sender, System.EventArgs args)
		{
			try
			{
				// Marks the tag dirty before re-rendering; the Clear verb stays disabled until a
				// refresh enables it again.
				Tag.SetDirty(true);
				UpdateDesignTimeHtml();
				_verbs[1].Enabled = false;
			}
			catch
			{
			}


		}

        protected override void OnMapControlAdded(object sender, System.ComponentModel.Design.ComponentEventArgs ce)
        {
            // The base handler runs first; a map with a non-empty MapUrl leads to a refresh, a
            // null or empty one to a clear.
            base.OnMapControlAdded(sender, ce);
            MapControl mapControl = (MapControl)ce.Component;
            if (mapControl.MapUrl != null && mapControl.MapUrl.Length > 0)
            {
                OnItemRefreshCompassListSelected(null, null);
            }
            else
            {
                OnItemClearCompassSelected(null, null);
            }
        }

        protected override void OnMapControlChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs ce)
        {
            // Same rule as for an added map: each reported change re-checks MapUrl and either
            // refreshes or clears.
            base.OnMapControlChanged(sender, ce);
            MapControl mapControl = (MapControl)ce.Component;
            if (mapControl.MapUrl != null && mapControl.MapUrl.Length > 0)
            {
                OnItemRefreshCompassListSelected(null, null);
            }
            else
            {
                OnItemClearCompassSelected(null, null);
            }
        }

        protected override void OnMapControlRemoved(object sender, System.ComponentModel.Design.ComponentEventArgs ce)
        {
			// Removing the map always clears, whatever its MapUrl was.
			base.OnMapControlRemoved(sender, ce);
			OnItemClearCompassSelected(null,null);
		}

		#endregion
		/// <summary>
		/// 获取控件显示的HTML标记
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			string html;
			try
			{
				//创建呈现html标记的StringBuilder。
				StringBuilder sb = new StringBuilder();
				// The ControlStyle attributes and the Style property both go into the outer div,
				// so the preview keeps the control's size and look.
				string styleString = magnifierControl.ControlStyle.GetStyleAttributes(magnifierControl).Value;
				sb.Append(string.Format(CultureInfo.InvariantCulture,
					"<div width='{0}' height='{1}' style=\"{2}; {3};\">",
					magnifierControl.Width, magnifierControl.Height,styleString, magnifierControl.Style.Value));
				string font;
                // This minimum ratio is the only option in the preview's select, so a value of 2
                // renders as "2x".
                int z = magnifierControl.MinZoomRadio;
				font = GetFontStyle(magnifierControl.HeadFont);
				// The header's height, HTML color from ColorTranslator.ToHtml and the font CSS are
				// joined into one style attribute, which is closed after the optional bottom
				// border.
				sb.Append("<center><div   style='height:"+magnifierControl.HeadHeight.Value+";background-color:"+ColorTranslator.ToHtml(magnifierControl.HeadBackColor)+";"+font);
				if(magnifierControl.HeadSeparatorLine)
				{
					sb.Append("border-bottom:1px solid black;");
				}
				sb.Append("'>");
				// The header row is split 40/20/40 percent of the control width; for a width of
				// 200 the cells are 80, 40 and 80, and a HeadHeight of 24 gives the select a 12px
				// font.
				sb.Append("<table><tr><td width="+magnifierControl.Width.Value*0.4+">"+magnifierControl.Title+"</td>");
				sb.Append("<td width="+magnifierControl.Width.Value*0.2+"><select style='width:100%;font-family:宋体;font-size:"+magnifierControl.HeadHeight.Value*0.5+"px'>");
				sb.Append("<option>"+z.ToString(CultureInfo.InvariantCulture)+"x</option>");
				sb.Append("</select></td>");
				sb.Append("<td width="+magnifierControl.Width.Value*0.4+" align='right' valign='top'>");
				// Button images appear only when their flag is set, using the image paths as
				// given.
				if(magnifierControl.ExpandCollapseButton)
				{
					sb.Append("<img  src=\""+magnifierControl.ExpandButtonImg+"\">");
				}
				if(magnifierControl.CloseButton)
				{
					sb.Append("<img  src=\""+magnifierControl.CloseButtonImg+"\">");
				}
				sb.Append("</td></tr></table>");
				sb.Append("</center></div>");

				sb.Append("<center><div  width="+magnifierControl.Width.Value.ToString(CultureInfo.InvariantCulture)+" ></div></center>");
				sb.Append("</div>");
				html = sb.ToString();
			}
			catch(Exception e)
			{
				// A rendering exception yields the markup from GetErrorDesignTimeHtml instead of
				// propagating.
				html = GetErrorDesignTimeHtml(e);
			}
			// Null or empty markup falls back to the empty-control placeholder.
			if (html == null || html.Length == 0)
			{
				html = GetEmptyDesignTimeHtml();
			}
			return html;
		}

		/// <summary>
		/// 获取鹰眼在页面显示的Font的样式。
		/// </summary>
		private string GetFontStyle(Font font)
		{
			StringBuilder sb = new StringBuilder();
			// The size is written with the round-trip format plus "px", so Arial at 9.75 with bold
			// and underline gives
			// "font-family:Arial;font-size:9.75px;font-weight:Bold;text-decoration:underline;".
			sb.AppendFormat("font-family:{0};font-size:{1};",
				font.FontFamily.Name,
				font.Size.ToString("R",CultureInfo.InvariantCulture) + "px");
			if (font.Bold)
			{
				sb.Append("font-weight:Bold;");
			}
			if (font.Italic)
			{
				sb.Append("font-style:Italic;");
			}
			// Underline and strikeout share the single text-decoration property, so both flags
			// must be merged into one declaration rather than written twice.
			if (font.Underline && font.Strikeout)
			{
				sb.Append("text-decoration:underline line-through;");
			}
			else if (font.Underline)
			{
				sb.Append("text-decoration:underline;");
			}
			else if (font.Strikeout)
			{
				sb.Append("text-decoration:line-through;");
			}
			return sb.ToString();

		}

		#endregion
	}
}
