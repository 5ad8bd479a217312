/*
 * A scene property page with two check boxes that turn keyboard and mouse navigation on or off for
 * the active scene window. Each time the control's visibility changes it reads both flags from the
 * active scene into the boxes, and toggling a box writes that flag back. It follows the
 * application theme by subscribing to a static theme event in the constructor and unsubscribing
 * when disposed. It also keeps a lazily built static table of fog modes and their localized names,
 * looked up in both directions by other code. Exceptions are written to the application output
 * instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 浏览场景设置的属性页
    /// </summary>
    internal class _ControlSceneBrowseSetting : UIUserControl
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the guard in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UICheckBox m_checkBoxKBNavigationEnable;
        private UICheckBox m_checkBoxMouseNavigationEnable;
        private UIGroupBox m_groupBoxNavigation;

        public _ControlSceneBrowseSetting()
        {
            InitializeComponent();
            // The static event keeps a reference to this control; the Disposed handler removes it
            // so a disposed control is not kept alive or restyled.
            CommonToolkit.ThemeStyleChangedEvent += CommonToolkit_ThemeStyleChangedEvent;
            this.Disposed += _FormSceneProperty_Disposed;
            // Applies the current theme once, because the event only reports later changes.
            ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
        }

        private void _FormSceneProperty_Disposed(object sender, EventArgs e)
        {
            CommonToolkit.ThemeStyleChangedEvent -= CommonToolkit_ThemeStyleChangedEvent;
        }

        /// <summary>
        /// A null argument is ignored and the current colors stay.
        /// </summary>
        private void CommonToolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            if (args != null)
            {
                ChangeThemeStyle(args.ThemeStyle);
            }
        }

        private void ChangeThemeStyle(ThemeStyle theme)
        {
            // Only the navigation group's caption color follows the theme; a null theme or ribbon
            // style leaves it unchanged.
            if (theme != null && theme.RibbonStyle != null)
            {
                this.m_groupBoxNavigation.ForeColor = theme.RibbonStyle.ForeColorDark;
            }
        }

        private void _FormSceneProperty_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeResources();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs on Load, after InitializeComponent, and replaces the designer's placeholder
        /// captions with localized strings.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                m_groupBoxNavigation.Text = RealspaceViewResources.String_SceneProperty_Navigation;
                this.m_checkBoxKBNavigationEnable.Text = RealspaceViewResources.String_SceneProperty_KBNavigationEnable;
                this.m_checkBoxMouseNavigationEnable.Text = RealspaceViewResources.String_SceneProperty_MouseNavigationEnable;
            }
            catch(System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Built on the first read of FogModes and then shared by every instance of this control.
        /// </summary>
        private static Dictionary<FogMode, string> m_fogModes;
        private static Dictionary<FogMode, string> FogModes
        {
            get
            {
                if (m_fogModes == null)
                {
                    m_fogModes = new Dictionary<FogMode, string>();
                    m_fogModes.Add(FogMode.Exponential, RealspaceViewResources.String_Fog_EXP);
                    m_fogModes.Add(FogMode.Exponential2, RealspaceViewResources.String_Fog_EXP2);
                    m_fogModes.Add(FogMode.Linear, RealspaceViewResources.String_Fog_LINEAR);
                }
                return m_fogModes;
            }
        }

        /// <summary>
        /// Reverse lookup by a linear scan with case-sensitive string equality; a null or unmatched
        /// name falls back to Linear, e.g. passing the String_Fog_EXP2 text returns Exponential2.
        /// </summary>
        internal static FogMode GetFogMode(string name)
        {
            FogMode fogMode = FogMode.Linear;
            try
            {
                foreach (KeyValuePair<FogMode, string> element in FogModes)
                {
                    if (element.Value.Equals(name))
                    {
                        fogMode = element.Key;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return fogMode;
        }

        /// <summary>
        /// A fog mode that is not one of the three keys makes the indexer throw
        /// KeyNotFoundException, which is logged, and "Unknown" is returned.
        /// </summary>
        internal static string GetFogModeName(FogMode fogMode)
        {
            string fogModeName = "Unknown";
            try
            {

                fogModeName = FogModes[fogMode];
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return fogModeName;
        }
        
        /// <summary>
        /// Also fires when the VisibleChanged handler sets Checked, which writes back the value it
        /// just read from the scene.
        /// </summary>
        private void m_checkBoxKBNavigationEnable_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                formScene.SceneControl.IsKeyboardNavigationEnabled = m_checkBoxKBNavigationEnable.Checked;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxMouseNavigationEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // If the active form is not a scene form the cast gives null, and the resulting
                // exception is caught and only logged.
                IFormScene formScene = Application.ActiveForm as IFormScene;
                formScene.SceneControl.IsMouseNavigationEnabled = m_checkBoxMouseNavigationEnable.Checked;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fires both when the page is shown and when it is hidden, refreshing both boxes from the
        /// active scene each time.
        /// </summary>
        private void _FormSceneProperty_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                FormScene activeForm = Application.ActiveApplication.MainForm.FormManager.ActiveForm as FormScene;
                m_checkBoxKBNavigationEnable.Checked = activeForm.SceneControl.IsKeyboardNavigationEnabled;
                m_checkBoxMouseNavigationEnable.Checked = activeForm.SceneControl.IsMouseNavigationEnabled;
            }
            catch(System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks the check box, Load and VisibleChanged handlers, so the constructor must call it
        /// before anything relies on those events.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxKBNavigationEnable = new UICheckBox();
            this.m_checkBoxMouseNavigationEnable = new UICheckBox();
            this.m_groupBoxNavigation = new UIGroupBox();
            this.m_groupBoxNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxKBNavigationEnable
            // 
            this.m_checkBoxKBNavigationEnable.AutoSize = true;
            this.m_checkBoxKBNavigationEnable.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxKBNavigationEnable.Location = new System.Drawing.Point(6, 20);
            this.m_checkBoxKBNavigationEnable.Name = "m_checkBoxKBNavigationEnable";
            this.m_checkBoxKBNavigationEnable.Size = new System.Drawing.Size(36, 16);
            this.m_checkBoxKBNavigationEnable.TabIndex = 4;
            this.m_checkBoxKBNavigationEnable.Text = "KB";
            this.m_checkBoxKBNavigationEnable.UseVisualStyleBackColor = true;
            this.m_checkBoxKBNavigationEnable.CheckStateChanged += new System.EventHandler(this.m_checkBoxKBNavigationEnable_CheckStateChanged);
            // 
            // m_checkBoxMouseNavigationEnable
            // 
            this.m_checkBoxMouseNavigationEnable.AutoSize = true;
            this.m_checkBoxMouseNavigationEnable.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMouseNavigationEnable.Location = new System.Drawing.Point(85, 20);
            this.m_checkBoxMouseNavigationEnable.Name = "m_checkBoxMouseNavigationEnable";
            this.m_checkBoxMouseNavigationEnable.Size = new System.Drawing.Size(54, 16);
            this.m_checkBoxMouseNavigationEnable.TabIndex = 5;
            this.m_checkBoxMouseNavigationEnable.Text = "Mouse";
            this.m_checkBoxMouseNavigationEnable.UseVisualStyleBackColor = true;
            this.m_checkBoxMouseNavigationEnable.CheckedChanged += new System.EventHandler(this.m_checkBoxMouseNavigationEnable_CheckedChanged);
            // 
            // m_groupBoxNavigation
            // 
            this.m_groupBoxNavigation.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_groupBoxNavigation.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxNavigation.Controls.Add(this.m_checkBoxKBNavigationEnable);
            this.m_groupBoxNavigation.Controls.Add(this.m_checkBoxMouseNavigationEnable);
            this.m_groupBoxNavigation.Location = new System.Drawing.Point(12, 3);
            this.m_groupBoxNavigation.Name = "m_groupBoxNavigation";
            this.m_groupBoxNavigation.Size = new System.Drawing.Size(178, 46);
            this.m_groupBoxNavigation.TabIndex = 12;
            this.m_groupBoxNavigation.TabStop = false;
            this.m_groupBoxNavigation.Text = "Navigation";
            // 
            // _ControlSceneBrowseSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(205, 221, 240);
            this.Controls.Add(this.m_groupBoxNavigation);
            this.Name = "_ControlSceneBrowseSetting";
            this.Size = new System.Drawing.Size(201, 52);
            this.Load += new System.EventHandler(this._FormSceneProperty_Load);
            this.VisibleChanged += new System.EventHandler(this._FormSceneProperty_VisibleChanged);
            this.m_groupBoxNavigation.ResumeLayout(false);
            this.m_groupBoxNavigation.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
