/*
 * Orders workspace tree nodes by Name using string CompareTo. If the comparison throws, for
 * example on a null node or name, the error is logged and the pair counts as equal (0).
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    class _DatasetNameCompare : IComparer<SuperMap.UI.WorkspaceTreeNodeBase>
    {
        public int Compare(SuperMap.UI.WorkspaceTreeNodeBase x, SuperMap.UI.WorkspaceTreeNodeBase y)
        {
            int result = 0;
            try
            {
                result = x.Name.CompareTo(y.Name);
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
