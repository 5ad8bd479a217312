/*
 * Defines the argument objects passed with layer events. A base type carries the affected layer,
 * and an action variant adds the parent group, the parent snapshot, flags for each, and an index.
 * Specialised types cover addition, removal, pending removal, drawing, drawn, move, caption change
 * and selectability change. Values come in through constructors and are exposed read-only, except
 * Cancel on the pending-removal and drawing arguments, which a handler can overwrite. Shorter
 * constructors leave the missing values at null, false, or an index chosen by the subclass.
 */
using System;
using SuperMap.Data;
using System.Runtime.InteropServices;

namespace SuperMap.Mapping
{
    /// <summary>
    /// 图层事件参数类。
    /// </summary>
    public class LayerEventArgs : System.EventArgs
    {
        /// <summary>
        /// Set once by the constructor and never changed; nothing checks it for null.
        /// </summary>
        private Layer m_layer;
        /// <summary>
        /// Protected, so only derived argument types can construct it.
        /// </summary>
        protected LayerEventArgs(Layer layer)
        {
            this.m_layer = layer;
        }

        /// <summary>
        /// 获取发生事件的图层。
        /// </summary>
        public Layer Layer
        {
            get
            {
                return m_layer;
            }
        }
    }


    /// <summary>
    /// 地图图层管理新事件参数。
    /// </summary>
    public class LayerActionEventArgs : LayerEventArgs
    {
        /// <summary>
        /// Protected so that derived constructors chaining to the single-layer form can still fill
        /// m_index afterwards.
        /// </summary>
        protected LayerGroup m_parentGroup;
        protected bool m_isLayerGroup;
        protected LayerSnapshot m_parentSnapshot;
        protected bool m_isLayerSnapshot;
        protected int m_index;

        /// <summary>
        /// Full form: every value is taken as given, with no check that the flags agree with the
        /// group and snapshot references.
        /// </summary>
        public LayerActionEventArgs(Layer layer, int index, LayerGroup parentGroup, [MarshalAs(UnmanagedType.U1)] bool isLayerGroup, LayerSnapshot parentSnapshot, [MarshalAs(UnmanagedType.U1)] bool isLayerSnapshot)
            : base(layer)
        {
            this.m_parentGroup = parentGroup;
            this.m_isLayerGroup = isLayerGroup;
            this.m_parentSnapshot = parentSnapshot;
            this.m_isLayerSnapshot = isLayerSnapshot;
            this.m_index = index;
        }

        /// <summary>
        /// Snapshot information is fixed to null and false in this form.
        /// </summary>
        public LayerActionEventArgs(Layer layer, int index, LayerGroup parentGroup, [MarshalAs(UnmanagedType.U1)] bool isLayerGroup)
            : base(layer)
        {
            this.m_parentGroup = parentGroup;
            this.m_isLayerGroup = isLayerGroup;
            this.m_parentSnapshot = null;
            this.m_isLayerSnapshot = false;
            this.m_index = index;
        }
        /// <summary>
        /// m_index is not assigned here and stays 0, so derived constructors using this form set it
        /// themselves; LayerAddedEventArgs uses -1 when no index is supplied.
        /// </summary>
        public LayerActionEventArgs(Layer layer)
            : base(layer)
        {
            this.m_parentGroup = null;
            this.m_isLayerGroup = false;
            this.m_parentSnapshot = null;
            this.m_isLayerSnapshot = false;
        }

        /// <summary>
        /// 获取发生事件的图层所属的图层组。<br />
        /// 返回 LayerGroup 类型。
        /// </summary>
        public LayerGroup LayerGroup
        {
            get
            {
                return m_parentGroup;
            }
        }

