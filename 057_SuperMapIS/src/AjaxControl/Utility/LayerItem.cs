/*
 * Describes one layer entry for the control: its caption, a fixed integer Value, visibility and
 * queryability flags, render style and order. Every public constructor ends by setting Value,
 * which is readonly afterwards.
 */
using System;
using System.Xml.Serialization;

namespace SuperMap.IS.AjaxControl.Utility
{
    [Serializable()]
    public class LayerItem
    {
        public string Caption;
        public readonly int Value;
        public bool VisibleChecked;
        public bool QueryableChecked;
        public RenderStyle RenderStyle;
        public int Order;

        /// <summary>
        /// Uses the private defaults: empty caption, visible, Normal style, not queryable, order 0.
        /// </summary>
        public LayerItem(int value)
            : this()
        {
            Value = value;
        }

        private LayerItem()
        {
            Caption = string.Empty;
            VisibleChecked = true;
            RenderStyle = RenderStyle.Normal;
        }

        /// <summary>
        /// The shorter overloads chain into the six-argument one, defaulting the style to Normal
        /// and the order to 0.
        /// </summary>
        public LayerItem(string caption, int value, bool visibleChecked, bool queryableChecked)
            : this(caption, value, visibleChecked, queryableChecked, RenderStyle.Normal)
        {
        }

        public LayerItem(string caption, int value, bool visibleChecked, bool queryableChecked, RenderStyle renderStyle)
            : this(caption, value, visibleChecked, queryableChecked, renderStyle, 0)
        {
        }

        public LayerItem(string caption, int value, bool visibleChecked, bool queryableChecked, RenderStyle renderStyle,int order)
        {
            Caption = caption;
            Value = value;
            VisibleChecked = visibleChecked;
            QueryableChecked = queryableChecked;
            RenderStyle = renderStyle;
            Order = order;
        }
    }
}
