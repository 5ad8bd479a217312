/*
 * Shows one row that names a service type beside a clickable link. A constructor fills the
 * designer-built label and link label, and it takes the type either as a ServicesType value or as
 * its upper-case name. Clicking the link opens its text through the operating system.
 * ResultMessage reads both texts back as one string, so it reflects whatever the constructor set.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal partial class _ControlServerLink : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Builds the row from an enum value; the link text replaces the designer's placeholder
        /// text "null".
        /// </summary>
        public _ControlServerLink(ServicesType type, string link)
        {
            // Must run first, because it creates the two labels that the next two lines write to;
            // writing them earlier would hit null fields.
            InitializeComponent();
            InitialLabelServerType(type);
            m_linkLabelServer.Text = link;
        }

        /// <summary>
        /// Same as the other constructor, but the type arrives as text and is matched by the string
        /// overload of InitialLabelServerType.
        /// </summary>
        public _ControlServerLink(string type, string link)
        {
            InitializeComponent();
            InitialLabelServerType(type);
            m_linkLabelServer.Text = link;
        }

        /// <summary>
        /// Sets the label to the localized name for the type followed by a colon, and returns at
        /// the first matching check. A value matching none of the thirteen checks leaves the
        /// designer text "ServerType:" unchanged.
        /// </summary>
        private void InitialLabelServerType(ServicesType type)
        {
            if (type == ServicesType.RESTDATA)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_RestData + ":";
                return;
            }
            if (type == ServicesType.RESTMAP)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_RestMap + ":";
                return;
            }
            if (type == ServicesType.RESTREALSPACE)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_RestRealspace + ":";
                return;
            }
            if (type == ServicesType.RESTSPATIALANALYST)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_RestSpatialAnalyst + ":";
                return;
            }
            if (type == ServicesType.RESTTRANSPORTATIONANALYST)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_RestTransprotationAnalyst + ":";
                return;
            }
            if (type == ServicesType.WCS111)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WCS111 + ":";
                return;
            }
            if (type == ServicesType.WCS112)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WCS112 + ":";
                return;
            }
            if (type == ServicesType.WFS100)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WFS100 + ":";
                return;
            }
            if (type == ServicesType.WMS111)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WMS111 + ":";
                return;
            }
            if (type == ServicesType.WMS130)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WMS130 + ":";
                return;
            }
            if (type == ServicesType.WMTS100)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WMTS100 + ":";
                return;
            }
            if (type == ServicesType.WMTSCHINA)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WMTSCHINA + ":";
                return;
            }
            // Last check, so it needs no return.
            if (type == ServicesType.WPS100)
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WPS100 + ":";
            }
        }

        /// <summary>
        /// Text counterpart of the enum overload. The string must equal one of the thirteen enum
        /// member names exactly, because == compares ordinally and case-sensitively, so "wms111" or
        /// " WMS111" falls through and keeps "ServerType:". A null type matches nothing and is
        /// handled the same way.
        /// </summary>
        private void InitialLabelServerType(string type)
        {
            if (type == "RESTDATA")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_RestData + ":";
                return;
            }
            if (type == "RESTMAP")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_RestMap + ":";
                return;
            }
            if (type == "RESTREALSPACE")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_RestRealspace + ":";
                return;
            }
            if (type == "RESTSPATIALANALYST")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_RestSpatialAnalyst + ":";
                return;
            }
            if (type == "RESTTRANSPORTATIONANALYST")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_RestTransprotationAnalyst + ":";
                return;
            }
            if (type == "WCS111")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WCS111 + ":";
                return;
            }
            if (type == "WCS112")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WCS112 + ":";
                return;
            }
            if (type == "WFS100")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WFS100 + ":";
                return;
            }
            if (type == "WMS111")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WMS111 + ":";
                return;
            }
            if (type == "WMS130")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WMS130 + ":";
                return;
            }
            if (type == "WMTS100")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WMTS100 + ":";
                return;
            }
            if (type == "WMTSCHINA")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WMTSCHINA + ":";
                return;
            }
            if (type == "WPS100")
            {
                m_labelServerType.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iServer_ServicesType_WPS100 + ":";
            }
        }

        /// <summary>
        /// Passes the displayed text to Process.Start, so what the user sees is exactly what is
        /// launched. Any exception, for example from an empty or unopenable target, is caught and
        /// its stack trace written to the application output, so a bad link never escapes the click
        /// handler.
        /// </summary>
        private void m_linkLabelServer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(m_linkLabelServer.Text);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Joins the label text and the link text with nothing between them. The label already ends
        /// in a colon when a type matched, so a label "X:" and a link "Y" give "X:Y". With an
        /// unmatched type the result starts with "ServerType:".
        /// </summary>
        public string ResultMessage
        {
            get
            {
                return m_labelServerType.Text + m_linkLabelServer.Text;
            }
        }
    }
}
