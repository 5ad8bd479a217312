/*
 * A column header view for SuperGrid that can add two visual elements to the standard header
 * content: a hidden marker and a filter button. Each view owns one instance of each element, and
 * two flags decide whether GetElements yields them. PrepareView resets both flags from the column
 * being drawn before each paint. Because of this, one view instance can serve columns with
 * different settings, as long as it is prepared just before each draw.
 */
using System;
using System.Collections.Generic;
using SourceGrid.Cells.Views;
using DevAge.Drawing.VisualElements;
using DevAge.Drawing;

namespace SuperMap.Desktop.UI
{
    internal class SuperGridColumnHeaderView : SourceGrid.Cells.Views.Header, SourceGrid.Cells.Views.IView, System.ICloneable
    {
        #region 变量
        private FilterHeaderViewElement m_filterView;
        private HiddenHeaderViewElement m_hiddenView;
        
        private bool m_filterEnbaled;
        private bool m_hiddenEnabled;
        #endregion

        #region 构造方法

        public SuperGridColumnHeaderView()
        {
            m_filterView = new FilterHeaderViewElement();
            m_hiddenView = new HiddenHeaderViewElement();

            m_filterEnbaled = false;
            m_hiddenEnabled = false;
        }
        #endregion

        #region 属性
        public bool FilterEnabled
        {
            get
            {
                return m_filterEnbaled;
            }
            set
            {
                m_filterEnbaled = value;
            }
        }

        public bool HiddenEnabled
        {
            get
            {
                return m_hiddenEnabled;
            }
            set
            {
                m_hiddenEnabled = value;
            }
        }

        public FilterHeaderViewElement FilterView
        {
            get
            {
                return m_filterView;
            }
        }

        public HiddenHeaderViewElement HiddenView 
        {
            get
            {
                return m_hiddenView;
            }
        }

        #endregion

        #region 方法
        /// <summary>
        /// Elements come out in a fixed order: the hidden marker when enabled, then the filter
        /// button when enabled, then everything the base header yields. With both flags false, only
        /// the base elements are produced.
        /// </summary>
        protected override IEnumerable<IVisualElement> GetElements()
        {
            if (m_hiddenEnabled)
            {
                yield return m_hiddenView;
            }

            if (m_filterEnbaled)
            {
                yield return m_filterView;
            }
            
            foreach (var item in base.GetElements())
            {
                yield return item;
            }
        }
        #endregion

        protected override void PrepareView(SourceGrid.CellContext context)
        {
            // The base call runs first so that the background style (Pressed, Hot or Normal) is
            // set before the flags are updated.
            base.PrepareView(context);

            // The view must only be used in a SuperGrid. For any other grid the as cast gives
            // null, and the next line throws NullReferenceException.
            SuperGrid grid = context.Grid as SuperGrid;

            SuperGridColumn column = grid.Columns[context.Position.Column];

            // The flags are overwritten on every prepare, so values set through the properties
            // last only until the next paint.
            this.HiddenEnabled = column.ShowHiddenFlag;

            this.FilterEnabled = column.CanFilter;
        }
    }
}
