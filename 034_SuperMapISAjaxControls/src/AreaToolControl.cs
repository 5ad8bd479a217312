/*
 * A map tool for measuring areas. The constructor gives it a tooltip, a cursor image and a
 * script-side action name. Three string properties hold the names of client-side JavaScript
 * functions to call when a measurement starts, when it finishes and when it fails.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SuperMap.IS.AjaxControls.Design;
using SuperMap.IS.JavaScript;

namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// 量算面工具条的标识控件。
    /// </summary>
    [ToolboxBitmap(typeof(AreaToolControl), "ToolboxBitmap.AreaToolControl.bmp")]
    public class AreaToolControl : BaseMultiClicksToolControl
    {

        /// <summary>
        /// These defaults are set on every new instance, so markup or code that assigns these
        /// properties afterwards overrides them.
        /// </summary>
        public AreaToolControl()
        {
            // ActionName names the script-side action the tool starts, while CursorUrl is a
            // relative image path for the cursor.
            this.ToolTip = "Measure Area";
            CursorUrl = "images/cur_MeasureArea.cur";
            ActionName = "SuperMap.IS.MeasureAreaAction";
        }

        #region 属性

        /// <summary>
        /// 开始量算面时触发的自定义JavaScript函数的名称。
        /// 该自定义函数必须仅带有一个 SuperMap.IS.ScriptArgs 类型对象的参数。
        /// </summary>
        [
        Bindable(true),
        Category("Behavior"),
        Localizable(true)
        ]
        public string StartingEventHandler
        {
            // The getter and setter pass the value through unchanged, with no check that the named
            // JavaScript function exists.
            get
            {
                return _startingEventHadler;
            }
            set
            {
                _startingEventHadler = value;
            }
        }

        /// <summary>
        /// 量算面执行完成后的触发的自定义JavaScript函数名称。
        /// 该自定义函数必须仅带有一个 SuperMap.IS.ScriptArgs 类型对象的参数。
        /// </summary>
        [
        Bindable(true),
        Category("Behavior"),
        Localizable(true)
        ]
        public string FinishedEventHandler
        {
            get
            {
                return _finishedEventHadler;
            }
            set
            {
                _finishedEventHadler = value;
            }
        }

        /// <summary>
        /// 操作失败时被触发的自定义JavaScript函数名称。
        /// 该自定义函数必须仅带有一个 SuperMap.IS.ScriptArgs 类型对象的参数。
        /// </summary>
        [
        Bindable(true),
        Category("Behavior"),
        Localizable(true),
        ]
        public string EventErrorHandler
        {
            get
            {
                return _errorEventHandler;
            }
            set
            {
                _errorEventHandler = value;
            }
        }
        #endregion
    }
}
