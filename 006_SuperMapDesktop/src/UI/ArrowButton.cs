/*
 * A drop-down arrow button that paints itself as a combo box's drop-down part. It picks one of
 * four looks: disabled, pressed, hovered or normal, from Enabled and the base class's IsPushed and
 * IsMouseIn checks. Each look uses the current theme's element when IsElementDefined reports it,
 * and the classic ControlPaint combo button otherwise.
 */
namespace SuperMap.Desktop.UI
{
    using System.Windows.Forms.VisualStyles;
    using System.Windows.Forms;
    using System.ComponentModel;
    using SuperMap.Desktop.UI.Properties;
    using System.Drawing;

    /// <summary>
    /// 画框工具条上的箭头按钮, 可以拉下菜单
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    internal class ArrowButton : UIButton
    {
        public ArrowButton()
        {
            // UserPaint puts OnPaint in charge of the whole face, and AllPaintingInWmPaint skips
            // the separate background erase, which reduces flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// The default of empty matches what the getter returns, so the designer has no Text value
        /// to serialize.
        /// </summary>
        [DefaultValue("")]
        public override string Text
        {
            get
            {
                return string.Empty;
            }
            set
            {
                // Assigned values are discarded, so Text stays empty whatever a caller or the
                // designer sets.
                return;
            }
        }


        /// <summary>
        /// 画出
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first so the arrow drawn below lands on top of its output.
            base.OnPaint(e);
            if (this.Enabled)
            {
                // Pressed takes priority over hover, and hover over normal.
                if (this.IsPushed())
                {
                    if (VisualStyleRenderer.IsElementDefined(VisualStyleElement.ComboBox.DropDownButton.Pressed))
                    {
                        VisualStyleRenderer comboBoxStyle = new VisualStyleRenderer(VisualStyleElement.ComboBox.DropDownButton.Pressed);
                        comboBoxStyle.DrawBackground(e.Graphics, e.ClipRectangle);
                    }
                    else
                    {
                        // Classic fallback, used when the current theme does not define the
                        // pressed drop-down element.
                        ControlPaint.DrawComboButton(e.Graphics, e.ClipRectangle, ButtonState.Pushed);
                    }
                }
                else if (this.IsMouseIn())
                {
                    if (VisualStyleRenderer.IsElementDefined(VisualStyleElement.ComboBox.DropDownButton.Hot))
                    {
                        VisualStyleRenderer comboBoxStyle = new VisualStyleRenderer(VisualStyleElement.ComboBox.DropDownButton.Hot);
                        comboBoxStyle.DrawBackground(e.Graphics, e.ClipRectangle);
                    }
                    else
                    {
                        // ControlPaint has no hot look, so hovering without a themed element draws
                        // the same as the normal state.
                        ControlPaint.DrawComboButton(e.Graphics, e.ClipRectangle, ButtonState.Normal);
                    }
                }
                else
                {
                    if (VisualStyleRenderer.IsElementDefined(VisualStyleElement.ComboBox.DropDownButton.Normal))
                    {
                        VisualStyleRenderer comboBoxStyle = new VisualStyleRenderer(VisualStyleElement.ComboBox.DropDownButton.Normal);
                        comboBoxStyle.DrawBackground(e.Graphics, e.ClipRectangle);
                    }
                    else
                    {
                        ControlPaint.DrawComboButton(e.Graphics, e.ClipRectangle, ButtonState.Normal);
                    }
                }
            }
            else
            {
                // A disabled button draws only the disabled look, even while pushed or hovered.
                if (VisualStyleRenderer.IsElementDefined(VisualStyleElement.ComboBox.DropDownButton.Disabled))
                {
                    VisualStyleRenderer comboBoxStyle = new VisualStyleRenderer(VisualStyleElement.ComboBox.DropDownButton.Disabled);
                    comboBoxStyle.DrawBackground(e.Graphics, e.ClipRectangle);
                }
                else
                {
                    ControlPaint.DrawComboButton(e.Graphics, e.ClipRectangle, ButtonState.Inactive);
                }
            }
        }
    }
}
