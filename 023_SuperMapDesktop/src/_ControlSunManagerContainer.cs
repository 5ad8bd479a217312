/*
 * Hosts one sun-lighting manager panel per scene window and shows the panel of whichever scene
 * window the main form activates. Panels are cached in a dictionary keyed by scene: the first
 * visit to a scene creates and caches a panel, and later visits reuse it. Before any switch, the
 * FormScene setter stops the outgoing panel's playback. When a scene window closes, its panel is
 * stopped, disposed and dropped from the cache. Both event subscriptions go through weak handler
 * wrappers whose RemoveDelegateCode callback detaches them from the same event.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    internal class _ControlSunManagerContainer : SuperMap.Desktop.UI.UIUserControl
    {
        private EventHandler WeakEventDelegate;
        private System.Windows.Forms.FormClosedEventHandler WeakFormClosedDelegate;
        /// <summary>
        /// One panel per scene window; an entry is added the first time a scene is shown and
        /// removed in the FormClosed handler.
        /// </summary>
        private Dictionary<IFormScene, SuperMap.Desktop.UI.ControlSceneSunManager> m_ControlSceneSunManagers;
        private SuperMap.Desktop.UI.ControlSceneSunManager m_ControlSceneSunManager;
        /// <summary>
        /// The scene whose panel is currently hosted, or null when nothing is shown.
        /// </summary>
        private IFormScene m_currentFormScene;
        private System.ComponentModel.IContainer components;

        public _ControlSunManagerContainer()
        {
            this.InitializeComponent();
            this.m_ControlSceneSunManagers = new Dictionary<IFormScene, SuperMap.Desktop.UI.ControlSceneSunManager>();
            this.m_currentFormScene = null;

            // The delegate is held in a field while the main form's MdiChildActivate event
            // receives a wrapper, whose RemoveDelegateCode unsubscribes that wrapper from the same
            // event.
            WeakEventDelegate = new EventHandler(_SceneSunManagerContainer_MdiChildActivate);
            ((Form)Application.ActiveApplication.MainForm).MdiChildActivate += new WeakEventHandler(WeakEventDelegate) { RemoveDelegateCode = (weakEventHandler) => { ((Form)Application.ActiveApplication.MainForm).MdiChildActivate -= weakEventHandler; } };
        }

        /// <summary>
        /// 获取或设置当前的太阳光照管理面板实例
        /// </summary>
        public SuperMap.Desktop.UI.ControlSceneSunManager ControlSceneSunManager
        {
            get
            {
                return this.m_ControlSceneSunManager;
            }
            set
            {
                this.m_ControlSceneSunManager = value;
            }
        }

        /// <summary>
        /// 获取或设置当前窗口
        /// </summary>
        public IFormScene FormScene
        {
            set
            {
                try
                {
                    //此处STOP播放模拟
                    if (this.m_currentFormScene != null && m_ControlSceneSunManagers.ContainsKey(this.m_currentFormScene) &&
                        this.m_ControlSceneSunManagers[this.m_currentFormScene].IsPlaying)
                    {
                        this.m_ControlSceneSunManagers[this.m_currentFormScene].StopPlay(false);
                    }

                    // A null scene only clears what is displayed; cached panels stay in the
                    // dictionary so they can be reused when their scene comes back.
                    if (value == null)
                    {
                        this.Controls.Clear();
                        this.m_currentFormScene = null;
                    }
                    else if (this.m_currentFormScene != value)
                    {
                        this.m_currentFormScene = value;
                        // For a scene seen before, the cached panel is shown again instead of a
                        // new one being created.
                        if (this.m_ControlSceneSunManagers.ContainsKey(this.m_currentFormScene))
                        {
                            this.Controls.Clear();
                            this.ControlSceneSunManager = this.m_ControlSceneSunManagers[this.m_currentFormScene];
                            if (this.ControlSceneSunManager.IsPlaying)
                                this.ControlSceneSunManager.StartPlay();
                            this.Controls.Add(this.m_ControlSceneSunManagers[this.m_currentFormScene]);
                        }
                        else
                        {
                            // For a scene seen for the first time, a Time-type panel is created,
                            // bound to the scene, cached and shown.
                            SuperMap.Desktop.UI.ControlSceneSunManager modelingParametersSource =
                                new SuperMap.Desktop.UI.ControlSceneSunManager(SuperMap.Desktop.UI.DateTimeType.Time);
                            this.ControlSceneSunManager = modelingParametersSource;
                            this.ControlSceneSunManager.FormScene = this.m_currentFormScene;
                            this.m_ControlSceneSunManagers.Add(this.m_currentFormScene, modelingParametersSource);
                            this.Controls.Clear();
                            this.Controls.Add(modelingParametersSource);
                            //该窗口关闭时释放相应的资源
                            WeakFormClosedDelegate = new System.Windows.Forms.FormClosedEventHandler(_ControlSunManagerContainer_FormClosed);
                            ((Form)(this.m_currentFormScene)).FormClosed += new WeakFormClosedEventHandler(WeakFormClosedDelegate) { RemoveDelegateCode = (weakEventHandler) => { ((Form)(this.m_currentFormScene)).FormClosed -= weakEventHandler; } };
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors are logged by stack trace only and not rethrown, so a failure partway
                    // through can leave m_currentFormScene updated while the displayed controls or
                    // the cache are not.
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
            }
            get
            {
                return this.m_currentFormScene;
            }
        }

        /// <summary>
        /// Runs when a scene window closes: a playing simulation is stopped with StopPlay(true),
        /// unlike the StopPlay(false) used when switching scenes, and then the panel is disposed
        /// and removed so that it is not reused.
        /// </summary>
        private void _ControlSunManagerContainer_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                IFormScene objFormScene = sender as IFormScene;
                if (this.m_ControlSceneSunManagers.ContainsKey(objFormScene))
                {
                    //停止光照模拟
                    SuperMap.Desktop.UI.ControlSceneSunManager controlSceneSun = this.m_ControlSceneSunManagers[objFormScene];
                    if (controlSceneSun.IsPlaying)
                    {
                        controlSceneSun.StopPlay(true);
                    }
                    //释放资源

                    controlSceneSun.Dispose();
                    this.m_ControlSceneSunManagers.Remove(objFormScene);
                }
            }
            catch (Exception er)
            {
                Application.ActiveApplication.Output.Output(er.StackTrace, InfoType.Exception);
            }
        }

        private void _SceneSunManagerContainer_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                // 当 TDView 不可见的时候，即使收到来自平台的事件通知，也不进行处理
                if (this.Visible)
                {
                    // When the active form is not a scene, the cast yields null, which makes the
                    // setter clear the displayed panel.
                    this.FormScene = Application.ActiveForm as IFormScene;
                }
            }
            catch (Exception er)
            {
                Application.ActiveApplication.Output.Output(er.StackTrace, InfoType.Exception);
            }
        }


        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the cached panels are disposed one by
            // one as their scene windows close.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // _ControlSunManagerContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "_ControlSunManagerContainer";
            this.ResumeLayout(false);

        }
    }
}