        /// <summary>
        /// 获取发生事件的图层是否为图层组。
        /// </summary>
        public bool IsLayerGroup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isLayerGroup;
            }
        }

        /// <summary>
        /// 获取发生事件的图层所属的图层快照。<br />
        /// 返回 LayerSnapshot 类型。
        /// </summary>
        public LayerSnapshot LayerSnapshot
        {
            get
            {
                return m_parentSnapshot;
            }
        }
        /// <summary>
        /// 获取发生事件的图层是否为图层快照。
        /// </summary>
        public bool IsLayerSnapshot
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isLayerSnapshot;
            }
        }

        /// <summary>
        /// 获取发生事件的图层所属的图层的序号。
        /// </summary>
        public int Index
        {
            get
            {
                // Reads 0 for an instance built from the single-layer constructor when no subclass
                // has adjusted it.
                return m_index;
            }
        }
    }

    /// <summary>
    /// 图层添加事件参数。
    /// <para></para>
    /// 地图中添加图层或图层组时，将抛出 LayerAdd 事件。
    /// </summary>
    public class LayerAddedEventArgs : LayerActionEventArgs
    {
        /// <summary>
        /// 初始化 LayerAddedEventArgs 类的新实例。
        /// <para></para>
        /// Layer：发生添加事件的图层。
        /// <para></para>
        /// Index：发生添加事件的图层或图层组在相应容器中的索引号。
        /// <para></para>
        /// ParentGroup：发生添加事件的图层或图层组所隶属的图层组。<br />
        /// 发生事件的图层或图层组没有归属于图层组，则为空。
        /// <para></para>
        /// IsLayerGroup：set发生事件的图层是否为图层组。
        /// <para></para>
        /// ParentSnapshot：发生添加事件的图层或图层组所隶属的图层快照。<br />
        /// 发生事件的图层或图层组没有归属于图层快照，则为空。
        /// <para></para>
        /// isLayerSnapshot：发生添加事件的图层是否为图层快照。
        /// <para></para>
        /// </summary>
        public LayerAddedEventArgs(Layer layer, int index, LayerGroup parentGroup, [MarshalAs(UnmanagedType.U1)] bool isLayerGroup, LayerSnapshot parentSnapshot, [MarshalAs(UnmanagedType.U1)] bool isLayerSnapshot)
            : base(layer, index, parentGroup, isLayerGroup, parentSnapshot, isLayerSnapshot)
        {
        }

        /// <summary>
        /// 初始化 LayerAddedEventArgs 类的新实例。
        /// <para></para>
        /// Layer：发生添加事件的图层。
        /// <para></para>
        /// Index：发生添加事件的图层或图层组在相应容器中的索引号。
        /// <para></para>
        /// ParentGroup：发生添加事件的图层或图层组所隶属的图层组。<br />
        /// 发生事件的图层或图层组没有归属于图层组，则为空。
        /// <para></para>
        /// IsLayerGroup：set发生事件的图层是否为图层组。
        /// </summary>
        public LayerAddedEventArgs(Layer layer, int index, LayerGroup parentGroup, [MarshalAs(UnmanagedType.U1)] bool isLayerGroup)
            : base(layer, index, parentGroup, isLayerGroup)
        {
        }

        /// <summary>
        /// 初始化 LayerAddedEventArgs 类的新实例。
        /// <para></para>
        /// Layer：发生添加事件的图层。
        /// <para></para>
        /// Index：发生添加事件的图层或图层组在相应容器中的索引号。
        /// </summary>
        public LayerAddedEventArgs(Layer layer, int index)
            : base(layer)
        {
            // The parent group and snapshot stay null with both flags false; only the index is
            // filled in.
            m_index = index;
        }

        /// <summary>
        /// 初始化 LayerAddedEventArgs 类的新实例。
        /// <para></para>
        /// Layer：发生添加事件的图层。
        /// </summary>
        public LayerAddedEventArgs(Layer layer)
            : base(layer)
        {
            // -1 marks an unknown position, unlike the 0 that the base single-layer constructor
            // leaves.
            m_index = -1;
        }
    }


    /// <summary>
    /// 图层删除事件参数。
    /// </summary>
    public class LayerRemovedEventArgs : LayerActionEventArgs
    {
        /// <summary>
        /// Null when the (layer, index) constructor is used, since it sets no name.
        /// </summary>
        private string m_name;

        /// <summary>
        /// 初始化 LayerRemovedEventArgs 类的新实例。<br />
        /// 图层被删除后，系统便会引发 LayerRemoved 事件。<br />
        /// Layer：发生删除事件的图层。<br />
        /// Name：被删除的图层的名称。<br />
        /// Index：发生删除事件的图层的索引号。<br />
        /// ParentGroup：发生删除事件的图层所属的图层。  <br />
        /// 发生事件的图层没有归属于图层组时为空。<br />
        /// IsLayerGroup：指定事件对象是否为图层组。<br />
        /// ParentSnapshot：发生删除事件的图层或图层组所隶属的图层快照。发生事件的图层或图层组没有归属于图层快照，则为空。<br />
        /// IsLayerSnapshot：发生删除事件的图层是否为图层快照。
        /// </summary>
        public LayerRemovedEventArgs(Layer layer, string name, int index, LayerGroup parentGroup, [MarshalAs(UnmanagedType.U1)] bool isLayerGroup, LayerSnapshot parentSnapshot, [MarshalAs(UnmanagedType.U1)] bool isLayerSnapshot)
            : base(layer, index, parentGroup, isLayerGroup, parentSnapshot, isLayerSnapshot)
        {
            // The name is stored separately from the layer, so it stays readable through Name
            // whatever state the layer object is in.
            m_name = name;
        }


        /// <summary>
        /// 初始化 LayerRemovedEventArgs 类的新实例。<br />
        /// 图层被删除后，系统便会引发 LayerRemoved 事件。<br />
        /// Layer：发生删除事件的图层。<br />
        /// Name：被删除的图层的名称。<br />
        /// Index：发生删除事件的图层的索引号。<br />
        /// ParentGroup：发生删除事件的图层所属的图层。  <br />
        /// 发生事件的图层没有归属于图层组时为空。
        /// IsLayerGroup：指定事件对象是否为图层组。
        /// </summary>
        public LayerRemovedEventArgs(Layer layer, string name, int index, LayerGroup parentGroup, [MarshalAs(UnmanagedType.U1)] bool isLayerGroup)
            : base(layer, index, parentGroup, isLayerGroup)
        {
            m_name = name;
        }

        /// <summary>
        /// 初始化 LayerRemovedEventArgs 类的新实例。<br />
        /// 图层被删除后，系统便会引发 LayerRemoved 事件。<br />
        /// Layer：发生删除事件的图层。<br />
        /// Index：发生删除事件的图层的索引号。<br />
        /// </summary>
        public LayerRemovedEventArgs(Layer layer, int index)
            : base(layer)
        {
            // The name stays null, and the group and snapshot data stay empty.
            m_index = index;
        }


        /// <summary>
        /// 初始化 LayerRemovedEventArgs 类的新实例。<br />
        /// 图层被删除后，系统便会引发 LayerRemoved 事件。<br />
        /// Layer：发生删除事件的图层。<br />
        /// Name：被删除的图层的名称。<br />
        /// Index：发生删除事件的图层的索引号。<br />
        /// </summary>
        public LayerRemovedEventArgs(Layer layer, string name, int index)
            : base(layer)
        {
            // Index and name are set after the base single-layer constructor, so group and
            // snapshot data stay empty.
            m_index = index;
            m_name = name;
        }


        /// <summary>
        /// 获取被删除图层的名称。
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
        }

    }



    /// <summary>
    /// 图层将要删除事件参数。
    /// </summary>
    public class LayerRemovingEventArgs : LayerActionEventArgs
    {
        /// <summary>
        /// Null when the (layer, index, cancel) constructor is used.
        /// </summary>
        private string m_name;
        /// <summary>
        /// Starts as the caller's value; a handler can change it through Cancel, and it is the only
        /// mutable value in these removal arguments.
        /// </summary>
        private bool m_cancel;

        /// <summary>
        /// 初始化 LayerRemovingEventArgs 类的新实例。<br />
        /// LayerRemoving事件。<br />
        /// Layer：将要删除的图层。<br />
        /// Name：被删除的图层的名称。<br />
        /// Index：将要删除的图层的索引号。<br />
        /// Cancel：指定事件是否可以被取消。<br />
        /// ParentGroup：将要删除的图层所属的图层。  <br />
        /// 将要删除的图层没有归属于图层组时为空。<br />
        /// IsLayerGroup：指定事件对象是否为图层组。
        /// </summary>
        public LayerRemovingEventArgs(Layer layer, string name, int index, [MarshalAs(UnmanagedType.U1)] bool cancel, LayerGroup parentGroup, [MarshalAs(UnmanagedType.U1)] bool isLayerGroup)
            : base(layer, index, parentGroup, isLayerGroup)
        {
            // This form has no snapshot parameters, so LayerSnapshot is null and IsLayerSnapshot
            // is false.
            m_name = name;
            m_cancel = cancel;
        }
        /// <summary>
        /// 初始化 LayerRemovingEventArgs 类的新实例。<br />
        /// LayerRemoving事件。<br />
        /// Layer：将要删除的图层。<br />
        /// Index：将要删除的图层的索引号。<br />
        /// Cancel：指定事件是否可以被取消。<br />
        /// </summary>
        public LayerRemovingEventArgs(Layer layer, int index, [MarshalAs(UnmanagedType.U1)] bool cancel)
            : base(layer)
        {
            // The name stays null in this form.
            m_index = index;
            m_cancel = cancel;
        }

        /// <summary>
        /// 初始化 LayerRemovingEventArgs 类的新实例。<br />
        /// LayerRemoving事件。<br />
        /// Layer：将要删除的图层。<br />
        /// Name：被删除的图层的名称。<br />
        /// Index：将要删除的图层的索引号。<br />
        /// Cancel：指定事件是否可以被取消。<br />
        /// </summary>
        public LayerRemovingEventArgs(Layer layer, string name, int index, [MarshalAs(UnmanagedType.U1)] bool cancel)
            : base(layer)
        {
            m_index = index;
            m_name = name;
            m_cancel = cancel;
        }


        /// <summary>
        /// 获取将要删除图层的名称。
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
        }

        /// <summary>
        /// 获取或设置指定事件是否可以被取消。
        /// </summary>
        public bool Cancel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_cancel;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Any handler can overwrite the value, so with several subscribers the last write
                // wins.
                m_cancel = value;
            }
        }

    }

    /// <summary>
    /// 图层将要绘制事件参数。
    /// </summary>
    public class LayerDrawingEventArgs : LayerEventArgs
    {
        private bool m_cancel;
        /// <summary>
        /// Null when the two-argument constructor is used.
        /// </summary>
        private MapPainter m_painter;

        /// <summary>
        /// 初始化 LayerDrawingEventArgs 类的新实例。<br />
        /// LayerDrawing事件。<br />
        /// Layer：将要绘制的图层。<br />
        /// Cancel：指定事件是否可以被取消。<br />
        /// Painter：绘制图层的绘制对象。
        /// </summary>
        public LayerDrawingEventArgs(Layer layer, MapPainter painter, [MarshalAs(UnmanagedType.U1)] bool cancel)
            : base(layer)
        {
            // Cancel starts at the caller's value and can be changed later through the Cancel
            // setter.
            m_cancel = cancel;
            m_painter = painter;
        }
        /// <summary>
        /// 初始化 LayerDrawingEventArgs 类的新实例。<br />
        /// LayerDrawing事件。<br />
        /// Layer：将要绘制的图层。<br />
        /// Cancel：指定事件是否可以被取消。<br />
        /// </summary>
        public LayerDrawingEventArgs(Layer layer, [MarshalAs(UnmanagedType.U1)] bool cancel)
            : base(layer)
        {
            // The painter stays null in this form.
            m_cancel = cancel;
        }


        /// <summary>
        /// 获取或设置是否终止图层的后续操作。
        /// </summary>
        public bool Cancel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_cancel;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_cancel = value;
            }
        }

        /// <summary>
        /// 获取图层绘制者。
        /// </summary>
        public MapPainter Painter
        {
            get
            {
                return m_painter;
            }
        }
    }


    /// <summary>
    /// 图层绘制后事件参数。
    /// </summary>
    public class LayerDrawnEventArgs : LayerEventArgs
    {
        /// <summary>
        /// Null when the instance is built from the layer alone.
        /// </summary>
        private MapPainter m_painter;

        /// <summary>
        /// 初始化 LayerDrawnEventArgs 类的新实例。<br />
        /// Layer：绘制的图层。<br />
        /// Painter：绘制图层的绘制对象。
        /// </summary>
        public LayerDrawnEventArgs(Layer layer, MapPainter painter)
            : base(layer)
        {
            m_painter = painter;
        }
        /// <summary>
        /// 初始化 LayerDrawnEventArgs 类的新实例。<br />
        /// Layer：绘制的图层。
        /// </summary>
        public LayerDrawnEventArgs(Layer layer)
            : base(layer)
        {
        }


        /// <summary>
        /// 获取图层绘制者。
        /// </summary>
        public MapPainter Painter
        {
            get
            {
                return m_painter;
            }
        }
    }

    /// <summary>
    /// 图层移动事件参数类。
    /// </summary>
    public class LayerMovedEventArgs : LayerEventArgs
    {
        /// <summary>
        /// Both positions are stored as given, with no range check; equal values are accepted.
        /// </summary>
        private int m_srcIndex;
        private int m_desIndex;

        /// <summary>
        /// 初始化LayerMovedEventArgs类的新实例。<br />
        /// </summary>
        public LayerMovedEventArgs(Layer layer, int srcIndex, int desIndex)
            : base(layer)
        {
            m_srcIndex = srcIndex;
            m_desIndex = desIndex;
        }

        /// <summary>
        /// 获取图层移动前的序号
        /// </summary>
        public int SrcIndex
        {
            get
            {
                return m_srcIndex;
            }
        }

        /// <summary>
        /// 获取图层移动后的序号
        /// </summary>
        public int DesIndex
        {
            get
            {
                return m_desIndex;
            }
        }

    }


    /// <summary>
    /// 图层标题修改改变事件参数。
    /// </summary>
    public class LayerCaptionChangedEventArgs : LayerEventArgs
    {
        private string m_oldCaption;
        private string m_newCaption;

        /// <summary>
        /// Old and new captions are stored as passed; nothing checks that they differ.
        /// </summary>
        public LayerCaptionChangedEventArgs(Layer layer, string oldCaption, string newCaption)
            : base(layer)
        {
            m_oldCaption = oldCaption;
            m_newCaption = newCaption;
        }

        /// <summary>
        /// 获取改变前的图层名称。
        /// </summary>
        public string OldCaption
        {
            get
            {
                return m_oldCaption;
            }
        }

        /// <summary>
        /// 获取改变后的图层名称。
        /// </summary>
        public string NewCaption
        {
            get
            {
                return m_newCaption;
            }
        }
    }

    /// <summary>
    /// 当图层的可选择性发生变化时，会发生此事件。
    /// </summary>
    public class LayerSelectableChangedEventArgs : LayerEventArgs
    {
        /// <summary>
        /// Selectability after the change, as supplied by whoever raises the event.
        /// </summary>
        private bool m_isSelectable;
        public LayerSelectableChangedEventArgs(Layer layer, [MarshalAs(UnmanagedType.U1)]bool isSelectable)
            : base(layer)
        {
            m_isSelectable = isSelectable;
        }

        /// <summary>
        /// 获取当前图层是否是可选择的。
        /// </summary>
        public bool IsSelectable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isSelectable;
            }
        }
    }
}
