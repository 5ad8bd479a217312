/*
 * Keeps the 3D spatial analysis instances of one scene form and one analysis type in a list, along
 * with a current index into that list. CreateAnalystInstance first gets a free name from
 * GetAvailableInstanceName. It then builds the instance class that matches AnalystType around the
 * form's scene control, and may append it through Add, which makes it current. The class is also
 * its own enumerator: MoveNext and Reset move m_currentIndex, but foreach uses the list's own
 * enumerator and leaves that index alone. RemoveAt, Remove and Clear dispose the instances they
 * drop, while Insert and the indexer setters replace or add items without disposing anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Realspace.SpatialAnalyst;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维空间分析实例集合
    /// </summary>
    internal class RealspaceAnalystInstances : IEnumerator<RealspaceAnalystInstance>, IList<RealspaceAnalystInstance>
    {
        #region 变量
        /// <summary>
        /// A value of -1 means no item is current. Add moves it to the last item; MoveNext and the
        /// Current setter move it too. Reading Current while it is -1 makes the list indexer throw.
        /// </summary>
        private int m_currentIndex = -1;
        /// <summary>
        /// Backing list in insertion order. Duplicates and null entries are not rejected.
        /// </summary>
        List<RealspaceAnalystInstance> m_instances;
        /// <summary>
        /// Supplies the SceneControl that every new instance is built on in CreateAnalystInstance.
        /// </summary>
        IFormScene m_formScene;
        /// <summary>
        /// Decides which instance class CreateAnalystInstance builds and which base name an empty
        /// name request gets.
        /// </summary>
        RealspaceSpatialAnalystType m_analystType;
        #endregion

        #region 属性
        /// <summary>
        /// 创建这些实例集合的窗体
        /// </summary>
        public IFormScene FormScene
        {
            get
            {
                return m_formScene;
            }
        }
        /// <summary>
        /// 集合中的实例类型
        /// </summary>
        public RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                return m_analystType;
            }
            set
            {
                m_analystType = value;
            }
        }
        /// <summary>
        /// 集合的个数
        /// </summary>
        public int Count
        {
            get
            {
                return m_instances.Count;
            }
        }

        /// <summary>
        /// 获取当前元素
        /// </summary>
        public RealspaceAnalystInstance Current
        {
            get
            {
                // No check is made here, so the list throws ArgumentOutOfRangeException when
                // m_currentIndex is -1 or past the end.
                return m_instances[m_currentIndex];
            }
            set
            {
                // Linear search using Equals, which stops at the first match. If value is not
                // found, the current index stays where it was.
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Equals(value))
                    {
                        m_currentIndex = i;
                        break;
                    }
                }
            }
        }
        object IEnumerator.Current
        {
            get
            {
                return m_instances[m_currentIndex];
            }
        }
        /// <summary>
        /// 根据索引获取元素
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public RealspaceAnalystInstance this[int index]
        {
            get
            {
                return m_instances[index];
            }
            set
            {
                m_instances[index] = value;
            }
        }
        /// <summary>
        /// 根据名称获取指定的三维分析实例
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RealspaceAnalystInstance this[string name]
        {
            get
            {
                // Returns the first instance whose Name matches exactly (ordinal, case-sensitive),
                // or null when none does. GetAvailableInstanceName relies on that null to detect a
                // free name.
                RealspaceAnalystInstance result = null;
                foreach (RealspaceAnalystInstance instance in m_instances)
                {
                    if (instance.Name.Equals(name))
                    {
                        result = instance;
                        break;
                    }
                }
                return result;
            }
            set
            {
                // Replaces only the first entry with that name, and does nothing if none matches.
                // The replaced instance is not disposed.
                for (int i = 0; i < m_instances.Count; i++)
                {
                    if (m_instances[i].Name.Equals(name))
                    {
                        m_instances[i] = value;
                        break;
                    }
                }
            }
        }

        public bool IsReadOnly
        {
            get;
            set;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Starts with an empty list and no current item. The analysis type can be changed later
        /// through AnalystType.
        /// </summary>
        public RealspaceAnalystInstances(IFormScene formScene, RealspaceSpatialAnalystType analystType)
        {
            this.m_formScene = formScene;
            this.m_instances = new List<RealspaceAnalystInstance>();
            this.m_analystType = analystType;
        }
        #endregion

        #region 方法
        /// <summary>
        /// Empty; contained instances are disposed only through RemoveAt, Remove and Clear.
        /// </summary>
        public void Dispose()
        {
        }
        /// <summary>
        /// 获取一个有效的三维分析实例名称
        /// </summary>
        /// <param name="instanceName"></param>
        /// <returns></returns>
        public string GetAvailableInstanceName(string instanceName)
        {
            // A non-empty name is returned unchanged when it is free. For example, "Flood" stays
            // "Flood" if no instance has that name, and becomes "Flood_1" or "Flood_2" when those
            // earlier names are taken.
            string result = instanceName;
            // Equals is called on instanceName outside the try, so the name must not be null. An
            // empty name falls back to the type's default name with "_1" appended.
            if (instanceName.Equals(string.Empty))
            {
                instanceName = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystInstanceNameByType(this.m_analystType);
                result = instanceName + "_1";
            }

            try
            {
                RealspaceAnalystInstance instance = this[result];
                if (instance != null)
                {
                    // Tries suffixes _1, _2, _3 and so on until the name lookup returns null. If
                    // the first try was already base_1, i = 0 retries that name once and then
                    // moves on to base_2.
                    for (int i = 0; instance != null; i++)
                    {
                        result = instanceName + "_" + (i + 1).ToString();
                        instance = this[result];
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 判断指定的名称是否可用
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public bool IsAvaliableInstanceName(RealspaceAnalystInstance instance, string newName)
        {
            bool result = true;
            try
            {
                // Goes through the list's enumerator, so m_currentIndex is not disturbed.
                foreach (RealspaceAnalystInstance item in this)
                {
                    // The instance being renamed is skipped, so keeping its own name counts as
                    // available. Only names of other instances cause a clash.
                    if (!item.Equals(instance) && newName.Equals(item.Name))
                    {
                        result = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // After logging, the method returns the result reached so far, which is true
                // unless a clash was already found.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        /// <summary>
        /// 创建分析实例
        /// </summary>
        /// <param name="name"></param>
        /// <param name="paramsControl"></param>
        /// <returns></returns>
        public RealspaceAnalystInstance CreateAnalystInstance(string name, UserControl paramsControl, bool isAdded)
        {
            RealspaceAnalystInstance result = null;
            try
            {
                // The name is made unique before construction, so the new instance never shares a
                // name with a listed one.
                name = GetAvailableInstanceName(name);
                switch (m_analystType)
                {
                    case RealspaceSpatialAnalystType.Slope:
                        result = new SlopeMapInstance(m_formScene.SceneControl, name, paramsControl);
                        break;
                    case RealspaceSpatialAnalystType.ContourMap:
                        result = new ContourMapInstance(m_formScene.SceneControl, name, paramsControl);
                        break;
                    case RealspaceSpatialAnalystType.Flood:
                        result = new FloodInstance(m_formScene.SceneControl, name, paramsControl);
                        break;
                    case RealspaceSpatialAnalystType.SightLine:
                        result = new SightlineInstance(m_formScene.SceneControl, name, paramsControl);
                        break;
                    case RealspaceSpatialAnalystType.SkyLine:
                        // Skyline analysis reuses the first skyline instance already in the list
                        // and rebinds it to this form's scene control. In that case the freshly
                        // chosen name is not used. When isAdded is true, the reused object is
                        // appended again as a further entry.
                        foreach (RealspaceAnalystInstance instance in this.m_instances)
                        {
                            if (instance.AnalystType == RealspaceSpatialAnalystType.SkyLine)
                            {
                                result = instance;
                                result.SceneControl = this.m_formScene.SceneControl;
                                break;
                            }
                        }
                        // A new skyline instance is created only when none exists in the list.
                        if (result == null)
                        {
                            result = new SkylineInstance(this.m_formScene.SceneControl, name, paramsControl);
                        }
                        break;
                    case RealspaceSpatialAnalystType.ViewShed:
                        result = new ViewShed3DInstance(m_formScene.SceneControl, name, paramsControl);
                        break;
                    case RealspaceSpatialAnalystType.ViewShedDynamic:
                        result = new ViewShed3DDynamicInstance(m_formScene.SceneControl, name, paramsControl);
                        break;
                    case RealspaceSpatialAnalystType.Shadow:
                        result = new ShadowAnalystInstance(m_formScene.SceneControl, name, paramsControl);
                        break;
                    case RealspaceSpatialAnalystType.Profile:
                        result = new ProfileInstance(m_formScene.SceneControl, name, paramsControl);
                        break;
                }
                // A type with no case leaves result null, and that null still goes to Add when
                // isAdded is true.
                if (isAdded)
                {
                    this.Add(result);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // This is null when no case matched or when construction threw. In the second case the
            // exception was logged to the output window.
            return result;
        }
        /// <summary>
        /// 向集合中添加新的元素
        /// </summary>
        /// <param name="item"></param>
        public void Add(RealspaceAnalystInstance item)
        {
            this.m_instances.Add(item);
            // Makes the just-added item the Current one.
            this.m_currentIndex = Count - 1;
        }
        /// <summary>
        /// 清除集合中的实例
        /// </summary>
        public void Clear()
        {
            // Each instance is disposed before the list is emptied. m_currentIndex is not reset
            // here.
            foreach (RealspaceAnalystInstance item in this)
            {
                item.Dispose();
            }
            m_instances.Clear();
        }
        /// <summary>
        /// 判断某个实例是否在集合之中
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(RealspaceAnalystInstance item)
        {
            return this.m_instances.Contains(item);
        }
        public void CopyTo(RealspaceAnalystInstance[] array, int arrayIndex)
        {
        }
        /// <summary>
        /// 移除集合中的某个实例
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Remove(RealspaceAnalystInstance item)
        {
            bool result = false;
            // Matching uses Equals, and only the first occurrence is removed. RemoveAt then
            // disposes it.
            int index = this.m_instances.IndexOf(item);
            if (index != -1)
            {
                RemoveAt(index);
                result = true;
            }
            return result;
        }
        /// <summary>
        /// 将迭代器向后移动
        /// </summary>
        /// <returns></returns>
        public bool MoveNext()
        {
            bool result = true;
            // Counting up from -1, the first call lands on index 0. For example, with Count 2 the
            // calls give 0 (true), 1 (true), then 2 (false), after which the index is reset to -1.
            m_currentIndex++;
            // Running past the end resets the index to -1.
            if (m_currentIndex >= this.Count)
            {
                result = false;
                this.Reset();
            }
            return result;
        }
        /// <summary>
        /// 复位
        /// </summary>
        public void Reset()
        {
            this.m_currentIndex = -1;
        }
        /// <summary>
        /// 返回指定实例的索引值
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(RealspaceAnalystInstance item)
        {
            return this.m_instances.IndexOf(item);
        }
        /// <summary>
        /// The inserted item is not made current, and m_currentIndex is not shifted.
        /// </summary>
        public void Insert(int index, RealspaceAnalystInstance item)
        {
            this.m_instances.Insert(index, item);
        }
        /// <summary>
        /// 移除指定索引处的实例
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            RealspaceAnalystInstance analystInstance = this[index];
            // The instance is disposed while it is still in the list, then removed. m_currentIndex
            // is left unchanged, so it may now point at the following item or past the end.
            analystInstance.Dispose();
            m_instances.RemoveAt(index);
        }

        /// <summary>
        /// Every foreach gets its own enumerator of the list, so it leaves m_currentIndex, which
        /// drives Current, as it was.
        /// </summary>
        public IEnumerator<RealspaceAnalystInstance> GetEnumerator()
        {
            return this.m_instances.GetEnumerator();
        }

        public RealspaceAnalystInstance[] ToArray()
        {
            // A fresh array of the same references in list order; an empty collection gives a
            // zero-length array.
            RealspaceAnalystInstance[] instances = new RealspaceAnalystInstance[m_instances.Count];
            for (int i = 0; i < m_instances.Count; i++)
            {
                instances[i] = m_instances[i];
            }
            return instances;
        }

        /// <summary>
        /// The non-generic enumeration, like the generic one, leaves the current index alone.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.m_instances.GetEnumerator();
        }
        #endregion
    }
}
