/*
 * Holds one parameter of a process node: a fixed integer ID plus a settable type, value, caption,
 * direction flags, owning node and a GiveUpPassOn flag. The class only stores these values. It
 * performs no checks and takes no action when they change.
 */
using System;

namespace SuperMap.Desktop
{
    // 定义流程节点的输入输出参数类
    internal class NodeParameter
    {
        /// <summary>
        /// Set once by the constructor; ID has no setter.
        /// </summary>
        private int m_id;
        private ParameterType m_type;
        /// <summary>
        /// IsInput and IsOutput are independent flags, so a parameter may be marked as both or as
        /// neither. Both start false.
        /// </summary>
        private bool m_isInput;
        private bool m_isOutput;
        private string m_caption;
        /// <summary>
        /// Null until an owning node is assigned through the internal ProcessNode property.
        /// </summary>
        private IProcess m_processNode;
        private object m_paraValue;
        private bool m_giveUpPassOn;

        // 构造方法
        public NodeParameter(int id)
        {
            // Type is left at the enum's default and Caption stays null; only the ID comes from
            // the caller.
            this.m_id = id;
            this.m_isInput = false;
            this.m_isOutput = false;
            this.m_processNode = null;
            this.m_paraValue = null;
            this.m_giveUpPassOn = false;
        }

        /// <summary>
        /// 获取参数ID
        /// </summary>
        public int ID
        {
            get
            {
                return this.m_id;
            }
        }

        /// <summary>
        /// 获取或设置参数类型
        /// </summary>
        public ParameterType Type
        {
            get
            {
                return this.m_type;
            }
            set
            {
                this.m_type = value;
            }
        }

        /// <summary>
        /// 获取或设置参数值
        /// </summary>
        public object Value
        {
            get
            {
                return this.m_paraValue;
            }
            set
            {
                this.m_paraValue = value;
            }
        }

        /// <summary>
        /// 获取或设置是否为输入参数
        /// </summary>
        public bool IsInput
        {
            get
            {
                return this.m_isInput;
            }
            set
            {
                m_isInput = value;
            }
        }

        /// <summary>
        /// 获取或设置是否为输出参数
        /// </summary>
        public bool IsOutput
        {
            get
            {
                return m_isOutput;
            }
            set
            {
                this.m_isOutput = value;
            }
        }

        /// <summary>
        /// 获取或设置参数描述
        /// </summary>
        public string Caption
        {
            get
            {
                return this.m_caption;
            }
            set
            {
                this.m_caption = value;
            }
        }

        /// <summary>
        /// 获取或设置参数所属节点 
        /// </summary>
        internal IProcess ProcessNode
        {
            get
            {
                return m_processNode;
            }
            set
            {
                m_processNode = value;
            }
        }

        /// <summary>
        /// Stored as given and starts false; nothing in this class reads it.
        /// </summary>
        public bool GiveUpPassOn
        {
            get
            {
                return m_giveUpPassOn;
            }
            set
            {
                m_giveUpPassOn = value;
            }
        }
    }
}
