/*
 * Switches the global HideSysFields flag and applies the new value to every open grid window that
 * has a recordset, hiding or re-showing the system fields of that recordset. Check turns the same
 * flag into the menu item's check state, so the toggle looks the same from every window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionHideSysFields : _CtrlActionTabularBase
    {
        public _CtrlActionHideSysFields()
        { }

        public _CtrlActionHideSysFields(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // The flag is flipped before the loop, so the loop reads the new value. For
                // example, false becomes true, and every window then hides its system fields.
                GlobalParameters.HideSysFields = !GlobalParameters.HideSysFields;
                for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                {
                    IFormSuperTabular form = Application.ActiveApplication.MainForm.FormManager[i] as IFormSuperTabular;
                    // Forms that are not grid windows, or that have no recordset, are skipped, but
                    // the global flag has still changed.
                    if (form != null && form.SuperTabular != null && form.SuperTabular.Recordset != null)
                    {
                        // The list is rebuilt for each window, because each recordset can have its
                        // own set of system fields.
                        List<string> systemFields = new List<string>();
                        FieldInfos fieldInfos = form.SuperTabular.Recordset.GetFieldInfos();
                        for (int j = 0; j < fieldInfos.Count; j++)
                        {
                            if (fieldInfos[j].IsSystemField)
                            {
                                systemFields.Add(fieldInfos[j].Name);
                            }
                        }
                        if (GlobalParameters.HideSysFields)
                        {
                            form.SuperTabular.HideFields(systemFields.ToArray());
                        }
                        else
                        {
                            form.SuperTabular.ShowHiddenFields(systemFields.ToArray());
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            try
            {
                // The check state reflects only the global flag, not the state of any single
                // window.
                check = GlobalParameters.HideSysFields ? CheckState.Checked : CheckState.Unchecked;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return check;
        }
    }
}
