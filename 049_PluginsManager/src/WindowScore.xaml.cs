/*
 * A borderless dialog for rating one plugin: a score control reports each change, which the window
 * shows as text, and the OK button sends the score, scaled by ten, to a web API along with the
 * current user's ID and cookie. Dragging the window works only from its top strip.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PluginsManager.Properties;

namespace PluginsManager
{
    /// <summary>
    /// WindowScore.xaml 的交互逻辑
    /// </summary>
    public partial class WindowScore : WindowNoBorder
    {
        /// <summary>
        /// The plugin being rated; its ID goes into the score request and its caption into the
        /// status message.
        /// </summary>
        private PluginInfo m_plubinInfo;

        public WindowScore(PluginInfo pluginInfo)
        {
            m_plubinInfo = pluginInfo;
            InitializeComponent();
            m_scoreContrl.SocreChanged += m_scoreContrl_SocreChanged;
            // Assigned after the handler is attached, so if this assignment raises the change
            // event, the score text is already filled for the starting value.
            m_scoreContrl.Score = 10;
        }

        private void m_scoreContrl_SocreChanged(object sender, EventArgs e)
        {
            try
            {
                // A score of exactly 10 is shown as "10"; any other score keeps one decimal, e.g.
                // 7.5 shows as "7.5".
                if (m_scoreContrl.Score != 10)
                {
                    m_textBlockScore.Text = m_scoreContrl.Score.ToString("F01");
                }
                else
                {
                    m_textBlockScore.Text = m_scoreContrl.Score.ToString("F00");
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
           
        }

        private void m_buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The score is multiplied by ten before sending, e.g. 8.5 is sent as 85.
                string ret = _Toolkit.GetWebContent(_WebAPIs.GetGiveScoretUrl(_Config.User.ID, m_plubinInfo.ID, (m_scoreContrl.Score * 10).ToString()), _Config.User.Cookie);
                // Any non-empty response counts as success for the status bar message.
                if (ret.Length > 0)
                {
                    ManagerApp.WindowMain.SetStatusBarText(string.Format(PluginsManager.Properties.Resources.String_State_ScoreSuccess, m_plubinInfo.Caption), false);
                }
                // The dialog closes with true whether or not the response was empty; if the
                // request throws, the exception is logged and the dialog stays open.
                this.DialogResult = true;
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        private void m_buttonClose_Click(object sender, RoutedEventArgs e)
        {

        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                System.Windows.Point position = e.GetPosition(this);
                // A drag starts only for presses in the top 45 pixels, and never while the window
                // is maximized.
                if (position.Y < 45
                    && this.WindowState != System.Windows.WindowState.Maximized)
                {
                    this.DragMove();
                }
            }
        }

        private void m_textBoxComment_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
        
    }
}
