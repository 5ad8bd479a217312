/*
 * Keeps a set of edit-handle drawing flags in one of two modes. A standalone instance stores them
 * as bits in a local EditHandleType value. An instance built with a MapControl reads and writes
 * each flag through the control's ugcHandle instead. GetState and SetState pick the mode by
 * whether the control reference is null. The indexer, EnableAll, DisableAll, ReSet and ToString
 * all go through them, so every operation follows the same mode. A bound instance throws
 * ObjectDisposedException once the control's handle is null.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Runtime.InteropServices;
using SuperMap.Data;
using SuperMap.Mapping;



namespace SuperMap.UI
{
    /// <summary>
    /// 编辑过程中的可视化要素的绘制选项，选项可以复合
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public unsafe class EditHandleOptions
    {

        /// <summary>
        /// Bit set used only when no MapControl is bound; it starts at zero.
        /// </summary>
        EditHandleType m_options;
        MapControl m_mapControl;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EditHandleOptions()
        {
            // No control is bound here, so this sets every flag in the local bit set.
            EnableAll();
        }

        /// <summary>
        /// 用于Map内部构造
        /// </summary>
        /// <param name="m_mapControl"></param>
        internal EditHandleOptions(MapControl m_mapControl)
        {           
            // The local bit set stays unused; state is read and written through the control's
            // handle.
            this.m_mapControl = m_mapControl;

        }

        /// <summary>
        /// 用于Map编辑重置状态
        /// </summary>
        /// <param name="options"></param>
        internal void ReSet(EditHandleOptions options)
        {
            // Copies each flag from the source into this instance, whichever mode either side is
            // in.
            foreach (EditHandleType op in Enum.GetValues(typeof(EditHandleType)))
            {
                this.SetState(options.GetState(op), op);
            }
        }
        /// <summary>
        /// 获取状态
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        internal bool GetState(EditHandleType option)
        {
            if (m_mapControl != null)
            {
                if (m_mapControl.ugcHandle == null) throw new ObjectDisposedException("EditHandleOptions", RS.GetString(RS.HasDisposed));

                // The option is converted before the call, and any nonzero byte returned counts as
                // enabled.
                return U.GetEditHandleOption(m_mapControl.ugcHandle, MappingConvertor.ToUGEditHandleOption(option)) != (byte)0;
            }
            else
                return (m_options & option) == option;
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="value"></param>
        /// <param name="option"></param>
        internal void SetState(bool value, EditHandleType option)
        {
            if (m_mapControl != null)
            {
                if (m_mapControl.ugcHandle == null) throw new ObjectDisposedException("EditHandleOptions", RS.GetString(RS.HasDisposed));
                U.SetEditHandleOption(m_mapControl.ugcHandle, MappingConvertor.ToUGEditHandleOption(option), value ? (byte)1 : (byte)0);
            }
            else if (value)
            {
                // OR sets the option's bits without touching the others.
                m_options = m_options | option;
            }
            else if (GetState(option))
            {
                // XOR flips the bits, so it only runs after GetState has confirmed that all of
                // them are set; flipping an unset flag would turn it on instead.
                m_options = m_options ^ option;
            }
        }

        /// <summary>
        /// 对应选项选择状态判断
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        public bool this[EditHandleType option]
        {
            get
            {
                return GetState(option);
            }

            set 
            {
                SetState(value, option);
            }
        }

        /// <summary>
        /// 启用所有选项
        /// </summary>
        public void EnableAll()
        {
            foreach (EditHandleType option in Enum.GetValues(typeof(EditHandleType)))
            {
                SetState(true, option);
            }
        }

        /// <summary>
        /// 取消所有选项
        /// </summary>
        public void DisableAll()
        {
            foreach (EditHandleType option in Enum.GetValues(typeof(EditHandleType)))
            {
                SetState(false, option);
            }
        }

        /// <summary>
        /// 返回已启用选项的字符串表示
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            Array option = Enum.GetValues(typeof(EditHandleType));
            int k;
            List<EditHandleType> handletype = new List<EditHandleType>();
            foreach (EditHandleType op in option)
            {
                if (GetState(op))
                    handletype.Add(op);
            }

            // With two enabled flags A and B, the result is "EnableHandles = {A,B}"; with none
            // enabled, it is "EnableHandles = {}".
            StringBuilder builder = new StringBuilder("EnableHandles = {");
            for (k = 0; k < handletype.Count; k++)
            {
                builder.Append(handletype[k]);
                // The comma goes between items only, never after the last one.
                if (k != handletype.Count - 1)
                    builder.Append(",");
            }
            builder.Append("}");

            return builder.ToString();
        }
    }
}
