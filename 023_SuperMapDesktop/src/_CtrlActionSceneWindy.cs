/*
 * Lets the user draw a WindyArea measurement in the active scene window. When the drawing
 * completes, a texture-style dialog opens. On OK, a styled copy of the drawn region is added to
 * the scene's global image as an excavation region under a tag not yet in use, and the measured
 * area is written to output. SceneMeasure keeps one measure object per scene window. Check shows
 * whether WindyArea mode is on, and Enable requires a visible underground in the active scene.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneWindy : CtrlAction
    {
        /// <summary>
        /// 空值区风化层
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionSceneWindy(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { 
        }

        //底图风化层的tag
        private static string m_MeasureAreaWindyTag = "MeasureAreaWindy"; 
        /// <summary>
        /// The dialog is created on first use and the same instance is reused for later
        /// measurements.
        /// </summary>
        private _FormGlobalImageTextureStyle m_formGlobalImageTextureStyle = null;
        private SuperMap.Desktop.SceneMeasure m_sceneMeasure = null;
        /// <summary>
        /// Holds the form m_sceneMeasure was built for. It is compared by reference to detect a
        /// switch to another scene window.
        /// </summary>
        private object m_measureForm = null;
        public SuperMap.Desktop.SceneMeasure SceneMeasure
        {
            get
            {
                // When the active form is not a scene window, the existing measure object is kept
                // rather than rebuilt.
                if (m_sceneMeasure == null || (Application.ActiveForm is IFormScene && !object.ReferenceEquals(Application.ActiveForm, m_measureForm)))
                {
                    // Bound to the active form; a new measure object is created when another
                    // scene window becomes active.
                    if (m_sceneMeasure != null)
                    {
                        // The handler is unhooked from the discarded object so it no longer calls
                        // back into this action.
                        m_sceneMeasure.MeasureCompleted -= new MeasureEventHandler(SceneMeasure_MeasureCompleted);
                    }
                    m_measureForm = Application.ActiveForm;
                    m_sceneMeasure = new SuperMap.Desktop.SceneMeasure(Application.ActiveForm);
                    // Automatic result output is turned off; the completion handler writes its own
                    // area message instead.
                    m_sceneMeasure.IsOutputResult = false;
                }
                return m_sceneMeasure;
            }
        }

        public override void Run()
        {
            //移除之前注册的量算完毕的事件
            this.SceneMeasure.MeasureCompleted -= new MeasureEventHandler(SceneMeasure_MeasureCompleted);
            // Removing before adding leaves exactly one subscription however often Run is called.
            // Removing a handler that was never attached does nothing.
            this.SceneMeasure.MeasureCompleted += new MeasureEventHandler(SceneMeasure_MeasureCompleted);

            // The drawn geometry and area arrive later in SceneMeasure_MeasureCompleted.
            this.SceneMeasure.BeginMeasure(MeasureType.WindyArea);
        }

        private void SceneMeasure_MeasureCompleted(object sender, MeasureEventArgs e)
        {
            try
            {
                // A null geometry leaves the scene untouched and does not clear the measure mark.
                if (e.Geometry != null)
                {
                    if (m_formGlobalImageTextureStyle == null)
                    {
                        m_formGlobalImageTextureStyle = new _FormGlobalImageTextureStyle();
                    }
                    // The dialog's MaxDepth is limited to the active scene's underground depth. If
                    // the active form is not a scene, this throws, and only the stack trace is
                    // output.
                    m_formGlobalImageTextureStyle.MaxDepth = (Application.ActiveForm as IFormScene).SceneControl.Scene.Underground.Depth;
                    // The measure mark is cleared after the dialog whether the user chose OK or
                    // cancelled.
                    if (m_formGlobalImageTextureStyle.ShowDialog() == DialogResult.OK)
                    {
                        // A clone is styled and added, not the measure's own geometry. If the
                        // geometry is not a GeoRegion3D, the cast is null and setting Style3D
                        // throws.
                        GeoRegion3D newRegion = e.Geometry.Clone() as GeoRegion3D;
                        newRegion.Style3D = m_formGlobalImageTextureStyle.GeoStyle3D;
                        (Application.ActiveForm as IFormScene).SceneControl.Scene.GlobalImage.AddExcavationRegion(newRegion, GetExcavationRegionVaildTag(m_MeasureAreaWindyTag));
                        string areaUnitName = CommonToolkit.UnitWrap.GetAreaUnitName(e.AreaUnit);
                        string message = string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_Scene_MeasureAreaWindy, e.TotalResult, areaUnitName);
                        Application.ActiveApplication.Output.Output(message);
                    }
                    //清除之前标记
                    this.SceneMeasure.ClearMeasureMark();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 得到插入点有效的 Tag，不会同之前的冲突
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        private string GetExcavationRegionVaildTag(string tag)
        {
            string validTag = string.Empty;
            int index = 0;
            while (true)
            {
                // Tries tag0, tag1, and so on until IndexOfExcavationRegion returns -1. For
                // example, if MeasureAreaWindy0 and MeasureAreaWindy1 exist, the loop returns
                // MeasureAreaWindy2.
                int indexInScene = (Application.ActiveForm as IFormScene).SceneControl.Scene.GlobalImage.IndexOfExcavationRegion(tag + index.ToString());
                if (indexInScene == -1)
                {
                    validTag = tag + index.ToString();
                    break;
                }
                index++;
            }
            return validTag;
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            // Reading SceneMeasure here can create a new measure object for the current scene
            // window.
            state = (this.SceneMeasure.MeasureType == MeasureType.WindyArea) ? CheckState.Checked : CheckState.Unchecked;
            return state;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormScene activeFormScene = Application.ActiveForm as FormScene;
                // If the active form is not a FormScene, the null dereference is swallowed and the
                // action stays disabled.
                enable = activeFormScene.SceneControl.Scene.Underground.IsVisible;

            }
            catch
            {
            }
            return enable;
        }
    }
}
