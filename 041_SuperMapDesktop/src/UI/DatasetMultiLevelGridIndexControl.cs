/*
 * Lets the user edit one grid center (X, Y) and three grid sizes shared by an array of
 * SpatialIndexInfo objects. Assigning SpatialIndexInfos fills the five numeric boxes from the
 * single item, or zeroes them when the array holds zero or several items. Each box's TextChanged
 * handler parses its text and writes that value into every item of the current array, so an edit
 * applies to all items alike. Exceptions from a null array or unparsable text are caught and
 * ignored.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	internal partial class DatasetMultiLevelGridIndexControl : UIUserControl
	{
		/// <summary>
		/// Array being edited; it is null until SpatialIndexInfos is set, and a handler firing
		/// before then throws inside its try and does nothing.
		/// </summary>
		private SpatialIndexInfo[] m_spatialIndexInfos;

		public SpatialIndexInfo[] SpatialIndexInfos
		{
			set
			{
				// Comparison is by reference, so assigning the same array again does not refresh
				// the boxes.
				if (this.m_spatialIndexInfos != value)
				{
					this.m_spatialIndexInfos = value;
					InitialMultiGridLevelIndexInfo();
				}
			}
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public DatasetMultiLevelGridIndexControl()
		{
			InitializeComponent();
			this.Load += new EventHandler(DatasetMultiLevelGridIndexControl_Load);
			m_textBox0.TextChanged += new System.EventHandler(m_textBox0_TextChanged);
			m_textBox1.TextChanged += new System.EventHandler(m_textBox1_TextChanged);
			m_textBox2.TextChanged += new System.EventHandler(m_textBox2_TextChanged);
			m_textBoxX.TextChanged += new System.EventHandler(m_textBoxX_TextChanged);
			m_textBoxY.TextChanged += new System.EventHandler(m_textBoxY_TextChanged);
		}

		/// <summary>
		/// 窗口的Load事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DatasetMultiLevelGridIndexControl_Load(object sender, EventArgs e)
		{
			this.ProcessUIString();
		}

		/// <summary>
		/// 设置界面上的字符串
		/// </summary>
		private void ProcessUIString()
		{
			this.m_groupBox.Text = Desktop.Properties.CoreResources.String_GroupBoxParameter;
			this.m_labelDescription.Text = Desktop.Properties.CoreResources.String_Label_Description;
			this.m_labelGridCenter.Text = Desktop.Properties.CoreResources.String_DatasetMultiLevelGridIndexControl_GridCenter;
			this.m_labelGridCenterX.Text = Desktop.Properties.Resources.String_Coordinate_X;
			this.m_labelGridCenterY.Text = Desktop.Properties.Resources.String_Coordinate_Y;
			this.m_labelGridSize0.Text = Desktop.Properties.CoreResources.String_DatasetMultiLevelGridIndexControl_GridSize0;
			this.m_labelGridSize1.Text = Desktop.Properties.CoreResources.String_DatasetMultiLevelGridIndexControl_GridSize1;
			this.m_labelGridSize2.Text = Desktop.Properties.CoreResources.String_DatasetMultiLevelGridIndexControl_GridSize2;
		}

		private void InitialMultiGridLevelIndexInfo()
		{
			try
			{
				// A null array throws here, and the catch below then also skips setting the
				// description text.
				if (this.m_spatialIndexInfos.Length == 1)
				{
					this.m_textBoxX.Value = this.m_spatialIndexInfos[0].GridCenter.X;
					this.m_textBoxY.Value = this.m_spatialIndexInfos[0].GridCenter.Y;
					this.m_textBox0.Value = this.m_spatialIndexInfos[0].GridSize0;
					this.m_textBox1.Value = this.m_spatialIndexInfos[0].GridSize1;
					this.m_textBox2.Value = this.m_spatialIndexInfos[0].GridSize2;
				}
				else
				{
					// Swaps in an empty array while zeroing, so any TextChanged raised by these
					// assignments loops over nothing and writes no zeros into the real items; the
					// finally block restores the array even if an assignment throws.
					SpatialIndexInfo[] infos = this.m_spatialIndexInfos;
					this.m_spatialIndexInfos = new SpatialIndexInfo[0];
					try
					{
						this.m_textBoxX.Value = 0.0d;
						this.m_textBoxY.Value = 0.0d;
						this.m_textBox0.Value = 0.0d;
						this.m_textBox1.Value = 0.0d;
						this.m_textBox2.Value = 0.0d;
					}
					finally
					{
						this.m_spatialIndexInfos = infos;
					}
				}
				this.m_textBoxMTIndex.Text = Desktop.Properties.CoreResources.String_MultiLevelGridIndxDescription;
			}
			catch
			{ }
		}

		private void m_textBoxX_TextChanged(object sender, EventArgs e)
		{
			try
			{
				foreach (var item in this.m_spatialIndexInfos)
				{
					// Rebuilds each center but keeps that item's own Y: with text "12.5", centers
					// (1, 2) and (3, 4) become (12.5, 2) and (12.5, 4).
					var site = new Point2D();
					site.X = Convert.ToDouble(m_textBoxX.Text);
					site.Y = item.GridCenter.Y;
					item.GridCenter = site;
				}
			}
			catch
			{ }
		}

		private void m_textBoxY_TextChanged(object sender, EventArgs e)
		{
			try
			{
				foreach (var item in this.m_spatialIndexInfos)
				{
					var site = new Point2D();
					site.X = item.GridCenter.X;
					site.Y = Convert.ToDouble(m_textBoxY.Text);
					item.GridCenter = site;
				}
			}
			catch
			{ }
		}

		private void m_textBox0_TextChanged(object sender, EventArgs e)
		{
			try
			{
				foreach (var item in this.m_spatialIndexInfos)
				{
					item.GridSize0 = Convert.ToDouble(m_textBox0.Text);
				}
			}
			catch
			{ }
		}

		private void m_textBox1_TextChanged(object sender, EventArgs e)
		{
			try
			{
				foreach (var item in this.m_spatialIndexInfos)
				{
					item.GridSize1 = Convert.ToDouble(m_textBox1.Text);
				}
			}
			catch
			{ }
		}

		private void m_textBox2_TextChanged(object sender, EventArgs e)
		{
			try
			{
				foreach (var item in this.m_spatialIndexInfos)
				{
					item.GridSize2 = Convert.ToDouble(m_textBox2.Text);
				}
			}
			catch
			{ }
		}
	}
}
