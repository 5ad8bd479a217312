using System;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P038_SuperMapDesktop
{
    /// <summary>
    /// The network analysis plugin's path-guide settings (the fly-through of a found path), checked on its own form.
    /// </summary>
    [Collection("Windows Forms")]
    public class PathGuideSettingTests
    {
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void APathOf1000TakesFiftySecondsAndAUserModelWithoutAFileFallsBackToTheCar()
        {
            Assert.Equal("time 50, speed 20, car OK True, own model OK False; after OK Car | Model add field",
                Support.DesktopDomain.Run(PathGuide));
        }

        private static string PathGuide()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            using (_FormPathGuideSetting form = new _FormPathGuideSetting(1000))
            {
                ComboBox models = Field<ComboBox>(form, "m_comboBoxSymbol");
                Button ok = Field<Button>(form, "m_buttonOK");
                string result = "time " + form.Suntime + ", speed " + Field<SuperMap.Desktop.UI.TextBoxNumeric>(form, "m_textBoxSpeed").Value
                    + ", car OK " + ok.Enabled;
                models.SelectedIndex = 2;
                result += ", own model OK " + ok.Enabled;
                form.GetType().GetMethod("m_buttonOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { ok, EventArgs.Empty });
                return result + "; after OK " + form.Model.ModelType + " | " + string.Join(" | ", output.Lines);
            }
        }

        [Fact]
        public void ATimeGivenBeforeShowingIsShownAndKeptAndATypedModelPathEnablesOK()
        {
            Assert.Equal("time 40, typed path OK True; after OK UserDefined, time 40", Support.DesktopDomain.Run(TimeAndTypedPath));
        }

        // The caller gives the time before showing the dialog; the user picks the own model and types a file that exists.
        private static string TimeAndTypedPath()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            using (_FormPathGuideSetting form = new _FormPathGuideSetting(1000) { Suntime = 40 })
            {
                form.Show();
                Field<ComboBox>(form, "m_comboBoxSymbol").SelectedIndex = 2;
                Field<TextBox>(form, "m_textBoxPath").Text = typeof(_FormPathGuideSetting).Assembly.Location;
                Button ok = Field<Button>(form, "m_buttonOK");
                string result = "time " + Field<SuperMap.Desktop.UI.TextBoxNumeric>(form, "m_textBoxSumTime").Value + ", typed path OK " + ok.Enabled;
                ok.PerformClick();
                return result + "; after OK " + (form.Model == null ? "no model" : form.Model.ModelType.ToString()) + ", time " + form.Suntime;
            }
        }
    }
}
