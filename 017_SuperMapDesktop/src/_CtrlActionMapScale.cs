/*
 * Drives the map scale combo box: it fills the list, shows the current map scale and applies a
 * typed or picked scale to the active map. The list comes from the map's VisibleScales when
 * visible scales are enabled and non-empty, and otherwise from eight predefined denominators.
 * UpdateControl and the map and layer event overrides recompute that choice and call ResetScales.
 * Run reads the box through GetCurrentScale and sets Map.Scale to the reciprocal of that
 * denominator. Every MapControl paint rewrites the box text from Map.Scale through SetCallerText.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图比例尺设置
    /// </summary>
    internal class _CtrlActionMapScale : CtrlAction
    {
        /// <summary>
        /// 常用比例尺预设值
        /// </summary>
        private Dictionary<string, double> m_predefinedScales;

        // 是否使用固定比例尺
        private bool m_useVisibleScales = false;

        /// <summary>
        /// Holds the TextChanged delegate that is handed to WeakEventHandler, so this action keeps
        /// it referenced for as long as the action lives.
        /// </summary>
        private EventHandler WeakEventDelegate;

        public _CtrlActionMapScale(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            //"1:5,000", "1:10,000", "1:25,000", "1:50,000", "1:100,000", "1:250,000", "1:500,000", "1:1,000,000"
            m_predefinedScales = new Dictionary<string, double>();
            // Keys are localized display strings and values are scale denominators.
            // GetCurrentScale looks up the combo text among these keys first. The keys must be
            // distinct, or Add throws.
            m_predefinedScales.Add(MapViewResources.String_BasicScale_5Thousand, 5000);
            m_predefinedScales.Add(MapViewResources.String_BasicScale_10Thousand, 10000);
            m_predefinedScales.Add(MapViewResources.String_BasicScale_25Thousand, 25000);
            m_predefinedScales.Add(MapViewResources.String_BasicScale_50Thousand, 50000);
            m_predefinedScales.Add(MapViewResources.String_BasicScale_Lakh, 100000);
            m_predefinedScales.Add(MapViewResources.String_BasicScale_250Thousand, 250000);
            m_predefinedScales.Add(MapViewResources.String_BasicScale_500Thousand, 500000);
            m_predefinedScales.Add(MapViewResources.String_BasicScale_Million, 1000000);
            this.RegisterEvents();
        }

        public override void Ribbon_SelectedTabChanged(object sender, TabEventArgs e)
        {
            this.UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            this.UpdateControl();
        }
        /// <summary>
        /// 更新
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                m_useVisibleScales = mapForm.MapControl.Map.IsVisibleScalesEnabled && mapForm.MapControl.Map.VisibleScales.Length > 0;
                ResetScales();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                IComboBox cbb = this.Caller as IComboBox;
                // The combo box's TextChanged is wired to a WeakEventHandler wrapping
                // comboBox_TextChanged. RemoveDelegateCode gives the wrapper the code that
                // unsubscribes it from this same combo box.
                this.WeakEventDelegate = new EventHandler(this.comboBox_TextChanged);
                WeakEventHandler weakHandler = new WeakEventHandler(this.WeakEventDelegate);
                weakHandler.RemoveDelegateCode = (weakEventHandler) => { cbb.TextChanged -= weakEventHandler; };
                cbb.TextChanged += (EventHandler)weakHandler;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapScale);
            }
        }

        public override void Layers_LayerAdded(object sender, LayerAddedEventArgs args)
        {
            // 图层添加后将 visibleScale 计算上去
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                // Only layers from an ImagePlugins datasource trigger a rebuild. Any exception,
                // including one from a layer whose Dataset cannot be read, is ignored silently.
                if ((args.Layer.Dataset.Datasource.EngineType == EngineType.ImagePlugins))
                {
                    m_useVisibleScales = mapForm.MapControl.Map.IsVisibleScalesEnabled && mapForm.MapControl.Map.VisibleScales.Length > 0;
                    ResetScales();
                }
            }
            catch
            {
            }
        }

        public override void Map_VisibleScalesChanged(object sender, EventArgs e)
        {
            // Same recomputation as UpdateControl, but failures here are swallowed without
            // logging.
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                m_useVisibleScales = mapForm.MapControl.Map.IsVisibleScalesEnabled && mapForm.MapControl.Map.VisibleScales.Length > 0;
                ResetScales();
            }
            catch
            {
            }
        }

        public override void Map_VisibleScalesEnabledChanged(object sender, EventArgs e)
        {
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                m_useVisibleScales = mapForm.MapControl.Map.IsVisibleScalesEnabled && mapForm.MapControl.Map.VisibleScales.Length > 0;
                ResetScales();
            }
            catch
            {
            }
        }

        private void ResetScales()
        {
            // mapForm is used only in the visible-scales branch, so the predefined list can be
            // built without an active map.
            IFormMap mapForm = Application.ActiveForm as IFormMap;
            IComboBox cbb = this.Caller as IComboBox;
            cbb.Items.Clear();
            if (m_useVisibleScales == true)
            {
                for (int i = 0; i < mapForm.MapControl.Map.VisibleScales.Length; i++)
                {
                    double scale = mapForm.MapControl.Map.VisibleScales[i];
                    // VisibleScales holds scale values rather than denominators, so the reciprocal
                    // is shown. Example: 0.0001 appears as "1:10000".
                    cbb.Items.Add(string.Format("1:{0}", 1.0/scale));
                }
            }
            else
            {
                foreach (var item in m_predefinedScales)
                {
                    // The N format adds group separators and two decimals. Example: 5000 appears
                    // as "1:5,000.00" under an en-US culture.
                    cbb.Items.Add(string.Format("1:{0:N}", item.Value));
                }
            }
        }

        /// <summary>
        /// 比例变更。
        /// </summary>
        private void comboBox_TextChanged(object sender, EventArgs e)
        {
            IFormMap mapForm = Application.ActiveForm as IFormMap;
            IComboBox cbb = this.Caller as IComboBox;
            try
            {
                string strScale = cbb.SelectedText;
                if (strScale != null && strScale!=string.Empty)
                {
                    if ((strScale.Length > 2) && (strScale.Substring(0, 2).Equals("1:")))
                    {
                        double reciprocal = 1.0 / Convert.ToDouble(strScale.Substring(2));
                    }
                    else
                    {
                        Convert.ToDouble(strScale);
                    }
                }


            }
            catch (System.Exception)
            {
                // Without an active map form, the unparsable text is left as typed.
                if (mapForm == null)
                {
                    return;
                }
                if (mapForm.MapControl.Map.Scale <= 0)
                {
                    cbb.SelectedText = "";
                }
                else
                {
                    cbb.SelectedText = string.Format("1: {0}", (1.0  / mapForm.MapControl.Map.Scale).ToString());
                }
            }
        }

        public override void MapControl_Paint(object sender, PaintEventArgs e)
        {
            // Rewriting the text on every map repaint keeps the box in step with zooms made any
            // other way.
            this.SetCallerText();
        }

        /// <summary>
        /// Turns the selected text into a denominator. A predefined key maps straight to its value.
        /// Otherwise an optional "1:" prefix is dropped and the rest is parsed, so "1:2000" gives
        /// 2000. A positive value not yet listed is inserted at the top as "1:" plus the typed
        /// text. Any parse or lookup failure returns 0, which Run treats as invalid.
        /// </summary>
        private double GetCurrentScale()
        {
            double UserScale = 0;

            try
            {
                IComboBox cbb = this.Caller as IComboBox;
                if (m_predefinedScales.ContainsKey(cbb.SelectedText) == true)
                {
                    UserScale = m_predefinedScales[cbb.SelectedText];
                }
                else
                {
                    string strScale = cbb.SelectedText;
                    if (strScale.StartsWith("1:"))
                    {
                        strScale = strScale.Substring(2, strScale.Length - 2);
                    }
                    UserScale = Convert.ToDouble(strScale);
                    if (UserScale > 0)//缩放值要合理，不合理的数据不添加
                    {
                        bool bHasItem = false;
                        for (int indexItem = 0; indexItem < cbb.Items.Count; indexItem++)
                        {
                            //检查缩放比例列表中是否已存在该数值
                            string itemText = cbb.Items[indexItem].Text;
                            // Each item's first two characters are skipped before an exact string
                            // comparison. So a typed "1:10000" matches an item "1:10000", but
                            // "10000.0" does not and is added as a new item.
                            itemText = itemText.Substring(2, itemText.Length - 2);
                            if (itemText.Equals(strScale))//字符串比较，存在完全一致的字符串就认为该字符串在缩放列表中已存在
                            {
                                bHasItem = true;
                                break;
                            }
                        }
                        if (!bHasItem)
                        {
                            _ComboBoxItem item = new _ComboBoxItem();
                            item.Text = "1:" + strScale;
                            cbb.Items.Insert(0, item);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                UserScale = 0;
            }
            return UserScale;
        }

        public override void Run()
        {
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapScaleSet);

                double dbUserScale = this.GetCurrentScale();
                
                if (dbUserScale > 0)
                {
                    // 在1:500般大的比例尺上.scale处理会有误差。
                    decimal scaleDenominator = (decimal)dbUserScale;
                    // The reciprocal is taken in decimal and converted to double, so 500 gives
                    // exactly 0.002M before conversion. Denominators beyond decimal's range throw
                    // and are logged. Results of 1e-10 or below are not applied.
                    double mapScale = Convert.ToDouble(1.0M / scaleDenominator);

                    if (Math.Abs(mapScale) > 0.0000000001)
                    {
                        mapForm.MapControl.Map.Scale = mapScale;
                        mapForm.MapControl.Map.Refresh();
                    }
                }
                else
                {
                    this.SetCallerText();//如果不合适就重新设置文本
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapScaleSet);
            }
        }

        public override bool Enable()
        {
            return true;
        }

        /// <summary>
        /// 设置比例尺文本
        /// </summary>
        private void SetCallerText()
        {
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                if (mapForm != null)
                {
                    IComboBox cbb = this.Caller as IComboBox;
                    double doubleCrrentScale = 1.0 / mapForm.MapControl.Map.Scale;//当前比例尺
                    double doubleCurrentScaleRound = Math.Round(doubleCrrentScale);

                    if (_Toolkit.IsZero(doubleCurrentScaleRound - doubleCrrentScale) && doubleCurrentScaleRound < (double)Int32.MaxValue)
                    {//靠近整数的double值，且该整数小于Int32.MaxValue
                        cbb.SelectedText = "1:" + Convert.ToInt32(doubleCurrentScaleRound).ToString();
                    }
                    else
                    {
                        string doubleCurrentScaleRoundString = "1:" + doubleCrrentScale.ToString();

                        if (cbb.SelectedText != doubleCurrentScaleRoundString) // 防止文本框死循环
                        {
                            cbb.SelectedText = doubleCurrentScaleRoundString;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
