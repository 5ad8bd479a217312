/*
 * Switches the current map control into a configurable interaction mode, which is Select unless
 * SelectAction is changed. The button shows as checked while that mode is active. Enable needs
 * only a current map form. Run assigns the stored action to that form's map control, and Check
 * compares the two.
 */
using System;
using SuperMap.Mapping;
using SuperMap.Data;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    // 默认都是选择
    internal class _CtrlActionSelectTotle : CtrlAction
    {
        /// <summary>
        /// The mode that Run applies and Check compares against; both constructors start it as
        /// Select.
        /// </summary>
        private SuperMap.UI.Action m_action;

        public _CtrlActionSelectTotle()
        {
            this.m_action = SuperMap.UI.Action.Select;
        }

        public _CtrlActionSelectTotle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_action = SuperMap.UI.Action.Select;
        }


        internal SuperMap.UI.Action  SelectAction
        {
            get
            {
              return  this.m_action;
            }
            set
            {
                this.m_action = value;
            }
        }


        internal Bitmap Image
        {
            get
            {

               // Reads the caller's image through the IButton interface; the access throws if
               // there is no caller or the caller is not a button.
               return ((base.Caller as IButtonDropDown)as IButton).Image;
            }
            set
            {
                ((base.Caller as IButtonDropDown) as IButton).Image = value;
            }
        }
      
        public override void Run()
        {
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                formMap.MapControl.Action = this.SelectAction;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

        }
        public override bool Enable()
        {
            bool enable = false;
            if (_PluginMapView.CurrentFormMap != null)
            {
                enable = true;
            }
            return enable;
        }
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // Any exception here, such as there being no current map form, leaves the state
                // Unchecked.
                if (formMap.MapControl.Action == this.SelectAction)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            {
            }
            return checkState;
        }


     
    }
}
