/*
 * Polls update callbacks that belong to docked controls, using a thread-pool timer that fires
 * every 500 ms. Panel activation events from the dock bar manager track which panel's control is
 * active. Each tick runs every registered callback on its control's UI thread, unless its control
 * is the active panel's control, is hidden, or holds or contains the input focus. Register adds
 * callbacks and hooks each control's HandleDestroyed event, which later drops that control's
 * callbacks once it is no longer visible. When the main form has no dock bar manager, neither the
 * callback list nor the timer is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 面板定时器类
    /// </summary>
    internal class DockBarTimer : IDisposable
    {
        /// <summary>
        /// Holds MethodInvoker delegates whose Target is a Control; the timer thread reads this
        /// list, and Register and the HandleDestroyed handler change it.
        /// </summary>
        private List<Delegate> m_methods;

        private System.Threading.Timer m_timer;

        private Control m_activeControl;
        private Control ActiveControl
        {
            get { return m_activeControl; }
            set { m_activeControl = value; }
        }
        #region 构造与析构
        public DockBarTimer()
        {
            if (Application.ActiveApplication.MainForm.DockBarManager != null)
            {
                this.m_methods = new List<Delegate>();

                ((_DockBarManager)Application.ActiveApplication.MainForm.DockBarManager).PanelManager.PanelActivated += new PanelActionEventHandler(PanelManager_PanelActivated);
                ((_DockBarManager)Application.ActiveApplication.MainForm.DockBarManager).PanelManager.PanelDeactivate += new PanelActionEventHandler(PanelManager_PanelDeactivate);

                // A due time of 0 makes the first tick fire at once. Later ticks come every 500 ms
                // on a thread-pool thread, which is why InvokeMethod checks InvokeRequired before
                // calling into a control.
                this.m_timer = new System.Threading.Timer(new System.Threading.TimerCallback(this.InvokeMethod), null, 0, 500);
            }          
        }
        #endregion

        /// <summary>
        /// Clearing the active control lets the panel that was left be polled again from the next
        /// tick.
        /// </summary>
        void PanelManager_PanelDeactivate(object sender, PanelActionEventArgs e)
        {
            try
            {
                this.m_activeControl = null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void PanelManager_PanelActivated(object sender, PanelActionEventArgs e)
        {
            try
            {
                // Only panels that are _DockBar change the active control; any other panel type
                // leaves the previous value in place.
                _DockBar dockBar = e.Panel as _DockBar;
                if (dockBar != null)
                {
                    this.m_activeControl = dockBar.Control;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void control_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                Control control = sender as Control;
                // A control whose handle is destroyed while it is still visible keeps its
                // callbacks, so they resume if the handle is created again.
                if (!control.Visible)
                {
                    int count = this.m_methods.Count;
                    // Walking backwards means RemoveAt never shifts an index the loop has yet to
                    // visit, so every callback for the control is removed.
                    for (int i = count - 1; i >= 0; i--)
                    {
                        // 关闭时必须移除，不然定时器会继续调用其方法运行，会引起异常
                        if (this.m_methods[i].Target == sender)
                        {                            
                            this.m_methods.RemoveAt(i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Callbacks whose Target is not a Control, including static methods, are ignored. Delegate
        /// equality matches the same method on the same instance, so a repeat call returns early
        /// and does not attach a second HandleDestroyed handler.
        /// </summary>
        public void Register(MethodInvoker updateCallback)
        {
            try
            {
                Control control = updateCallback.Target as Control;
                if (control != null)
                {
                    if (this.m_methods.Contains(updateCallback))
                    {
                        return;
                    }
                    this.m_methods.Add(updateCallback);

                    // 添加控件释放后的处理事件
                    control.HandleDestroyed += new EventHandler(control_HandleDestroyed);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InvokeMethod(object state)
        {
            try
            {
                // 对象不是面板Panel，而是PageControl下的项目，PageControl下可以有插件自己创建的多个容器
                Control control = null;
                for (int i = 0; i < this.m_methods.Count; i++)
                {
                    // A callback is skipped when its target is the active panel's control or when
                    // it has no target.
                    if (this.m_methods[i].Target != this.m_activeControl && this.m_methods[i].Target != null)
                    {
                        control = this.m_methods[i].Target as Control;
                        // The focus checks may themselves marshal to the UI thread, so one tick
                        // can make several blocking Invoke calls for each control.
                        if (control != null && control.Visible && !IsControlFocused(control) && !IsControlContainsFocus(control))
                        {
                            #region try
                            // This inner catch discards an exception from one callback so the rest
                            // still run on this tick. The outer catch only logs failures from the
                            // loop or the focus checks.
                            try
                            {
                                // 调用用户程序或控件时发生的异常，这时要捕获不应影响正常的程序显示。
                                if (control.InvokeRequired)
                                {
                                    // Invoke blocks the timer thread until the UI thread has run
                                    // the callback.
                                    control.Invoke(this.m_methods[i]);
                                }
                                else
                                {
                                    ((MethodInvoker)this.m_methods[i])();
                                }
                            } 
                            #endregion
                            catch
                            {
                            }                            
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断该控件是否获得焦点
        /// </summary>
        /// <param name="control">要判断的控件</param>
        /// <returns>true是获得焦点，false是失去焦点</returns>
        private bool IsControlFocused(Control control)
        {
            // Returns false for a null control. Otherwise it reads Focused on the control's own
            // thread, going through Invoke when called from another thread.
            bool result = false;

            if (control != null)
            {
                // 可以在任意线程上执行并请求用户界面更新的添加或移除项目的方法。
                if (!control.InvokeRequired)
                {
                    result = control.Focused;
                }
                else
                {
                    // 用于从委托调用 Invoke 方法并指示控件将在哪个线程上执行该方法的替代方式。
                    result = (bool)control.Invoke(new Func<Control, bool>((con) =>
                        {
                            return con.Focused;
                        }), control);
                } 
            }

            return result;
        }

        /// <summary>
        /// 如果控件或其子控件之一具有输入焦点，则为 true；否则为 false。
        /// </summary>
        /// <param name="control">要判断的控件</param>
        /// <returns>true表示控件或其子控件之一具有输入焦点，false表示没有获得焦点</returns>
        private bool IsControlContainsFocus(Control control)
        {
            // Works like IsControlFocused, but ContainsFocus is also true when a child control has
            // the focus.
            bool result = false;

            if (control != null)
            {
                // 可以在任意线程上执行并请求用户界面更新的添加或移除项目的方法。
                if (!control.InvokeRequired)
                {
                    result = control.ContainsFocus;
                }
                else
                {
                    // 用于从委托调用 Invoke 方法并指示控件将在哪个线程上执行该方法的替代方式。
                    result = (bool)control.Invoke(new Func<Control, bool>((con) =>
                    {
                        return con.ContainsFocus;
                    }), control);
                }
            }

            return result;
        }

        /// <summary>
        /// Only the timer is stopped; the panel event handlers and registered callbacks stay
        /// attached. Because the field is set to null, a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (this.m_timer != null)
                {
                    this.m_timer.Dispose();
                    this.m_timer = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
