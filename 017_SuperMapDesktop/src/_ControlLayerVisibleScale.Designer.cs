namespace SuperMap.Desktop
{
    partial class _ControlLayerVisibleScale
    {
        internal SuperMap.Mapping.Layer Layer
        {
            get
            {
                return m_layer;
            }
            set
            {
                m_layer = value;
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                if (m_layer != null)
                {
                    if (m_layer.MaxVisibleScale > 0)
                    {
                        this.m_TextBoxMaxScale.Text = "1:" + (1 / m_layer.MaxVisibleScale).ToString();
                    }
                    if (m_layer.MinVisibleScale > 0)
                    {
                        this.m_TextBoxMinScale.Text = "1:" + (1 / m_layer.MinVisibleScale).ToString();
                    }
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// 回车触发更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TextBoxMaxScale_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                this.SetMaxVisibleScale();
            }
        }

        /// <summary>
        /// 回车触发更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TextBoxMinScale_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                this.SetMinVisibleScale();
            }
        }

        /// <summary>
        /// 设置最小可见比例尺
        /// </summary>
        private void m_TextBoxMinScale_LostFocus(object sender, System.EventArgs e)
        {
            this.SetMinVisibleScale();
        }

        /// <summary>
        /// 设置最大可见比例尺
        /// </summary>
        private void m_TextBoxMaxScale_LostFocus(object sender, System.EventArgs e)
        {
            this.SetMaxVisibleScale();
        }

        /// <summary>
        /// 清除最大比例尺
        /// </summary>
        private void m_ButtonClearMaxScale_Click(object sender, System.EventArgs e)
        {
            if (m_layer != null)
            {
                m_layer.MaxVisibleScale = 0;
                this.m_TextBoxMaxScale.Text = string.Empty;
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null) formMap.MapControl.Map.Refresh();
            }
        }

        /// <summary>
        /// 设置图层的最小可见比例尺
        /// </summary>
        private void SetMinVisibleScale()
        {
            try
            {
                string minScale = this.m_TextBoxMinScale.Text;
                if (minScale.Length > 2 && minScale.Substring(0, 2).Equals("1:"))
                {
                    m_layer.MinVisibleScale = 1 / System.Convert.ToDouble(minScale.Substring(2, minScale.Length - 2));

                }
                else
                {
                    m_layer.MinVisibleScale = System.Convert.ToDouble(minScale);
                }
                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.MapControl.Map.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (m_layer.MinVisibleScale > 0)
                {
                    this.m_TextBoxMinScale.Text = "1:" + (1 / m_layer.MinVisibleScale).ToString();
                }
                else
                {
                    this.m_TextBoxMinScale.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 设置图层的最大可见比例尺
        /// </summary>
        private void SetMaxVisibleScale()
        {
            try
            {
                string maxText = this.m_TextBoxMaxScale.Text;
                if (maxText.Length > 2 && maxText.Substring(0, 2).Equals("1:"))
                {
                    m_layer.MaxVisibleScale = 1 / System.Convert.ToDouble(maxText.Substring(2, maxText.Length - 2));

                }
                else
                {
                    m_layer.MaxVisibleScale = System.Convert.ToDouble(maxText);
                }
                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.MapControl.Map.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (m_layer.MaxVisibleScale > 0)
                {
                    this.m_TextBoxMaxScale.Text = "1:" + (1 / m_layer.MaxVisibleScale).ToString();
                }
                else
                {
                    this.m_TextBoxMaxScale.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 设置当前比例尺为最大比例尺
        /// </summary>
        private void m_ButtonSetCurentScaleMax_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_layer != null)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    m_layer.MaxVisibleScale = formMap.MapControl.Map.Scale;
                    this.m_TextBoxMaxScale.Text = "1:" + (1 / m_layer.MaxVisibleScale).ToString();
                }

            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清除图层最小可见比例尺
        /// </summary>
        private void m_ButtonClearMinScale_Click(object sender, System.EventArgs e)
        {
            if (m_layer != null)
            {
                m_layer.MinVisibleScale = 0;
                this.m_TextBoxMinScale.Text = string.Empty;
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null) formMap.MapControl.Map.Refresh();
            }
        }

        /// <summary>
        /// 设置当前比例尺为最小比例尺
        /// </summary>
        private void m_ButtonSetCurentScaleMin_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_layer != null)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    m_layer.MinVisibleScale = formMap.MapControl.Map.Scale;
                    this.m_TextBoxMinScale.Text = "1:" + (1 / m_layer.MinVisibleScale).ToString();
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

    }
}
