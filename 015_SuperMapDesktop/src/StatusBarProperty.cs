/*
 * Property-grid wrapper for a status bar node. It covers visibility, the owning form class, plugin
 * info and a custom property, each read from and written to the node's XMLStatusBar. Changing
 * FormClass also renames the tree node, whose text carries the form class name. PluginInfo ignores
 * empty input.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace SuperMap.Desktop
{
    internal class StatusBarProperty : IProperty
    {
        #region 变量
        /// <summary>
        /// The status bar tree node; its XMLStatusBar holds every value this class exposes.
        /// </summary>
        private _StatusBarNode m_node;
        #endregion

        #region 属性
        /// <summary>
        /// Node
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                return this.m_node;
            }
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// StatusBarProperty构造函数
        /// </summary>
        /// <param name="node"></param>
        public StatusBarProperty(_StatusBarNode node)
        {
            this.m_node = node;
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// StatusBar的显示
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_Visible")]
        [_CustomizeDescription("String_Description_Visible")]
        public bool Visible
        {
            get
            {
                return this.m_node.XMLStatusBar.Visible;
            }
            set
            {
                this.m_node.XMLStatusBar.Visible = value;
            }
        }

        /// <summary>
        /// StatusBar所属窗口的类名
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_FormClass")]
        [_CustomizeDescription("String_Description_StatusBarFormClass")]
        public string FormClass
        {
            get
            {
                return this.m_node.XMLStatusBar.FormClassName;
            }
            set
            {
                // The definition is updated first, then the tree node caption, so the tree shows
                // the new form class name right after the edit. Null or empty values are written
                // to both unchanged.
                this.m_node.XMLStatusBar.FormClassName = value;
                this.m_node.Text = value;
            }
        }


        /// <summary>
        /// PluginInfo
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_PluginInfo")]
        [_CustomizeDescription("String_Description_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                // Recomputed from the definition on each read through GetPluginInfosName.
                return this.m_node.XMLStatusBar.GetPluginInfosName();
            }
            set
            {
                // 空字符串过滤
                if (!String.IsNullOrEmpty(value))
                {
                    // Null or empty input is skipped, so the current plugin link cannot be cleared
                    // from the grid.
                    this.m_node.XMLStatusBar.ChangePluginInfo(value);
                }
            }
        }

        /// <summary>
        /// 自定义属性
        /// </summary>
        [_CustomizeDisplayName("String_DisplayName_CustomProperty")]
        [_CustomizeDescription("String_Description_CustomProperty")]
        public string CustomProperty
        {
            get
            {
                return this.m_node.XMLStatusBar.CustomProperty;
            }
            set
            {
                this.m_node.XMLStatusBar.CustomProperty = value;
            }
        }
        #endregion
    }
}
