/*
 * Maps each scene window to its texture manager control using two parallel lists. A scene's
 * position in m_formScenes is the position of its manager in m_managers. The IFormScene indexer
 * looks a manager up, or adds or replaces one, while the int indexer and Remove(int) work by
 * position. Both Remove overloads and Clear change the two lists together, so the positions stay
 * aligned.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;

    ///<summary>
    ///设计用来管理不同_SceneFormScene对应的贴图管理容器对象
    ///用来判断当前_SceneFormScene有没有对应的贴图管理容器到了使用的时候。
    /// </summary>
    internal class _TextureManagers
    {
        /// <summary>
        /// Keys of the map; the setter reuses an existing position, so the setter stores each scene
        /// at most once.
        /// </summary>
        private List<IFormScene> m_formScenes;//管理对象的FormScene
        private List<_ControlTextureManager> m_managers;//管理的对象

        /// <summary>
        /// 构造函数
        /// </summary>
        public _TextureManagers()
        {
            this.m_formScenes = new List<IFormScene>();
            this.m_managers = new List<_ControlTextureManager>();
        }
        /// <summary>
        /// 获得或设置一个_ControlTextureManager对象
        /// </summary>
        /// <param name="key">必需,SuperMap.Desktop.IFormScene.本对象在列表中返回的值</param>
        /// <returns>本对象的贴图管理对象,如果没有找到则返回空</returns>
        public _ControlTextureManager this[IFormScene key]
        {
            get
            {
                _ControlTextureManager result = null;


                int index = this.m_formScenes.IndexOf(key);
                // An unknown key, including null, returns null.
                if (index > -1)
                {
                    result = this.m_managers[index];
                }
                return result;
            }
            set
            {
                // A null key is ignored, so no null window is ever stored.
                if (key == null)
                {
                    return;
                }

                int index = this.m_formScenes.IndexOf(key);
                if (index == -1)
                {
                    this.m_formScenes.Add(key);
                    // A null manager can be stored this way, after which the getter returns null
                    // for a key that is present.
                    this.m_managers.Add(value);
                }
                else
                {
                    this.m_managers[index] = value;
                }

            }
        }
        /// <summary>
        /// 通过序号获得一个贴图管理对象,如果没有找到,则返回一个空
        /// </summary>
        /// <param name="index">必需,一个索引号</param>
        /// <returns>本对象的贴图管理对象,如果没有找到则返回空</returns>
        public _ControlTextureManager this[int index]
        {
            get
            {
                _ControlTextureManager result = null;

                // Only the upper bound is checked: an index at or past Count returns null.
                if (this.m_formScenes.Count > index)
                {
                    result = this.m_managers[index];
                }
                return result;
            }
        }
        /// <summary>
        /// 移除本对象的贴图管理对象
        /// </summary>
        /// <param name="index">必需,索引号</param>
        public void Remove(int index)
        {
            try
            {
                // Positions at or past the end are ignored; other exceptions are logged as stack
                // traces instead of thrown.
                if (this.m_formScenes.Count > index)
                {
                    this.m_formScenes.RemoveAt(index);
                    this.m_managers.RemoveAt(index);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public void Remove(IFormScene key)
        {
            try
            {
                int index = this.m_formScenes.IndexOf(key);
                // Removing a scene that is not in the list does nothing.
                if (index > -1)
                {
                    this.m_formScenes.RemoveAt(index);
                    this.m_managers.RemoveAt(index);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 清空本对象
        /// </summary>
        public void Clear()
        {
            try
            {
                this.m_formScenes.Clear();
                this.m_managers.Clear();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }

}
