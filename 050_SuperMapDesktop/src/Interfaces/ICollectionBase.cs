using System;
using System.Collections.Generic;

namespace SuperMap.Desktop.UI
{
    public interface ICollectionBase<T> : IEnumerable<T>
    {
        int Count { get; }
        T this[int index] { get; }
    }
}
