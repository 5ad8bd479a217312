/*
 * Edits a SuperMap Rectangle2D through two linked panels: one takes a left-top corner plus width
 * and height, the other takes the four edges. Setting the Rectangle2D property stores the value
 * and refills every box in both panels. Whenever a number box raises UpdateInfo, its panel's
 * builder parses all four of that panel's boxes and assigns the result back through the property,
 * so the other panel follows. On OK the rectangle is rebuilt from the edge boxes, DialogResult
 * becomes OK and the form closes, so callers set the property before showing the form and read it
 * afterwards.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 用于Rectangle2D编辑的窗口。通过Rectangle2D属性设置或获取编辑的范围。
    /// </summary>
    internal partial class _FormRectangle2DEdit : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormRectangle2DEdit()
        {
            //各界面组件初始化
            this.InitializeComponent();
            // The designer leaves placeholder captions; this replaces them with the texts from the
            // resource tables, so any caption change belongs in the resources rather than the
            // designer file.
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_groupBoxLocationSize.Text = DataEditorResources.String_LocationSizeType;
            this.m_groupBoxLocationSizeLeftTop.Text = DataEditorResources.String_LocationSizeLeftTop;
            this.m_labelLocationSizeTopY.Text = DataEditorResources.String_LocationSizeTopY;
            this.m_labelLocationSizeLeftX.Text = DataEditorResources.String_LocationSizeTopX;
            this.m_labelLocationSizeAll.Text = DataEditorResources.String_RangeInformation;
            this.m_groupBoxLocationSizeWidthHeight.Text = DataEditorResources.String_LocationSizeWidthHeight;
            this.m_labelLocationSizeHeight.Text = DataEditorResources.String_LocationSizeHeight;
            this.m_labelLocationSizeWidth.Text = DataEditorResources.String_LocationSizeWidth;
            this.m_groupBoxTBLR.Text = DataEditorResources.String_TBLR;
            this.m_groupBoxTBLRRightBottom.Text = DataEditorResources.String_TBLRRightBottom;
            this.m_labelTBLRBottomY.Text = DataEditorResources.String_LocationSizeTopY;
            this.m_labelTBLRRightX.Text = DataEditorResources.String_LocationSizeTopX;
            this.m_groupBoxTBLRLeftTop.Text = DataEditorResources.String_TBLRLeftTop;
            this.m_labelTBLRTopY.Text = DataEditorResources.String_LocationSizeTopY;
            this.m_labelTBLRLeftX.Text = DataEditorResources.String_LocationSizeTopX;
            this.m_labelTBLRAll.Text = DataEditorResources.String_RangeInformation;
            this.Text = DataEditorResources.String_RangeEditor;
           
            
            // The field is written directly rather than through the property, so
            // FillRectangle2DInfo is not called here and the boxes keep the designer's "0" text
            // until a caller sets Rectangle2D.
            this.m_rectangle2D = Rectangle2D.Empty;

            //用于更新"LocationSizeType"部分的事件
            m_textBoxLocationSizeLeftX.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(BuildRectangle2DLocationSize);
            // All four boxes of a panel share one handler, so a change in any one box recomputes
            // the whole rectangle from all four of that panel's boxes.
            m_textBoxLocationSizeTopY.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(BuildRectangle2DLocationSize);
            m_textBoxLocationSizeHeight.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(BuildRectangle2DLocationSize);
            m_textBoxLocationSizeWidth.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(BuildRectangle2DLocationSize);

            //用于更新"TBLR"部分的事件
            m_textBoxTBLRLeftX.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(BuildRectangle2DTBLR);
            m_textBoxTBLRTopY.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(BuildRectangle2DTBLR);
            m_textBoxTBLRRightX.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(BuildRectangle2DTBLR);
            m_textBoxTBLRBottomY.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(BuildRectangle2DTBLR);

        }
        /// <summary>
        /// 设置或者获取图形的Rectangle2D
        /// </summary>
        private SuperMap.Data.Rectangle2D m_rectangle2D;
        /// <summary>
        /// The setter both stores the value and refreshes the UI. The builders assign through this
        /// property so that both panels update, while the OK handler writes the field directly
        /// because the form is about to close.
        /// </summary>
        public SuperMap.Data.Rectangle2D Rectangle2D
        {
            get { return this.m_rectangle2D; }
            set
            {
                this.m_rectangle2D = value;
                this.FillRectangle2DInfo();
            }
        }

        /// <summary>
        /// 将Rectangle2D的信息填入到界面控件中
        /// </summary>
        private void FillRectangle2DInfo()
        {
            // Width and height are read from the rectangle itself, not recomputed here, so both
            // panels always describe the same stored value.
            double left = this.m_rectangle2D.Left;
            double top = this.m_rectangle2D.Top;
            double right = this.m_rectangle2D.Right;
            double bottom = this.m_rectangle2D.Bottom;
            double width = this.m_rectangle2D.Width;
            double height = this.m_rectangle2D.Height;

            this.m_textBoxLocationSizeAll.Text = string.Format("left:{0}    top:{1}    width:{2}    height:{3}", left, top, width, height);
            this.m_textBoxLocationSizeLeftX.Text = string.Format("{0}", left); ;
            this.m_textBoxLocationSizeTopY.Text = string.Format("{0}", top); ;
            this.m_textBoxLocationSizeHeight.Text = string.Format("{0}", height); ;
            this.m_textBoxLocationSizeWidth.Text = string.Format("{0}", width);

            this.m_textBoxTBLRAll.Text = string.Format("left:{0}    top:{1}    right:{2}    bottom:{3}", left, top, right, bottom);
            this.m_textBoxTBLRLeftX.Text = string.Format("{0}", left); ;
            this.m_textBoxTBLRTopY.Text = string.Format("{0}", top); ;
            this.m_textBoxTBLRRightX.Text = string.Format("{0}", right); ;
            this.m_textBoxTBLRBottomY.Text = string.Format("{0}", bottom);
        }

        /// <summary>
        /// 按钮的Click事件，将结果保存到m_rectangle2D中，并关闭窗口
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Only the edge panel is read. Because every property assignment refills both panels,
            // these boxes also carry the result of the last location-size edit.
            this.DialogResult = DialogResult.OK;
            double left = System.Convert.ToDouble(this.m_textBoxTBLRLeftX.Text);
            double top = System.Convert.ToDouble(this.m_textBoxTBLRTopY.Text);
            double right = System.Convert.ToDouble(this.m_textBoxTBLRRightX.Text);
            double bottom = System.Convert.ToDouble(this.m_textBoxTBLRBottomY.Text);
            // The arguments go in the order left, bottom, right, top, which is the same order both
            // builders use.
            this.m_rectangle2D = new Rectangle2D(left, bottom, right, top);
            this.Close();
        }

        #region 基于"LocationSizeType"的设置与应用

        /// <summary>
        /// 通过"LocationSizeType"来生成Rectangle2D
        /// </summary>
        private void BuildRectangle2DLocationSize()
        {
            double left = System.Convert.ToDouble(this.m_textBoxLocationSizeLeftX.Text);
            double top = System.Convert.ToDouble(this.m_textBoxLocationSizeTopY.Text);
            double height = System.Convert.ToDouble(this.m_textBoxLocationSizeHeight.Text);
            double width = System.Convert.ToDouble(this.m_textBoxLocationSizeWidth.Text);
            // The vertical axis grows upward, so the top value is the larger y and the bottom edge
            // is top minus height. For example, left 10, top 50, width 20 and height 30 give left
            // 10, bottom 20, right 30 and top 50.
            this.Rectangle2D = new Rectangle2D(left, top - height, left + width, top);
        }
        #endregion

        #region 基于"TBLR"的设置与应用

        /// <summary>
        /// 通过"TBLR"来生成Rectangle2D
        /// </summary>
        private void BuildRectangle2DTBLR()
        {
            double left = System.Convert.ToDouble(this.m_textBoxTBLRLeftX.Text);
            double top = System.Convert.ToDouble(this.m_textBoxTBLRTopY.Text);
            double right = System.Convert.ToDouble(this.m_textBoxTBLRRightX.Text);
            double bottom = System.Convert.ToDouble(this.m_textBoxTBLRBottomY.Text);
            // This is the same construction as the OK handler, but it goes through the property so
            // that the location-size panel and both summary lines are refilled with the new edges.
            this.Rectangle2D = new Rectangle2D(left, bottom, right, top);
        }

        #endregion
    }
}
