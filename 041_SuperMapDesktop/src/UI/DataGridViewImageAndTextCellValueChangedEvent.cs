/*
 * Event arguments that carry a grid cell's text and image from before and after a value change.
 * The old pair is set by the two-argument constructor or by setters, and the new pair is set only
 * by setters. Null text becomes an empty string in the NewString setter and in the two-argument
 * constructor, but not in the OldString setter.
 */
using System;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    internal  class DataGridViewImageAndTextCellValueChangedEvent : EventArgs
    {
        private string m_oldStringValue;
        private Image m_oldImageValue;
        private string m_newStringValue;
        private Image m_newImageValue;

        #region 公开属性

        //Value修改前的值
        public string OldString
        {
            get
            {
                return this.m_oldStringValue;
            }
            set
            {
                this.m_oldStringValue = value;
            }
        }

        //Value修改前的值
        public Image OldImage
        {
            get
            {
                return this.m_oldImageValue;
            }
            set
            {
                this.m_oldImageValue = value;
            }
        }

        //Value修改后的值
        public string NewString
        {
            get
            {
                return this.m_newStringValue;
            }
            set
            {
                // Null is stored as string.Empty, so readers of NewString get empty text instead
                // of null once the setter has run.
                this.m_newStringValue = value == null ? string.Empty : value;
            }
        }

        public Image NewImage
        {
            get
            {
                return this.m_newImageValue;
            }
            set
            {
                this.m_newImageValue = value;
            }
        }

        #endregion

        #region 公开方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public DataGridViewImageAndTextCellValueChangedEvent()
            : base()
        {
            // The parameterless constructor starts both texts as empty strings and both images as
            // null.
            this.m_oldStringValue = string.Empty;
            this.m_oldImageValue = null;
            this.m_newStringValue = string.Empty;
            this.m_newImageValue = null;
        }

        /// <summary>
        /// 构造函数 
        /// </summary>
        /// <param name="oldStringValue">格式化之前单元格的文字</param>
        /// <param name="oldImageValue">格式化之前单元格的图片</param>
        public DataGridViewImageAndTextCellValueChangedEvent(string oldStringValue, Image oldImageValue)
            : base()
        {
           // Only the old values are set here. The new text and image keep their field defaults
           // until NewString or NewImage is assigned.
           this.m_oldStringValue = oldStringValue == null ? string.Empty:oldStringValue;
           this.m_oldImageValue = oldImageValue;
        }
        #endregion

    }
}
