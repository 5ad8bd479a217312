/*
 * Tracks the application's child document windows by scanning the open forms for each IForm other
 * than the main form, and exposes them by index, by count and as the active form. The list is
 * rebuilt on every access, so an index stays valid only until a form opens or closes. Closing
 * builds on saving: CloseAll(bool) can call SaveAll, which asks the user through _FormSaveWindow.
 * It then clears NeedSave on the remaining forms, calls CloseAll() and restores NeedSave on any
 * form still open. Most members write failures to the application output and return null or false
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 窗体管理类
    /// </summary>
    internal class _FormManager : IFormManager
    {
        #region 私有成员变量

        // 主窗体
        private FormBase m_mainForm;

        #endregion 变量声明结束

        #region 属性

        /// <summary>
        /// 获取MDI 窗体
        /// </summary>
        private IForm[] MdiChildren
        {
            get
            {
                //获取当前进程中的所有窗体
                System.Windows.Forms.FormCollection forms = System.Windows.Forms.Application.OpenForms;
                // The array is rebuilt on every read, so Count and each this[i] call scan
                // OpenForms again.
                List<IForm> mdiChildren = new List<IForm>();
                IForm form = null;
                for (int i = 0; i < forms.Count; i++)
                {
                    form = forms[i] as IForm;
                    // Forms that do not implement IForm, such as dialogs, are left out, and so is
                    // the main form given to the constructor.
                    if (form != null && form != this.m_mainForm)
                    {
                        mdiChildren.Add(form);
                    }
                }

                return mdiChildren.ToArray();
            }
        }

        /// <summary>
        /// 获取 MDI 窗体
        /// </summary>
        /// <param name="index">索引号</param>
        /// <returns></returns>
        public IForm this[int index]
        {
            get
            {
                IForm form = null;
                try
                {
                    // An out-of-range index throws inside this block; the exception is logged and
                    // null is returned.
                    form = this.MdiChildren[index];
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return form;
            }
        }

        /// <summary>
        /// 获取 MDI 窗体数量
        /// </summary>
        public int Count
        {
            get
            {
                return this.MdiChildren.Length;
            }
        }

        /// <summary>
        /// 返回或设置当前活动的MDI 子窗体
        /// </summary>
        public IForm ActiveForm
        {
            get
            {
                IForm form = null;
                try
                {
                    if (this.Count > 0)
                    {
                        for (int i = 0; i < this.Count; i++)
                        {
                            IForm tempForm = this[i];
                            // Only FormBaseChild forms with Actived set count as active. The first
                            // such form in OpenForms order is returned, or null if there is none.
                            if (tempForm != null && (tempForm as FormBaseChild) != null &&
                                (tempForm as FormBaseChild).Actived)
                            {
                                form = tempForm;
                                break;
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return form;
            }
            set
            {
                // Exactly the form equal to value is marked Actived and brought to the front.
                // Every other child has Actived cleared, so at most one form keeps the flag when
                // value matches a single form.
                for (int i = 0; i < this.Count; i++)
                {
                    IForm form = this[i];
                    if (form.Equals(value))
                    {
                        ((FormBaseChild)form).Actived = true;
                        ((FormBaseChild)form).Activate();
                    }
                    else
                    {
                        ((FormBaseChild)form).Actived = false;
                    }
                }
            }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="mainForm">主窗体</param>
        internal _FormManager(FormBase mainForm)
        {
            this.m_mainForm = mainForm;
        }


        /// <summary>
        /// 关闭指定窗体
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public bool Close(IForm form)
        {
            bool result = false;
            try
            {
                foreach (var childForm in this.MdiChildren)
                {
                    Form tempChildForm = (Form)childForm;
                    IForm tempForm = tempChildForm as IForm;
                    // Every child equal to form is closed, and the result becomes true if at least
                    // one was.
                    if (tempForm != null && tempForm.Equals(form))
                    {
                        tempChildForm.Close();
                        result = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 保存所有窗体
        /// </summary>
        /// <param name="notify">是否提示保存 true 为提示保存</param>
        /// <returns></returns>
        [Obsolete]
        public bool FormBaseChildManager(bool notify)
        {
            return this.SaveAll(notify);
        }

        /// <summary>
        /// 保存所有活动的窗体
        /// </summary>
        /// <param name="notify">是否需要提示</param>
        /// <returns>依然活动（没有被关闭）的窗口是否全部保存</returns>
        public bool SaveAll(bool notify)
        {
            bool result = false;
            try
            {
                // With notify false nothing is saved and true is returned.
                if (notify)
                {
                    List<FormBaseChild> unSavedForms = new List<FormBaseChild>();

                    foreach (var form in MdiChildren)
                    {
                        FormBaseChild trueForm = (FormBaseChild)form;
                        // RunFunctionClose runs on every child before its modified state is
                        // checked.
                        trueForm.RunFunctionClose();
                        bool isSave = false;
                        // 判断那些需要储存
                        if (trueForm as IFormMap != null && ((SuperMap.UI.MapControl)((IFormMap)trueForm).MapControl).Map.IsModified)
                        {
                            isSave = true;
                        }
                        else if (trueForm as IFormLayout != null && ((SuperMap.UI.MapLayoutControl)((IFormLayout)trueForm).MapLayoutControl).MapLayout.IsModified)
                        {
                            isSave = true;
                        }
                        else if ((trueForm as IFormScene) != null)
                        {
                            isSave = true;
                        }
                        if (isSave)
                        {
                            unSavedForms.Add(trueForm);
                        }
                    }

                    // If no window needs saving, no dialog is shown and the result is true.
                    if (unSavedForms.Count > 0)
                    {
                        _FormSaveWindow dialog = new _FormSaveWindow();
                        dialog.AllForms = unSavedForms.ToArray();
                        DialogResult dret = dialog.ShowDialog();
                        // 保存layer3DKML 不需要修改名称的直接存储
                        bool isSaveLayer3DKML = dialog.SaveLayer3DKML;
                        if (dret == DialogResult.OK)
                        {
                            FormBaseChild[] formsToSave = dialog.SelectedForms;
                            foreach (FormBaseChild formToSave in formsToSave)
                            {
                                if (formToSave is IFormMap)
                                {
                                    // The branch depends on whether a map with the window's title
                                    // already exists in the workspace: an existing map uses
                                    // Save(), otherwise Save(false, true) is called. Scenes and
                                    // layouts below follow the same pattern.
                                    if (Application.ActiveApplication.Workspace.Maps.IndexOf(formToSave.Text) >= 0)
                                    {
                                        formToSave.Save();
                                    }
                                    else
                                    {
                                        formToSave.Save(false, true);
                                    }
                                }
                                else if (formToSave is IFormScene)
                                {
                                    if ((isSaveLayer3DKML) && (formToSave is IFormScene))
                                    {
                                        // Scene form info is saved before the scene itself when
                                        // the dialog's SaveLayer3DKML flag is set.
                                        formToSave.SaveFormInfos();
                                    }

                                    if (Application.ActiveApplication.Workspace.Scenes.IndexOf(formToSave.Text) >= 0)
                                    {
                                        formToSave.Save();
                                    }
                                    else
                                    {
                                        formToSave.Save(false, true);
                                    }
                                }
                                else if (formToSave is IFormLayout)
                                {
                                    if (Application.ActiveApplication.Workspace.Layouts.IndexOf(formToSave.Text) >= 0)
                                    {
                                        formToSave.Save();
                                    }
                                    else
                                    {
                                        formToSave.Save(false, true);
                                    }
                                }
                                else
                                {
                                    formToSave.Save();
                                }
                            }
                            result = true;
                        }
                        else if (dret == DialogResult.Cancel)
                        {
                            // Cancel returns false so that callers such as CloseAll(bool) stop
                            // before closing anything.
                            result = false;
                        }
                        else if (dret == DialogResult.Ignore)
                        {
                            // Ignore skips the regular save and still returns true, but scene
                            // windows among the dialog's selected forms still have their form info
                            // saved when the flag is set.
                            result = true;
                            // 3dKML补丁-保存时，拒绝掉的也需要保存sceneKML
                            FormBaseChild[] formToSave = dialog.SelectedForms;
                            foreach (FormBaseChild form in formToSave)
                            {
                                if ((isSaveLayer3DKML) && (form is IFormScene))
                                {
                                    form.SaveFormInfos();
                                }
                            }
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception exception)
            {
                // An exception leaves the result false, which also stops CloseAll(bool) from
                // closing.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 关闭所有窗口
        /// </summary>
        public bool CloseAll()
        {
            bool result = false;
            try
            {
                // The array is taken once here; a form that cancels its own Close stays open.
                foreach (var form in MdiChildren)
                {
                    Form ifom = (Form)form;
                    ifom.Close();
                }

                // The result is true only if no child form remains after every Close call, so one
                // form that refuses to close makes it false.
                if (this.MdiChildren.Length == 0)
                {
                    //改为检查是否有全部关闭
                    result = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 关闭所有窗体
        /// </summary>
        /// <param name="save">true 需要储存</param>
        /// <returns></returns>
        public bool CloseAll(bool save)
        {
            bool result = true; //返回值，判断是否能正常关闭

            if (save)
            {
                // GlobalParameters.ShowFormClosingInfo decides whether SaveAll shows the save
                // dialog. If it is false, SaveAll returns true without saving.
                result = this.SaveAll(GlobalParameters.ShowFormClosingInfo);//是否保存
            }
            else
            {
                //不需保存则修改所有窗口的NeedSave为false，不显示提示窗口
                for (int i = 0; i < this.Count; i++)
                {
                    // Clearing NeedSave on every child before closing avoids per-window save
                    // prompts when saving is not wanted.
                    this[i].NeedSave = false;
                }
            }

            // If the save dialog was cancelled or saving failed, nothing is closed and false is
            // returned.
            if (result)
            {
                //如果保存成功则用字典记下原始的NeedSave
                SuperMapDictionary<FormBaseChild, bool> formNeedSave = new SuperMapDictionary<FormBaseChild, bool>();
                foreach (var form in MdiChildren)
                {
                    FormBaseChild fbaseChild = (FormBaseChild)form;
                    // The original NeedSave values are kept so they can be restored on forms that
                    // stay open after CloseAll.
                    formNeedSave[fbaseChild] = fbaseChild.NeedSave;
                    fbaseChild.NeedSave = false;
                }

                //不保存除系统集合中引用的对象
                result = this.CloseAll();

                //完成关毕后保存原始就NeedSave
                foreach (var form in MdiChildren)
                {
                    // Only forms still open after CloseAll are visited here, and each of them was
                    // recorded in the dictionary above.
                    FormBaseChild fbaseChild = (FormBaseChild)form;
                    fbaseChild.NeedSave = formNeedSave[fbaseChild];
                }
            }
            return result;
        }

        /// <summary>
        /// 窗体布局
        /// </summary>
        /// <param name="mdiLayout">布局</param>
        public void LayoutMdi(MdiLayout mdiLayout)
        {
            this.m_mainForm.LayoutMdi(mdiLayout);
        }

        /// <summary>
        /// 绑定窗体
        /// </summary>
        /// <param name="forms">待绑定的窗体集合</param>
        /// <param name="autoLayoutWindows">是否自动布局</param>
        public void BindForms(IForm[] forms, bool autoLayoutWindows)
        {
            try
            {
                // The two fixed arguments passed here are always false and true, whatever the
                // caller passes.
                _Toolkit.BindForms(forms, autoLayoutWindows, false, true);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region FormCreate

        /// <summary>
        /// 创建窗体时发送的事件
        /// </summary>
        public event FormCreatedEventHandler FormCreated;

        /// <summary>
        /// 触发事件
        /// </summary>
        internal void Raise_FormCreated(object obj)
        {
            if (FormCreated != null)
            {
                // obj is converted with as, so an object that is not an IForm gives event
                // arguments holding null.
                this.FormCreated(this, new FormCreatedEventArgs(obj as IForm));
            }
        }
        #endregion
    }
}
