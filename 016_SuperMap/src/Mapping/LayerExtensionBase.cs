/*
 * Base class for user-defined extension layers. A derived type supplies its XML form, its
 * extension type code and its own settings, while this part handles disposal and handle cleanup.
 * The static event carries LayerExtensionBaseCreatedEventArgs, whose LayerExtension property a
 * handler can set. Without overrides, ToXML gives an empty string, FromXML ignores its input and
 * ExtensionType is -1.
 */
using System;
using SuperMap.Data;
using System.Text;

namespace SuperMap.Mapping
{    
    /// <summary>
    /// LayerExtensionBase 类，空间数据类型扩展图层抽象基类型。
    /// 用户创建该对象的派生类型，来管理空间数据类型扩展的数据集成员的扩展图层管理。
    /// </summary>
    /// <remarks>图层扩展管理允许用户自定义一种新的空间数据类型，
    /// 并且扩展定义其包括的数据集成员的操作的处理。
    /// 与之相关的用于新的空间数据类型扩展定义为数据集扩展管理。
    /// 在进行扩展类型的开发的时候只要编写LayerExtensionBase与
    /// 数据<see cref="SuperMap.Data.DatasetExtensionBase"> DatasetExtensionBase</see>
    /// 集扩展的派生类型，
    /// 就可以实现一种新的空间数据的扩展的实现。
    /// </remarks>
    public partial class LayerExtensionBase : Layer
    {
        /// <summary>
        /// LayerExtensionBase扩展对象的创建事件。扩展管理方式，可以通过接受该事件，通过
        /// 参数传入的扩展类型来创建该扩展类型的数据集的扩展图层对象。并且可以返回给下层，
        /// 用户可以创建相应扩展图层类型的对象。
        /// </summary>
        public static event LayerExtensionBaseCreatedEventHandler LayerExtensionBaseCreated;

        private unsafe UGC.UGLayerExtensionBase* m_pLayerExtensionBase = null;

        /// <summary>
        /// 析构对象。
        /// </summary>
        /// <param name="disposing">是否结果引用计数器。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On explicit disposal, a layer with m_isDisposable false throws
            // InvalidOperationException, but the finally block still runs base.Dispose(true)
            // before the exception leaves. The finalizer path skips this check.
            if (disposing)
            {
                try
                {
                    if (!m_isDisposable)
                    {
                        throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
                    }

                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// 将扩展类型按照SuperMap格式写成XML字符串 - 当用户使用ToString()时被调用。
        /// 对应的相应覆盖方法，是工作空间在序列化的时候，对每一种备份类型中对应的图层扩展对象进行序列化的入口。
        /// </summary>
        /// <param name="version">指定workspace版本。</param>
        /// <returns>返回XML格式字符串。</returns>
        public virtual string ToXML(WorkspaceVersion version)
        {
            return string.Empty;
        }

        /// <summary>
        /// 从XML字符串中读取属性信息。
        /// </summary>
        /// <param name="xml">用于（反）序列化的XML字符串。</param>
        public virtual void FromXML(string xml)
        {
        }

        /// <summary>
        /// 获取扩展类型。
        /// </summary>
        public virtual int ExtensionType
        {
            get
            {
                return -1;
            }
        }

        #region 对UGResources的处理

        internal override unsafe void ClearHandle()
        {
            base.ClearHandle();

            // Free runs only while the handle is allocated, so repeated ClearHandle calls do not
            // free it twice.
            if (this.m_selfHandle.IsAllocated)
            {
                this.m_selfHandle.Free();
            }

            m_pLayerExtensionBase = null;
        }
        #endregion
    }
}
