namespace SuperMap.Desktop
{
    using System.Drawing;
    using System.Windows.Forms;

    using SuperMap.Desktop.UI;
    using SuperMap.Desktop.Properties;

    partial class _ControlSceneRouteManager
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(_ControlSceneRouteManager));
            this.m_contextMenuStripSceneRoute=new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemRoutePlay=new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6=new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemSRRename=new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemSRDelete=new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8=new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemRouteEditStops=new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextMenuStripSceneRouteStop=new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPlayFromStop=new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGoto=new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7=new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemSelectAll=new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectInvert=new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4=new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemRemoveSRSSpeed=new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3=new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemStopEditStop=new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5=new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemSRSRename=new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemSRSDelete=new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripRoute=new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripMenuItemNewStop=new System.Windows.Forms.ToolStripButton();
            this.m_toolStripMenuItemModifyStop=new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1=new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemMousePickSRS=new System.Windows.Forms.ToolStripButton();
            this.m_toolStripMenuItemModifySRS=new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2=new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonDelete=new System.Windows.Forms.ToolStripButton();
            this.m_treeViewRout=new SuperMap.Desktop.UI.MultiSelectTreeView();
            this.splitContainer1=new System.Windows.Forms.SplitContainer();
            this.m_checkBoxSRSSpeed=new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxCamera=new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxAltitude=new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxTilt=new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxHeading=new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxLatitude=new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxLongitude=new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelTilt=new SuperMap.Desktop.UI.UILabel();
            this.m_labelHeading=new SuperMap.Desktop.UI.UILabel();
            this.m_labelAltitude=new SuperMap.Desktop.UI.UILabel();
            this.m_labelLatitude=new SuperMap.Desktop.UI.UILabel();
            this.m_labelLongitude=new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSRSOption=new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxStopTimeLength=new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_comboBoxStopTimeLengthUnit=new SuperMap.Desktop.UI.UIComboBox();
            this.m_textBoxStopSpeed=new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelStopSpeed=new SuperMap.Desktop.UI.UILabel();
            this.m_labelStopTimeLength=new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxStopSpeedUnit=new SuperMap.Desktop.UI.UIComboBox();
            this.m_contextMenuStripSceneRoute.SuspendLayout();
            this.m_contextMenuStripSceneRouteStop.SuspendLayout();
            this.m_toolStripRoute.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.m_groupBoxCamera.SuspendLayout();
            this.m_groupBoxSRSOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_contextMenuStripSceneRoute
            // 
            this.m_contextMenuStripSceneRoute.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemRoutePlay,
            this.toolStripSeparator6,
            this.m_toolStripMenuItemSRRename,
            this.m_toolStripMenuItemSRDelete,
            this.toolStripSeparator8,
            this.m_toolStripMenuItemRouteEditStops});
            this.m_contextMenuStripSceneRoute.Name="m_contextMenuStripSceneRoute";
            this.m_contextMenuStripSceneRoute.Size=new System.Drawing.Size(125, 104);
            // 
            // m_ToolStripMenuItemRoutePlay
            // 
            this.m_ToolStripMenuItemRoutePlay.Name="m_ToolStripMenuItemRoutePlay";
            this.m_ToolStripMenuItemRoutePlay.Size=new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRoutePlay.Text="Play";
            this.m_ToolStripMenuItemRoutePlay.Click += new System.EventHandler(this.m_ToolStripMenuItemRoutePlay_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name="toolStripSeparator6";
            this.toolStripSeparator6.Size=new System.Drawing.Size(121, 6);
            // 
            // m_toolStripMenuItemSRRename
            // 
            this.m_toolStripMenuItemSRRename.Name="m_toolStripMenuItemSRRename";
            this.m_toolStripMenuItemSRRename.Size=new System.Drawing.Size(124, 22);
            this.m_toolStripMenuItemSRRename.Text="ReName";
            // 
            // m_toolStripMenuItemSRDelete
            // 
            this.m_toolStripMenuItemSRDelete.Name="m_toolStripMenuItemSRDelete";
            this.m_toolStripMenuItemSRDelete.Size=new System.Drawing.Size(124, 22);
            this.m_toolStripMenuItemSRDelete.Text="Delete";
            this.m_toolStripMenuItemSRDelete.Click += new System.EventHandler(this.m_toolStripMenuItemSRDelete_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name="toolStripSeparator8";
            this.toolStripSeparator8.Size=new System.Drawing.Size(121, 6);
            // 
            // m_toolStripMenuItemRouteEditStops
            // 
            this.m_toolStripMenuItemRouteEditStops.Name="m_toolStripMenuItemRouteEditStops";
            this.m_toolStripMenuItemRouteEditStops.Size=new System.Drawing.Size(124, 22);
            this.m_toolStripMenuItemRouteEditStops.Text="EditStops";
            // 
            // m_contextMenuStripSceneRouteStop
            // 
            this.m_contextMenuStripSceneRouteStop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPlayFromStop,
            this.m_ToolStripMenuItemGoto,
            this.toolStripSeparator7,
            this.m_ToolStripMenuItemSelectAll,
            this.m_ToolStripMenuItemSelectInvert,
            this.toolStripSeparator4,
            this.m_ToolStripMenuItemRemoveSRSSpeed,
            this.toolStripSeparator3,
            this.m_toolStripMenuItemStopEditStop,
            this.toolStripSeparator5,
            this.m_toolStripMenuItemSRSRename,
            this.m_toolStripMenuItemSRSDelete});
            this.m_contextMenuStripSceneRouteStop.Name="m_contextMenuStripSceneRouteStop";
            this.m_contextMenuStripSceneRouteStop.Size=new System.Drawing.Size(155, 204);
            // 
            // m_ToolStripMenuItemPlayFromStop
            // 
            this.m_ToolStripMenuItemPlayFromStop.Name="m_ToolStripMenuItemPlayFromStop";
            this.m_ToolStripMenuItemPlayFromStop.Size=new System.Drawing.Size(154, 22);
            this.m_ToolStripMenuItemPlayFromStop.Text="Play";
            this.m_ToolStripMenuItemPlayFromStop.Click += new System.EventHandler(this.m_ToolStripMenuItemPlayFromStop_Click);
            // 
            // m_ToolStripMenuItemGoto
            // 
            this.m_ToolStripMenuItemGoto.Name="m_ToolStripMenuItemGoto";
            this.m_ToolStripMenuItemGoto.Size=new System.Drawing.Size(154, 22);
            this.m_ToolStripMenuItemGoto.Text="Goto";
            this.m_ToolStripMenuItemGoto.Click += new System.EventHandler(this.m_ToolStripMenuItemGoto_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name="toolStripSeparator7";
            this.toolStripSeparator7.Size=new System.Drawing.Size(151, 6);
            // 
            // m_ToolStripMenuItemSelectAll
            // 
            this.m_ToolStripMenuItemSelectAll.Name="m_ToolStripMenuItemSelectAll";
            this.m_ToolStripMenuItemSelectAll.Size=new System.Drawing.Size(154, 22);
            this.m_ToolStripMenuItemSelectAll.Text="SelectAll";
            // 
            // m_ToolStripMenuItemSelectInvert
            // 
            this.m_ToolStripMenuItemSelectInvert.Name="m_ToolStripMenuItemSelectInvert";
            this.m_ToolStripMenuItemSelectInvert.Size=new System.Drawing.Size(154, 22);
            this.m_ToolStripMenuItemSelectInvert.Text="SelectInvert";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name="toolStripSeparator4";
            this.toolStripSeparator4.Size=new System.Drawing.Size(151, 6);
            // 
            // m_ToolStripMenuItemRemoveSRSSpeed
            // 
            this.m_ToolStripMenuItemRemoveSRSSpeed.Name="m_ToolStripMenuItemRemoveSRSSpeed";
            this.m_ToolStripMenuItemRemoveSRSSpeed.Size=new System.Drawing.Size(154, 22);
            this.m_ToolStripMenuItemRemoveSRSSpeed.Text="RemoveSRSSpeed";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name="toolStripSeparator3";
            this.toolStripSeparator3.Size=new System.Drawing.Size(151, 6);
            // 
            // m_toolStripMenuItemStopEditStop
            // 
            this.m_toolStripMenuItemStopEditStop.Name="m_toolStripMenuItemStopEditStop";
            this.m_toolStripMenuItemStopEditStop.Size=new System.Drawing.Size(154, 22);
            this.m_toolStripMenuItemStopEditStop.Text="EditStops";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name="toolStripSeparator5";
            this.toolStripSeparator5.Size=new System.Drawing.Size(151, 6);
            // 
            // m_toolStripMenuItemSRSRename
            // 
            this.m_toolStripMenuItemSRSRename.Name="m_toolStripMenuItemSRSRename";
            this.m_toolStripMenuItemSRSRename.Size=new System.Drawing.Size(154, 22);
            this.m_toolStripMenuItemSRSRename.Text="Rename";
            // 
            // m_toolStripMenuItemSRSDelete
            // 
            this.m_toolStripMenuItemSRSDelete.Name="m_toolStripMenuItemSRSDelete";
            this.m_toolStripMenuItemSRSDelete.Size=new System.Drawing.Size(154, 22);
            this.m_toolStripMenuItemSRSDelete.Text="Delete";
            // 
            // m_toolStripRoute
            // 
            this.m_toolStripRoute.AutoSize=false;
            this.m_toolStripRoute.ImageScalingSize=new System.Drawing.Size(24, 24);
            this.m_toolStripRoute.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemNewStop,
            this.m_toolStripMenuItemModifyStop,
            this.toolStripSeparator1,
            this.m_toolStripMenuItemMousePickSRS,
            this.m_toolStripMenuItemModifySRS,
            this.toolStripSeparator2,
            this.m_toolStripButtonDelete});
            this.m_toolStripRoute.Location=new System.Drawing.Point(0, 0);
            this.m_toolStripRoute.Name="m_toolStripRoute";
            this.m_toolStripRoute.Size=new System.Drawing.Size(269, 31);
            this.m_toolStripRoute.TabIndex=0;
            this.m_toolStripRoute.Text="Route";
            // 
            // m_toolStripMenuItemNewStop
            // 
            this.m_toolStripMenuItemNewStop.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripMenuItemNewStop.Image=RealspaceViewResources.Image_Route_Camera_AddStop;
            this.m_toolStripMenuItemNewStop.ImageTransparentColor=System.Drawing.Color.Magenta;
            this.m_toolStripMenuItemNewStop.Name="m_toolStripMenuItemNewStop";
            this.m_toolStripMenuItemNewStop.Size=new System.Drawing.Size(28, 28);
            this.m_toolStripMenuItemNewStop.Click += new System.EventHandler(this.m_toolStripMenuItemNewStop_Click);
            // 
            // m_toolStripMenuItemModifyStop
            // 
            this.m_toolStripMenuItemModifyStop.Image=RealspaceViewResources.Image_Route_Camera_ModifyStop;
            this.m_toolStripMenuItemModifyStop.ImageTransparentColor=System.Drawing.Color.Magenta;
            this.m_toolStripMenuItemModifyStop.Name="m_toolStripMenuItemModifyStop";
            this.m_toolStripMenuItemModifyStop.Size=new System.Drawing.Size(28, 28);
            this.m_toolStripMenuItemModifyStop.Click += new System.EventHandler(this.m_toolStripMenuItemModifyStop_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name="toolStripSeparator1";
            this.toolStripSeparator1.Size=new System.Drawing.Size(6, 31);
            // 
            // m_toolStripMenuItemMousePickSRS
            // 
            this.m_toolStripMenuItemMousePickSRS.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripMenuItemMousePickSRS.Image=RealspaceViewResources.Image_Route_MousePick_AddStop;
            this.m_toolStripMenuItemMousePickSRS.ImageTransparentColor=System.Drawing.Color.Magenta;
            this.m_toolStripMenuItemMousePickSRS.Name="m_toolStripMenuItemMousePickSRS";
            this.m_toolStripMenuItemMousePickSRS.Size=new System.Drawing.Size(28, 28);
            this.m_toolStripMenuItemMousePickSRS.CheckStateChanged += new System.EventHandler(this.m_toolStripMenuItemMousePickSRS_CheckStateChanged);
            this.m_toolStripMenuItemMousePickSRS.Click += new System.EventHandler(this.m_toolStripMenuItemMousePickSRS_Click);
            // 
            // m_toolStripMenuItemModifySRS
            // 
            this.m_toolStripMenuItemModifySRS.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripMenuItemModifySRS.Image=RealspaceViewResources.Image_Route_MousePick_ModifyStop;
            this.m_toolStripMenuItemModifySRS.ImageTransparentColor=System.Drawing.Color.Magenta;
            this.m_toolStripMenuItemModifySRS.Name="m_toolStripMenuItemModifySRS";
            this.m_toolStripMenuItemModifySRS.Size=new System.Drawing.Size(28, 28);
            this.m_toolStripMenuItemModifySRS.CheckStateChanged += new System.EventHandler(this.m_toolStripMenuItemModifySRS_CheckStateChanged);
            this.m_toolStripMenuItemModifySRS.Click += new System.EventHandler(this.m_toolStripMenuItemModifySRS_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name="toolStripSeparator2";
            this.toolStripSeparator2.Size=new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image=Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonDelete.ImageTransparentColor=System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name="m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size=new System.Drawing.Size(28, 28);
            // 
            // m_treeViewRout
            // 
            this.m_treeViewRout.AllowDrop=true;
            this.m_treeViewRout.CheckBoxes=true;
            this.m_treeViewRout.Dock=System.Windows.Forms.DockStyle.Fill;
            this.m_treeViewRout.HideSelection=false;
            this.m_treeViewRout.Location=new System.Drawing.Point(0, 0);
            this.m_treeViewRout.Name="m_treeViewRout";
            this.m_treeViewRout.SelectedNodes=((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("m_treeViewRout.SelectedNodes")));
            this.m_treeViewRout.Size=new System.Drawing.Size(269, 154);
            this.m_treeViewRout.TabIndex=1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock=System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location=new System.Drawing.Point(0, 31);
            this.splitContainer1.Name="splitContainer1";
            this.splitContainer1.Orientation=System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.m_treeViewRout);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll=true;
            this.splitContainer1.Panel2.Controls.Add(this.m_checkBoxSRSSpeed);
            this.splitContainer1.Panel2.Controls.Add(this.m_groupBoxCamera);
            this.splitContainer1.Panel2.Controls.Add(this.m_groupBoxSRSOption);
            this.splitContainer1.Size=new System.Drawing.Size(269, 505);
            this.splitContainer1.SplitterDistance=154;
            this.splitContainer1.TabIndex=10;
            // 
            // m_checkBoxSRSSpeed
            // 
            this.m_checkBoxSRSSpeed.AutoSize=true;
            this.m_checkBoxSRSSpeed.BackColor=System.Drawing.Color.Transparent;
            this.m_checkBoxSRSSpeed.InformationMode=SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxSRSSpeed.InformationText="";
            this.m_checkBoxSRSSpeed.Location=new System.Drawing.Point(9, 166);
            this.m_checkBoxSRSSpeed.Name="m_checkBoxSRSSpeed";
            this.m_checkBoxSRSSpeed.Size=new System.Drawing.Size(72, 16);
            this.m_checkBoxSRSSpeed.TabIndex=3;
            this.m_checkBoxSRSSpeed.Text="SRSSpeed";
            this.m_checkBoxSRSSpeed.UseVisualStyleBackColor=true;
            // 
            // m_groupBoxCamera
            // 
            this.m_groupBoxCamera.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
						|System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxCamera.BackColor=System.Drawing.Color.Transparent;
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxAltitude);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxTilt);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxHeading);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxLatitude);
            this.m_groupBoxCamera.Controls.Add(this.m_textBoxLongitude);
            this.m_groupBoxCamera.Controls.Add(this.m_labelTilt);
            this.m_groupBoxCamera.Controls.Add(this.m_labelHeading);
            this.m_groupBoxCamera.Controls.Add(this.m_labelAltitude);
            this.m_groupBoxCamera.Controls.Add(this.m_labelLatitude);
            this.m_groupBoxCamera.Controls.Add(this.m_labelLongitude);
            this.m_groupBoxCamera.Location=new System.Drawing.Point(3, 3);
            this.m_groupBoxCamera.MinimumSize=new System.Drawing.Size(200, 130);
            this.m_groupBoxCamera.Name="m_groupBoxCamera";
            this.m_groupBoxCamera.Size=new System.Drawing.Size(263, 156);
            this.m_groupBoxCamera.TabIndex=2;
            this.m_groupBoxCamera.TabStop=false;
            this.m_groupBoxCamera.Text="Camera Setting";
            // 
            // m_textBoxAltitude
            // 
            this.m_textBoxAltitude.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
						|System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxAltitude.DecimalDigits=15;
            this.m_textBoxAltitude.Location=new System.Drawing.Point(81, 74);
            this.m_textBoxAltitude.Name="m_textBoxAltitude";
            this.m_textBoxAltitude.Size=new System.Drawing.Size(176, 21);
            this.m_textBoxAltitude.TabIndex=5;
            this.m_textBoxAltitude.TextAlign=System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxAltitude.Value=((double)(0));
            // 
            // m_textBoxTilt
            // 
            this.m_textBoxTilt.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
						|System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTilt.DecimalDigits=15;
            this.m_textBoxTilt.Location=new System.Drawing.Point(81, 128);
            this.m_textBoxTilt.Name="m_textBoxTilt";
            this.m_textBoxTilt.Size=new System.Drawing.Size(176, 21);
            this.m_textBoxTilt.TabIndex=9;
            this.m_textBoxTilt.TextAlign=System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTilt.Value=((double)(0));
            // 
            // m_textBoxHeading
            // 
            this.m_textBoxHeading.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
						|System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxHeading.DecimalDigits=15;
            this.m_textBoxHeading.Location=new System.Drawing.Point(81, 101);
            this.m_textBoxHeading.Name="m_textBoxHeading";
            this.m_textBoxHeading.Size=new System.Drawing.Size(176, 21);
            this.m_textBoxHeading.TabIndex=7;
            this.m_textBoxHeading.TextAlign=System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxHeading.Value=((double)(0));
            // 
            // m_textBoxLatitude
            // 
            this.m_textBoxLatitude.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
						|System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLatitude.DecimalDigits=15;
            this.m_textBoxLatitude.Location=new System.Drawing.Point(81, 47);
            this.m_textBoxLatitude.Name="m_textBoxLatitude";
            this.m_textBoxLatitude.Size=new System.Drawing.Size(176, 21);
            this.m_textBoxLatitude.TabIndex=3;
            this.m_textBoxLatitude.TextAlign=System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLatitude.Value=((double)(0));
            // 
            // m_textBoxLongitude
            // 
            this.m_textBoxLongitude.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
						|System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLongitude.DecimalDigits=15;
            this.m_textBoxLongitude.Location=new System.Drawing.Point(81, 20);
            this.m_textBoxLongitude.Name="m_textBoxLongitude";
            this.m_textBoxLongitude.Size=new System.Drawing.Size(176, 21);
            this.m_textBoxLongitude.TabIndex=1;
            this.m_textBoxLongitude.TextAlign=System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLongitude.Value=((double)(0));
            // 
            // m_labelTilt
            // 
            this.m_labelTilt.AutoSize=true;
            this.m_labelTilt.BackColor=System.Drawing.Color.Transparent;
            this.m_labelTilt.Location=new System.Drawing.Point(10, 131);
            this.m_labelTilt.Name="m_labelTilt";
            this.m_labelTilt.Size=new System.Drawing.Size(35, 12);
            this.m_labelTilt.TabIndex=8;
            this.m_labelTilt.Text="Tilt:";
            // 
            // m_labelHeading
            // 
            this.m_labelHeading.AutoSize=true;
            this.m_labelHeading.BackColor=System.Drawing.Color.Transparent;
            this.m_labelHeading.Location=new System.Drawing.Point(10, 104);
            this.m_labelHeading.Name="m_labelHeading";
            this.m_labelHeading.Size=new System.Drawing.Size(53, 12);
            this.m_labelHeading.TabIndex=6;
            this.m_labelHeading.Text="Heading:";
            // 
            // m_labelAltitude
            // 
            this.m_labelAltitude.AutoSize=true;
            this.m_labelAltitude.BackColor=System.Drawing.Color.Transparent;
            this.m_labelAltitude.Location=new System.Drawing.Point(10, 77);
            this.m_labelAltitude.Name="m_labelAltitude";
            this.m_labelAltitude.Size=new System.Drawing.Size(59, 12);
            this.m_labelAltitude.TabIndex=4;
            this.m_labelAltitude.Text="Altitude:";
            // 
            // m_labelLatitude
            // 
            this.m_labelLatitude.AutoSize=true;
            this.m_labelLatitude.BackColor=System.Drawing.Color.Transparent;
            this.m_labelLatitude.Location=new System.Drawing.Point(10, 50);
            this.m_labelLatitude.Name="m_labelLatitude";
            this.m_labelLatitude.Size=new System.Drawing.Size(59, 12);
            this.m_labelLatitude.TabIndex=2;
            this.m_labelLatitude.Text="Latitude:";
            // 
            // m_labelLongitude
            // 
            this.m_labelLongitude.AutoSize=true;
            this.m_labelLongitude.BackColor=System.Drawing.Color.Transparent;
            this.m_labelLongitude.Location=new System.Drawing.Point(10, 23);
            this.m_labelLongitude.Name="m_labelLongitude";
            this.m_labelLongitude.Size=new System.Drawing.Size(65, 12);
            this.m_labelLongitude.TabIndex=0;
            this.m_labelLongitude.Text="Longitude:";
            // 
            // m_groupBoxSRSOption
            // 
            this.m_groupBoxSRSOption.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
						|System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSRSOption.BackColor=System.Drawing.Color.Transparent;
            this.m_groupBoxSRSOption.Controls.Add(this.m_textBoxStopTimeLength);
            this.m_groupBoxSRSOption.Controls.Add(this.m_comboBoxStopTimeLengthUnit);
            this.m_groupBoxSRSOption.Controls.Add(this.m_textBoxStopSpeed);
            this.m_groupBoxSRSOption.Controls.Add(this.m_labelStopSpeed);
            this.m_groupBoxSRSOption.Controls.Add(this.m_labelStopTimeLength);
            this.m_groupBoxSRSOption.Controls.Add(this.m_comboBoxStopSpeedUnit);
            this.m_groupBoxSRSOption.Location=new System.Drawing.Point(3, 165);
            this.m_groupBoxSRSOption.MinimumSize=new System.Drawing.Size(200, 75);
            this.m_groupBoxSRSOption.Name="m_groupBoxSRSOption";
            this.m_groupBoxSRSOption.Size=new System.Drawing.Size(263, 76);
            this.m_groupBoxSRSOption.TabIndex=4;
            this.m_groupBoxSRSOption.TabStop=false;
            // 
            // m_textBoxStopTimeLength
            // 
            this.m_textBoxStopTimeLength.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
						|System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxStopTimeLength.DecimalDigits=6;
            this.m_textBoxStopTimeLength.Location=new System.Drawing.Point(81, 47);
            this.m_textBoxStopTimeLength.MinValue=((double)(0));
            this.m_textBoxStopTimeLength.Name="m_textBoxStopTimeLength";
            this.m_textBoxStopTimeLength.RangeType=SuperMap.Desktop.RangeType.Minimum;
            this.m_textBoxStopTimeLength.Size=new System.Drawing.Size(121, 21);
            this.m_textBoxStopTimeLength.TabIndex=4;
            this.m_textBoxStopTimeLength.TextAlign=System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStopTimeLength.Value=((double)(0));
            // 
            // m_comboBoxStopTimeLengthUnit
            // 
            this.m_comboBoxStopTimeLengthUnit.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStopTimeLengthUnit.AutoDropDownHeight=false;
            this.m_comboBoxStopTimeLengthUnit.AutoDropDownWidth=false;
            this.m_comboBoxStopTimeLengthUnit.BackColor=System.Drawing.SystemColors.Control;
            this.m_comboBoxStopTimeLengthUnit.DrawMode=System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxStopTimeLengthUnit.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStopTimeLengthUnit.FormattingEnabled=true;
            this.m_comboBoxStopTimeLengthUnit.Information="";
            this.m_comboBoxStopTimeLengthUnit.Location=new System.Drawing.Point(208, 46);
            this.m_comboBoxStopTimeLengthUnit.Name="m_comboBoxStopTimeLengthUnit";
            this.m_comboBoxStopTimeLengthUnit.Size=new System.Drawing.Size(48, 22);
            this.m_comboBoxStopTimeLengthUnit.TabIndex=5;
            // 
            // m_textBoxStopSpeed
            // 
            this.m_textBoxStopSpeed.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
						|System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxStopSpeed.DecimalDigits=6;
            this.m_textBoxStopSpeed.Location=new System.Drawing.Point(81, 20);
            this.m_textBoxStopSpeed.MinValue=((double)(0));
            this.m_textBoxStopSpeed.Name="m_textBoxStopSpeed";
            this.m_textBoxStopSpeed.RangeType=SuperMap.Desktop.RangeType.Minimum_Include;
            this.m_textBoxStopSpeed.Size=new System.Drawing.Size(121, 21);
            this.m_textBoxStopSpeed.TabIndex=1;
            this.m_textBoxStopSpeed.Text="100";
            this.m_textBoxStopSpeed.TextAlign=System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStopSpeed.Value=((double)(100));
            // 
            // m_labelStopSpeed
            // 
            this.m_labelStopSpeed.AutoSize=true;
            this.m_labelStopSpeed.BackColor=System.Drawing.Color.Transparent;
            this.m_labelStopSpeed.Location=new System.Drawing.Point(10, 23);
            this.m_labelStopSpeed.Name="m_labelStopSpeed";
            this.m_labelStopSpeed.Size=new System.Drawing.Size(65, 12);
            this.m_labelStopSpeed.TabIndex=0;
            this.m_labelStopSpeed.Text="StopSpeed:";
            // 
            // m_labelStopTimeLength
            // 
            this.m_labelStopTimeLength.AutoSize=true;
            this.m_labelStopTimeLength.BackColor=System.Drawing.Color.Transparent;
            this.m_labelStopTimeLength.Location=new System.Drawing.Point(10, 49);
            this.m_labelStopTimeLength.Name="m_labelStopTimeLength";
            this.m_labelStopTimeLength.Size=new System.Drawing.Size(47, 12);
            this.m_labelStopTimeLength.TabIndex=3;
            this.m_labelStopTimeLength.Text="StopTL:";
            // 
            // m_comboBoxStopSpeedUnit
            // 
            this.m_comboBoxStopSpeedUnit.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStopSpeedUnit.AutoDropDownHeight=false;
            this.m_comboBoxStopSpeedUnit.AutoDropDownWidth=false;
            this.m_comboBoxStopSpeedUnit.BackColor=System.Drawing.SystemColors.Control;
            this.m_comboBoxStopSpeedUnit.DrawMode=System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxStopSpeedUnit.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStopSpeedUnit.FormattingEnabled=true;
            this.m_comboBoxStopSpeedUnit.Information="";
            this.m_comboBoxStopSpeedUnit.Location=new System.Drawing.Point(208, 20);
            this.m_comboBoxStopSpeedUnit.Name="m_comboBoxStopSpeedUnit";
            this.m_comboBoxStopSpeedUnit.Size=new System.Drawing.Size(48, 22);
            this.m_comboBoxStopSpeedUnit.TabIndex=2;
            // 
            // _ControlSceneRouteManager
            // 
            this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll=true;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.m_toolStripRoute);
            this.Name="_ControlSceneRouteManager";
            this.Size=new System.Drawing.Size(269, 536);
            this.m_contextMenuStripSceneRoute.ResumeLayout(false);
            this.m_contextMenuStripSceneRouteStop.ResumeLayout(false);
            this.m_toolStripRoute.ResumeLayout(false);
            this.m_toolStripRoute.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.m_groupBoxCamera.ResumeLayout(false);
            this.m_groupBoxCamera.PerformLayout();
            this.m_groupBoxSRSOption.ResumeLayout(false);
            this.m_groupBoxSRSOption.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 变量声明
        private MultiSelectTreeView m_treeViewRout;
        private ContextMenuStrip m_contextMenuStripSceneRoute;
        private ToolStripMenuItem m_toolStripMenuItemSRRename;
        private ToolStripMenuItem m_toolStripMenuItemRouteEditStops;
        private ContextMenuStrip m_contextMenuStripSceneRouteStop;
        private ToolStripMenuItem m_ToolStripMenuItemSelectAll;
        private ToolStripMenuItem m_ToolStripMenuItemSelectInvert;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem m_ToolStripMenuItemRemoveSRSSpeed;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem m_toolStripMenuItemStopEditStop;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem m_toolStripMenuItemSRSRename;
        private ToolStripMenuItem m_toolStripMenuItemSRSDelete;
        private UIToolStrip m_toolStripRoute;
        private ToolStripMenuItem m_ToolStripMenuItemRoutePlay;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem m_ToolStripMenuItemPlayFromStop;
        private ToolStripMenuItem m_ToolStripMenuItemGoto;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem m_toolStripMenuItemSRDelete;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton m_toolStripMenuItemNewStop;
	    private ToolStripButton m_toolStripMenuItemModifyStop;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_toolStripMenuItemMousePickSRS;
        private ToolStripButton m_toolStripMenuItemModifySRS;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton m_toolStripButtonDelete;
        private SplitContainer splitContainer1;
        private UICheckBox m_checkBoxSRSSpeed;
        private UIGroupBox m_groupBoxCamera;
        private TextBoxNumeric m_textBoxAltitude;
        private TextBoxNumeric m_textBoxTilt;
        private TextBoxNumeric m_textBoxHeading;
        private TextBoxNumeric m_textBoxLatitude;
        private TextBoxNumeric m_textBoxLongitude;
        private UILabel m_labelTilt;
        private UILabel m_labelHeading;
        private UILabel m_labelAltitude;
        private UILabel m_labelLatitude;
        private UILabel m_labelLongitude;
        private UIGroupBox m_groupBoxSRSOption;
        private TextBoxNumeric m_textBoxStopTimeLength;
        private UIComboBox m_comboBoxStopTimeLengthUnit;
        private TextBoxNumeric m_textBoxStopSpeed;
        private UILabel m_labelStopSpeed;
        private UILabel m_labelStopTimeLength;
        private UIComboBox m_comboBoxStopSpeedUnit;
        #endregion
    }
}
