using System;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using SuperMap.UI;
#if PLUGIN
using SuperMap.Desktop;
#endif

namespace SuperMap.Desktop
{
    internal class _CtrlActionFillSymbol : _CtrlActionChangedStyleBase
    {
        _RecentlySymbolPickerDropDown m_recentlySymbolPicker;

        private EventHandler WeakEventDelegate;

        public _CtrlActionFillSymbol(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            IButtonDropDown dropdownButton = caller as IButtonDropDown;
            WeakEventDelegate = new EventHandler(dropdownButton_DropDown);
            WeakEventHandler weakHandler = new WeakEventHandler(WeakEventDelegate);
            weakHandler.RemoveDelegateCode = delegate(EventHandler weakEventHandler)
               {
                   dropdownButton.DropDown -= weakEventHandler;
               };
            dropdownButton.DropDown += (EventHandler)weakHandler;
            EnableType = _StyleCtrlAction.EnableType.Region;
        }

        /// <summary>
        /// 当前样式是否全都发生改变(为了改变原ui的代码)
        /// </summary>
        private bool m_isChangeAll;
        /// <summary>
        /// 当前选中项发生变化的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_symbolPicker_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                if (sender is SymbolDialog)
                {
                    this.m_isChangeAll = true;
                }
                else
                {
                    this.m_isChangeAll = false;
                }
                SetEnableGeoStyle(e.GeoStyle);

            }
            catch
            {
            }
        }
        /// <summary>
        /// 改变过的样式
        /// </summary>
        /// <param name="style"></param>
        /// <param name="changeData"></param>
        /// <returns></returns>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                GeoStyle geoStype = (GeoStyle)changeData;
                if (m_isChangeAll)
                {
                    style = geoStype.Clone();
                }
                else
                    style.FillSymbolID = geoStype.FillSymbolID;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

            return style;
        }

        private void ShowSymbolPickerControl()
        {
            try
            {
                m_recentlySymbolPicker = new _RecentlySymbolPickerDropDown();
                m_recentlySymbolPicker.Workspace = Application.ActiveApplication.Workspace;
                m_recentlySymbolPicker.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolPicker_GeoStyleChanged);
                SuperMap.Data.Resources resource = Application.ActiveApplication.Workspace.Resources;
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap.MapControl.Map.Resources != null)
                {
                    resource = formMap.MapControl.Map.Resources;
                }
                m_recentlySymbolPicker.IsShowSymbol3D = false;
                m_recentlySymbolPicker.Resources = resource;
                m_recentlySymbolPicker.SymbolType = _SymbolType.Fill;
                m_recentlySymbolPicker.GeoStyle = this.CurrentStyle.Clone();
                var control = Caller;
                m_recentlySymbolPicker.Show(control.DesktopBounds.Left, control.DesktopBounds.Bottom);

            }
            catch
            {

            }
        }

        private void dropdownButton_DropDown(object sender, EventArgs e)
        {
            Form form = Application.ActiveApplication.MainForm as Form;
            form.Cursor = Cursors.WaitCursor;
            try
            {
                ShowSymbolPickerControl();
            }
            catch { }
            form.Cursor = Cursors.Default;
        }
        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Fill_Symbol_FillSymbol);
            this.dropdownButton_DropDown(this, new EventArgs());
        }
        public override CheckState Check()
        {
            CheckState isChecked = CheckState.Unchecked;
            try
            {
                if (m_recentlySymbolPicker.Visible)
                {
                    isChecked = CheckState.Checked;
                }
            }
            catch
            {
            }
            return isChecked;
        }
    }
}
