using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 发布结果：服务器的回答（每个服务一个元素，含其类型 type 与地址 url）列为 _ControlServerLink，
    /// Results 为每一行的文字。
    /// </summary>
    internal class _FormResults : UIForm
    {
        private List<string> m_results;

        public List<string> Results
        {
            get
            {
                return m_results;
            }
        }

        public _FormResults(string resultURL)
        {
            m_results = new List<string>();
            FlowLayoutPanel panelLinks = new FlowLayoutPanel();
            panelLinks.FlowDirection = FlowDirection.TopDown;
            panelLinks.WrapContents = false;
            panelLinks.AutoScroll = true;
            panelLinks.Dock = DockStyle.Fill;
            this.Controls.Add(panelLinks);
            this.Text = NetServicesResources.String_iServer_Form_ServerRelease;
            this.Size = new Size(620, 300);

            XmlDocument document = new XmlDocument();
            document.LoadXml(resultURL);
            foreach (XmlNode service in document.DocumentElement.ChildNodes)
            {
                if (service["type"] != null && service["url"] != null)
                {
                    _ControlServerLink link = new _ControlServerLink(service["type"].InnerText, service["url"].InnerText);
                    panelLinks.Controls.Add(link);
                    m_results.Add(link.ResultMessage);
                }
            }
        }
    }
}
