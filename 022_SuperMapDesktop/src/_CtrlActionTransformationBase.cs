/*
 * Base for map-tool buttons on the transformation form. Run makes the button's tool the form's
 * current action. Check shows the button as checked while that action is current. Enable turns the
 * button on only while a transformation form is active. Subclasses choose the tool by overriding
 * ItemAction, which defaults to Pan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop 
{
	internal class _CtrlActionTransformationBase : CtrlAction
	{		
        public _CtrlActionTransformationBase()
        {}
        public _CtrlActionTransformationBase(IBaseItem caller, IForm formClass)
            :base(caller,formClass)
        {}
        public override void Run()
		{
			try
			{
                _FormTransformation frmTransformation = Application.ActiveForm as _FormTransformation;
                // Run and Check both compare against ItemAction, so the override must return the
                // same value every call.
                frmTransformation.CurrentAction = this.ItemAction();
                // Moves the pointer one pixel right and one pixel down; nothing else changes here.
                Cursor.Position = new Point(Cursor.Position.X + 1, Cursor.Position.Y + 1);
			}
			catch(Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                _FormTransformation form = Application.ActiveForm as _FormTransformation;

                if (form!=null)
                {
                    result = true;
                }
            }
            catch
            { }
            return result;
        }

        public override CheckState Check()
        {
            CheckState result = CheckState.Unchecked;
            try
            {
                _FormTransformation form = Application.ActiveForm as _FormTransformation;

                // With no transformation form active the access throws, the exception is swallowed
                // and the button reads unchecked.
                if (form.CurrentAction == this.ItemAction())
                {
                    result = CheckState.Checked;
                }
            }
            catch
            { }
            return result;
        }

        internal virtual SuperMap.UI.Action ItemAction()
        {
            return SuperMap.UI.Action.Pan;
        }
    }
}
