/*
 * Provides two menu items for the 3D analysis parameter panel and the 3D style set used by the
 * critical facilities analysis. The import item opens a stop import dialog for the owning panel.
 * The add-points item switches the active network form between adding points by mouse and no edit
 * action, and takes its check mark from that form. The style class holds the stop, edge, result
 * and text styles: it builds default values, copies another instance by cloning each style, and
 * disposes and clears them all.
 */
using System;
using SuperMap.Realspace;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using System.Drawing;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Analyst.NetworkAnalyst;

namespace SuperMap.Desktop
{
    internal class ImportToolStripMenuItem3D : ToolStripMenuItem3DBase
    {
        public ImportToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, NetworkAnalystResources.String_ImportWithForm)
        {
            m_type = ToolStripMenuItem3DType.Import;
        }

        protected override void OnClick(EventArgs e)
        {
            // The dialog is modal, so the menu waits until the import form is closed.
            FormImportStop3D dlg = new FormImportStop3D(m_owner);
            dlg.ShowDialog();
        }
    }

    internal class AddPointsToolStripMenuItem3D : ToolStripMenuItem3DBase
    {
        public AddPointsToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, NetworkAnalystResources.String_AddPointByMouse)
        {
            m_type = ToolStripMenuItem3DType.AddPoints;
            CheckOnClick = true;
        }

        protected override void OnClick(EventArgs e)
        {
            try
            {
                // The form is looked up for the active application form and is null when that form
                // is not a network form.
                NetForm form = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                if (form != null)
                {
                    // A checked item switches the form to no edit action, and an unchecked one
                    // switches it to adding points. IsChecked then sets the mark from the form's
                    // EditAction, so the mark follows the form rather than the click.
                    if (this.Checked)
                    {
                        form.EditAction = NetworkEditAction.None;
                    }
                    else
                    {
                        form.EditAction = NetworkEditAction.AddPoint;
                    }
                }
                IsChecked();
            }
            catch (Exception ex)
            {
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }


        }
        public override void IsChecked()
        {
            // The mark is cleared first, so it stays off when there is no network form.
            this.Checked = false;
            NetForm form = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
            if (form != null)
            {
                if (form.EditAction == NetworkEditAction.AddPoint)
                {
                    this.Checked = true;
                }
            }
        }
    }
  /// <summary>
   /// 关键设施实例类
   /// </summary>
    internal class Instance3DStyleFindCriticalFacilities : NetStyle3D
    {
        /// <summary>
        ///关键设施站点样式
        /// </summary>
        private SuperMap.Data.GeoStyle3D m_stopStyle;
        /// <summary>
        ///关键设施事故边样式
        /// </summary>
        private SuperMap.Data.GeoStyle3D m_endEdgeStyle;
        /// <summary>
        ///关键设施起始边样式
        /// </summary>
        private SuperMap.Data.GeoStyle3D m_startEdgeStyle;
        /// <summary>
        ///关键设施点样式
        /// </summary>
        private SuperMap.Data.GeoStyle3D m_resultPointStyle;
        /// <summary>
        ///关键设施线样式
        /// </summary>
        private SuperMap.Data.GeoStyle3D m_resultLineStyle;

        /// <summary>
        /// 关键设施站点样式属性
        /// </summary>
        internal SuperMap.Data.GeoStyle3D StopStyle
        {
            get
            {
                return m_stopStyle;
            }
            set
            {
                m_stopStyle = value;
            }
        }
        /// <summary>
        /// 关键设施起始边样式属性
        /// </summary>
        internal SuperMap.Data.GeoStyle3D StartEdgeStyle
        {
            get
            {
                return m_startEdgeStyle;
            }
            set
            {
                m_startEdgeStyle = value;
            }
        }
        /// <summary>
        ///关键设施事故边样式属性
        /// </summary>
        internal SuperMap.Data.GeoStyle3D EndEdgeStyle
        {
            get
            {
                return m_endEdgeStyle;
            }
            set
            {
                m_endEdgeStyle = value;
            }
        }
        /// <summary>
        ///关键设施点样式属性
        /// </summary>
        internal SuperMap.Data.GeoStyle3D ResultPointStyle
        {
            get
            {
                return m_resultPointStyle;
            }
            set
            {
                m_resultPointStyle = value;
            }
        }
        /// <summary>
        ///关键设施线样式属性
        /// </summary>
        internal SuperMap.Data.GeoStyle3D ResultLineStyle
        {
            get
            {
                return m_resultLineStyle;
            }
            set
            {
                m_resultLineStyle = value;
            }
        }
        /// <summary>
        ///构造函数
        /// </summary>
        internal Instance3DStyleFindCriticalFacilities()
        {
            SetDefaultStyle();
        }
        /// <summary>
        ///构造函数
        /// </summary>
        /// <param name="style">对象实列</param>
        internal Instance3DStyleFindCriticalFacilities(Instance3DStyleFindCriticalFacilities style)
        {
            // Every style of the source is cloned, so the copy never shares style objects with it.
            // A source whose styles were cleared by Dispose would throw here, and a null source
            // gets the defaults.
            if (style != null)
            {
                this.m_stopStyle = style.StopStyle.Clone();
                this.m_endEdgeStyle = style.EndEdgeStyle.Clone();
                this.m_startEdgeStyle = style.StartEdgeStyle.Clone();
                this.m_resultLineStyle = style.ResultLineStyle.Clone();
                this.m_resultPointStyle = style.ResultPointStyle.Clone();
                this.m_textStyle = style.TextStyle.Clone();
            }
            else
            {
                SetDefaultStyle();
            }
        }

        /// <summary>
        /// 克隆方法,内部使用
        /// </summary>
        /// <returns></returns>
        internal override NetStyle3D Clone()
        {
            // Clone goes through the copy constructor, so it also copies the text style inherited
            // from NetStyle3D.
            return new Instance3DStyleFindCriticalFacilities(this);
        }
        /// <summary>
        /// 初始化样式
        /// </summary>
        internal override void SetDefaultStyle()
        {
            // Defaults: points and stops use 15-size markers, with yellow for stops and blue for
            // result points. Lines are 2 wide: red for end edges, purple for start edges and brown
            // for result lines. Text is 11 high, yellow-green and outlined.
            this.m_stopStyle = new SuperMap.Data.GeoStyle3D()
            {
                MarkerSize = 15, MarkerColor = Color.Yellow
            };
            this.m_endEdgeStyle = new SuperMap.Data.GeoStyle3D()
            {                
                LineWidth = 2, LineColor = Color.Red
            };
            this.m_startEdgeStyle = new SuperMap.Data.GeoStyle3D()
            {                
                LineWidth = 2, LineColor = Color.Purple
            };
            this.m_resultLineStyle = new SuperMap.Data.GeoStyle3D()
            {
                LineWidth = 2, LineColor = Color.Brown
            };
            this.m_resultPointStyle = new SuperMap.Data.GeoStyle3D()
            {                
                MarkerSize = 15, MarkerColor = Color.Blue
            };
            this.m_textStyle = new SuperMap.Data.TextStyle()
            {
                FontHeight = 11, ForeColor = Color.YellowGreen ,Outline = true
            };
        }
        /// <summary>
        /// 销毁实例
        /// </summary>
        public override void Dispose()
        {
            // Each style is disposed and then set to null, so a second call does nothing.
            if (m_stopStyle != null)
            {
                m_stopStyle.Dispose();
                m_stopStyle = null;
            }
            if (m_endEdgeStyle != null)
            {
                m_endEdgeStyle.Dispose();
                m_endEdgeStyle = null;
            }
            if (m_startEdgeStyle != null)
            {
                m_startEdgeStyle.Dispose();
                m_startEdgeStyle = null;
            }
            if (m_resultLineStyle != null)
            {
                m_resultLineStyle.Dispose();
                m_resultLineStyle = null;
            }
            if (m_resultPointStyle != null)
            {
                m_resultPointStyle.Dispose();
                m_resultPointStyle = null;
            }
            if (m_textStyle != null)
            {
                m_textStyle.Dispose();
                m_textStyle = null;
            }
        }
    }
}
