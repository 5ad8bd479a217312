/*
 * Provides design-time support for the layer list control and runtime behavior for the magnifier
 * control. The designer keeps an array of layers and saves it to a resource file beside the page
 * whenever the array changes. It fills the array from the bound map control's default map image,
 * or reloads it once from that file, and GetDesignTimeHtml turns it into a preview table drawn
 * with the control's fonts and colors. The magnifier keeps its settings in view state and
 * overwrites them on load from JSON posted in a hidden field. At pre-render it appends a script to
 * the map control's start scripts that builds the client object from those settings. OnLoad must
 * run before rendering, because RenderContents uses the map control that OnLoad caches.
 */
using System;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI.Design;
using System.Globalization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Resources;
using SuperMap.IS.Utility;

namespace SuperMap.IS.AjaxControls.Design
{
	/// <summary>
	/// Designer that previews a LayerControl as a table of layer captions with visible and
	/// queryable check boxes. It offers verbs that refill the list from the map control named by
	/// MapControlID or empty it.
	/// </summary>
	public class LayerControlDesigner : BaseControlDesigner
	{
		/// <summary>
		/// Built on the first read of Verbs when the base designer has none. Index 1 is the clear
		/// verb, which the refresh and clear handlers enable and disable.
		/// </summary>
		private DesignerVerbCollection _verbs;
        /// <summary>
        /// The designed control, cast from the component in Initialize; its ID is the key for every
        /// read and write of the resource file.
        /// </summary>
        LayerControl layerControl;
        /// <summary>
        /// The map control found by the last RefreshLayerList call; it is null when the lookup
        /// found nothing.
        /// </summary>
        private MapControl mapControl;
		/// <summary>
		/// Backing array. GetDesignTimeHtml assigns it directly when loading from the resource
		/// file, so that loading does not write the same data straight back.
		/// </summary>
		private Layer[] _layers;
		private Layer[] Layers
		{
			get {return _layers;}
			set 
            {
				// The comparison is by reference: assigning the same array instance skips the
				// save, while a new array with equal contents is saved again. Null is saved too,
				// which is how the clear verb empties the stored list.
				if(_layers !=value)
				{
					_layers=value;
                    DesignerUtility.SavePropsToRes(resxFileFullName, layerControl.ID, "Layers", Layers);
 				}
			}
		}

		/// <summary>
		/// Full path of the resource file holding the saved layers. It is computed in Initialize
		/// and stays empty until then.
		/// </summary>
		private string resxFileFullName = string.Empty;
		/// <summary>
		/// Ensures the resource file is read only on the first GetDesignTimeHtml call. After that
		/// the in-memory array is the source of truth.
		/// </summary>
		private bool haveGotFromResX=false;
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            layerControl = (LayerControl)component;
            bool scriptCreated;
            try
            {
                // A false return from CreateScriptFile only shows a warning box. Any exception is
                // swallowed, so initialization continues and the resource path below is still
                // computed.
                scriptCreated = true;
                if (!DesignerUtility.CreateScriptFile(RootDesigner, layerControl, "SuperMap.IS.LayerControl"))
                {
                    scriptCreated = false;
                }

                if (!scriptCreated)
                {
                    MessageBox.Show("Error when creating script file! " + layerControl.ID + " may not run correctly!");
                }
            }

            catch { }
            string aspxFullName = DesignerUtility.GetWebAppItemPhysicalPath(layerControl, base.RootDesigner.DocumentUrl);
            // Example: a page at C:\Web\Default.aspx gives C:\Web\Default.smres, so each page has
            // its own file, with entries keyed by control ID.
            resxFileFullName = Path.ChangeExtension(aspxFullName, ".smres");
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
           // Saves the current layers once more when the designer is disposed, so the file
           // reflects the last state even if no setter ran after loading.
           DesignerUtility.SavePropsToRes(resxFileFullName, layerControl.ID, "Layers", Layers);
        }

