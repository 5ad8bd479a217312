/*
 * A header cell view that paints a themed header background and, before each paint, sets that
 * background's style from the grid's mouse state. The static constructor builds a shared
 * DefaultBorder and a Default instance. Copies made through Clone also clone the source's
 * background, so each copy has its own background object to restyle.
 */
using System;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;

namespace SourceGrid.Cells.Views
{
    [Serializable]
    internal class Header : Cell
    {
        #region 变量
        public static RectangleBorder DefaultBorder;

        public static readonly Header Default;
        #endregion

        #region 构造方法
        /// <summary>
        /// DefaultBorder has to be assigned before Default is built, because the parameterless
        /// constructor copies DefaultBorder into Border.
        /// </summary>
        static Header()
        {
            DefaultBorder = RectangleBorder.NoBorder;
            Default = new Header();
        }

        public Header()
        {
            Background = new HeaderThemed();
            Border = DefaultBorder;
        }

        public Header(Header p_Source)
            : base(p_Source)
        {
            // The background is cloned rather than shared, because PrepareView writes Style on it
            // for each cell it prepares.
            Background = (IHeader)p_Source.Background.Clone();
        }
        #endregion

        #region 属性
        /// <summary>
        /// This hides the base property and casts on read. If a background that is not an IHeader
        /// is stored through the base class, reading it here throws InvalidCastException.
        /// </summary>
        public new IHeader Background
        {
            get
            {
                return (IHeader)base.Background;
            }
            set
            {
                base.Background = value;
            }
        }
        #endregion

        #region 方法
        public override object Clone()
        {
            return new Header(this);
        }

        /// <summary>
        /// Pressed takes priority over Hot. For example, if the mouse was pressed in this cell and
        /// is still over it, the first test returns before the hover test runs. A cell the mouse
        /// has neither pressed nor entered falls through to Normal.
        /// </summary>
        protected override void PrepareView(CellContext context)
        {
            base.PrepareView(context);

            Range cellRange = context.CellRange;

            if (cellRange.Contains(context.Grid.MouseDownPosition))
            {
                Background.Style = ControlDrawStyle.Pressed;
                return;
            }

            if (context.CellRange.Contains(context.Grid.MouseCellPosition))
            {
                Background.Style = ControlDrawStyle.Hot;
                return;
            }

            Background.Style = ControlDrawStyle.Normal;
        }
        #endregion
    }
}
