/*
 * Base toolbar action for scene measuring. A subclass names a MeasureType, and Run starts that
 * mode on the active form's Measure object. Check ticks the button while that mode is the one in
 * use.
 */
using System;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionSceneMeasure : CtrlAction
    {
        public Measure SceneMeasure
        {
            get
            {
                // A new lookup is made on each access, so the measure always belongs to whichever
                // form is active at that moment.
                return Measure.GetMeasure(Application.ActiveForm);
            }
        }

        public virtual MeasureType MeasureType
        {
            get
            {
                // With None as the base value, this class on its own starts no specific
                // measurement mode.
                return MeasureType.None;
            }
        }

        public _CtrlActionSceneMeasure() : base()
        { }

        public _CtrlActionSceneMeasure(IBaseItem caller, IForm formClass) : base(caller,formClass)
        { }

        public override void Run()
        {
            try
            {
                this.SceneMeasure.BeginMeasure(this.MeasureType);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            // The cast is to the FormScene class, so the action is enabled only when the active
            // form is a FormScene.
            IFormScene formScene = Application.ActiveForm as FormScene;
            if (formScene != null)
            {
                enable = true;
            }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                // Any exception, for example when no scene form is active, leaves the button
                // Unchecked.
                state = (this.SceneMeasure.MeasureType == this.MeasureType) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }
            catch
            {
                
            }
            return state;
        }
    }
}
