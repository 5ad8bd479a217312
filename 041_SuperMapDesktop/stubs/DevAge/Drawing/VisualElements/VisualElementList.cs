// Stands in for DevAge.Drawing.VisualElements.VisualElementList (DevAge library not available): a list of visual elements that clones element by element.
using System;
using System.Collections.Generic;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal class VisualElementList : List<IVisualElement>, ICloneable
    {
        public object Clone()
        {
            VisualElementList list = new VisualElementList();
            foreach (IVisualElement element in this)
                list.Add((IVisualElement)element.Clone());
            return list;
        }
    }
}