		public override DesignerVerbCollection Verbs 
		{
			get
			{
				// Verbs from the base designer take precedence; the two layer verbs are offered
				// only when the base returns none.
				if(base.Verbs.Count>0)
					return base.Verbs;
				else if(_verbs==null)
				{
					_verbs = new DesignerVerbCollection();
					_verbs.Add(new DesignerVerb("Refresh LayerList",new EventHandler(OnItemRefreshLayerListSelected)));
					_verbs.Add(new DesignerVerb("Clear LayerList",new EventHandler(OnItemClearLayerListSelected)));
				}
				return _verbs;
			}
		}
		private void OnItemRefreshLayerListSelected(object sender, EventArgs args)
		{
			try
			{
                RefreshLayerList();
				// Enables the clear verb, since a list may now exist. An exception from the map
				// lookup or the image request is ignored and leaves the list as it was.
				_verbs[1].Enabled=true;
			}
			catch{}
		}

        private void OnItemClearLayerListSelected(object sender, EventArgs args)
        {
            try
            {
                // Setting null through the property saves the empty state to the resource file.
                // Marking the tag dirty and updating the HTML makes the designer persist and
                // redraw the now placeholder preview.
                Layers = null;          
                Tag.SetDirty(true);
                UpdateDesignTimeHtml();
                _verbs[1].Enabled = false;
            }
            catch { }
        }

        private void RefreshLayerList()
        {
            // Returns without change when no map control is found or it returns no image, so the
            // existing list stays.
            mapControl = DesignerUtility.GetMapControlAtDesignTime(layerControl, layerControl.MapControlID);
            if (mapControl != null)
            {
                // A 1 by 1 image is requested for the map's name; only the layer list carried in
                // its returned map parameters is used.
                MapImage mapImage = mapControl.Map.GetDefaultMapImage(mapControl.MapName, 1, 1);
                if (mapImage != null)
                {
                    Layers = mapImage.ReturnMapParam.Layers;
                    Tag.SetDirty(true);
                    UpdateDesignTimeHtml();
                }
            }
        }

        protected override void OnMapControlAdded(object sender, System.ComponentModel.Design.ComponentEventArgs ce)
        {
            base.OnMapControlAdded(sender, ce);
            MapControl mapControl = (MapControl)ce.Component;
            // A map control with a non-empty MapUrl can be queried, so the list is refreshed;
            // otherwise it is cleared. OnMapControlChanged follows the same rule, and removal
            // always clears.
            if (mapControl.MapUrl != null && mapControl.MapUrl.Length > 0)
                this.OnItemRefreshLayerListSelected(null, null);  
            else
                this.OnItemClearLayerListSelected(null, null);  
        }

