/*
 * Hosts one texture-manager control per scene window and shows the one that belongs to the active
 * scene. The main form's MdiChildActivate event, subscribed through a weak handler, reassigns
 * CurrentFormScene from the active form. The setter moves the ActiveLayer3DsChanged subscription
 * to the new scene, looks up or creates that scene's manager in m_managers, and docks it as the
 * only child. When the scene's active layers change, the current manager receives them. When a
 * scene form closes without being cancelled, its manager entry is dropped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 材质管理器容器控件
    /// </summary>
    public class _ControlTextureManagerContainer : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// 材质管理器
        /// </summary>
        private _TextureManagers m_managers;

        /// <summary>
        /// Scene whose manager is shown; null when the active form is not a scene window.
        /// </summary>
        private IFormScene m_currentFormScene;

        private _ControlTextureManager m_currentManager;

        /// <summary>
        /// Holds the activation delegate that the weak handler wraps, keeping a reference to it for
        /// the lifetime of this control.
        /// </summary>
        private EventHandler WeakEventDelegate;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 构造函数
        /// </summary>
        public _ControlTextureManagerContainer()
        {
            InitializeComponent();
            m_managers = new _TextureManagers();
            // Without a main form no activation event is hooked, so CurrentFormScene stays null
            // until it is set directly.
            if (Application.ActiveApplication != null && Application.ActiveApplication.MainForm != null)
            {                
                // Called once directly so that a scene already active at construction gets its
                // manager shown right away.
                this._ControlTextureManagerContainer_MdiChildActivate(null, null);

                WeakEventDelegate = new EventHandler(this._ControlTextureManagerContainer_MdiChildActivate);
                WeakEventHandler weak = new WeakEventHandler(this.WeakEventDelegate);
                // The removal code given to the weak handler unsubscribes it from the main form's
                // MdiChildActivate.
                weak.RemoveDelegateCode = new Action<EventHandler>(weakEventHandler =>
                {
                    (Application.ActiveApplication.MainForm as Form).MdiChildActivate -= weakEventHandler;
                });
                (Application.ActiveApplication.MainForm as Form).MdiChildActivate += weak;
            }
        }

        /// <summary>
        /// 当前的材质管理控件
        /// </summary>
        public _ControlTextureManager CurrentManager
        {
            get
            {
                return m_currentManager;
            }
        }

        /// <summary>
        /// 当前的窗口
        /// </summary>
        public IFormScene CurrentFormScene
        {
            get
            {
                return this.m_currentFormScene;
            }
            set
            {
                // Unsubscribed before switching so that only the current scene's layer changes are
                // forwarded to the shown manager.
                if (m_currentFormScene != null)
                {
                    m_currentFormScene.ActiveLayer3DsChanged -= new EventHandler(m_currentFormScene_ActiveLayer3DsChanged);
                }
                m_currentFormScene = value;

                // A non-scene active form empties the container but leaves all managers in
                // m_managers, so a scene shows its existing manager when it is activated again.
                if (value == null)
                {
                    this.Controls.Clear();
                    m_currentManager = null;
                    return;
                }

                m_currentFormScene.ActiveLayer3DsChanged += new EventHandler(m_currentFormScene_ActiveLayer3DsChanged);

                // A null lookup result is treated as "no manager yet for this scene", so one is
                // created, stored and shown.
                _ControlTextureManager manger = m_managers[value];
                if (manger == null)
                {
                    m_managers[value] = new _ControlTextureManager(value);
                    m_currentManager = m_managers[value];
                    this.Controls.Clear();
                    m_currentManager.Dock = DockStyle.Fill;
                    this.Controls.Add(m_currentManager);
                }
                else if (m_currentManager != manger)
                {
                    m_currentManager = manger;
                    this.Controls.Clear();
                    m_currentManager.Dock = DockStyle.Fill;
                    this.Controls.Add(m_currentManager);                    
                }

                (value as Form).FormClosing -= new FormClosingEventHandler(this._ControlTextureManagerContainer_FormClosing);

                // A weak FormClosing handler is attached to this scene form; its removal code
                // unsubscribes it from the same form.
                FormClosingDelegate = new FormClosingEventHandler(this._ControlTextureManagerContainer_FormClosing);
                WeakFormClosingEventHandler weak = new WeakFormClosingEventHandler(FormClosingDelegate);
                weak.RemoveDelegateCode = new Action<FormClosingEventHandler>(weakEventHandler =>
                {
                    (value as Form).FormClosing -= weakEventHandler;
                });
                (value as Form).FormClosing += weak;
            }
        }

        private void m_currentFormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            if (this.m_currentManager != null)
            {
                this.m_currentManager.Layer3Ds = this.m_currentFormScene.ActiveLayer3Ds;
            }
        }

        private FormClosingEventHandler FormClosingDelegate;

        /// <summary>
        /// 窗口被关闭时，更新字典里面的值
        /// </summary>
        private void _ControlTextureManagerContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A cancelled closing leaves the form open, so its manager entry and layer
            // subscription are kept.
            if (!e.Cancel)
            {
                IFormScene form = sender as IFormScene;
                form.ActiveLayer3DsChanged -= new EventHandler(m_currentFormScene_ActiveLayer3DsChanged);

                this.m_managers.Remove(form);
            }
        }

        /// <summary>
        /// Turns the selected tree nodes into layers and hands them to the current manager; errors
        /// are only written to the output window.
        /// </summary>
        private void Layer3DTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this.m_currentManager != null )
                {
                    List<SuperMap.Realspace.Layer3D> layer3Ds = FillLayer3DsList(e.SelectedNodes);
                    this.m_currentManager.Layer3Ds = layer3Ds.ToArray();                    
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _ControlTextureManagerContainer_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                // A non-scene active form yields null, which clears the container through the
                // setter.
                IFormScene form = Application.ActiveForm as IFormScene;
                this.CurrentFormScene = form;                               
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据树节点，填充图层列表
        /// </summary>
        private List<SuperMap.Realspace.Layer3D> FillLayer3DsList(TreeNode[] nodes)
        {
            // Nodes that are not layer tree nodes, or whose data is not a Layer3D, are skipped,
            // and the remaining layers keep the node order. For example, three selected nodes
            // where one holds no Layer3D yield a two-element list; an empty selection yields an
            // empty list.
            List<SuperMap.Realspace.Layer3D> lists = new List<SuperMap.Realspace.Layer3D>();
            foreach (var item in nodes)
            {
                SuperMap.UI.Layer3DsTreeNodeBase layer3DsNode = item as SuperMap.UI.Layer3DsTreeNodeBase;
                if (layer3DsNode != null)
                {
                    SuperMap.Realspace.Layer3D layer3D = layer3DsNode.GetData() as SuperMap.Realspace.Layer3D;
                    if (layer3D != null)
                    {
                        lists.Add(layer3D);
                    }
                }
            }
            return lists;
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // _ControlTextureManagerContainer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Name = "_ControlTextureManagerContainer";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
