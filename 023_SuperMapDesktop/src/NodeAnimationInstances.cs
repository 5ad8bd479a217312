/*
 * Keeps the node animations that belong to one KML layer in a list and gives each one a key when
 * it is added. The key is the layer name plus a counter that the manager owns, so keys come out
 * as, say, "Roads_1" and "Roads_2". The remove methods only take entries out of the list. Dispose
 * disposes every entry that is still in the list and then empties it.
 */
using System.Collections.Generic;
using SuperMap.Realspace;
using System.Timers;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 节点动画管理类
    /// </summary>
    internal class NodeAnimationInstances
    {
        /// <summary>
        /// The counter only goes up, so a key is not given out twice by this manager. If "L_1" is
        /// removed, the next Add still gives "L_2" and not "L_1" again.
        /// </summary>
        private int m_instanceIndex = 0;
        /// <summary>
        /// 节点动画管理类构造函数
        /// </summary>
        /// <param name="layer">KML图层</param>
        public NodeAnimationInstances(Layer3DKML layer)
        {
            this.CurrentLayer = layer;
            this.AnimationInstances = new List<NodeAnimationInstance>();
        }

        /// <summary>
        /// KML图层
        /// </summary>
        public Layer3DKML CurrentLayer { get; set; }

        /// <summary>
        /// 节点动画对象列表
        /// </summary>
        public List<NodeAnimationInstance> AnimationInstances { get; set; }

        /// <summary>
        /// 添加动画对象
        /// </summary>
        /// <param name="instance">动画对象</param>
        public void Add(NodeAnimationInstance instance)
        {
            this.AnimationInstances.Add(instance);
            // The layer name is read at the time of the Add, so instances added after a rename get
            // keys with the new name. The pre-increment makes the first key end in "_1", not "_0".
            instance.Key = this.CurrentLayer.Name + "_" + (++this.m_instanceIndex);
        }

        /// <summary>
        /// 移除动画对象
        /// </summary>
        /// <param name="instance">动画对象</param>
        /// <returns>如果移除成功则为true，否则为false</returns>
        public bool Remove(NodeAnimationInstance instance)
        {
            // Removing does not dispose the instance; the caller still owns it. The method returns
            // false when the instance is not in the list.
            return this.AnimationInstances.Remove(instance);
        }

        /// <summary>
        /// 移除动画对象
        /// </summary>
        /// <param name="index">动画对象的索引</param>
        public void RemoveAt(int index)
        {
            this.AnimationInstances.RemoveAt(index);
        }

        /// <summary>
        /// 移除动画对象集合
        /// </summary>
        /// <param name="index">起始索引</param>
        /// <param name="count">移除个数</param>
        public void RemoveRange(int index, int count)
        {
            this.AnimationInstances.RemoveRange(index, count);
        }

        /// <summary>
        /// 销毁动画对象
        /// </summary>
        public void Dispose()
        {
            // Only instances still in the list are disposed here, so anything removed earlier has
            // to be disposed by whoever removed it.
            foreach (NodeAnimationInstance instance in this.AnimationInstances)
            {
                instance.Dispose();
            }
            this.AnimationInstances.Clear();
        }
    }
}