        protected override void OnMapControlChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs ce)
        {
            base.OnMapControlChanged(sender, ce);
            MapControl mapControl = (MapControl)ce.Component;
            if (mapControl.MapUrl != null && mapControl.MapUrl.Length > 0)
                this.OnItemRefreshLayerListSelected(null, null);
            else
                this.OnItemClearLayerListSelected(null, null);  
        }

        protected override void OnMapControlRemoved(object sender, System.ComponentModel.Design.ComponentEventArgs ce)
        {
            base.OnMapControlRemoved(sender, ce);
            this.OnItemClearLayerListSelected(null, null);  
        }

        public override string GetDesignTimeHtml()
		{
			string sRet=string.Empty;

            // The lazy load sits here rather than in Initialize. The flag is set before reading,
            // so a failing or empty read is not retried.
            if (!haveGotFromResX)
            {
            	haveGotFromResX=true;
				object layersFromRes=DesignerUtility.GetPropsFromRes(resxFileFullName,layerControl.ID, "Layers");
				// A missing entry, or a stored value of another type, yields null, which leads to
				// the placeholder HTML below.
				_layers = layersFromRes as Layer[];
            }
			if (Layers != null)
			{
				try
				{
					StringBuilder strHtml = new StringBuilder();

					// Combines the attributes of the control style with the free-form Style
					// property in one inline style.
					string strStyleLabel = layerControl.ControlStyle.GetStyleAttributes(layerControl).Value;

                    strHtml.AppendFormat("<div width=\"{0}\" height=\"{1}\" style=\"{2};{3};", layerControl.Width + "px", layerControl.Height + "px", strStyleLabel, layerControl.Style.Value);

					// Lets the preview scroll when the layer rows do not fit the box.
					if (layerControl.OverFlowEnabled)
					{
						strHtml.Append("overflow:auto;overflow-x:auto;overflow-y:auto;");
					}

					strHtml.Append("\">");

					strHtml.Append("<table style='width:100%; height:100%;'>");
					// The table is built as a header row, then one row per layer, then the button
					// row.
					strHtml.Append(GetHeaderHtml());

					StringBuilder layerItemHtml = new StringBuilder();
					// An empty array gives a table with only the header and button rows.
					for (int i = 0; i < Layers.Length; i++)
					{
						layerItemHtml.Append(GetLayerItemHtml(Layers[i].Caption, Layers[i].Visible, Layers[i].Queryable));
					}
					strHtml.Append(layerItemHtml.ToString());

					string itemFontStyle = GetFontStyle(layerControl.ItemFont);

					// The button row uses the same item colors and font as the layer rows.
					string itemStyle = string.Format(CultureInfo.InvariantCulture,
													 "background-color:{0};color:{1};{2};",
													 ColorTranslator.ToHtml(layerControl.ItemBackColor),
													 ColorTranslator.ToHtml(layerControl.ItemForeColor),
													 GetFontStyle(layerControl.ItemFont));
					// The button row has submit and reset buttons in the first cell and two
					// unchecked check boxes under the Visible and Queryable columns. Argument {3}
					// is the row style and {4} the reset text.
					strHtml.AppendFormat("<tr style='{3}'><td><input type='button' value={0} class='{1}' /> <input type='reset' value={4} class='{1}' /></td><td><input type='checkbox' class='{2}'></td><td><input type='checkbox' class='{2}'></td></tr>",
					                                                                   layerControl.SubmitButtonText, layerControl.ButtonCssClass, layerControl.CheckBoxCssClass, itemStyle,layerControl.ResetButtonText);
					strHtml.Append("</table>");
					strHtml.Append("</div>");

				    sRet = strHtml.ToString();
				}
				catch (Exception ex)
				{
					// Any failure while building the markup is reported through the error HTML
					// instead of being thrown to the designer.
					sRet = GetErrorDesignTimeHtml(ex.InnerException);
				}
			}
			// When Layers is null, sRet is still empty here, so the placeholder HTML is shown.
			if (sRet == null || sRet.Length == 0)
				sRet = GetEmptyDesignTimeHtml();

			return sRet;
		}

		private string GetHeaderHtml()
		{
			string headerHtml;

            Unit width = layerControl.Width;
			// Only the numeric part of Width is used, formatted with the invariant culture so that
			// a decimal point, not a comma, is written.
			double w = width.Value;

			string bgcolor = ColorTranslator.ToHtml(layerControl.HeaderBackColor);
			string fgcolor = ColorTranslator.ToHtml(layerControl.HeaderForeColor);
			string nameText = layerControl.LayerNameText;
			string visibleText = layerControl.VisibleText;
			string queryableText = layerControl.QueryableText;
			string fontStyle = GetFontStyle(layerControl.HeaderFont);

			string headerStyle = string.Format(CultureInfo.InvariantCulture,
											  "width:{0};background-color:{1};color:{2};{3}",
											  w.ToString(NumberFormatInfo.InvariantInfo),
											  bgcolor,
											  fgcolor,
											  fontStyle);
			// The header row carries the header colors and font; its three cells are the localized
			// column captions.
			headerHtml = string.Format(CultureInfo.InvariantCulture, "<tr style='{0}'>", headerStyle);

			headerHtml += string.Format(CultureInfo.InvariantCulture,
				"<td>{0}</td><td>{1}</td><td>{2}</td></tr>",
				nameText, visibleText, queryableText);
			return headerHtml;
		}

		private string GetLayerItemHtml(string layerCaption, bool visible, bool queryable)
		{
			string layerItemHtml;

            Unit width = layerControl.Width;
			double w = width.Value;

			string bgcolor = ColorTranslator.ToHtml(layerControl.ItemBackColor);
			string fgcolor = ColorTranslator.ToHtml(layerControl.ItemForeColor);
			string fontStyle = GetFontStyle(layerControl.ItemFont);

			string itemStyle = string.Format(CultureInfo.InvariantCulture,
											  "background-color:{0};color:{1};{2};",
											  bgcolor,
											  fgcolor,
											  fontStyle);
			layerItemHtml = string.Format("<tr style='{0}'>", itemStyle);

			string name="";
			// With no separator, the whole caption is shown.
			if(layerControl.Separator==null||layerControl.Separator.Length==0)
			{
				name =  layerCaption;
			}
			else
			{
				// Split treats every character of Separator as a delimiter and keeps the text
				// before the first one. For example, separator "@#" with caption "Roads@World"
				// gives "Roads". A caption that starts with a delimiter gives an empty name.
				name = layerCaption.Split(layerControl.Separator.ToCharArray())[0];
			}
			layerItemHtml += string.Format(CultureInfo.InvariantCulture, "<td>{0}</td>", name);

			string vis = string.Empty;
			string quer = string.Empty;
			// The bare checked attribute pre-ticks the box; an empty string leaves it unticked.
			if (visible == true) { vis = "checked"; }
			if (queryable == true) { quer = "checked"; }
			layerItemHtml += string.Format(CultureInfo.InvariantCulture, "<td><input type='checkbox' class='{2}' {0} /></td><td><input type='checkbox' class='{2}' {1} /></td></tr>",
												vis, quer, layerControl.CheckBoxCssClass);
			return layerItemHtml;
		}

		private string GetFontStyle(Font font)
		{
			StringBuilder style = new StringBuilder();
			// The size uses the round-trip format with "px" appended, whatever the font's own
			// unit: a 10.5 font gives font-size:10.5px.
			style.AppendFormat("font-family:{0};font-size:{1};",
				font.FontFamily.Name,
				font.Size.ToString("R", NumberFormatInfo.InvariantInfo) + "px");

			if (font.Bold)
			{
				style.Append("font-weight:Bold;");
			}
			if (font.Italic)
			{
				style.Append("font-style:Italic;");
			}
			// Both decorations must go into one declaration, because a second text-decoration rule
			// would replace the first in CSS.
			if (font.Underline && font.Strikeout)
			{
				style.Append("text-decoration:underline line-through;");
			}
			else if (font.Underline)
			{
				style.Append("text-decoration:underline;");
			}
			else if (font.Strikeout)
			{
				style.Append("text-decoration:line-through;");
			}
			return style.ToString();
		}
    }
}


