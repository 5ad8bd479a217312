/*
 * A WinForms control that shows one layer as a row in a scale-grading tree: a visibility icon, a
 * layer-type image, the layer caption, and two dropdowns for the minimum and maximum visible
 * scale. Every value is read from and written back to one MapGradingLayerParams object, and the
 * candidate scales come from the owning tree's Scales collection. The two dropdowns constrain each
 * other: the minimum list offers only scales below the current maximum, the maximum list only
 * scales above the current minimum, and a change in one rebuilds the other. SelectedIndexChanged
 * handlers are detached while items are rebuilt, so setting a selection from code does not start
 * another round of cross-updates. Most methods catch exceptions and send the stack trace to the
 * active application's output instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using System.Resources;
using ComboBoxItem = SuperMap.Desktop.UI.ComboBoxItem;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 专题图图层节点控件。
    /// </summary>
    public class _MapGradingLayerNode : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="tree">专题图图层树对象。</param>
        /// <param name="layerParams">专题图图层参数对象。</param>
        public _MapGradingLayerNode(_MapGradingTree tree, MapGradingLayerParams layerParams)
        {
            // The dropdowns, icons and name are filled from the given parameters.
            InitializeComponent();

            // The tree and the parameters must be stored before InitializeLayerNode runs, because
            // building the scale lists reads both of them.
            m_mapGradingTree = tree;
            m_layerParams = layerParams;
            this.m_isVisible = true;
            // The Map setter can only be used after construction, so the layer-type image is built
            // while m_map still holds its default value.
            InitializeLayerNode();
        }

        /// <summary>
        /// 构造函数，创建专题图图层节点控件。
        /// </summary>
        /// <param name="tree">专题图图层树。</param>
        /// <param name="layer">与节点对应的图层。</param>
        public _MapGradingLayerNode(_MapGradingTree tree, SuperMap.Mapping.Layer layer)
        {
            InitializeComponent();

            m_isVisible = true;
            m_mapGradingTree = tree;
            // The parameters start from the layer's own visible-scale range and visibility, so the
            // dropdowns first show the layer's current settings.
            m_layerParams = new MapGradingLayerParams(layer);
            m_layerParams.MinScale = m_layerParams.Layer.MinVisibleScale;
            m_layerParams.MaxScale = m_layerParams.Layer.MaxVisibleScale;
            m_layerParams.Visible = m_layerParams.Layer.IsVisible;
            InitializeLayerNode();
        }

        /// <summary>
        /// 设置地图。
        /// </summary>
        public SuperMap.Mapping.Map Map
        {
            // Only the reference is stored; the layer-type image built at construction is not
            // rebuilt here.
            set
            {
                this.m_map = value;
            }
        }

        /// <summary>
        /// 更新最大最小比例尺下拉框。
        /// </summary>
        public void UpdateScalesControls()
        {
            // The minimum list is built first and is filtered by the current MaxScale. If its own
            // default is not found, it resets MinScale to 0, and that reset value is what filters
            // the maximum list built next.
            UpdateMinScalesCombobox(m_layerParams.MinScale);
            UpdateMaxScalesCombobox(m_layerParams.MaxScale);
        }
        /// <summary>
        /// Layer Params 对象。
        /// </summary>
        public MapGradingLayerParams LayerParams
        {
            get
            {
                return m_layerParams;
            }
        }

        /// <summary>
        /// 节点是否可见。
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return m_isVisible;
            }
            set
            {
                // This is a separate flag: it does not read or change m_layerParams.Visible or the
                // visibility icon.
                m_isVisible = value;
            }
        }

        /// <summary>
        /// 更新比例尺下拉框中的指定比例尺项。
        /// </summary>
        /// <param name="oldScale">原始比例尺</param>
        /// <param name="newScale">新比例尺</param>
        /// <param name="caption">比例尺项名称</param>
        public void UpateSpecifiedScale(double oldScale, double newScale, string caption)
        {
            // Both handlers are detached so that replacing items and restoring the selections
            // below do not rebuild the opposite list.
            try
            {
                m_comboBoxMinScale.SelectedIndexChanged -= new EventHandler(m_comboBoxMinScale_SelectedIndexChanged);
                m_comboBoxMaxScale.SelectedIndexChanged -= new EventHandler(m_comboBoxMaxScale_SelectedIndexChanged);
                double scale = 0;
                int selectedIndex = m_comboBoxMinScale.SelectedIndex;
                // The loop starts at 1 because index 0 is always the unlimited placeholder with
                // value 0, which must not be replaced.
                for (int i = 1; i < m_comboBoxMinScale.Items.Count; i++)
                {
                    scale = Convert.ToDouble((m_comboBoxMinScale.Items[i] as ComboBoxItem).Data);
                    // An item counts as a match when _Toolkit.IsZero accepts the difference
                    // between its value and oldScale.
                    if (_Toolkit.IsZero(oldScale - scale))
                    {
                        m_comboBoxMinScale.Items.RemoveAt(i);
                        ComboBoxItem item = new ComboBoxItem(newScale, caption);
                        // The new item goes in at the same index, so the list order and the saved
                        // selected index stay valid.
                        m_comboBoxMinScale.Items.Insert(i, item);
                        //若用户选择最小比例尺，则更新下拉框中的比例尺值
                        if (i == selectedIndex)
                        {
                            // The parameters follow the new value only when the replaced item was
                            // the selected one; otherwise MinScale is left as it was.
                            m_layerParams.MinScale = newScale;
                        }
                        // Only the first matching item is replaced.
                        break;
                    }
                }

                // Removing the selected item clears the selection, so the saved index is set
                // again, which selects the new item at the same position.
                m_comboBoxMinScale.SelectedIndex = selectedIndex;

                selectedIndex = m_comboBoxMaxScale.SelectedIndex;
                for (int i = 1; i < m_comboBoxMaxScale.Items.Count; i++)
                {
                    scale = Convert.ToDouble((m_comboBoxMaxScale.Items[i] as ComboBoxItem).Data);
                    if (_Toolkit.IsZero(oldScale - scale))
                    {
                        m_comboBoxMaxScale.Items.RemoveAt(i);
                        ComboBoxItem item = new ComboBoxItem(newScale, caption);
                        m_comboBoxMaxScale.Items.Insert(i, item);
                        //若用户选择最大比例尺，则更新下拉框中的比例尺值
                        if (i == selectedIndex)
                        {
                            m_layerParams.MaxScale = newScale;
                        }
                        break;
                    }
                }

                m_comboBoxMaxScale.SelectedIndex = selectedIndex;
            }
            catch (Exception ex)
            {
                // Errors are written to the output and the method returns normally; the finally
                // block still reattaches both handlers.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_comboBoxMinScale.SelectedIndexChanged += new EventHandler(m_comboBoxMinScale_SelectedIndexChanged);
                m_comboBoxMaxScale.SelectedIndexChanged += new EventHandler(m_comboBoxMaxScale_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// 初始化专题图图层节点控件。
        /// </summary>
        private void InitializeLayerNode()
        {
            try
            {
                UpdateScalesControls();
                SetVisibleIcon();
                // The image depends on the layer, the current map and the control's background
                // colour.
                m_pictureBoxLayerType.Image = ImageBuilder.BuildImage(m_layerParams.Layer, m_map, BackColor);
                m_labelLayerName.Text = m_layerParams.Layer.Caption;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新最小比例尺下拉框。
        /// </summary>
        /// <param name="defaultScale">默认比例尺。</param> 
        private void UpdateMinScalesCombobox(double defaultScale)
        {
            try
            {
                // Without detaching, Clear and the selection below would fire the handler, and
                // that handler rebuilds the maximum list.
                m_comboBoxMinScale.SelectedIndexChanged -= new EventHandler(m_comboBoxMinScale_SelectedIndexChanged);
                m_comboBoxMinScale.Items.Clear();
                // Index 0 always holds value 0, which stands for no lower limit; its text comes
                // from a resource string.
                ComboBoxItem item = new ComboBoxItem(0, SuperMap.Desktop.Properties.MapViewResources.String_MapGrading_MinScale);
                m_comboBoxMinScale.Items.Add(item);
                foreach (KeyValuePair<double, string> pair in m_mapGradingTree.Scales)
                {
                    // A MaxScale of 0 means no upper limit, so every scale is listed; otherwise
                    // only scales strictly below it are listed. For example, with Scales 0.0001,
                    // 0.0002 and 0.0005 and a MaxScale of 0.0005, the list holds the placeholder,
                    // 0.0001 and 0.0002.
                    if (m_layerParams.MaxScale == 0 || ((pair.Key - m_layerParams.MaxScale) < 0))
                    {
                        item = new ComboBoxItem(pair.Key, pair.Value);
                        m_comboBoxMinScale.Items.Add(item);
                    }
                }

                double scale;
                foreach (object scaleItem in m_comboBoxMinScale.Items)
                {
                    scale = Convert.ToDouble((scaleItem as ComboBoxItem).Data);
                    // A defaultScale of 0 matches the placeholder at index 0.
                    if (_Toolkit.IsZero(scale - defaultScale))
                    {
                        m_comboBoxMinScale.SelectedItem = scaleItem;
                        break;
                    }
                }

                // The default was not in the filtered list. With the example above, a default of
                // 0.0005 is excluded, so the placeholder is selected and MinScale falls back to 0.
                if (m_comboBoxMinScale.SelectedItem == null)
                {
                    //选择<比例尺无限小>
                    this.m_comboBoxMinScale.SelectedIndex = 0;
                    m_layerParams.MinScale = 0;
                }

                // The handler is attached again only after the list and the selection are
                // complete.
                m_comboBoxMinScale.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMinScale_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新最大比例尺下拉框。
        /// </summary>
        /// <param name="defaultScale">默认比例尺。</param>
        private void UpdateMaxScalesCombobox(double defaultScale)
        {
            try
            {
                m_comboBoxMaxScale.SelectedIndexChanged -= new EventHandler(m_comboBoxMaxScale_SelectedIndexChanged);
                m_comboBoxMaxScale.Items.Clear();

                // Index 0 always holds value 0, which stands for no upper limit.
                ComboBoxItem item = new ComboBoxItem(0, SuperMap.Desktop.Properties.MapViewResources.String_MapGrading_MaxScale);
                m_comboBoxMaxScale.Items.Add(item);
                foreach (KeyValuePair<double, string> pair in m_mapGradingTree.Scales)
                {
                    // Only scales strictly greater than MinScale are listed. A MinScale of 0 keeps
                    // every positive scale. With a MinScale of 0.0002 and the scales above, only
                    // 0.0005 follows the placeholder.
                    if ((pair.Key - m_layerParams.MinScale) > 0)
                    {
                        item = new ComboBoxItem(pair.Key, pair.Value);
                        m_comboBoxMaxScale.Items.Add(item);
                    }
                }

                double scale;
                foreach (object scaleItem in m_comboBoxMaxScale.Items)
                {
                    scale = Convert.ToDouble((scaleItem as ComboBoxItem).Data);
                    // A defaultScale of 0 matches the placeholder at index 0.
                    if (_Toolkit.IsZero(scale - defaultScale))
                    {
                        m_comboBoxMaxScale.SelectedItem = scaleItem;
                        break;
                    }
                }

                // If the previous maximum is no longer above the minimum, it is dropped here, and
                // MaxScale becomes 0, meaning unlimited.
                if (m_comboBoxMaxScale.SelectedItem == null)
                {
                    //选择<比例尺无限大>
                    this.m_comboBoxMaxScale.SelectedIndex = 0;
                    m_layerParams.MaxScale = 0;
                }

                m_comboBoxMaxScale.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMaxScale_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 可见性图标单击事件。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">数据。</param>
        private void m_pictureBoxVisible_Click(object sender, EventArgs e)
        {
            // Only the parameter object is toggled here; the layer itself is not changed by this
            // control.
            m_layerParams.Visible = !m_layerParams.Visible;
            SetVisibleIcon();
        }

        /// <summary>
        /// 选择最小比例尺。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">数据。</param>
        private void m_comboBoxMinScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // When nothing is selected, the value stays 0 and is treated as unlimited.
                double value = 0;
                ComboBoxItem item = m_comboBoxMinScale.SelectedItem as ComboBoxItem;
                if (item != null)
                {
                    value = Convert.ToDouble(item.Data);
                }
                // MinScale must be set before the maximum list is rebuilt, because that list is
                // filtered by it.
                m_layerParams.MinScale = value;

                // The current maximum is passed on as the default so that it stays selected
                // whenever it is still above the new minimum.
                double maxScale = 0;
                if (m_comboBoxMaxScale.SelectedItem != null)
                {
                    maxScale = Convert.ToDouble((m_comboBoxMaxScale.SelectedItem as ComboBoxItem).Data);
                }
                UpdateMaxScalesCombobox(maxScale);

                // After the rebuild there is a selection, either the kept maximum or the
                // placeholder, so MaxScale matches what the maximum dropdown shows.
                m_layerParams.MaxScale = Convert.ToDouble((m_comboBoxMaxScale.SelectedItem as ComboBoxItem).Data);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择最大比例尺。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">数据。</param>
        private void m_comboBoxMaxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                double value = 0;
                ComboBoxItem item = m_comboBoxMaxScale.SelectedItem as ComboBoxItem;

                if (item != null)
                {
                    value = Convert.ToDouble(item.Data);
                }
                // MaxScale must be set before the minimum list is rebuilt, because that list is
                // filtered by it.
                m_layerParams.MaxScale = value;

                // The current minimum is kept as the default; if it is no longer below the new
                // maximum, the rebuild falls back to the placeholder and 0.
                double minScale = 0;
                if (m_comboBoxMinScale.SelectedItem != null)
                {
                    minScale = Convert.ToDouble((m_comboBoxMinScale.SelectedItem as ComboBoxItem).Data);
                }
                UpdateMinScalesCombobox(minScale);

                // MinScale is read back from the rebuilt list so that it matches the selection in
                // the minimum dropdown.
                m_layerParams.MinScale = Convert.ToDouble((m_comboBoxMinScale.SelectedItem as ComboBoxItem).Data);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 点击最小比例尺下拉列表框时调用该方法。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">数据。</param>
        private void m_comboBoxMinScale_DropDown(object sender, EventArgs e)
        {
            // Opening the minimum dropdown reruns the maximum handler, which rebuilds the minimum
            // list from the current parameters before it is shown; the handler does not use
            // sender.
            m_comboBoxMaxScale_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// 点击最大比例尺下拉列表框时调用该方法。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">数据。</param>
        private void m_comboBoxMaxScale_DropDown(object sender, EventArgs e)
        {
            // Opening the maximum dropdown reruns the minimum handler, which rebuilds the maximum
            // list from the current parameters before it is shown.
            m_comboBoxMinScale_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// 设置可见性图标。
        /// </summary>
        private void SetVisibleIcon()
        {
            try
            {
                if (m_layerParams.Visible)
                {
                    // The icons come from an image list shared on _MapGradingTree and are looked
                    // up by the keys "Visible" and "UnVisible".
                    m_pictureBoxVisible.Image = _MapGradingTree.VisiableIcons.Images["Visible"];
                }
                else
                {
                    m_pictureBoxVisible.Image = _MapGradingTree.VisiableIcons.Images["UnVisible"];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when it is not null and disposal comes
            // from Dispose rather than a finalizer; the base class then disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// 图片框 PictureBox，显示图层的可见性图标。
        /// </summary>
        private System.Windows.Forms.PictureBox m_pictureBoxVisible;
        /// <summary>
        /// 图片框 PictureBox，显示图层类型
        /// </summary>
        private System.Windows.Forms.PictureBox m_pictureBoxLayerType;
        /// <summary>
        /// 最小比例尺范围
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxMinScale;
        /// <summary>
        /// 最大比例尺范围
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxMaxScale;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Label 控件，显示图层名称
        /// </summary>
        private System.Windows.Forms.Label m_labelLayerName;

        /// <summary>
        /// 所有专题图图层。
        /// </summary>
        private _MapGradingTree m_mapGradingTree;
        /// <summary>
        /// 关联的地图对象。
        /// </summary>
        private SuperMap.Mapping.Map m_map;
        /// <summary>
        /// 节点是否可见
        /// </summary>
        private bool m_isVisible = true;
        /// <summary>
        /// 专题图图层节点参数类。
        /// </summary>
        private MapGradingLayerParams m_layerParams;

        /// <summary>
        /// 初始化节点控件。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pictureBoxVisible = new System.Windows.Forms.PictureBox();
            this.m_pictureBoxLayerType = new System.Windows.Forms.PictureBox();
            this.m_comboBoxMinScale = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxMaxScale = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelLayerName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxLayerType)).BeginInit();
            this.SuspendLayout();

            this.m_pictureBoxVisible.Location = new System.Drawing.Point(18, 3);
            this.m_pictureBoxVisible.Margin = new Padding(0);
            this.m_pictureBoxVisible.Name = "m_pictureBoxVisible";
            this.m_pictureBoxVisible.Size = new System.Drawing.Size(16, 16);
            this.m_pictureBoxVisible.TabIndex = 0;
            this.m_pictureBoxVisible.TabStop = false;
            this.m_pictureBoxVisible.Click += new System.EventHandler(this.m_pictureBoxVisible_Click);

            this.m_pictureBoxLayerType.Location = new System.Drawing.Point(35, 3);
            this.m_pictureBoxLayerType.Margin = new Padding(0);
            this.m_pictureBoxLayerType.Name = "m_pictureBoxLayerType";
            this.m_pictureBoxLayerType.Size = new System.Drawing.Size(16, 16);
            this.m_pictureBoxLayerType.TabIndex = 0;
            this.m_pictureBoxLayerType.TabStop = false;

            //
            // comboBoxMinScale
            //
            this.m_comboBoxMinScale.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMinScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMinScale.FormattingEnabled = true;
            this.m_comboBoxMinScale.Location = new System.Drawing.Point(167, 1);
            this.m_comboBoxMinScale.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.m_comboBoxMinScale.Name = "m_comboBoxMinScale";
            this.m_comboBoxMinScale.Size = new System.Drawing.Size(136, 20);
            this.m_comboBoxMinScale.TabIndex = 1;
            this.m_comboBoxMinScale.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMinScale_SelectedIndexChanged);
            this.m_comboBoxMinScale.DropDown += new System.EventHandler(this.m_comboBoxMinScale_DropDown);

            //
            // comboBoxMaxScale
            //
            this.m_comboBoxMaxScale.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMaxScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMaxScale.FormattingEnabled = true;
            this.m_comboBoxMaxScale.Location = new System.Drawing.Point(305, 1);
            this.m_comboBoxMaxScale.Margin = new System.Windows.Forms.Padding(0);
            this.m_comboBoxMaxScale.Name = "m_comboBoxMaxScale";
            this.m_comboBoxMaxScale.Size = new System.Drawing.Size(136, 20);
            this.m_comboBoxMaxScale.TabIndex = 2;
            this.m_comboBoxMaxScale.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMaxScale_SelectedIndexChanged);
            this.m_comboBoxMaxScale.DropDown += new System.EventHandler(this.m_comboBoxMaxScale_DropDown);

            //
            // m_labelLayerName
            //
            this.m_labelLayerName.AutoEllipsis = true;
            this.m_labelLayerName.BackColor = System.Drawing.SystemColors.Window;
            this.m_labelLayerName.Location = new System.Drawing.Point(54, 4);
            this.m_labelLayerName.Name = "m_labelLayerName";
            this.m_labelLayerName.Size = new System.Drawing.Size(110, 12);
            this.m_labelLayerName.TabIndex = 0;
            this.m_labelLayerName.Text = "label1";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.m_labelLayerName);
            this.Controls.Add(this.m_comboBoxMaxScale);
            this.Controls.Add(this.m_comboBoxMinScale);
            this.Controls.Add(this.m_pictureBoxLayerType);
            this.Controls.Add(this.m_pictureBoxVisible);
            this.Margin = new Padding(0);
            this.Name = "_MapGradingLayerNode";
            this.Size = new System.Drawing.Size(441, 22);

            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxLayerType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
