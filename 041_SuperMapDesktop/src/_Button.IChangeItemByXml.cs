/*
 * Implements IChangeItemByXml for _Button, and its Remove does nothing.
 */
using System.Collections.Generic;

namespace SuperMap.Desktop
{
	internal partial class _Button : IChangeItemByXml
    {
        #region IChangeItemByXml 成员

        void IChangeItemByXml.Remove()
        {

        }
        #endregion




    }
}