namespace SuperMap.IS.AjaxControls
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Web.UI.Design;
    using System.Resources;
    using Internal.AjaxPro;
    using SuperMap.IS.AjaxControls.Utility;

    /// <summary>
    /// <para>放大镜控件，可拖动放大，缩小</para>
    /// </summary>
    [ToolboxBitmap(typeof(MagnifierControl), "ToolboxBitmap.MagnifierControl.bmp")]
    [ToolboxData("<{0}:MagnifierControl runat=\"server\"  BorderStyle=\"Solid\" BorderWidth=\"1px\" BorderColor=\"Black\"  Width=\"200px\" Height=\"200px\" MapControlID=\"\"></{0}:MagnifierControl>")]
    [Designer("SuperMap.IS.AjaxControls.Design.MagnifierControlDesigner")]
    public class MagnifierControl : BaseControl
    {
        #region 默认值
        /// <summary>
        /// Fallback image paths are relative URLs, returned whenever view state holds null or an
        /// empty string.
        /// </summary>
        private const string DEFAULT_closeButtonImg = "images/close.gif";
        private const string DEFAULT_expandButtonImg = "images/restore.gif";
        private const string DEFAULT_collapseButtonImg = "images/mini.gif";
        /// <summary>
        /// Zoom ratio bounds returned when the view state has no value.
        /// </summary>
        private const int DEFAULT_minZoomRadio = 2;
        private const int DEFAULT_maxZoomRadio = 6;
        private const bool DEFAULT_closeButton = true;
        private const bool DEFAULT_draggable = true;
        private const bool DEFAULT_expandCollapseButton = true;
        private const bool DEFAULT_expanded = true;
        private const string DEFAULT_title = "Magnifier";
        #endregion

        /// <summary>
        /// A color name, resolved with Color.FromName only when view state holds no color.
        /// </summary>
        private string _headBackColor = "SkyBlue";
        /// <summary>
        /// Head height used until one is stored in view state.
        /// </summary>
        private Unit _headHeight = new Unit("20px");

        /// <summary>
        /// Cached in OnLoad and used by RenderContents, so it is null if rendering happens without
        /// OnLoad.
        /// </summary>
        private MapControl _mapControl;


        /// <summary>
        /// <para>放大镜控件的头部背景色</para>
        /// </summary>
		[Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public Color HeadBackColor
		{
            get
            {
                // As in every property here, the value lives in view state and falls back to a
                // default when the key is unset. The default is never written back, so it does not
                // travel in view state.
                object obj = ViewState["headBackColor"];
                if (obj != null)
                {
                    return (Color)obj;
                }
                return Color.FromName(_headBackColor);
            }
            set
            {
                this.ViewState["headBackColor"] = value;
            }
        }

        /// <summary>
        /// <para>放大镜控件的头部字体</para>
        /// </summary>
		[Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public Font HeadFont
        {
            get
            {
                object obj = ViewState["headFont"];
                if (obj == null)
                {
                    // A new sans-serif font of size 10 is built on each read when none is stored.
                    obj = new Font(FontFamily.GenericSansSerif, 10);
                }
                return (Font)obj;
            }
            set
            {
                this.ViewState[ "headFont"] = value;
            }
        
        }

        /// <summary>
        /// <para>放大镜控件头部的背景图像</para>
        /// </summary>
		 [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
         public string HeadBackgroundImage
        {
            get
            {
                // Getter and setter must keep the same key; changing only one would lose stored
                // values.
                object obj = ViewState["headrBackgroundImage"];
                if (obj !=null)
                {
                    return obj.ToString();
                }
                return string.Empty;
            }
            set
            {
                this.ViewState["headrBackgroundImage"]=value;
            }
         }

        /// <summary>
        /// <para>放大镜控件头部的下方是否有分割线</para>
        /// </summary>
		[Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(true)]
        public bool HeadSeparatorLine
        {
            get
            {
                object obj = ViewState["headSeparatorLine"];
                // An unset value reads as true, which matches the DefaultValue attribute.
                return (obj !=null) ? (bool)obj : true;
            }
            set
            {
                this.ViewState["headSeparatorLine"] = value;
            }
        }

		/// <summary>
        /// <para>放大镜控件的头部高度</para>
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public Unit HeadHeight
        {
            get
            {
                object obj = ViewState["headHeight"];
                if (obj != null)
                {
                    return (Unit)obj;
                }
                return _headHeight;
            }
            set
            {
                this.ViewState["headHeight"] = value;
            }
        }


        /// <summary>
        /// <para>放大镜控件的关闭按钮是否显示</para>
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(true)]
        public bool CloseButton
        {
            get
            {
                object obj = ViewState["CloseButton"];
                return (obj != null) ? (bool)obj : true;
            }
            set
            {
                this.ViewState["CloseButton"] = value;
            }
        }

        /// <summary>
        /// <para>放大镜控件的关闭按钮图片地址</para>
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(DEFAULT_closeButtonImg)]
        [Localizable(true)]
        public string CloseButtonImg
        {
            get
            {
                object tmp = this.ViewState["closeButtonImg"];
                // Null and empty both fall back to the default image, so assigning an empty string
                // restores the default path.
                if (tmp != null && tmp.ToString() != string.Empty)
                {
                    return tmp.ToString();
                }
                else
                {
                    return DEFAULT_closeButtonImg;

                }
            }
            set
            {
                this.ViewState["closeButtonImg"] = value;
            }
        }

        /// <summary>
        /// <para>放大镜控件地图的最小缩放比例</para>
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(DEFAULT_minZoomRadio)]
        [Localizable(true)]
        public int MinZoomRadio
        {
            get
            {
                object obj = ViewState["minZoomRadio"];
                if (obj != null)
                {
                    return (int)obj;
                }
                return DEFAULT_minZoomRadio;
            }
            set
            {
                this.ViewState["minZoomRadio"] = value;
            }
        }

        /// <summary>
        /// <para>放大镜控件地图的最大缩放比例</para>
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(DEFAULT_maxZoomRadio)]
        [Localizable(true)]
        public int MaxZoomRadio
        {
            get
            {
                object obj = ViewState["maxZoomRadio"];
                if (obj != null)
                {
                    return (int)obj;
                }
                return DEFAULT_maxZoomRadio;
            }
            set
            {
                this.ViewState["maxZoomRadio"] = value;
            }
        }

        /// <summary>
        /// <para>放大镜控件是否可以拖动</para>
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(true)]
        public bool Draggable
        {
            get
            {
                object obj = ViewState["draggable"];
                return (obj != null) ? (bool)obj : true;
            }
            set
            {
                this.ViewState["draggable"] = value;
            }
        }

        /// <summary>
        /// <para>放大镜控件是否显示展开折叠按钮</para>
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(true)]
        public bool ExpandCollapseButton
        {
            get
            {
                object obj = ViewState["expandCollapseButton"];
                return (obj != null) ? (bool)obj : true;
            }
            set
            {
                this.ViewState["expandCollapseButton"] = value;
            }
        }

        /// <summary>
        /// <para>放大镜控件展开按钮图片地址</para>
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public string ExpandButtonImg
        {
            get
            {
                object tmp = this.ViewState["expandButtonImg"];
                if (tmp != null && tmp.ToString() != string.Empty)
                {
                    return tmp.ToString();
                }
                else
                {
                    return DEFAULT_expandButtonImg;

                }
            }
            set
            {
                this.ViewState["expandButtonImg"] = value;
            }
        }

        /// <summary>
        /// <para>放大镜控件折叠按钮图片地址</para>
        /// </summary>
		[Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public string CollapseButtonImg
        {
            get
            {
                object tmp = this.ViewState["collapseButtonImg"];
                if (tmp != null && tmp.ToString() != string.Empty)
                {
                    return tmp.ToString();
                }
                else
                {
                    return DEFAULT_collapseButtonImg;

                }
            }
            set
            {
                this.ViewState["collapseButtonImg"] = value;
            }
        }

        /// <summary>
        /// <para>放大镜控件是否展开</para>
        /// </summary>
		 [Category("Appearance")]
        [DefaultValue(true)]
        [Localizable(true)]
         public bool Expanded
        {
            get {
                object obj = ViewState["expanded"];
                // An unset value means the magnifier starts expanded.
                return (obj != null) ? (bool)obj : true;
            }
            set {
                this.ViewState["expanded"] = value ;
            }
        }
        /// <summary>
        /// <para>放大镜控件标题</para>
        /// </summary>
		[Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public string Title
        {
            get {
                object obj = ViewState["title"];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return string.Empty;
            }
            set {
                this.ViewState["title"] = value;
            }
        }

        /// <summary>
        /// <para>放大镜控件左起始位置</para>
        /// </summary>
		[Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public Unit Left
        {
            get {
                object obj = ViewState["left"];
                if (obj != null)
                {
                    return (Unit)obj;
                }
                // An unset position reads as a zero Unit.
                return new Unit(0); 
            }
            set {
                this.ViewState["left"] = value;
            }
        }

        /// <summary>
        /// <para>放大镜控件上起始位置</para>
        /// </summary>
		[Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public Unit Top
        {
            get {
                object obj = ViewState["top"];
                if (obj != null)
                {
                    return (Unit)obj;
                }
                return new Unit(0);
            }
            set {
                this.ViewState["top"] = value;
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                // The control renders as a div, which the client script receives as its container.
                return HtmlTextWriterTag.Div;
            }
        }
        
        /// <summary>
        /// <para>从隐藏域中获取参数属性设置</para>
        /// </summary>
        private void GetPropertyFromHidden()
        {
            

            // The field name matches the one RenderContents registers. A missing or empty value,
            // as on a request with no posted form, leaves the view state values untouched.
            string strJSON = Context.Request.Form[this.ClientID + "_hiddenProperty"];
            if (string.IsNullOrEmpty(strJSON))
            {
                return;
            }
            else
            {
                // The listed properties are overwritten from the posted values. HeadFont,
                // HeadBackgroundImage, HeadSeparatorLine, ExpandButtonImg and CollapseButtonImg
                // keep their view state values.
                JavaScript.MagnifierControlProperty param = (JavaScript.MagnifierControlProperty)JavaScriptDeserializer.Deserialize(strJSON, typeof(JavaScript.MagnifierControlProperty));
                this.Width = new Unit(param.width);
                this.Height = new Unit(param.height);
                this.HeadHeight = new Unit(param.headHeight);
                this.CloseButton = param.closeButton;
                this.CloseButtonImg = param.closeButtonImg;
                this.Draggable = param.draggable;
                this.ExpandCollapseButton = param.expandCollapseButton;
                this.Expanded = param.expanded;
                this.Title = param.title;
                this.MinZoomRadio = param.minZoomRadio;
                this.MaxZoomRadio = param.maxZoomRadio;
                // For named colors, Color.FromName reverses the ColorTranslator.ToHtml call in
                // OnPreRender; for example, "SkyBlue" goes out and comes back as the same color.
                this.HeadBackColor = Color.FromName(param.headBackColor);
                this.Left = new Unit(param.left);
                this.Top = new Unit(param.top);

            }
        }


        private static string EscapeJsString(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder(s.Length);
            foreach (char c in s)
            {
                if (c < 0x20 || c == '\'' || c == '"' || c == '\\' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
                {
                    sb.AppendFormat(CultureInfo.InvariantCulture, "\\u{0:x4}", (int)c);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // The head font is converted to a script-side font object and written as serialized
            // text inside a quoted literal.
            JavaScript.Font jsFont = JavaScript.Font.ConvertFrom(this.HeadFont);
            string code = string.Empty;
            // Declares a global variable named after ClientID and a Create function that fills a
            // param object and constructs the client control with this div and the map control's
            // client object, then calls it. Numbers use the invariant round-trip format, so 200.5
            // is written as 200.5 in any culture. Booleans are lowercased, because C# prints True,
            // which script would not recognize. The left and top values are written as quoted
            // strings, and only Title passes through EscapeJsString.
            code = "var " + this.ClientID +"; function Create" + this.ClientID + "(){ var param=new Object();"
            + "param.width=" + Width.Value.ToString("R",System.Globalization.NumberFormatInfo.InvariantInfo)
            + ";param.height=" +Height.Value.ToString("R",System.Globalization.NumberFormatInfo.InvariantInfo)
            + ";param.headHeight=" +HeadHeight.Value.ToString("R",System.Globalization.NumberFormatInfo.InvariantInfo)
            + ";param.headBackColor='" + ColorTranslator.ToHtml(this.HeadBackColor)
            + "';param.headBackgroundImage='" + this.HeadBackgroundImage
            + "';param.headFont='" + Internal.AjaxPro.JavaScriptSerializer.Serialize(jsFont)
            + "';param.headSeparatorLine=" + this.HeadSeparatorLine.ToString().ToLower(CultureInfo.InvariantCulture)
            + ";param.minZoomRadio=" + this.MinZoomRadio.ToString(System.Globalization.NumberFormatInfo.InvariantInfo)
            + ";param.maxZoomRadio=" + this.MaxZoomRadio.ToString(System.Globalization.NumberFormatInfo.InvariantInfo)
            + ";param.closeButton=" + CloseButton.ToString().ToLower(CultureInfo.InvariantCulture)
            + ";param.closeButtonImg='" + CloseButtonImg
            + "';param.draggable="+this.Draggable.ToString().ToLower(CultureInfo.InvariantCulture)
            + ";param.expandCollapseButton=" + this.ExpandCollapseButton.ToString().ToLower(CultureInfo.InvariantCulture)
            + ";param.expandButtonImg='" + this.ExpandButtonImg
            + "';param.collapseButtonImg='" + this.CollapseButtonImg
            + "';param.expanded=" + this.Expanded.ToString().ToLower(CultureInfo.InvariantCulture)
            + ";param.title='" + EscapeJsString(this.Title)
            + "';param.left='" + this.Left.Value.ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo)
            + "';param.top='" + this.Top.Value.ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo)
            + "';var container = document.getElementById('" + this.ClientID
            + "');" + this.ClientID + " = new SuperMap.IS.MagnifierControl(container,"+ this.MapControl.ClientID +",param);"+ "};Create" + this.ClientID + "();";
           
            // The code is appended to slot 4 of the map control's start scripts, so several
            // magnifiers on one map accumulate their code in that slot.
            this.MapControl._startScripts[4] += code;
        }

        public override void RenderBeginTag(System.Web.UI.HtmlTextWriter writer)
        {
            // The outer div is rendered with display:none.
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            base.RenderBeginTag(writer);
        }


        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Registers an empty hidden field through the map control cached in OnLoad;
            // GetPropertyFromHidden reads this field back on the next postback.
            _mapControl.ScriptOperator.RegisterHiddenField(this, this.ClientID + "_hiddenProperty",string.Empty);
            base.RenderContents(writer);
        }

        protected override void Render(HtmlTextWriter writer)
        {

            base.Render(writer);

        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The map control is cached first, then the posted settings replace the view state
            // values, so OnPreRender on the same request emits the updated ones.
            _mapControl = this.MapControl;
            GetPropertyFromHidden();
        }
    }

}
