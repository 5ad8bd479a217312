using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 色带的关键色集合。每次改变都触发 CollectionChanged；移动方法与色带编辑窗口中表格行的移动方式相同，使颜色与行保持一致。
    /// </summary>
    public class ColorCollection
    {
        private ColorScheme m_owner;
        private List<Color> m_colors;

        public ColorCollection(ColorScheme owner)
        {
            this.m_owner = owner;
            this.m_colors = new List<Color>();
        }

        public event CollectionChangeEventHandler CollectionChanged;

        public int Count
        {
            get
            {
                return this.m_colors.Count;
            }
        }

        public Color this[int index]
        {
            get
            {
                return this.m_colors[index];
            }
            set
            {
                this.m_colors[index] = value;
                this.OnCollectionChanged(CollectionChangeAction.Refresh, value);
            }
        }

        public void Add(Color color)
        {
            this.m_colors.Add(color);
            this.OnCollectionChanged(CollectionChangeAction.Add, color);
        }

        public void AddRange(Color[] colors)
        {
            this.m_colors.AddRange(colors);
            this.OnCollectionChanged(CollectionChangeAction.Refresh, null);
        }

        public void RemoveAt(int index)
        {
            Color color = this.m_colors[index];
            this.m_colors.RemoveAt(index);
            this.OnCollectionChanged(CollectionChangeAction.Remove, color);
        }

        public void Clear()
        {
            this.m_colors.Clear();
            this.OnCollectionChanged(CollectionChangeAction.Refresh, null);
        }

        public Color[] ToArray()
        {
            return this.m_colors.ToArray();
        }

        /// <summary>
        /// 把选中的颜色（索引从小到大）依次移到最前面
        /// </summary>
        public void MoveToFirst(int[] indexes)
        {
            this.MoveBlock(indexes, -1, delegate(int highest) { return 0; });
        }

        /// <summary>
        /// 上移一行：第一行及紧接其下的选中颜色不动，其余选中的颜色（索引从小到大）各自上移一行
        /// </summary>
        public void MoveToUp(int[] indexes)
        {
            if (indexes == null || indexes.Length == 0)
            {
                return;
            }
            int top = 0;
            for (int i = 0; i < indexes.Length; i++)
            {
                int value = indexes[i];
                if (value != top)
                {
                    Color color = this.m_colors[value];
                    this.m_colors.RemoveAt(value);
                    this.m_colors.Insert(value - 1, color);
                }
                else
                {
                    top++;
                }
            }
            this.OnCollectionChanged(CollectionChangeAction.Refresh, null);
        }

        /// <summary>
        /// 下移一行：最后一行及紧接其上的选中颜色不动，其余选中的颜色（索引从大到小）各自下移一行
        /// </summary>
        public void MoveToDown(int[] indexes)
        {
            if (indexes == null || indexes.Length == 0)
            {
                return;
            }
            int last = this.m_colors.Count - 1;
            for (int i = indexes.Length - 1; i >= 0; i--)
            {
                int value = indexes[i];
                if (value != last)
                {
                    Color color = this.m_colors[value];
                    this.m_colors.RemoveAt(value);
                    this.m_colors.Insert(value + 1, color);
                }
                else
                {
                    last--;
                }
            }
            this.OnCollectionChanged(CollectionChangeAction.Refresh, null);
        }

        /// <summary>
        /// 把选中的颜色依次移到最后面
        /// </summary>
        public void MoveToLast(int[] indexes)
        {
            this.MoveBlock(indexes, -1, delegate(int highest) { return this.m_colors.Count; });
        }

        /// <summary>
        /// 从最大的索引起取出选中的颜色（跳过 fixedIndex 处的那个；int.MaxValue 表示当时的最后一个），
        /// 再把它们按原来的先后插入到 insertAt（由最大的索引算出）给出的位置。
        /// </summary>
        private void MoveBlock(int[] indexes, int fixedIndex, Func<int, int> insertAt)
        {
            if (indexes == null || indexes.Length == 0)
            {
                return;
            }
            int highest = indexes[indexes.Length - 1];
            List<Color> block = new List<Color>();
            for (int i = 0; i < indexes.Length; i++)
            {
                int value = indexes[indexes.Length - i - 1];
                int fixedValue = fixedIndex == int.MaxValue ? this.m_colors.Count - 1 : fixedIndex;
                if (value != fixedValue)
                {
                    block.Insert(0, this.m_colors[value]);
                    this.m_colors.RemoveAt(value);
                }
            }
            int position = Math.Max(0, Math.Min(insertAt(highest), this.m_colors.Count));
            this.m_colors.InsertRange(position, block);
            this.OnCollectionChanged(CollectionChangeAction.Refresh, null);
        }

        private void OnCollectionChanged(CollectionChangeAction action, object element)
        {
            if (this.CollectionChanged != null)
            {
                this.CollectionChanged(this, new CollectionChangeEventArgs(action, element));
            }
        }
    }
}
