/*
 * Design-time support for the overview control, built on the shared base control designer.
 * Initialize writes the control's script file. The "Refresh Overview" verb asks the linked map
 * control's map for an overview image and stores its URL in OverviewUrl. The "Clear Overview" verb
 * empties that URL again. The add, change and remove notifications for map controls call these
 * same two handlers. GetDesignTimeHtml then draws either the stored image or the base empty
 * placeholder.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;

using SuperMap.IS.AjaxControls;
using SuperMap.IS.Utility;

namespace SuperMap.IS.AjaxControls.Design
{
	/// <summary>
	/// OverviewControl 控件设计时帮助类
	/// </summary>
	/// <summary lang="en">
	/// OverviewControl Helper Designer
	/// </summary>
	public class OverviewControlDesigner : BaseControlDesigner
	{
		//设计时菜单
		DesignerVerbCollection	m_verbs;
		
        //当前设计的控件对象
		private OverviewControl m_overviewControl;
        /// <summary>
        /// Set in the refresh handler from the control's MapControlID, so it holds whichever map
        /// control was found on the last refresh.
        /// </summary>
        private MapControl m_mapControl;

        /// <summary>
        /// 当前控件的初始化默认处理，这里只是在脚本发布目录下创建相应的控件脚本文件
        /// </summary>
        /// <param name="component"></param>
		public override void  Initialize(IComponent component)
		{
			
			// The base designer is initialized first; the helper calls below read RootDesigner and
			// Component, which this setup provides.
			base.Initialize(component);

			try
			{
				m_overviewControl = (OverviewControl)component;				
				
                bool bFile = true;
                // Writes the "SuperMap.IS.OverviewControl" script for this control; a false result
                // only triggers the warning below, and setup still finishes.
                if (!DesignerUtility.CreateScriptFile(this.RootDesigner, m_overviewControl, "SuperMap.IS.OverviewControl"))
                {
                    bFile = false;
                }

                if (!bFile)
                {
                    MessageBox.Show("Error when creating script file! " + m_overviewControl.ID + " may not run correctly!");
                }
			}
			catch
			{
			}	
	
		}
				
        /// <summary>
        /// 提供设计器交互性，包括右键菜单的设置
        /// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
                // When the base designer supplies verbs, they are returned and this designer's own
                // menu is never built, so m_verbs stays null.
                if (base.Verbs.Count > 0)
                {
                    return base.Verbs;
                }

				// Built once on first request and reused; the index of each verb matters, because
				// index 1 ("Clear Overview") is enabled and disabled by the two handlers.
				if(m_verbs == null)
				{
					m_verbs = new DesignerVerbCollection();

					m_verbs.Add(new DesignerVerb("Refresh Overview", new EventHandler(this.OnItemRefreshOverviewSelected)));                        

                    m_verbs.Add(new DesignerVerb("Clear Overview", new EventHandler(this.OnItemClearOverviewSelected)));                        
				}
				
				return m_verbs;
			}
		}

        /// <summary>
        /// 右键菜单，刷新鹰眼的实时方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
		private void OnItemRefreshOverviewSelected(Object sender, EventArgs args)
		{
            try
            {
                // OverviewUrl is written through its PropertyDescriptor rather than assigned
                // directly, so the change goes through the designer's component-change handling.
                PropertyDescriptor overviewDesc = TypeDescriptor.GetProperties(this.Component)["OverviewUrl"];

                m_mapControl = DesignerUtility.GetMapControlAtDesignTime(m_overviewControl, m_overviewControl.MapControlID);

                // If no map control is found, OverviewUrl is left as it was, but the control is
                // still marked dirty and redrawn below.
                if (m_mapControl != null)
                {
                    SuperMap.IS.Utility.Overview overview = new SuperMap.IS.Utility.Overview();

                    overview.MapName = m_overviewControl.MapName;
                    // An empty MapName on the overview control means "use the linked map's map",
                    // e.g. "" falls back to the map control's MapName.
                    if (overview.MapName == null || overview.MapName.Length == 0)
                    {
                        overview.MapName = m_mapControl.MapName;
                    }

                    overview.Viewer = new PixelRect();

                    int width;
                    int height;

                    // Unit values are truncated to whole pixels, e.g. an OverviewWidth of 150.7px
                    // gives a width of 150.
                    width = (int)m_overviewControl.OverviewWidth.Value;	
                    height = (int)m_overviewControl.OverviewHeight.Value;

                    overview.Viewer.RightBottom = new PixelCoord(width, height);

                    //这里获得当前在设计时状态的地图的Map.GetOverview属性值，用此值生成鹰眼图片

                    overview = m_mapControl.Map.GetOverview(overview);

                    if (overview != null)
                    {
                        // Only a non-null overview result replaces the URL; a null result keeps
                        // the previous image.
                        overviewDesc.SetValue(this.Component,overview.Url);
                    }
                }
                                
                Tag.SetDirty(true);				
                UpdateDesignTimeHtml();

                // Enabling Clear is the last step, so the property update and redraw have already
                // happened before this line runs.
                m_verbs[1].Enabled = true;
            }
            catch
            {
            }
		}

        /// <summary>
        /// 添加地图控件时的处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ce"></param>
		protected override void OnMapControlAdded(Object sender, ComponentEventArgs ce)
        {
            base.OnMapControlAdded(sender, ce);

            MapControl mapControl = (MapControl)ce.Component;
            // Any map control with a non-empty MapUrl triggers a refresh; otherwise the overview
            // is cleared. The sender and args are passed as null, because the handlers don't read
            // them.
            if (mapControl.MapUrl != null && mapControl.MapUrl.Length > 0)
            {
                this.OnItemRefreshOverviewSelected(null, null);
            }
            else
            {
                this.OnItemClearOverviewSelected(null, null);
            }
        }

        /// <summary>
        /// 地图控件改变时的处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ce"></param>
		protected override void OnMapControlChanged(Object sender, ComponentChangedEventArgs ce)
        {
            base.OnMapControlChanged(sender, ce);

            // Same rule as for an added map control: a non-empty MapUrl refreshes the overview,
            // otherwise it is cleared.
            MapControl mapControl = (MapControl)ce.Component;
            if (mapControl.MapUrl != null && mapControl.MapUrl.Length > 0)
            {
                this.OnItemRefreshOverviewSelected(null, null);
            }
            else
            {
                this.OnItemClearOverviewSelected(null, null);
            }
        }
        
        /// <summary>
        /// 移除地图控件时的处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ce"></param>
		protected override void OnMapControlRemoved(Object sender, ComponentEventArgs ce)
        {
            base.OnMapControlRemoved(sender, ce);

            // Removing a map control always clears the image, whatever map the overview was linked
            // to.
            this.OnItemClearOverviewSelected(null, null);
        }

        /// <summary>
        /// 右键菜单，清除鹰眼图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnItemClearOverviewSelected(Object sender, EventArgs args)
        {
            try
            {
                PropertyDescriptor overviewDesc = TypeDescriptor.GetProperties(this.Component)["OverviewUrl"];
            
                // An empty string, not null, is stored; GetDesignTimeHtml treats both the same and
                // shows the empty placeholder.
                overviewDesc.SetValue(this.Component, string.Empty);

                Tag.SetDirty(true);				
                UpdateDesignTimeHtml();

                // Disables "Clear Overview", since there is now nothing to clear until the next
                // refresh.
                m_verbs[1].Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取当前控件设计时的显示内容
        /// </summary>
        /// <returns>content</returns>
		public override string GetDesignTimeHtml() 
		{			
			string html;

			try 
			{
                // Only a non-empty OverviewUrl is rendered as an image; null or "" falls through
                // to the base placeholder.
                if (m_overviewControl.OverviewUrl != null && m_overviewControl.OverviewUrl.Length > 0)
                {
                    StringBuilder sb = new StringBuilder();

                    //native attributes from control
                    string nativeAttributes = m_overviewControl.ControlStyle.GetStyleAttributes(
                        (IUrlResolutionService)m_overviewControl).Value;

                    //get container's html start tag.

                    sb.Append(String.Format(
                        CultureInfo.InvariantCulture,
                        "<div width='{0}' height='{1}' style=\"{2}; {3};\">",
                        new object[] { 
                            m_overviewControl.Width,
							m_overviewControl.Height,
							nativeAttributes,
							m_overviewControl.Style.Value
                        }));

                    //get image object's html.
                    sb.Append("<center>");

						// The img is sized to the control's Width and Height, not to OverviewWidth
						// and OverviewHeight, so the image is scaled to the box shown on the
						// design surface.
						sb.Append("<img height=");
						sb.Append(m_overviewControl.Height);
						sb.Append(" width=");
						sb.Append(m_overviewControl.Width);
						sb.Append(" src=\"");
						sb.Append(m_overviewControl.OverviewUrl);
						sb.Append("\" border=0 align=center valign=center>");

                    sb.Append("</center>");

                    //get container's html end tag.
                    sb.Append("</div>");

                    html = sb.ToString();
                }
                else
                {
                    html = base.GetEmptyDesignTimeHtml();
                }
			}
			catch(Exception ex)
			{
				// Any failure while building the markup is shown as the designer's error HTML
				// instead of breaking the design surface.
				html = this.GetErrorDesignTimeHtml(ex);
			}

			// Guards against a null or empty result from either branch, so the designer always
			// gets some markup to display.
			if (html == null || html.Length == 0)
			{
				html = this.GetEmptyDesignTimeHtml();
			}
			return html;
		}	
	}
}
