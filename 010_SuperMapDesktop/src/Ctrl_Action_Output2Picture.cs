/*
 * Defines four commands for the layout window: exporting the layout to an image, zooming into the
 * active map element, showing that map's full extent, and zooming out on the layout page. Each
 * command follows the CtrlAction pattern. Enable decides availability from
 * _PluginLayoutView.CurrentFormLayout, Run changes the state of that form's MapLayoutControl, and
 * Check reports checked when the control's current action matches the command. The map commands
 * are enabled only while a map element is active (ActiveGeoMapID is not -1), and layout zoom out
 * only while none is. Exceptions in Enable and Check fall back to disabled or unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    //输出到图片的操作
    class _CtrlActionOutputToPicture : CtrlAction
    {
	    #region 构造函数

        public _CtrlActionOutputToPicture()
        {

        }

        public _CtrlActionOutputToPicture(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        #endregion

        #region 基类的方法

        /// <summary>
        /// Opens the picture export dialog modally for the control of the active form, which is
        /// cast to IFormLayout; if the cast yields null, the following access throws and the stack
        /// trace goes to the output window.
        /// </summary>
        public override void Run()
        {
            try
            {
                _FormOutputToPicture2 formOutputToImage = new _FormOutputToPicture2();

                IFormLayout IformLayout = Application.ActiveForm as IFormLayout;
                // The control is assigned before ShowDialog, which blocks until the dialog closes.
                formOutputToImage.MapLayoutControl = IformLayout.MapLayoutControl;
                formOutputToImage.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enabled whenever a layout window is current; unlike the map commands, it does not need
        /// an active map element.
        /// </summary>
        public override bool Enable()
        {
            bool retval = false;
            try
            {
                FormLayout _form = _PluginLayoutView.CurrentFormLayout;
                if (_form != null)
                {
                    retval = true;
                }
            }
            catch
            {
            }
            return retval;
        }

        /// <summary>
        /// Never checked, because exporting runs once rather than staying active as a mode.
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState retval = System.Windows.Forms.CheckState.Unchecked;
            return retval;
        }
	    #endregion
    }

    //放大的操作
    class _CtrlActionMapZoomIn : CtrlAction
    {
	    #region 构造函数

        public _CtrlActionMapZoomIn()
        {

        }

        public _CtrlActionMapZoomIn(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        #endregion

        #region 基类的方法

        /// <summary>
        /// Records use of the command, then puts the active map element into the ZoomIn map action,
        /// which stays set until another action replaces it.
        /// </summary>
        public override void Run()
        {
            try
            {
                // The use is recorded before the form is looked up, so it is logged even if no
                // layout is current and the next lines throw.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MAP_VIEW_ZOOM_IN);

                FormLayout _form = _PluginLayoutView.CurrentFormLayout;
                _form.MapLayoutControl.MapAction = SuperMap.UI.Action.ZoomIn;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, SuperMap.Desktop.FunctionID.MAP_VIEW_ZOOM_IN);
            }
        }

        public override bool Enable()
        {
            bool retval = false;
            try
            {
                FormLayout _form = _PluginLayoutView.CurrentFormLayout;
                // ActiveGeoMapID is -1 when no map element is active; a null current form throws
                // here, and the catch leaves the result false.
                if (_form.MapLayoutControl.ActiveGeoMapID != -1)
                {
                    retval = true;
                }
            }
            catch
            {
            }
            return retval;
        }

        /// <summary>
        /// Checked while MapAction is still ZoomIn, for example after Run and until the user picks
        /// another tool.
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState retval = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                FormLayout _form = _PluginLayoutView.CurrentFormLayout;
                if (_form.MapLayoutControl.MapAction == SuperMap.UI.Action.ZoomIn)
                {
                    retval = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch
            {

            }
            return retval;
        }
	    #endregion
    }

    //全图的操作
    class _CtrlActionMapViewEntire : CtrlAction
    {
	    #region 构造函数

        public _CtrlActionMapViewEntire()
        {

        }

        public _CtrlActionMapViewEntire(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        #endregion

        #region 基类的方法

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MAP_VIEW_ENTIRE);
                FormLayout _form = _PluginLayoutView.CurrentFormLayout;
                // With no active map, nothing is changed and no exception reaches the output.
                if (_form.MapLayoutControl.ActiveMap != null)
                {
                    _form.MapLayoutControl.ActiveMap.ViewEntire();
                    // The layout is refreshed after ViewEntire so the map element's new extent
                    // shows on the page.
                    _form.MapLayoutControl.MapLayout.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception , SuperMap.Desktop.FunctionID.MAP_VIEW_ENTIRE);
            }
        }

        public override bool Enable()
        {
            bool retval = false;
            try
            {
                FormLayout _form = _PluginLayoutView.CurrentFormLayout;
                if(_form.MapLayoutControl.ActiveGeoMapID != -1)
                {
                    retval = true;
                }
            }
            catch
            {
            }
            return retval;
        }

        /// <summary>
        /// Always unchecked, because view entire is a single step rather than a persistent mode.
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState retval = System.Windows.Forms.CheckState.Unchecked;
            return retval;
        }
	    #endregion
    }

    //缩小的操作
    class _CtrlActionZoomOut : CtrlAction
    {
        #region 构造函数

        static _CtrlActionZoomOut()
        {
        }

        public _CtrlActionZoomOut()
        {

        }

        public _CtrlActionZoomOut(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        #endregion

        #region 基类的方法

        /// <summary>
        /// Zooms the layout page itself rather than a map. It sets LayoutAction to ZoomOut and
        /// TrackMode to Edit.
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MAP_VIEW_ZOOMIN_RATIO);

                FormLayout _form = _PluginLayoutView.CurrentFormLayout;
                _form.MapLayoutControl.LayoutAction = SuperMap.UI.Action.ZoomOut;
                _form.MapLayoutControl.TrackMode = TrackMode.Edit;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, SuperMap.Desktop.FunctionID.MAP_VIEW_ZOOMIN_RATIO);
            }
        }

        public override bool Enable()
        {
            bool retval = false;
            try
            {
                FormLayout _form = _PluginLayoutView.CurrentFormLayout;
                // This is the reverse of the map commands' test, so layout zoom out and map zoom
                // in are never enabled at the same time.
                if (_form != null && _form.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    retval = true;
                }
            }
            catch(System.Exception ex)
            {
                // Unlike the other Enable methods, a failure here is written to the output window
                // before false is returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retval;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState retval = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                FormLayout _form = _PluginLayoutView.CurrentFormLayout;
                // Reads LayoutAction, not MapAction, to match what Run sets.
                if (_form.MapLayoutControl.LayoutAction == SuperMap.UI.Action.ZoomOut)
                {
                    retval = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch
            {

            }
            return retval;
        }
	    #endregion
    }
}
