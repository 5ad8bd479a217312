// The desktop's callers walk a form manager with foreach; its forms are handed out in index order.
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    public static class FormManagerEnumeration
    {
        public static IEnumerator<IForm> GetEnumerator(this IFormManager formManager)
        {
            for (int i = 0; i < formManager.Count; i++)
            {
                yield return formManager[i];
            }
        }
    }
}
