/*
 * Shows a modal dialog for entering two coordinate pairs: an original point and a reference point,
 * each as X and Y numeric boxes. Callers fill the boxes by assigning OriginalPoint and ReferPoint,
 * and read both properties back after the dialog returns OK; Point2D.Empty stands for "no point".
 * Every text change reruns SetCanSet, which enables OK only while at least one box has text and
 * neither pair is half filled. Clicking OK writes the boxes back through the property setters,
 * while Cancel leaves both properties as they were.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public partial class _FormEditPoint : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Holds whatever was last assigned through OriginalPoint, including Point2D.Empty when no
        /// original point is set.
        /// </summary>
        private Point2D m_originalPoint;
        internal Point2D OriginalPoint
        {
            get
            {
                return m_originalPoint;
            }
            set
            {
                m_originalPoint = value;
                // Both boxes are cleared first, so assigning Point2D.Empty does not leave the
                // previous point's values behind. Each Text or Value change can raise TextChanged, which
                // reruns SetCanSet.
                this.m_textBoxOriginalX.Text = this.m_textBoxOriginalY.Text = "";
                // An empty point leaves both boxes blank, so the OK click later maps the blank
                // pair back to Point2D.Empty.
                if (m_originalPoint != Point2D.Empty)
                {
                    this.m_textBoxOriginalX.Value = m_originalPoint.X;
                    this.m_textBoxOriginalY.Value = m_originalPoint.Y;
                }
            }
        }

        /// <summary>
        /// Holds whatever was last assigned through ReferPoint, including Point2D.Empty when no
        /// reference point is set.
        /// </summary>
        private Point2D m_referPoint;
        internal Point2D ReferPoint
        {
            get
            {
                return m_referPoint;
            }
            set
            {
                m_referPoint = value;
                // Both boxes are cleared first, so assigning Point2D.Empty does not leave the
                // previous point's values behind. Each Text or Value change can raise TextChanged, which
                // reruns SetCanSet.
                this.m_textBoxReferX.Text = this.m_textBoxReferY.Text = "";
                if (m_referPoint != Point2D.Empty)
                {
                    this.m_textBoxReferX.Value = m_referPoint.X;
                    this.m_textBoxReferY.Value = m_referPoint.Y;
                }
            }
        }

        /// <summary>
        /// Handlers are attached only after InitializeComponent, so the designer's own Text and
        /// Value assignments do not run SetCanSet. The designer turns on NeedLimitDecimalDigits,
        /// and the limit is raised here to 20 digits for all four boxes.
        /// </summary>
        public _FormEditPoint()
        {
            InitializeComponent();
            ShowInTaskbar = false;
            m_textBoxOriginalX.DecimalDigits = 20;
            m_textBoxOriginalY.DecimalDigits = 20;
            m_textBoxReferX.DecimalDigits = 20;
            m_textBoxReferY.DecimalDigits = 20;

            this.m_textBoxOriginalX.TextChanged += new EventHandler(m_textBoxOriginalX_TextChanged);
            this.m_textBoxOriginalY.TextChanged += new EventHandler(m_textBoxOriginalY_TextChanged);
            this.m_textBoxReferX.TextChanged += new EventHandler(m_textBoxReferX_TextChanged);
            this.m_textBoxReferY.TextChanged += new EventHandler(m_textBoxReferY_TextChanged);
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
            InitializeResource();
        }

        private void m_textBoxReferY_TextChanged(object sender, EventArgs e)
        {
            SetCanSet();
        }

        private void m_textBoxReferX_TextChanged(object sender, EventArgs e)
        {
            SetCanSet();
        }

        private void m_textBoxOriginalY_TextChanged(object sender, EventArgs e)
        {
            SetCanSet();
        }

        private void m_textBoxOriginalX_TextChanged(object sender, EventArgs e)
        {
            SetCanSet();
        }

        /// <summary>
        /// Blocks a half-entered pair. For example, with Original X=1, Y=2 and both Reference boxes
        /// blank, no branch matches and OK stays enabled. Typing only Reference X=5 hits the second
        /// branch and disables OK. Clearing all four boxes disables OK through the first branch.
        /// </summary>
        private void SetCanSet()
        {
            bool isCanSet = true;
            if (string.IsNullOrEmpty(m_textBoxReferX.Text) && string.IsNullOrEmpty(m_textBoxReferY.Text)
                && string.IsNullOrEmpty(m_textBoxOriginalX.Text) && string.IsNullOrEmpty(m_textBoxOriginalY.Text))
            {
                isCanSet = false;
            }
            else if ((string.IsNullOrEmpty(m_textBoxReferX.Text) && !string.IsNullOrEmpty(m_textBoxReferY.Text))
                || (!string.IsNullOrEmpty(m_textBoxReferX.Text) && string.IsNullOrEmpty(m_textBoxReferY.Text)))
            {
                isCanSet = false;
            }
            else if ((string.IsNullOrEmpty(m_textBoxOriginalX.Text) && !string.IsNullOrEmpty(m_textBoxOriginalY.Text))
                || (!string.IsNullOrEmpty(m_textBoxOriginalX.Text) && string.IsNullOrEmpty(m_textBoxOriginalY.Text)))
            {
                isCanSet = false;
            }
            m_buttonOK.Enabled = isCanSet;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog without touching either point property.
            DialogResult = DialogResult.Cancel;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Setting the result first does not cut the handler short; the modal form closes only
            // after the handler returns, so both points are still written.
            this.DialogResult = DialogResult.OK;

            // Emptiness is tested on Text rather than Value, because Value starts at 0 and a blank
            // box would otherwise read as a real coordinate of zero.
            if (this.m_textBoxOriginalX.Text != "" && this.m_textBoxOriginalY.Text != "")
            {
                double x = this.m_textBoxOriginalX.Value;
                double y = this.m_textBoxOriginalY.Value;
                // Going through the setter also rewrites both boxes from the new point, which
                // raises TextChanged and reruns SetCanSet.
                this.OriginalPoint = new Point2D(x, y);
            }
            else
            {
                this.OriginalPoint = Point2D.Empty;
            }

            if (this.m_textBoxReferX.Text != "" && this.m_textBoxReferY.Text != "")
            {
                double x = this.m_textBoxReferX.Value;
                double y = this.m_textBoxReferY.Value;
                this.ReferPoint = new Point2D(x, y);
            }
            else
            {
                this.ReferPoint = Point2D.Empty;
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with resource strings; both groups share
        /// the same X and Y label strings.
        /// </summary>
        private void InitializeResource()
        {
            this.Text = Properties.AssistanceResources.String_Transform_EditPointTitle;
            this.m_groupBoxOriginal.Text = Properties.AssistanceResources.String_Transform_OriginalPoint;
            this.m_groupBoxReference.Text = Properties.AssistanceResources.String_Transform_ReferPoint;
            this.m_labelOriginalX.Text = Properties.AssistanceResources.String_Transform_X;
            this.m_labelOriginalY.Text = Properties.AssistanceResources.String_Transform_Y;
            this.m_labelReferX.Text = Properties.AssistanceResources.String_Transform_X;
            this.m_labelReferY.Text = Properties.AssistanceResources.String_Transform_Y;
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
        }
    }
}
