/*
 * Keeps a registry of OSGB instances grouped by the 3D scene window that owns them. AddOSGBData
 * files an instance under its scene and creates that scene's list on first use. ResearchOSGBData
 * returns the instance whose layer matches a given 3D layer. DeleOSGBData and DeleAll take
 * instances out of the registry and dispose them. The dictionary is the only shared state, and
 * every method ignores a null scene.
 */
using System;
using System.Collections.Generic;
using SuperMap.Realspace;
using SuperMap.Data;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    internal class OSGBManager
    {
        //键值为iFormscene接口，集合内的成员为OSGB图元的实例
        private Dictionary<IFormScene, List<OSGBInstance>> m_OSGBInstancesDic = null;
        public OSGBManager() 
        {
            m_OSGBInstancesDic = new Dictionary<IFormScene, List<OSGBInstance>>();
        }

        /// <summary>
        /// 从变量中添加OSGB数据实例
        /// </summary>
        /// <param name="formscene"></param>
        /// <param name="osgbInstance"></param>
        public void AddOSGBData(IFormScene formscene, OSGBInstance osgbInstance)
        {
            // A null scene is dropped silently. The instance itself is not checked, so adding the
            // same instance twice stores it twice.
            if (formscene != null)
            {
                if (m_OSGBInstancesDic.ContainsKey(formscene))
                {
                    List<OSGBInstance> instances= m_OSGBInstancesDic[formscene];
                    instances.Add(osgbInstance);
                }
                else
                {
                    List<OSGBInstance> instances= new List<OSGBInstance>();
                    instances.Add(osgbInstance);
                    m_OSGBInstancesDic.Add(formscene,instances);
                }
            }
        }

        /// <summary>
        /// 从集合中删除不在3d场景的数据集
        /// </summary>
        /// <param name="formscene"></param>
        /// <param name="layerName"></param>
        public void DeleOSGBData(IFormScene formscene,string layerName)
        {
            if (formscene!=null&&m_OSGBInstancesDic.ContainsKey(formscene))
            {
                List<OSGBInstance> instances = m_OSGBInstancesDic[formscene];
                foreach (OSGBInstance item in instances)
                {
                    // Removes at most one instance per call: the first one, in list order, whose
                    // layer is already disposed or is named layerName.
                    if (item.OSGBLayer.IsDisposed|| item.OSGBLayer.Name.Equals(layerName))
                    {
                        instances.Remove(item);
                        item.Dispose();
                        // Returning right after Remove stops the foreach before it advances,
                        // because moving a List enumerator after the list has changed throws
                        // InvalidOperationException.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 从集合中删除数据集
        /// </summary>
        /// <param name="formscene"></param>
        public void DeleAll(IFormScene formscene)
        {
            if (formscene!=null&&m_OSGBInstancesDic.ContainsKey(formscene))
            {
                List<OSGBInstance> instances = m_OSGBInstancesDic[formscene];
                // The scene's entry is removed before its instances are disposed, so it is gone
                // from the registry even if a Dispose call throws.
                m_OSGBInstancesDic.Remove(formscene);
                foreach (OSGBInstance item in instances)
                {
                    item.Dispose();
                }
               
            }
        }

        /// <summary>
        /// 根据不同的form 和 Layer3D，获取对应的OSGBInstance
        /// </summary>
        /// <param name="formscene"></param>
        /// <param name="layer"></param>
        /// <returns></returns>
        public OSGBInstance ResearchOSGBData(IFormScene formscene, Layer3D layer)
        {
            OSGBInstance tempInstance = null;
            try
            {
                if (formscene == null)
                {
                    return null;
                }

                // Scans in insertion order and keeps the first instance with a live layer equal to
                // the argument cast to Layer3DOSGBFile. The result stays null if the scene is
                // unknown or nothing matches.
                if (m_OSGBInstancesDic.ContainsKey(formscene))
                {
                    List<OSGBInstance> instances = m_OSGBInstancesDic[formscene];
                    foreach (OSGBInstance instance in instances)
                    {
                        if (!(instance.OSGBLayer == null)
                            && !(instance.OSGBLayer.IsDisposed)
                            && !(instance.OSGBLayer == null)
                            && instance.OSGBLayer.Equals(layer as Layer3DOSGBFile))
                        {
                            
                            tempInstance = instance;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged with its stack trace, and the method then returns
                // whatever it has found so far.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return tempInstance;
        }
    }
}
