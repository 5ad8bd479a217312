/*
 * Shows read-only facts about one compound geometry: its geometry type name, its part count and
 * its total node count. The geometry comes in through a write-only property and is read only once,
 * when the Load event fires. It must therefore be assigned before the control is first shown. When
 * the base class's AutoDisposeGeometry flag is set, the geometry is disposed along with the
 * control.
 */
using System;

using SuperMap.Desktop.UI.Properties;
using SuperMap.Data;


namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 复合几何对象的属性信息提示控件。
	/// </summary>
    partial class GeoCompoundPropertyControl : GeometryPropertyControlBase
	{
        GeoCompound m_geoCompound;

        /// <summary>
        /// Setting this after Load does not refresh the text boxes, and OnDataChanged has an empty
        /// body.
        /// </summary>
        public GeoCompound GeoCompound
        {
            set
            {
                m_geoCompound = value;
            }
        }

        /// <summary>
        /// 创建 GeoCompoundPropertyControl 对象
        /// </summary>
		public GeoCompoundPropertyControl()
		{
            // Any failure during construction is swallowed, so the control can end up without its
            // Load or Disposed handlers.
            try
            {
			    InitializeComponent();

                this.Load += new EventHandler(GeoCompoundPropertyControl_Load);
                this.Disposed += new EventHandler(GeoCompoundPropertyControl_Disposed);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// control释放
        /// </summary>
        void GeoCompoundPropertyControl_Disposed(object sender, EventArgs e)
        {
            if (this.AutoDisposeGeometry && m_geoCompound != null)
            {
                m_geoCompound.Dispose();
            }
        }

        void GeoCompoundPropertyControl_Load(object sender, EventArgs e)
        {
            // If any step throws, the text boxes keep whatever they held, and no error reaches the
            // caller.
            try
            {
                ProcessUIString();

                // 如果 control 的 geometry 不为  null，则显示相关信息。
                if (m_geoCompound != null)
                {
                    this.m_textBoxGeometryType.Text = SuperMap.Desktop.CommonToolkit.GeometryTypeWrap.GetGeometryTypeName(GeometryType.GeoCompound);
                    this.m_textBoxPartCount.Text = m_geoCompound.PartCount.ToString();
                    // The node total comes from a static helper on the vertex control, so both
                    // controls count nodes with the same code.
                    this.m_textBoxTotalNodeCount.Text = GeoCompoundPropertyVertexControl.ComputeTotalNodeCount(m_geoCompound).ToString();
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// 处理界面字符串
        /// </summary>
        private void ProcessUIString()
        {
            this.m_labelGeometryType.Text = ControlsResources.String_Label_GeometryType;
            this.m_labelPartCount.Text = ControlsResources.String_Label_PartCount_S;
            this.m_labelTotalNodeCount.Text = ControlsResources.String_Label_TotalNodeCount_T;
        }

        /// <summary>
        /// control中数据改变以后
        /// </summary>
        protected override void OnDataChanged()
        {
        }
	}
}
