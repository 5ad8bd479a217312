using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionContourLabelFontSize : CtrlAction
	{
        /// <summary>
        /// Face name buffer length in characters, matching the Win32 LOGFONT layout (part 041's ComboBoxFont).
        /// </summary>
        public const int LF_FACESIZE = 32;

        #region 构造函数
        public _CtrlActionContourLabelFontSize()
		{

		}

        public _CtrlActionContourLabelFontSize(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                IComboBox fontSizeComboBox = caller as IComboBox;
                // The handler is attached only in this constructor, so an instance made with the
                // parameterless one never validates typed text.
                fontSizeComboBox.TextChanged += new EventHandler(fontSizeComboBox_TextChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region ComboBox控制

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
		{
            UpdateControl();
		}


        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void UpdateControl()
        {
            FormMap formMap = Application.ActiveForm as FormMap;
            if (formMap != null)
            {
                IComboBox comboBox = Caller as IComboBox;
                // Shows the map's current font size so the box matches the active map after a tab
                // or window switch.
                comboBox.SelectedText = formMap.MapControl.Map.ChartSetting.FontSize.ToString();
            }
        }

        private void fontSizeComboBox_TextChanged(object sender, EventArgs e)
        {
            FormMap formMap = Application.ActiveForm as FormMap;
            IComboBox comboBox = Caller as IComboBox;
            try
            {
                // Empty text is allowed while typing; only text that does not parse as a number is
                // rejected.
                if (comboBox.SelectedText != null && comboBox.SelectedText != string.Empty)
                {
                    Convert.ToDouble(comboBox.SelectedText);
                }
            }
            catch
            {
                // Invalid input is replaced with the map's current size, so the box never keeps a
                // non-numeric value.
                comboBox.SelectedText = formMap.MapControl.Map.ChartSetting.FontSize.ToString();
            }

        }

        #endregion


        public override void Run()
		{
			try
			{

                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartContourLabelFontSize);
				IComboBox comboBox = Caller as IComboBox;
				

				FormMap formMap = _PluginMapView.CurrentFormMap;
				// Compares as text, so "10" and "10.0" count as different and cause a reassignment
				// of the same size.
				if (formMap.MapControl.Map.ChartSetting.FontSize.ToString() != comboBox.SelectedText)
				{
					try
					{
                        formMap.MapControl.Map.ChartSetting.FontSize = Convert.ToDouble(comboBox.SelectedText);
                        formMap.MapControl.Map.Refresh();
					}
					catch
					{
                        // If the text cannot be parsed or the size is rejected, the box is reset
                        // to the size the map still holds.
                        comboBox.SelectedText = formMap.MapControl.Map.ChartSetting.FontSize.ToString();
					}
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartContourLabelFontSize);
			}
		}

		public override bool Enable()
		{
			bool enable = true;
			try
			{
				FormMap formMap = _PluginMapView.CurrentFormMap;
				if (formMap == null || formMap.MapControl == null || formMap.MapControl.Map == null || !formMap.MapControl.Map.ContainLayerChart())
				{
					enable = false;
				}
			}
			catch
			{
			}
			return enable;
		}

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            return state;
        }
	}
}
