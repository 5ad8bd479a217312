using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using SuperMap.IS.JavaScript;
using Font = System.Drawing.Font;

namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// 图例控件：在客户端列出地图控件的图层及其风格。
    /// </summary>
    [Designer("SuperMap.IS.AjaxControls.Design.LegendControlDesigner")]
    [ToolboxData("<{0}:LegendControl runat=\"server\" Width=\"200px\" Height=\"300px\"></{0}:LegendControl>")]
    [DefaultProperty("MapControlID")]
    public class LegendControl : BaseControl
    {
        [LocalizedDescription("LegendControl_Des_IsNeedTitle")]
        [DefaultValue(true)]
        public bool IsNeedTitle
        {
            get { return (bool?)ViewState["IsNeedTitle"] ?? true; }
            set { ViewState["IsNeedTitle"] = value; }
        }

        [LocalizedDescription("LegendControl_Des_IsShowInCurrentPage")]
        [DefaultValue(true)]
        public bool IsShowInCurrentPage
        {
            get { return (bool?)ViewState["IsShowInCurrentPage"] ?? true; }
            set { ViewState["IsShowInCurrentPage"] = value; }
        }

        [DefaultValue(200)]
        public int LegendWidth
        {
            get { return (int?)ViewState["LegendWidth"] ?? 200; }
            set { ViewState["LegendWidth"] = value; }
        }

        [DefaultValue(true)]
        public bool OverFlowEnabled
        {
            get { return (bool?)ViewState["OverFlowEnabled"] ?? true; }
            set { ViewState["OverFlowEnabled"] = value; }
        }

        public Color HeaderBackColor
        {
            get { return (Color?)ViewState["HeaderBackColor"] ?? Color.Empty; }
            set { ViewState["HeaderBackColor"] = value; }
        }

        public Color HeaderForeColor
        {
            get { return (Color?)ViewState["HeaderForeColor"] ?? Color.Empty; }
            set { ViewState["HeaderForeColor"] = value; }
        }

        public Font TitleFont
        {
            get { return (Font)ViewState["TitleFont"] ?? new Font(System.Drawing.FontFamily.GenericSansSerif, 10); }
            set { ViewState["TitleFont"] = value; }
        }

        public Color ItemBackColor
        {
            get { return (Color?)ViewState["ItemBackColor"] ?? Color.Empty; }
            set { ViewState["ItemBackColor"] = value; }
        }

        public Color ItemForeColor
        {
            get { return (Color?)ViewState["ItemForeColor"] ?? Color.Empty; }
            set { ViewState["ItemForeColor"] = value; }
        }

        public Font ItemFont
        {
            get { return (Font)ViewState["ItemFont"] ?? new Font(System.Drawing.FontFamily.GenericSansSerif, 10); }
            set { ViewState["ItemFont"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        /// <summary>
        /// 客户端在隐藏字段中回传图例的设置。
        /// </summary>
        private void GetPropertyFromHidden()
        {
            string property = Context.Request.Form[ClientID + "_hiddenProperty"];
            if (string.IsNullOrEmpty(property))
                return;
            LegendControlProperty legend = (LegendControlProperty)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(property, typeof(LegendControlProperty));
            IsNeedTitle = legend.isNeedTitle;
            IsShowInCurrentPage = legend.isShowInCurrentPage;
        }

        protected override void OnLoad(EventArgs e)
        {
            GetPropertyFromHidden();
            base.OnLoad(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string script = "var " + ClientID + "; function Create" + ClientID + "(){ var param=new Object();"
                + "param.isNeedTitle=" + IsNeedTitle.ToString().ToLowerInvariant() + ";"
                + "param.isShowInCurrentPage=" + IsShowInCurrentPage.ToString().ToLowerInvariant() + ";"
                + "param.overFlowEnabled=" + OverFlowEnabled.ToString().ToLowerInvariant() + ";"
                + "param.legendWidth=" + LegendWidth + ";"
                + ClientID + " = new SuperMap.IS.LegendControl(document.getElementById('" + ClientID + "')," + MapControl.ClientID + ",param);};Create" + ClientID + "();";
            MapControl._startScripts[2] += script;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            MapControl.ScriptOperator.RegisterHiddenField(this, ClientID + "_hiddenProperty", string.Empty);
            base.RenderContents(writer);
        }
    }
}
