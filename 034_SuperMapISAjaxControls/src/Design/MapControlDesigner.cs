/*
 * Gives the map control its design-time support. When the control is added to a page that has
 * finished loading, Initialize copies the client scripts, a stylesheet and an image set into the
 * project and updates Web.config, showing a message box for each group that fails. Three verbs
 * (load, refresh, clear) edit MapUrl. The chosen URL is mirrored in DesignerState under "MapUrl",
 * so GetDesignTimeHtml can restore it and preview the map as an image. The Enabled flag of the
 * third verb tracks whether a map is set, and after a successful change the handlers re-render the
 * preview through UpdateDesignTimeHtml.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web;
using System.Globalization;
using System.Web.Configuration;
using System.Windows.Forms;
using SuperMap.IS.AjaxControls.Utility;

namespace SuperMap.IS.AjaxControls.Design
{
	/// <summary>
	/// 这个类是一个设计器，为开发环境提供地图控件的设计支持，
	/// </summary>
	[LicenseProvider(typeof(MapControlLicenseProvider))]
	public class MapControlDesigner : ControlDesigner
	{
		#region VerbCollection 属性集合

		/// <summary>
		/// Becomes the same collection object as base.Verbs once the verbs are first added; index 2
		/// is the clear-map verb.
		/// </summary>
		private DesignerVerbCollection _verbs;
		private MapControl _mapControl;

		/// <summary>
		/// Initializes a new instance of the <see cref="MapControlDesigner"/> class.
		/// </summary>
		public MapControlDesigner()
		{
		}
		#endregion

		/// <summary>
		/// 初始化控件设计器。
		/// </summary>
		/// <param name="component">控件的属性。</param>
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			try
            {
                // The cast sits inside the try, so a component of another type ends in the general
                // error message at the bottom.
                _mapControl = (MapControl)component;
				//在页面装入时即Designers loading phase时返回，等待Loading完成时Call Execute
				if (RootDesigner.IsLoading)//这样判断以后，importt了控件，该段语句只会执行一次。
				{
					return;
				}               

				#region CopyFiles

				//将自定义JavaScript 添加到目标工程里，在项目里创建XmlScriptEngine文件夹
				bool result = true;
				// The &= operator on bool does not short-circuit, so every script copy is
				// attempted even after one fails, and a single warning covers the whole group.
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "AtlasCompat_0.08");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "wz_jsgraphics");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "SuperMap.IS.Action");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "SuperMap.IS.EditManager");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "SuperMap.IS.Include");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "SuperMap.IS.Map");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "SuperMap.IS.MapControl");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "SuperMap.IS.QueryManager");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "SuperMap.IS.Resources");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "SuperMap.IS.SpatialAnalystManager");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "SuperMap.IS.Type");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "SuperMap.IS.Utility");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "SuperMap.IS.Compact.Core");
				result &= DesignerUtility.CreateScriptFile(this.RootDesigner, _mapControl, "SuperMap.IS.Compact.Controls");
				if (!result)
				{
					MessageBox.Show("Error occurs when creating script file. " +_mapControl.ID + "  may not run correctly.");					
				}
				#region 创建CSS

				// Assigned rather than combined, so only the stylesheet's own success decides this
				// warning.
				result = DesignerUtility.CreateStyleFile(this.RootDesigner, _mapControl, "SuperMap.IS.MapControl");
				if (!result)
				{
					MessageBox.Show("Error occurs when creating style file. " +_mapControl.ID + "  may not run correctly!");					
				}
				#endregion
				#region 复制图片

				// Reset before the image group so that earlier script or style failures do not
				// trigger the image warning.
				result = true;
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "QuickPan_L.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "QuickPan_R.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "QuickPan_U.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "QuickPan_D.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "spacer.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "Text.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "ThemeDotDensity.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "ThemeGraduatedSymbol.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "ThemeGraph.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "ThemeLabel.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "ThemeRange.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "ThemeUnique.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "GRID.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "mini.GIF");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "restore.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "ZoomIn.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "zoom-bg.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "zoom-bg-intersected.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "ZoomOut.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "slider.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "close.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "navigation.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "collapse.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "expand.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "CAD.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "Dem.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "Ecw.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "Image.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "MRSID.gif");
				result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "Network.gif");
                result &= DesignerUtility.CreateImageFile(this.RootDesigner, _mapControl, "supermapisnet.png");
				if (!result)
				{
					MessageBox.Show("Error occurs when creating image files. \n" + _mapControl.ID + " may not run correctly.");
				}				
				#endregion		
				#endregion
				#region UpdateWebConfig
				// Exceptions from the Web.config update are caught here so they are reported with
				// their own message and detail rather than by the outer handler.
				try
				{
                    if (!DesignerUtility.UpdateWebConfig(_mapControl))
					{
						MessageBox.Show("Error occurs when updating Web.config. \n" + _mapControl.ID + " may not run correctly.");
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error occurs when updating Web.config. \n" + _mapControl.ID + " may not run correctly.\n Detail: "+ex.Message);
				}
				#endregion
			}
			catch(System.Exception e)
			{
				// Any other failure, including a component that is not a MapControl, is shown in a
				// message box rather than thrown to the designer host.
				MessageBox.Show("Error occurs when initializing mapControl designer. \n Detail: " + e.Message);
			}
		}
		

		/// <summary>
		/// 获取设计时显示的动词集合。
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				// Verbs are added only while the base collection is empty, so repeated reads do
				// not duplicate them; the order of adding fixes the indexes and puts clear-map at
				// index 2.
				if (base.Verbs.Count == 0)
				{
					base.Verbs.Add(new DesignerVerb(SR.GetString("MapControlDesigner_Verbs_LoadMap"),
						new EventHandler(OnItemLoadMapSelected)));								
					base.Verbs.Add(new DesignerVerb(SR.GetString("MapControlDesigner_Verbs_RefreshMap"),
						new EventHandler(OnItemRefreshMapSelected)));
					base.Verbs.Add(new DesignerVerb(SR.GetString("MapControlDesigner_Verbs_ClearMap"),
                        new EventHandler(OnItemClearMapSelected)));
					_verbs = base.Verbs;
				}
				return base.Verbs;
			}
		}

		#region Verbs_Event

        void OnItemLoadMapSelected(object sender, EventArgs e)
		{
			//打开编辑URL对话框
			MapControlEditor mapInitializationEditor = new MapControlEditor();
            // EditComponent(object) reaches the three-argument override in MapControlEditor with
            // no owner window; that override shows the dialog and returns true only when it closes
            // with OK.
            bool result = mapInitializationEditor.EditComponent(Component);// "EditComponent" pops the dialog.
			if (result)
			{
				// After a successful dialog a map counts as set, so clearing becomes available.
				_verbs[2].Enabled = true;
				Tag.SetDirty(true);
				UpdateDesignTimeHtml();
			}
		}

        void OnItemRefreshMapSelected(object sender, EventArgs e)
		{
            //刷新Control
            if (DesignerState["MapUrl"] == null)
			{
				// There is nothing to refresh until a URL is stored in DesignerState, which
				// GetDesignTimeHtml does whenever it renders a non-empty MapUrl.
				return;
			}
            string mapUrl = DesignerState["MapUrl"].ToString();
            // The stored URL is written to both MapUrl and Test through
            // DesignerUtility.UpdateProps, and the preview is re-rendered only when that call
            // reports success.
            string[] properties = new string[] { "MapUrl", "Test" };
            if (DesignerUtility.UpdateProps(_mapControl, properties, new object[] { mapUrl, mapUrl }))
			{
				_verbs[2].Enabled = true;
				Tag.SetDirty(true);
				UpdateDesignTimeHtml();
            }
        }

        void OnItemClearMapSelected(object sender, EventArgs e)
		{
			//清除Control
            _mapControl.MapUrl = string.Empty;
			// Clearing both the property and DesignerState stops GetDesignTimeHtml from restoring
			// the old URL on the next render.
			DesignerState["MapUrl"] = null;
			_verbs[2].Enabled = false;
			Tag.SetDirty(true);
			UpdateDesignTimeHtml();
		}

        #endregion

		#region Implementation of  DesignTimeHtml
		/// <summary>
		/// 获取控件是否需要等待加载完成，控件设计器才呈现该控件的HTML标记。
		/// </summary>
		[Obsolete]
		public override bool DesignTimeHtmlRequiresLoadComplete
		{
			get
			{
				// Returning true makes the designer wait until the page has finished loading
				// before it asks for markup.
				return true;//该方法已过时，使用 GetDesignTimeHtml 的参不同重载替代。  
			}
		}

		/// <summary>
		/// 获取控件显示的HTML标记
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			string html = string.Empty;
			try
			{
				//创建呈现html标记的StringBuilder。
				StringBuilder sb = new System.Text.StringBuilder();
				// MapUrl and DesignerState are kept in step both ways: an empty property is
				// refilled from the stored value, and a non-empty one is stored back after
				// rendering.
				object v = DesignerState["MapUrl"];
				//如果当前属性的MapUrl属性值为空，获取系统配置的路径
				if (string.IsNullOrEmpty(_mapControl.MapUrl) && v != null && v.ToString().Length > 0)
				{
					_mapControl.MapUrl = v.ToString();
				}
                string styleString = _mapControl.ControlStyle.GetStyleAttributes(_mapControl).Value;
                sb.Append(string.Format(CultureInfo.InvariantCulture,
					"<div width=\"{0}\" height=\"{1}\" style=\"{2}; {3};\">",
                    _mapControl.Width, _mapControl.Height, styleString, _mapControl.Style.Value));

                if (_mapControl.MapUrl != null && _mapControl.MapUrl.Length > 0)
				{
					// The URL is unescaped before it becomes the image source, so "maps/a%20b.png"
					// turns into "maps/a b.png"; the image takes the control's width and height.
					sb.Append(string.Format(CultureInfo.InvariantCulture,
						"<img width=\"{0}\" height=\"{1}\" src=\"{2}\" style=\"border:0px; text-align:center; vertical-align:center\" />",
                        _mapControl.Width, _mapControl.Height, Uri.UnescapeDataString(_mapControl.MapUrl)));
                    DesignerState["MapUrl"] = _mapControl.MapUrl;
				}
				else
				{
					// Without a URL the preview shows a caption carrying the control's UniqueID.
					sb.Append("<span style=\"text-align:center;\">SuperMap IS Web Map Control " + _mapControl.UniqueID + "</span>");
				}
				sb.Append("</div>");
				html = sb.ToString();
			}
			catch(Exception e)
			{
				html = GetErrorDesignTimeHtml(e);
			}

			// Null or empty markup is replaced by the placeholder from GetEmptyDesignTimeHtml.
			if (html == null || html.Length == 0)
			{
				html = GetEmptyDesignTimeHtml();
			}
			return html;
		}
		
		/// <summary>
		/// 获取一个显示空控件的设计时 HTML 控件。
		/// </summary>
		/// <returns>一个显示空控件的 HTML 控件。</returns>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "byte")]
		protected override string GetEmptyDesignTimeHtml()
		{
			// Reached when the rendered markup is null or empty; the placeholder asks for MapUrl
			// to be set.
			return this.CreatePlaceHolderDesignTimeHtml("<center><b>Please Set the MapUrl property of this MapControl.</b></center>");
		}

		/// <summary>
		/// 使用提供的异常将控件呈现的错误标记信息创建HTML标签。
		/// </summary>
		/// <param name="e">导致呈现失败的异常。</param>
		/// <returns>表示控件的错误信息的 HTML 标记。</returns>
		protected override string GetErrorDesignTimeHtml(Exception e)
		{
			// The exception is not included, so every rendering failure shows the same fixed text.
			return this.CreatePlaceHolderDesignTimeHtml(@"There was an error while rendering the ContactInfo control.");
		}

		#endregion
	}
}
