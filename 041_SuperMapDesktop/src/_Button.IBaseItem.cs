/*
 * Part of _Button that brings the ribbon command in line with its XML command and exposes Visible
 * through IBaseItem. RefreshProperties copies the check state, label, visibility, images, style
 * and size from m_xmlRibbonCommand. It writes each property only when it differs and loads images
 * only when they are not loaded yet.
 */
using System;
using Janus.Windows.Ribbon;
using System.Drawing;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
	internal partial class _Button : IBaseItem
	{
        public XMLCommandBase XMLElements
        {
            get
            {
                return this.m_xmlRibbonCommand;
            }
        }

        public void RefreshProperties()
        {
            try
            {
                if (CheckState != this.m_xmlRibbonCommand.CheckState)
                {
                    CheckState = this.m_xmlRibbonCommand.CheckState;
                }
                if (Text != this.m_xmlRibbonCommand.Label)
                {
                    // The Text setter also writes the Label back to the XML command, so both hold
                    // the same value afterwards.
                    Text = this.m_xmlRibbonCommand.Label;
                }
                if (Visible != this.m_xmlRibbonCommand.Visible)
                {
                    Visible = this.m_xmlRibbonCommand.Visible;
                }
                
                if (this.m_xmlRibbonCommand.ImageFile != string.Empty && this.m_xmlRibbonCommand.Image == null)
                {
                    // The image is assigned to the button only when it is loaded here. If the XML
                    // command already had it loaded, the button's current image is left as it is.
                    this.m_xmlRibbonCommand.LoadImage();
                    Image = this.m_xmlRibbonCommand.Image;
                }
                if (!string.IsNullOrEmpty(this.m_xmlRibbonCommand.ImageFile) && this.m_xmlRibbonCommand.LargeImage == null)
                {
                    this.m_xmlRibbonCommand.LoadLargeImage();
                    LargeImage = this.m_xmlRibbonCommand.LargeImage;
                }
                if (Style != this.m_xmlRibbonCommand.Style)
                {
                    Style = this.m_xmlRibbonCommand.Style;
                }
                // The cast between SizeMode and SizeStyle relies on the two enums having matching
                // numeric values.
                if (SizeStyle != (SizeStyle)this.m_xmlRibbonCommand.SizeMode)
                {
                    SizeStyle = (SizeStyle)this.m_xmlRibbonCommand.SizeMode;
                }
            }
            catch (Exception exception)
            {
                // Only the stack trace is logged. Properties that were set before the failure keep
                // their new values.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception );
            }
        }

        #region  IBaseItem 成员

        /// <summary>
        /// This explicit implementation forwards to the Visible property of the ButtonCommand.
        /// </summary>
        bool IBaseItem.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        #endregion
    }
}
