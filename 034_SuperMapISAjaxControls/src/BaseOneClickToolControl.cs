using System;
using System.ComponentModel;
using System.Web.UI;

namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// 单击即执行的工具按钮：单击时调用客户端地图对象上名为 OperationName 的操作，参数为 Arguments。
    /// </summary>
    [Designer("SuperMap.IS.AjaxControls.Design.BaseOneClickToolControlDesigner")]
    public abstract class BaseOneClickToolControl : BaseControl
    {
        /// <summary>
        /// 传给客户端操作的参数脚本，由 GetArguments 填写。
        /// </summary>
        protected string Arguments = string.Empty;

        [LocalizedDescription("OneClickToolControl_Des_InactiveImageUrl")]
        public string InactiveImageUrl
        {
            get { return (string)ViewState["InactiveImageUrl"] ?? string.Empty; }
            set { ViewState["InactiveImageUrl"] = value; }
        }

        [Browsable(false)]
        public string OperationName
        {
            get { return (string)ViewState["OperationName"] ?? string.Empty; }
            protected set { ViewState["OperationName"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Img; }
        }

        /// <summary>
        /// 派生类在此设置 Arguments。
        /// </summary>
        protected virtual void GetArguments()
        {
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            GetArguments();
            writer.AddAttribute(HtmlTextWriterAttribute.Src, InactiveImageUrl);
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, MapControl.ClientID + "." + OperationName + "(" + Arguments + ");", false);
            writer.AddStyleAttribute("cursor", "hand");
            base.AddAttributesToRender(writer);
        }
    }
}
