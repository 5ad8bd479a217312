/*
 * A dialog for editing a rectangular extent through six number boxes: left, top, right, bottom,
 * width and height. Setting Rectangle2D stores the rectangle and rewrites all six boxes from it.
 * Editing a corner box rebuilds the rectangle from the four corners. Editing width or height keeps
 * left and top fixed and moves right and bottom. OK parses the four corners into a new rectangle,
 * which the caller reads back through Rectangle2D.
 */
using System;

using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 设置矩形范围的窗口
    /// </summary>
    internal partial class _FormRectangle2DEdit2 : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// This field is written only through the Rectangle2D setter or the OK handler.
        /// </summary>
        private Data.Rectangle2D m_rectangle2D;

        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormRectangle2DEdit2()
        {
            InitializeComponent();
            this.Text = SuperMap.Desktop.Properties.DataEditorResources.String_RangeEditor;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;

            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
        }

        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before the text is parsed.
            this.DialogResult = DialogResult.OK;
            double left = Convert.ToDouble(this.m_textBoxNumberLeft.Text);
            double top = Convert.ToDouble(this.m_textBoxNumberTop.Text);
            double right = Convert.ToDouble(this.m_textBoxNumberRight.Text);
            double bottom = Convert.ToDouble(this.m_textBoxNumberBottom.Text);
            // The constructor takes (left, bottom, right, top). For example, left 0, top 10, right
            // 5 and bottom 2 give (0, 2, 5, 10).
            this.m_rectangle2D = new Data.Rectangle2D(left, bottom, right, top);
            this.Close();
        }

        /// <summary>
        /// 当前矩形范围
        /// </summary>
        public Data.Rectangle2D Rectangle2D
        {
            set
            {
                this.m_rectangle2D = value;
                // Every assignment refreshes the text of all six boxes.
                this.FillRectangle2DInfo();
            }
            get
            {
                return this.m_rectangle2D;
            }
        }

        /// <summary>
        /// 根据矩形范围，更新界面信息
        /// </summary>
        private void FillRectangle2DInfo()
        {
            double left = this.m_rectangle2D.Left;
            double top = this.m_rectangle2D.Top;
            double right = this.m_rectangle2D.Right;
            double bottom = this.m_rectangle2D.Bottom;
            // Width and height are read back from the rectangle rather than computed here, so they
            // follow from whatever corners it holds.
            double width = this.m_rectangle2D.Width;
            double height = this.m_rectangle2D.Height;

            this.m_textBoxNumberLeft.Text = string.Format("{0}",left);
            this.m_textBoxNumberTop.Text = string.Format("{0}",top);
            this.m_textBoxNumberRight.Text = string.Format("{0}",right);
            this.m_textBoxNumberBottom.Text = string.Format("{0}",bottom);
            this.m_textBoxNumberWidth.Text = string.Format("{0}", width);
            this.m_textBoxNumberHeight.Text = string.Format("{0}", height);
        }
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormRectangle2DEdit2_Load(object sender, EventArgs e)
        {
            // The four corner boxes recompute through UpdateInfoWH, while the width and height
            // boxes recompute through UpdateInfoRB.
            this.m_textBoxNumberLeft.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(UpdateInfoWH);
            this.m_textBoxNumberTop.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(UpdateInfoWH);
            this.m_textBoxNumberRight.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(UpdateInfoWH);
            this.m_textBoxNumberBottom.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(UpdateInfoWH);
            this.m_textBoxNumberWidth.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(UpdateInfoRB);
            this.m_textBoxNumberHeight.UpdateInfo += new _TextBoxNumber.UpdateInfoEvent(UpdateInfoRB);
        }

        /// <summary>
        /// 右下角属性更新
        /// </summary>
        private void UpdateInfoRB()
        {
            double left = Convert.ToDouble(this.m_textBoxNumberLeft.Text);
            double top = Convert.ToDouble(this.m_textBoxNumberTop.Text);
            double height = Convert.ToDouble(this.m_textBoxNumberHeight.Text);
            double width = Convert.ToDouble(this.m_textBoxNumberWidth.Text);

            // For example, left 0, top 10, width 5 and height 8 give (0, 2, 5, 10), so right
            // becomes 5 and bottom becomes 2. The setter then rewrites every box.
            this.Rectangle2D = new Data.Rectangle2D(left, top - height, left + width, top);

        }

        /// <summary>
        /// 宽高属性更新
        /// </summary>

        private void UpdateInfoWH()
        {
            double left = Convert.ToDouble(this.m_textBoxNumberLeft.Text);
            double top = Convert.ToDouble(this.m_textBoxNumberTop.Text);
            double right = Convert.ToDouble(this.m_textBoxNumberRight.Text);
            double bottom = Convert.ToDouble(this.m_textBoxNumberBottom.Text);

            // Going through the setter refreshes the width and height boxes from the rebuilt
            // rectangle.
            this.Rectangle2D = new Data.Rectangle2D(left, bottom, right, top);

        }
    }
}
