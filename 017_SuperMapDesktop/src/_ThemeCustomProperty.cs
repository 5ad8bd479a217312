/*
 * Edits a custom theme's per-object style expressions through fifteen searchable combo boxes
 * grouped into fill, line and marker settings, and pushes the edits to a map layer. The host sets
 * FormMap, DatasetVector and Layer before Theme, because the Theme setter immediately enables the
 * group boxes for the dataset type and fills every list with the layer's numeric join fields plus
 * a trailing expression entry. Each box commits typed text on Enter or on losing focus, and
 * commits a list pick on selection; picking the expression entry opens an SQL expression dialog
 * instead. Every commit writes to the working Theme and, when GlobalParameters.ThemeInstantRefresh
 * is on, ChangedProperty copies it into the layer's theme and redraws the map. After each
 * selection a one-shot timer writes the stored expression back into the box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 定制专题图控件
    /// </summary>
    public partial class _ThemeCustomProperty : UIUserControl
    {
        /// <summary>
        /// Shared by all fifteen SelectedIndexChanged handlers: it is true only while an SQL
        /// expression dialog is open. While it is set, a nested SelectedIndexChanged (for example
        /// one raised when the open handler changes the box's text or list) takes the
        /// plain-selection branch instead of opening a second dialog.
        /// </summary>
        bool m_expressionIsShown;//判断是否显示表达式窗口

        //属性列表
        IFormMap m_formMap;
        /// <summary>
        /// Its Type decides in UpdateControl which of the fill, line and symbol groups are enabled,
        /// so it must be assigned before Theme.
        /// </summary>
        DatasetVector m_datasetVector;
        /// <summary>
        /// Supplies the join fields listed in every box, the joined recordset handed to the
        /// expression dialog, and the theme object that ChangedProperty overwrites. It must be
        /// assigned before Theme.
        /// </summary>
        Layer m_layer;
        /// <summary>
        /// Working copy that every handler edits. Changes reach the layer's own theme only when
        /// ChangedProperty serializes this object into it.
        /// </summary>
        ThemeCustom m_theme;

        /// <summary>
        /// 存放可用于专题图制作的字段的List
        /// </summary>
        List<string> m_fileds;
        /// <summary>
        /// 统计字段类型
        /// </summary>
        List<FieldType> m_filedTypes;

        /// <summary>
        /// 构造函数
        /// 打开_ThemeCustomProperty控件时, 设置其相关的属性
        /// </summary>
        public _ThemeCustomProperty()
        {
            // The designer controls must exist first, since the next call writes their label texts
            // and the event wiring below refers to them.
            InitializeComponent();
            // Replaces the designer's placeholder label and group texts with the localized
            // resource strings.
            InitializeResources();

            // Only vertical scrolling is wanted; the control uses AutoScroll and its three stacked
            // groups reach a height of 460 pixels.
            this.HScroll = false;
            this.VScroll = true;

            // Only fields of these four numeric types are offered in the lists (ChangeJoinFields
            // filters on them), and the same list is passed to the SQL expression dialog. A text
            // or date field never appears as a list item.
            m_filedTypes = new List<FieldType>()
            {
                FieldType.Double, 
                FieldType.Int16, 
                FieldType.Int32,
                FieldType.Single
            };

            // Each of the fifteen boxes gets the same four handlers: SelectedIndexChanged applies
            // a picked field or opens the expression dialog, KeyDown commits the text on Enter,
            // LostFocus commits typed text when leaving, and DropDown tidies the list before it
            // opens.
            this.comboBoxFillSymbolID.SelectedIndexChanged += new System.EventHandler(this.comboBoxFillSymbolID_SelectedIndexChanged);
            this.comboBoxFillSymbolID.KeyDown += new KeyEventHandler(comboBoxFillSymbolID_KeyDown);
            this.comboBoxFillSymbolID.LostFocus += new System.EventHandler(comboBoxFillSymbolID_LostFocus);
            this.comboBoxFillSymbolID.DropDown += new System.EventHandler(comboBoxFillSymbolID_DropDown);

            // The transparency box is wired to the FillOpaqueRate handlers. The box shows
            // transparency while the theme stores opacity, and the handlers convert with 100 minus
            // the value, so 30 typed here is stored as 70.
            this.comboBoxFillTransparentRate.SelectedIndexChanged += new System.EventHandler(comboBoxFillOpaqueRate_SelectedIndexChanged);
            this.comboBoxFillTransparentRate.KeyDown += new KeyEventHandler(comboBoxFillOpaqueRate_KeyDown);
            this.comboBoxFillTransparentRate.LostFocus += new System.EventHandler(comboBoxFillOpaqueRate_LostFocus);
            this.comboBoxFillTransparentRate.DropDown += new System.EventHandler(comboBoxFillTransparentRate_DropDown);

            this.comboBoxFillBackColor.SelectedIndexChanged += new System.EventHandler(comboBoxFillBackColor_SelectedIndexChanged);
            this.comboBoxFillBackColor.KeyDown += new KeyEventHandler(comboBoxFillBackColor_KeyDown);
            this.comboBoxFillBackColor.LostFocus += new System.EventHandler(comboBoxFillBackColor_LostFocus);
            this.comboBoxFillBackColor.DropDown += new System.EventHandler(comboBoxFillBackColor_DropDown);

            this.comboBoxFillForeColor.SelectedIndexChanged += new System.EventHandler(comboBoxFillForeColor_SelectedIndexChanged);
            this.comboBoxFillForeColor.KeyDown += new KeyEventHandler(comboBoxFillForeColor_KeyDown);
            this.comboBoxFillForeColor.LostFocus += new System.EventHandler(comboBoxFillForeColor_LostFocus);
            this.comboBoxFillForeColor.DropDown += new System.EventHandler(comboBoxFillForeColor_DropDown);

            this.comboBoxFillGradientAngle.SelectedIndexChanged += new System.EventHandler(comboBoxFillGradientAngle_SelectedIndexChanged);
            this.comboBoxFillGradientAngle.KeyDown += new KeyEventHandler(comboBoxFillGradientAngle_KeyDown);
            this.comboBoxFillGradientAngle.LostFocus += new System.EventHandler(comboBoxFillGradientAngle_LostFocus);
            this.comboBoxFillGradientAngle.DropDown += new System.EventHandler(comboBoxFillGradientAngle_DropDown);

            this.comboBoxFillGradientMode.SelectedIndexChanged += new System.EventHandler(comboBoxFillGradientMode_SelectedIndexChanged);
            this.comboBoxFillGradientMode.KeyDown += new KeyEventHandler(comboBoxFillGradientMode_KeyDown);
            this.comboBoxFillGradientMode.LostFocus += new System.EventHandler(comboBoxFillGradientMode_LostFocus);
            this.comboBoxFillGradientMode.DropDown += new System.EventHandler(comboBoxFillGradientMode_DropDown);

            // The X and Y boxes edit FillGradientOffsetRatioXExpression and
            // FillGradientOffsetRatioYExpression respectively.
            this.comboBoxFillGradientOffsetRatioX.SelectedIndexChanged += new System.EventHandler(comboBoxFillGradientOffsetRatioX_SelectedIndexChanged);
            this.comboBoxFillGradientOffsetRatioX.KeyDown += new KeyEventHandler(comboBoxFillGradientOffsetRatioX_KeyDown);
            this.comboBoxFillGradientOffsetRatioX.LostFocus += new System.EventHandler(comboBoxFillGradientOffsetRatioX_LostFocus);
            this.comboBoxFillGradientOffsetRatioX.DropDown += new System.EventHandler(comboBoxFillGradientOffsetRatioX_DropDown);

            this.comboBoxFillGradientOffsetRatioY.SelectedIndexChanged += new System.EventHandler(comboBoxFillGradientOffsetRatioY_SelectedIndexChanged);
            this.comboBoxFillGradientOffsetRatioY.KeyDown += new KeyEventHandler(comboBoxFillGradientOffsetRatioY_KeyDown);
            this.comboBoxFillGradientOffsetRatioY.LostFocus += new System.EventHandler(comboBoxFillGradientOffsetRatioY_LostFocus);
            this.comboBoxFillGradientOffsetRatioY.DropDown += new System.EventHandler(comboBoxFillGradientOffsetRatioY_DropDown);


            // The three line boxes edit the theme's LineColor, LineSymbolID and LineWidth
            // expressions; their group is enabled for region, line, LineM and network datasets.
            this.comboBoxLineColor.SelectedIndexChanged += new System.EventHandler(comboBoxLineColor_SelectedIndexChanged);
            this.comboBoxLineColor.KeyDown += new KeyEventHandler(comboBoxLineColor_KeyDown);
            this.comboBoxLineColor.LostFocus += new System.EventHandler(comboBoxLineColor_LostFocus);
            this.comboBoxLineColor.DropDown += new System.EventHandler(comboBoxLineColor_DropDown);

            this.comboBoxLineSymbolID.SelectedIndexChanged += new System.EventHandler(comboBoxLineSymbolID_SelectedIndexChanged);
            this.comboBoxLineSymbolID.KeyDown += new KeyEventHandler(comboBoxLineSymbolID_KeyDown);
            this.comboBoxLineSymbolID.LostFocus += new System.EventHandler(comboBoxLineSymbolID_LostFocus);
            this.comboBoxLineSymbolID.DropDown += new System.EventHandler(comboBoxLineSymbolID_DropDown);

            this.comboBoxLineWidth.SelectedIndexChanged += new System.EventHandler(comboBoxLineWidth_SelectedIndexChanged);
            this.comboBoxLineWidth.KeyDown += new KeyEventHandler(comboBoxLineWidth_KeyDown);
            this.comboBoxLineWidth.LostFocus += new System.EventHandler(comboBoxLineWidth_LostFocus);
            this.comboBoxLineWidth.DropDown += new System.EventHandler(comboBoxLineWidth_DropDown);


            // The marker boxes belong to the symbol group, which UpdateControl enables only for
            // point datasets.
            this.comboBoxMarkerAngle.SelectedIndexChanged += new System.EventHandler(comboBoxMarkerAngle_SelectedIndexChanged);
            this.comboBoxMarkerAngle.KeyDown += new KeyEventHandler(comboBoxMarkerAngle_KeyDown);
            this.comboBoxMarkerAngle.LostFocus += new System.EventHandler(comboBoxMarkerAngle_LostFocus);
            this.comboBoxMarkerAngle.DropDown += new System.EventHandler(comboBoxMarkerAngle_DropDown);

            this.comboBoxMarkerSize.SelectedIndexChanged += new System.EventHandler(comboBoxMarkerSize_SelectedIndexChanged);
            this.comboBoxMarkerSize.KeyDown += new KeyEventHandler(comboBoxMarkerSize_KeyDown);
            this.comboBoxMarkerSize.LostFocus += new System.EventHandler(comboBoxMarkerSize_LostFocus);
            this.comboBoxMarkerSize.DropDown += new System.EventHandler(comboBoxMarkerSize_DropDown);

            this.comboBoxMarkerSymbolID.SelectedIndexChanged += new System.EventHandler(comboBoxMarkerSymbolID_SelectedIndexChanged);
            this.comboBoxMarkerSymbolID.KeyDown += new KeyEventHandler(comboBoxMarkerSymbolID_KeyDown);
            this.comboBoxMarkerSymbolID.LostFocus += new System.EventHandler(comboBoxMarkerSymbolID_LostFocus);
            this.comboBoxMarkerSymbolID.DropDown += new System.EventHandler(comboBoxMarkerSymbolID_DropDown);

            this.m_comboBoxMarkerColor.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMarkerColor_SelectedIndexChanged);
            this.m_comboBoxMarkerColor.KeyDown += new KeyEventHandler(m_comboBoxMarkerColor_KeyDown);
            this.m_comboBoxMarkerColor.LostFocus += new System.EventHandler(m_comboBoxMarkerColor_LostFocus);
            this.m_comboBoxMarkerColor.DropDown += new System.EventHandler(m_comboBoxMarkerColor_DropDown);
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void m_comboBoxMarkerColor_DropDown(object sender, System.EventArgs e)
        {
            // Compares the first item with each later one; on a match the first is removed and the
            // match is selected. Example: items [A, B, A, Expr]; i=1 B differs; i=2 A matches,
            // index 0 goes, list becomes [B, A, Expr] and Items[1] (A) is selected; i=3 now equals
            // Count 3, so the loop ends.
            try
            {
                // Count is re-read on every pass, so the loop bound shrinks after each removal.
                for (int i = 1; i < this.m_comboBoxMarkerColor.Items.Count; i++)
                {
                    // Equals is the item's own equality; for the string items these lists hold
                    // that is an exact, case-sensitive text match.
                    if (this.m_comboBoxMarkerColor.Items[0].Equals(this.m_comboBoxMarkerColor.Items[i]))
                    {
                        // Removing index 0 moves every later item down by one, so the item that
                        // matched at i now sits at i - 1.
                        this.m_comboBoxMarkerColor.Items.RemoveAt(0);
                        // Selecting the moved item raises SelectedIndexChanged for this box, which
                        // commits the selection as usual.
                        this.m_comboBoxMarkerColor.SelectedItem = this.m_comboBoxMarkerColor.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while tidying is written, as a stack trace, to the active
                // application's output as an exception entry; the list is left as it stands.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxMarkerSymbolID_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal as the marker color box, applied to the marker
            // symbol list before it drops down.
            try
            {
                for (int i = 1; i < this.comboBoxMarkerSymbolID.Items.Count; i++)
                {
                    if (this.comboBoxMarkerSymbolID.Items[0].Equals(this.comboBoxMarkerSymbolID.Items[i]))
                    {
                        this.comboBoxMarkerSymbolID.Items.RemoveAt(0);
                        // Selection after the shift raises the marker symbol SelectedIndexChanged
                        // handler.
                        this.comboBoxMarkerSymbolID.SelectedItem = this.comboBoxMarkerSymbolID.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxMarkerSize_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the marker size list.
            try
            {
                for (int i = 1; i < this.comboBoxMarkerSize.Items.Count; i++)
                {
                    if (this.comboBoxMarkerSize.Items[0].Equals(this.comboBoxMarkerSize.Items[i]))
                    {
                        this.comboBoxMarkerSize.Items.RemoveAt(0);
                        this.comboBoxMarkerSize.SelectedItem = this.comboBoxMarkerSize.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxMarkerAngle_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the marker angle list.
            try
            {
                for (int i = 1; i < this.comboBoxMarkerAngle.Items.Count; i++)
                {
                    if (this.comboBoxMarkerAngle.Items[0].Equals(this.comboBoxMarkerAngle.Items[i]))
                    {
                        this.comboBoxMarkerAngle.Items.RemoveAt(0);
                        this.comboBoxMarkerAngle.SelectedItem = this.comboBoxMarkerAngle.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxLineWidth_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the line width list.
            try
            {
                for (int i = 1; i < this.comboBoxLineWidth.Items.Count; i++)
                {
                    if (this.comboBoxLineWidth.Items[0].Equals(this.comboBoxLineWidth.Items[i]))
                    {
                        this.comboBoxLineWidth.Items.RemoveAt(0);
                        this.comboBoxLineWidth.SelectedItem = this.comboBoxLineWidth.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxLineSymbolID_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the line symbol list.
            try
            {
                for (int i = 1; i < this.comboBoxLineSymbolID.Items.Count; i++)
                {
                    if (this.comboBoxLineSymbolID.Items[0].Equals(this.comboBoxLineSymbolID.Items[i]))
                    {
                        this.comboBoxLineSymbolID.Items.RemoveAt(0);
                        this.comboBoxLineSymbolID.SelectedItem = this.comboBoxLineSymbolID.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxLineColor_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the line color list.
            try
            {
                for (int i = 1; i < this.comboBoxLineColor.Items.Count; i++)
                {
                    if (this.comboBoxLineColor.Items[0].Equals(this.comboBoxLineColor.Items[i]))
                    {
                        this.comboBoxLineColor.Items.RemoveAt(0);
                        this.comboBoxLineColor.SelectedItem = this.comboBoxLineColor.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxFillGradientOffsetRatioY_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the gradient Y offset list.
            try
            {
                for (int i = 1; i < this.comboBoxFillGradientOffsetRatioY.Items.Count; i++)
                {
                    if (this.comboBoxFillGradientOffsetRatioY.Items[0].Equals(this.comboBoxFillGradientOffsetRatioY.Items[i]))
                    {
                        this.comboBoxFillGradientOffsetRatioY.Items.RemoveAt(0);
                        this.comboBoxFillGradientOffsetRatioY.SelectedItem = this.comboBoxFillGradientOffsetRatioY.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxFillGradientOffsetRatioX_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the gradient X offset list.
            try
            {
                for (int i = 1; i < this.comboBoxFillGradientOffsetRatioX.Items.Count; i++)
                {
                    if (this.comboBoxFillGradientOffsetRatioX.Items[0].Equals(this.comboBoxFillGradientOffsetRatioX.Items[i]))
                    {
                        this.comboBoxFillGradientOffsetRatioX.Items.RemoveAt(0);
                        this.comboBoxFillGradientOffsetRatioX.SelectedItem = this.comboBoxFillGradientOffsetRatioX.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxFillGradientMode_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the gradient mode list.
            try
            {
                for (int i = 1; i < this.comboBoxFillGradientMode.Items.Count; i++)
                {
                    if (this.comboBoxFillGradientMode.Items[0].Equals(this.comboBoxFillGradientMode.Items[i]))
                    {
                        this.comboBoxFillGradientMode.Items.RemoveAt(0);
                        this.comboBoxFillGradientMode.SelectedItem = this.comboBoxFillGradientMode.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxFillGradientAngle_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the gradient angle list.
            try
            {
                for (int i = 1; i < this.comboBoxFillGradientAngle.Items.Count; i++)
                {
                    if (this.comboBoxFillGradientAngle.Items[0].Equals(this.comboBoxFillGradientAngle.Items[i]))
                    {
                        this.comboBoxFillGradientAngle.Items.RemoveAt(0);
                        this.comboBoxFillGradientAngle.SelectedItem = this.comboBoxFillGradientAngle.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxFillForeColor_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the fill fore color list.
            try
            {
                for (int i = 1; i < this.comboBoxFillForeColor.Items.Count; i++)
                {
                    if (this.comboBoxFillForeColor.Items[0].Equals(this.comboBoxFillForeColor.Items[i]))
                    {
                        this.comboBoxFillForeColor.Items.RemoveAt(0);
                        this.comboBoxFillForeColor.SelectedItem = this.comboBoxFillForeColor.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxFillBackColor_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the fill back color list.
            try
            {
                for (int i = 1; i < this.comboBoxFillBackColor.Items.Count; i++)
                {
                    if (this.comboBoxFillBackColor.Items[0].Equals(this.comboBoxFillBackColor.Items[i]))
                    {
                        this.comboBoxFillBackColor.Items.RemoveAt(0);
                        this.comboBoxFillBackColor.SelectedItem = this.comboBoxFillBackColor.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxFillTransparentRate_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the transparency list; its items are
            // field names and the expression entry, not numbers.
            try
            {
                for (int i = 1; i < this.comboBoxFillTransparentRate.Items.Count; i++)
                {
                    if (this.comboBoxFillTransparentRate.Items[0].Equals(this.comboBoxFillTransparentRate.Items[i]))
                    {
                        this.comboBoxFillTransparentRate.Items.RemoveAt(0);
                        this.comboBoxFillTransparentRate.SelectedItem = this.comboBoxFillTransparentRate.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除下拉列表中重复项
        /// </summary>
        void comboBoxFillSymbolID_DropDown(object sender, System.EventArgs e)
        {
            // Same first-item duplicate removal, applied to the fill symbol list.
            try
            {
                for (int i = 1; i < this.comboBoxFillSymbolID.Items.Count; i++)
                {
                    if (this.comboBoxFillSymbolID.Items[0].Equals(this.comboBoxFillSymbolID.Items[i]))
                    {
                        this.comboBoxFillSymbolID.Items.RemoveAt(0);
                        this.comboBoxFillSymbolID.SelectedItem = this.comboBoxFillSymbolID.Items[i - 1];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// MarkColor的控件失去焦点时触发的事件
        /// </summary>
        void m_comboBoxMarkerColor_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                // Commits only when the text differs exactly (case-sensitive) from the stored
                // expression and is not the expression-entry label, so leaving the box with that
                // label showing never stores the label as an expression.
                if (!Theme.LineColorExpression.Equals(this.m_comboBoxMarkerColor.Text) &&
                    !this.m_comboBoxMarkerColor.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    // Stored before the refresh check, so with instant refresh off the edit waits
                    // in Theme until RefreshTheme is called.
                    Theme.LineColorExpression = this.m_comboBoxMarkerColor.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void m_comboBoxMarkerColor_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the current text with no comparison, so pressing Enter on unchanged
            // text still triggers a refresh when instant refresh is on.
            try
            {
                // Keys.Return is the Enter key; every other key only edits the text.
                if (e.KeyCode == Keys.Return)
                {
                    Theme.LineColorExpression = this.m_comboBoxMarkerColor.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// MarkerColor的下拉列表改变后触发的事件
        /// </summary>
        void m_comboBoxMarkerColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Picking the expression entry opens the SQL dialog; picking anything else stores it
            // if it differs, ignoring case, from the current expression. Either way the box is
            // then reset to the stored expression and a timer re-applies it later.
            ComboBox comComboBox = this.m_comboBoxMarkerColor;

            try
            {
                // If SelectedItem is null (selection cleared to index -1), ToString throws and the
                // catch below empties the box instead.
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    // Set before the dialog opens so that changes to Text or the list during this
                    // branch cannot start a second dialog.
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.LineColorExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    // Prefills the dialog with the current expression so the user edits it rather
                    // than starting empty.
                    dlg.SQLSentence = comComboBox.Text;
                    // Cancel leaves the stored expression unchanged; only OK writes the dialog's
                    // sentence back.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.LineColorExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        // Adds the new expression to the list (just before the expression entry)
                        // and shows it in the box.
                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    // Cleared on both OK and Cancel so the next pick of the expression entry opens
                    // the dialog again.
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Case-insensitive test: picking a field whose name differs from the current
                    // expression only by case changes nothing and causes no refresh.
                    if (!Theme.LineColorExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.LineColorExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Shows the stored expression in place of the picked item, so after a dialog the
                // box reads the expression and not the entry's label.
                comComboBox.Text = Theme.LineColorExpression;

                // A System.Windows.Forms.Timer with its default 100 ms interval; its Tick runs on
                // the UI thread only after this handler and pending messages finish, so the text
                // it writes lands after any later update the combo box makes for this selection.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerMarkerColor_Tick);
                t.Start();
            }
            catch
            {
                // Any failure in the selection path leaves the box empty; the theme keeps whatever
                // was stored before the failure.
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// One-shot: writes the stored expression into the box once, then stops, unsubscribes and
        /// disposes the timer that raised it, so each selection creates and frees exactly one
        /// timer.
        /// </summary>
        void timerMarkerColor_Tick(object sender, EventArgs e)
        {
            try
            {
                m_comboBoxMarkerColor.Text = Theme.LineColorExpression;

                // The sender is the timer created by the selection handler; the handler is
                // detached before disposal so the timer holds no reference back to this control.
                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerMarkerColor_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// MarkSymbolID的控件失去焦点时触发的事件
        /// </summary>
        void comboBoxMarkerSymbolID_LostFocus(object sender, System.EventArgs e)
        {
            // Same exact-match and expression-label guard as the other LostFocus handlers, applied
            // to the marker symbol expression.
            try
            {
                if (!Theme.MarkerSymbolIDExpression.Equals(this.comboBoxMarkerSymbolID.Text) &&
                    !this.comboBoxMarkerSymbolID.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    // Typed text is stored as given; no check is made that it names a field or is
                    // a valid expression.
                    Theme.MarkerSymbolIDExpression = this.comboBoxMarkerSymbolID.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxMarkerSymbolID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter writes the marker symbol text unconditionally and refreshes when instant
            // refresh is on.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.MarkerSymbolIDExpression = this.comboBoxMarkerSymbolID.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// MarkerSymbolID的下拉列表改变后触发的事件
        /// </summary>
        void comboBoxMarkerSymbolID_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Follows the same pick-or-dialog flow, targeting MarkerSymbolIDExpression.
            ComboBox comComboBox = this.comboBoxMarkerSymbolID;

            try
            {
                // A null SelectedItem throws here and the catch empties the box.
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    // Blocks a second dialog from SelectedIndexChanged raised while this one is
                    // open.
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.MarkerSymbolIDExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.MarkerSymbolIDExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        // Appends the accepted expression ahead of the expression entry unless it
                        // is already listed or empty.
                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Compares ignoring case, so "ID" and "id" count as the same and are not
                    // re-stored.
                    if (!Theme.MarkerSymbolIDExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.MarkerSymbolIDExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Resets the visible text to the stored marker symbol expression before the timer
                // repeats it.
                comComboBox.Text = Theme.MarkerSymbolIDExpression;

                // One-shot timer; its tick writes MarkerSymbolIDExpression into the box again once
                // the selection has settled.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerMarkerSymbolID_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Writes the marker symbol expression back once, then stops, detaches and disposes its
        /// timer.
        /// </summary>
        void timerMarkerSymbolID_Tick(object sender, EventArgs e)
        {
            try
            {
                comboBoxMarkerSymbolID.Text = Theme.MarkerSymbolIDExpression;

                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerMarkerSymbolID_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 失去焦点时, 刷新专题图
        /// </summary>
        void comboBoxMarkerSize_LostFocus(object sender, System.EventArgs e)
        {
            // Leaving the marker size box commits its text only if it is new and is not the
            // expression-entry label.
            try
            {
                if (!Theme.MarkerSizeExpression.Equals(this.comboBoxMarkerSize.Text) &&
                    !this.comboBoxMarkerSize.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.MarkerSizeExpression = this.comboBoxMarkerSize.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxMarkerSize_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the marker size text whether or not it changed.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.MarkerSizeExpression = this.comboBoxMarkerSize.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下拉列表改变后, 刷新专题图
        /// </summary>
        void comboBoxMarkerSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pick-or-dialog flow as the other boxes, targeting MarkerSizeExpression.
            ComboBox comComboBox = this.comboBoxMarkerSize;

            try
            {
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.MarkerSizeExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    // The dialog result decides everything: OK stores, refreshes and lists the
                    // sentence; Cancel only clears the flag.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.MarkerSizeExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Only a case-insensitively different pick is stored, so reselecting the
                    // current field does not refresh the map.
                    if (!Theme.MarkerSizeExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.MarkerSizeExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Shows the stored marker size expression instead of the raw selection.
                comComboBox.Text = Theme.MarkerSizeExpression;

                // One-shot timer that repeats the text reset after the selection finishes.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerMarkerSize_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Restores the marker size text once, then releases the timer.
        /// </summary>
        void timerMarkerSize_Tick(object sender, EventArgs e)
        {
            try
            {
                this.comboBoxMarkerSize.Text = Theme.MarkerSizeExpression;

                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerMarkerSize_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 失去焦点时, 刷新专题图
        /// </summary>
        void comboBoxMarkerAngle_LostFocus(object sender, System.EventArgs e)
        {
            // Leaving the marker angle box commits its text only if it is new and is not the
            // expression-entry label.
            try
            {
                if (!Theme.MarkerAngleExpression.Equals(this.comboBoxMarkerAngle.Text) &&
                    !this.comboBoxMarkerAngle.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.MarkerAngleExpression = this.comboBoxMarkerAngle.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxMarkerAngle_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the marker angle text unconditionally.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.MarkerAngleExpression = this.comboBoxMarkerAngle.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下拉列表改变后, 刷新专题图
        /// </summary>
        void comboBoxMarkerAngle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pick-or-dialog flow, targeting MarkerAngleExpression.
            ComboBox comComboBox = this.comboBoxMarkerAngle;

            try
            {
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    // Guard set before any Text change so nested selection events skip the dialog
                    // branch.
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.MarkerAngleExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.MarkerAngleExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Case-insensitive comparison against the current angle expression decides
                    // whether a pick is stored.
                    if (!Theme.MarkerAngleExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.MarkerAngleExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Shows the stored marker angle expression in the box.
                comComboBox.Text = Theme.MarkerAngleExpression;

                // One-shot timer to repeat the text reset after the selection completes.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerMarkerAngle_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Restores the marker angle text once, then releases the timer.
        /// </summary>
        void timerMarkerAngle_Tick(object sender, EventArgs e)
        {
            try
            {
                this.comboBoxMarkerAngle.Text = Theme.MarkerAngleExpression;

                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerMarkerAngle_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// LineWidth的控件失去焦点时触发的事件
        /// </summary>
        void comboBoxLineWidth_LostFocus(object sender, System.EventArgs e)
        {
            // Leaving the line width box commits its text only if it is new and is not the
            // expression-entry label.
            try
            {
                if (!Theme.LineWidthExpression.Equals(this.comboBoxLineWidth.Text) &&
                    !this.comboBoxLineWidth.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.LineWidthExpression = this.comboBoxLineWidth.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxLineWidth_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the line width text unconditionally.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.LineWidthExpression = this.comboBoxLineWidth.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下拉列表改变后, 刷新专题图
        /// </summary>
        void comboBoxLineWidth_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pick-or-dialog flow, targeting LineWidthExpression.
            ComboBox comComboBox = this.comboBoxLineWidth;

            try
            {
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.LineWidthExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    // OK stores the sentence, refreshes when instant refresh is on and lists it;
                    // Cancel keeps the previous width expression.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.LineWidthExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // A pick equal to the current width expression apart from case is ignored.
                    if (!Theme.LineWidthExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.LineWidthExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Shows the stored line width expression in the box.
                comComboBox.Text = Theme.LineWidthExpression;

                // One-shot timer that repeats the reset once the selection has settled.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerLineWidth_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Restores the line width text once, then releases the timer.
        /// </summary>
        void timerLineWidth_Tick(object sender, EventArgs e)
        {
            try
            {
                this.comboBoxLineWidth.Text = Theme.LineWidthExpression;

                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerLineWidth_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// LineSymbolID的控件失去焦点时触发的事件
        /// </summary>
        void comboBoxLineSymbolID_LostFocus(object sender, System.EventArgs e)
        {
            // Leaving the line symbol box commits its text only if it is new and is not the
            // expression-entry label.
            try
            {
                if (!Theme.LineSymbolIDExpression.Equals(this.comboBoxLineSymbolID.Text) &&
                    !this.comboBoxLineSymbolID.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.LineSymbolIDExpression = this.comboBoxLineSymbolID.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxLineSymbolID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the line symbol text unconditionally.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.LineSymbolIDExpression = this.comboBoxLineSymbolID.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下拉列表改变后, 刷新专题图
        /// </summary>
        void comboBoxLineSymbolID_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pick-or-dialog flow, targeting LineSymbolIDExpression.
            ComboBox comComboBox = this.comboBoxLineSymbolID;

            try
            {
                // A cleared selection gives a null SelectedItem, which throws here and empties the
                // box in the catch.
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.LineSymbolIDExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.LineSymbolIDExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Case-insensitive comparison decides whether the picked field replaces the
                    // line symbol expression.
                    if (!Theme.LineSymbolIDExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.LineSymbolIDExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Shows the stored line symbol expression in the box.
                comComboBox.Text = Theme.LineSymbolIDExpression;

                // One-shot timer that repeats the reset after the selection completes.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerLineSymbolID_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Restores the line symbol text once, then releases the timer.
        /// </summary>
        void timerLineSymbolID_Tick(object sender, EventArgs e)
        {
            try
            {
                comboBoxLineSymbolID.Text = Theme.LineSymbolIDExpression;
                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerLineSymbolID_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// LineColor的控件失去焦点时触发的事件
        /// </summary>
        void comboBoxLineColor_LostFocus(object sender, System.EventArgs e)
        {
            // Leaving the line color box commits its text only if it is new and is not the
            // expression-entry label.
            try
            {
                if (!Theme.LineColorExpression.Equals(this.comboBoxLineColor.Text) &&
                    !this.comboBoxLineColor.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.LineColorExpression = this.comboBoxLineColor.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxLineColor_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the line color text unconditionally.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.LineColorExpression = this.comboBoxLineColor.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下拉列表改变后, 刷新专题图
        /// </summary>
        void comboBoxLineColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pick-or-dialog flow, targeting LineColorExpression.
            ComboBox comComboBox = this.comboBoxLineColor;

            try
            {
                // The expression entry opens the dialog only when no other dialog from this
                // control is already open.
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.LineColorExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.LineColorExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // A pick that matches the current line color expression ignoring case is not
                    // stored.
                    if (!Theme.LineColorExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.LineColorExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Shows the stored line color expression in the box.
                comComboBox.Text = Theme.LineColorExpression;

                // One-shot timer that repeats the reset after the selection completes.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerLineColor_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Restores the line color text once, then releases the timer.
        /// </summary>
        void timerLineColor_Tick(object sender, EventArgs e)
        {
            try
            {
                comboBoxLineColor.Text = Theme.LineColorExpression;

                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerLineColor_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// FillGradientOffsetRatioY的控件失去焦点时触发的事件
        /// </summary>
        void comboBoxFillGradientOffsetRatioY_LostFocus(object sender, System.EventArgs e)
        {
            // Leaving the Y offset box commits its text only if it is new and is not the
            // expression-entry label.
            try
            {
                if (!Theme.FillGradientOffsetRatioYExpression.Equals(this.comboBoxFillGradientOffsetRatioY.Text) &&
                    !this.comboBoxFillGradientOffsetRatioY.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.FillGradientOffsetRatioYExpression = this.comboBoxFillGradientOffsetRatioY.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxFillGradientOffsetRatioY_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the Y offset text unconditionally.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.FillGradientOffsetRatioYExpression = this.comboBoxFillGradientOffsetRatioY.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下拉列表改变后, 刷新专题图
        /// </summary>
        void comboBoxFillGradientOffsetRatioY_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pick-or-dialog flow, targeting FillGradientOffsetRatioYExpression.
            ComboBox comComboBox = this.comboBoxFillGradientOffsetRatioY;

            try
            {
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.FillGradientOffsetRatioYExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    // OK stores, refreshes and lists the new Y offset expression; Cancel leaves it
                    // as it was.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.FillGradientOffsetRatioYExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Case-insensitive comparison decides whether the pick is stored.
                    if (!Theme.FillGradientOffsetRatioYExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.FillGradientOffsetRatioYExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Shows the stored Y offset expression in the box.
                comComboBox.Text = Theme.FillGradientOffsetRatioYExpression;

                // One-shot timer that repeats the reset after the selection completes.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerFillGradientOffsetRatioY_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Restores the Y offset text once, then releases the timer.
        /// </summary>
        void timerFillGradientOffsetRatioY_Tick(object sender, EventArgs e)
        {
            try
            {
                comboBoxFillGradientOffsetRatioY.Text = Theme.FillGradientOffsetRatioYExpression;

                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerFillGradientOffsetRatioY_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// FillGradientOffsetRatioX的控件失去焦点时触发的事件
        /// </summary>
        void comboBoxFillGradientOffsetRatioX_LostFocus(object sender, System.EventArgs e)
        {
            // Leaving the X offset box commits its text only if it is new and is not the
            // expression-entry label.
            try
            {
                if (!Theme.FillGradientOffsetRatioXExpression.Equals(this.comboBoxFillGradientOffsetRatioX.Text) &&
                    !this.comboBoxFillGradientOffsetRatioX.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.FillGradientOffsetRatioXExpression = this.comboBoxFillGradientOffsetRatioX.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxFillGradientOffsetRatioX_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the X offset text unconditionally.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.FillGradientOffsetRatioXExpression = this.comboBoxFillGradientOffsetRatioX.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下拉列表改变后, 刷新专题图
        /// </summary>
        void comboBoxFillGradientOffsetRatioX_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pick-or-dialog flow, targeting FillGradientOffsetRatioXExpression.
            ComboBox comComboBox = this.comboBoxFillGradientOffsetRatioX;

            try
            {
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.FillGradientOffsetRatioXExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    // OK stores, refreshes and lists the new X offset expression; Cancel leaves it
                    // as it was.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.FillGradientOffsetRatioXExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Case-insensitive comparison decides whether the pick is stored.
                    if (!Theme.FillGradientOffsetRatioXExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.FillGradientOffsetRatioXExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Shows the stored X offset expression in the box.
                comComboBox.Text = Theme.FillGradientOffsetRatioXExpression;

                // One-shot timer that repeats the reset after the selection completes.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerFillGradientOffsetRatioX_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Restores the X offset text once, then releases the timer.
        /// </summary>
        void timerFillGradientOffsetRatioX_Tick(object sender, EventArgs e)
        {
            try
            {
                comboBoxFillGradientOffsetRatioX.Text = Theme.FillGradientOffsetRatioXExpression;

                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerFillGradientOffsetRatioX_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// FillGradientMode的控件失去焦点时触发的事件
        /// </summary>
        void comboBoxFillGradientMode_LostFocus(object sender, System.EventArgs e)
        {
            // Leaving the gradient mode box commits its text only if it is new and is not the
            // expression-entry label.
            try
            {
                if (!Theme.FillGradientModeExpression.Equals(this.comboBoxFillGradientMode.Text) &&
                    !this.comboBoxFillGradientMode.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.FillGradientModeExpression = this.comboBoxFillGradientMode.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxFillGradientMode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the gradient mode text unconditionally.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.FillGradientModeExpression = this.comboBoxFillGradientMode.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下拉列表改变后, 刷新专题图
        /// </summary>
        void comboBoxFillGradientMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pick-or-dialog flow, targeting FillGradientModeExpression.
            ComboBox comComboBox = this.comboBoxFillGradientMode;

            try
            {
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.FillGradientModeExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    // OK stores, refreshes and lists the new mode expression; Cancel leaves it as
                    // it was.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.FillGradientModeExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Case-insensitive comparison decides whether the pick is stored.
                    if (!Theme.FillGradientModeExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.FillGradientModeExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Shows the stored gradient mode expression in the box.
                comComboBox.Text = Theme.FillGradientModeExpression;

                // One-shot timer that repeats the reset after the selection completes.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerFillGradientMode_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Restores the gradient mode text once, then releases the timer.
        /// </summary>
        void timerFillGradientMode_Tick(object sender, EventArgs e)
        {
            try
            {
                comboBoxFillGradientMode.Text = Theme.FillGradientModeExpression;

                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerFillGradientMode_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// FillGradientAngle的控件失去焦点时触发的事件
        /// </summary>
        void comboBoxFillGradientAngle_LostFocus(object sender, System.EventArgs e)
        {
            // Leaving the gradient angle box commits its text only if it is new and is not the
            // expression-entry label.
            try
            {
                if (!Theme.FillGradientAngleExpression.Equals(this.comboBoxFillGradientAngle.Text) &&
                    !this.comboBoxFillGradientAngle.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.FillGradientAngleExpression = this.comboBoxFillGradientAngle.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxFillGradientAngle_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the gradient angle text unconditionally.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.FillGradientAngleExpression = this.comboBoxFillGradientAngle.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下拉列表改变后, 刷新专题图
        /// </summary>
        void comboBoxFillGradientAngle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pick-or-dialog flow, targeting FillGradientAngleExpression.
            ComboBox comComboBox = this.comboBoxFillGradientAngle;

            try
            {
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.FillGradientAngleExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    // OK stores, refreshes and lists the new angle expression; Cancel leaves it as
                    // it was.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.FillGradientAngleExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Case-insensitive comparison decides whether the pick is stored.
                    if (!Theme.FillGradientAngleExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.FillGradientAngleExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Shows the stored gradient angle expression in the box.
                comComboBox.Text = Theme.FillGradientAngleExpression;

                // One-shot timer that repeats the reset after the selection completes.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerFillGradientAngle_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Restores the gradient angle text once, then releases the timer.
        /// </summary>
        void timerFillGradientAngle_Tick(object sender, EventArgs e)
        {
            try
            {
                comboBoxFillGradientAngle.Text = Theme.FillGradientAngleExpression;

                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerFillGradientAngle_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// FillForeColor的控件失去焦点时触发的事件
        /// </summary>
        void comboBoxFillForeColor_LostFocus(object sender, System.EventArgs e)
        {
            // Leaving the fore color box commits its text only if it is new and is not the
            // expression-entry label.
            try
            {
                if (!Theme.FillForeColorExpression.Equals(this.comboBoxFillForeColor.Text) &&
                    !this.comboBoxFillForeColor.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.FillForeColorExpression = this.comboBoxFillForeColor.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxFillForeColor_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the fore color text unconditionally.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.FillForeColorExpression = this.comboBoxFillForeColor.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下拉列表改变后, 刷新专题图
        /// </summary>
        void comboBoxFillForeColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pick-or-dialog flow, targeting FillForeColorExpression.
            ComboBox comComboBox = this.comboBoxFillForeColor;

            try
            {
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.FillForeColorExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    // OK stores, refreshes and lists the new fore color expression; Cancel leaves
                    // it as it was.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.FillForeColorExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Case-insensitive comparison decides whether the pick is stored.
                    if (!Theme.FillForeColorExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.FillForeColorExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Shows the stored fore color expression in the box.
                comComboBox.Text = Theme.FillForeColorExpression;
                // One-shot timer that repeats the reset after the selection completes.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerFillForeColor_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Restores the fore color text once, then releases the timer.
        /// </summary>
        void timerFillForeColor_Tick(object sender, EventArgs e)
        {
            try
            {
                comboBoxFillForeColor.Text = Theme.FillForeColorExpression;

                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerFillForeColor_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// FillBackColor的控件失去焦点时触发的事件
        /// </summary>
        void comboBoxFillBackColor_LostFocus(object sender, System.EventArgs e)
        {
            // Leaving the back color box commits its text only if it is new and is not the
            // expression-entry label.
            try
            {
                if (!Theme.FillBackColorExpression.Equals(this.comboBoxFillBackColor.Text) &&
                    !this.comboBoxFillBackColor.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.FillBackColorExpression = this.comboBoxFillBackColor.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxFillBackColor_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the back color text unconditionally.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.FillBackColorExpression = this.comboBoxFillBackColor.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下拉列表改变后, 刷新专题图
        /// </summary>
        void comboBoxFillBackColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pick-or-dialog flow, targeting FillBackColorExpression.
            ComboBox comComboBox = this.comboBoxFillBackColor;

            try
            {
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    this.m_expressionIsShown = true;
                    comComboBox.Text = Theme.FillBackColorExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    // OK stores, refreshes and lists the new back color expression; Cancel leaves
                    // it as it was.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.FillBackColorExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Case-insensitive comparison decides whether the pick is stored.
                    if (!Theme.FillBackColorExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.FillBackColorExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // Shows the stored back color expression in the box.
                comComboBox.Text = Theme.FillBackColorExpression;

                // One-shot timer that repeats the reset after the selection completes.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerFillBackColor_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Restores the back color text once, then releases the timer.
        /// </summary>
        void timerFillBackColor_Tick(object sender, EventArgs e)
        {
            try
            {
                comboBoxFillBackColor.Text = Theme.FillBackColorExpression;

                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerFillBackColor_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// FillOpaqueRate的控件失去焦点时触发的事件
        /// </summary>
        void comboBoxFillOpaqueRate_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                // Converts the shown transparency to stored opacity: text "30" gives 100 - 30 =
                // 70. Text that is not an integer, such as a field name or the expression label,
                // makes Convert.ToInt32 throw, and the empty catch leaves the theme unchanged.
                int rate = 100 - System.Convert.ToInt32(this.comboBoxFillTransparentRate.Text);
                // The exact-text comparison is made on the converted opacity, so typing 30 while
                // 70 is stored commits nothing.
                if (!Theme.FillOpaqueRateExpression.Equals(rate.ToString()) &&
                    !this.comboBoxFillTransparentRate.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.FillOpaqueRateExpression = rate.ToString();
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxFillOpaqueRate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter also converts transparency to opacity (e.g. 25 becomes 75);
                    // non-integer text throws, so a field name typed here is not stored through
                    // Enter.
                    int rate = 100 - System.Convert.ToInt32(this.comboBoxFillTransparentRate.Text);
                    Theme.FillOpaqueRateExpression = rate.ToString();
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下拉列表改变后, 刷新专题图
        /// </summary>
        void comboBoxFillOpaqueRate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pick-or-dialog flow as the other boxes, but the stored value is opacity. Picked
            // fields and dialog sentences are stored as given, without the 100-minus conversion
            // applied to typed numbers.
            ComboBox comComboBox = this.comboBoxFillTransparentRate;
            try
            {
                // A null SelectedItem throws here and the catch empties the box.
                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    this.m_expressionIsShown = true;
                    // The dialog is prefilled with the stored opacity expression, not the
                    // transparency the box showed.
                    comComboBox.Text = Theme.FillOpaqueRateExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    dlg.SQLSentence = comComboBox.Text;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.FillOpaqueRateExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Compares the stored opacity expression with the box text ignoring case
                    // before storing the picked item.
                    if (!Theme.FillOpaqueRateExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.FillOpaqueRateExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }
                // No text reset is done here; the timer's tick alone writes the converted value
                // back.
                Timer t = new Timer();
                t.Tick += new EventHandler(timerFillOpaqueRate_Tick);
                t.Start();
            }
            catch
            {
                comComboBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// One-shot: the timer is stopped, detached and disposed first, so it is released even when
        /// the conversion below throws.
        /// </summary>
        void timerFillOpaqueRate_Tick(object sender, EventArgs e)
        {
            try
            {
                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timerFillOpaqueRate_Tick);
                t.Dispose();

                // Shows a numeric opacity as transparency: stored "70" is displayed as 30. A
                // field-name expression makes Convert.ToInt32 throw and the box keeps its current
                // text.
                int rate = 100 - System.Convert.ToInt32(Theme.FillOpaqueRateExpression);
                this.comboBoxFillTransparentRate.Text = rate.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// FillSymbolID的控件失去焦点时触发的事件
        /// </summary>
        void comboBoxFillSymbolID_LostFocus(object sender, System.EventArgs e)
        {
            // Same commit guard as the other LostFocus handlers; unlike them it also resets the
            // box afterwards.
            try
            {
                if (!Theme.FillSymbolIDExpression.Equals(this.comboBoxFillSymbolID.Text) &&
                    !this.comboBoxFillSymbolID.Text.Equals(MapViewResources.String_Theme_Expression))
                {
                    Theme.FillSymbolIDExpression = this.comboBoxFillSymbolID.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
                // Runs whether or not anything was committed, so leaving the box with the
                // expression-entry label showing puts the stored expression back.
                this.comboBoxFillSymbolID.Text = Theme.FillSymbolIDExpression;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下回车时, 刷新专题图
        /// </summary>
        void comboBoxFillSymbolID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the fill symbol text unconditionally.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Theme.FillSymbolIDExpression = this.comboBoxFillSymbolID.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.ChangedProperty();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pick-or-dialog flow as the other boxes, but the box is taken from sender, so any
        /// ComboBoxSearch wired to this handler would be read here.
        /// </summary>
        private void comboBoxFillSymbolID_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // If sender is not a ComboBoxSearch the cast gives null, the next line throws, and
                // the catch empties the fill symbol box.
                ComboBoxSearch comComboBox = sender as ComboBoxSearch;

                if (comComboBox.SelectedItem.ToString().Equals(MapViewResources.String_Theme_Expression) && !this.m_expressionIsShown)
                {
                    this.m_expressionIsShown = true;
                    this.comboBoxFillSymbolID.Text = Theme.FillSymbolIDExpression;
                    SQLExpressionForm dlg = this.CreateSQLExpressionForm();

                    // Prefills the dialog with the stored fill symbol expression just written into
                    // the box.
                    dlg.SQLSentence = this.comboBoxFillSymbolID.Text;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Theme.FillSymbolIDExpression = dlg.SQLSentence;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }

                        // Lists the accepted sentence in the sending box, before the expression
                        // entry, and shows it.
                        this.RefreshComboBox(comComboBox, dlg.SQLSentence);
                    }
                    this.m_expressionIsShown = false;
                }
                else
                {
                    // Case-insensitive comparison decides whether the picked field replaces the
                    // fill symbol expression.
                    if (!Theme.FillSymbolIDExpression.ToLower().Equals(comComboBox.Text.ToLower()))
                    {
                        Theme.FillSymbolIDExpression = comComboBox.SelectedItem.ToString();
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.ChangedProperty();
                        }
                    }
                }

                // No immediate text reset here; the timer's tick writes the stored fill symbol
                // expression back.
                Timer t = new Timer();
                t.Tick += new EventHandler(timer_Tick);
                t.Start();
            }
            catch
            {
                this.comboBoxFillSymbolID.Text = string.Empty;
            }
        }
        /// <summary>
        /// One-shot tick for the fill symbol box: restores its text from the theme, then stops,
        /// detaches and disposes its timer.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.comboBoxFillSymbolID.Text = Theme.FillSymbolIDExpression;

                Timer t = sender as Timer;
                t.Stop();
                t.Tick -= new EventHandler(timer_Tick);
                t.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 创建一个用于设置SQL表达式的窗口
        /// </summary>
        /// <returns></returns>
        private SQLExpressionForm CreateSQLExpressionForm()
        {
            // Builds the dialog from the layer's joined recordset so joined fields can be used in
            // expressions; expressionNames receives the names produced for those fields.
            SQLExpressionForm result = null;
            // Join items come from m_layer and the dataset from this.Layer, which read the same
            // field.
            JoinItems joinItems = m_layer.GetJoinItems();
            List<string> expressionNames = null;
            // If the layer's dataset is not a DatasetVector the cast yields null and the call
            // throws; every caller catches it silently. The recordset is disposed when the using
            // block ends, right after the form is constructed.
            using (Recordset recordset = (this.Layer.Dataset as DatasetVector).GetJoinRecordset(true, joinItems, out expressionNames))
            {
                result = new SQLExpressionForm(recordset, this.m_filedTypes, expressionNames);
            }
            return result;
        }

        /// <summary>
        /// 根据传入的SQL表达式, 刷新传入的ComboBox
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="strExpression"></param>
        private void RefreshComboBox(ComboBox comboBox, string strExpression)
        {
            // Skips empty sentences and ones already listed, so accepting the same expression
            // twice adds it once.
            if (!comboBox.Items.Contains(strExpression) && strExpression.Length > 0)
            {
                // Inserts before the last item, which AddComboboxItems makes the expression entry,
                // so that entry stays at the bottom. Example: [F1, F2, Expr] has Count 3,
                // insertion at 2 gives [F1, F2, New, Expr]. An empty list would make the index -1
                // and throw.
                comboBox.Items.Insert(comboBox.Items.Count - 1, strExpression);
            }
            // Shows the new expression even when it was already listed or empty.
            comboBox.Text = strExpression;
        }

        /// <summary>
        /// 改变属性时, 触发的事件(属性包括SymbolID, Angle等)
        /// </summary>
        private void ChangedProperty()
        {
            // 重新设置专题图对象
            try
            {
                // The layer's theme is overwritten with a full XML copy of the working Theme, so
                // every pending edit is applied at once, not only the last one. If the layer's
                // theme is not a ThemeCustom the cast gives null and the empty catch skips both
                // steps.
                ThemeCustom themeGraduatedCustom = this.m_layer.Theme as ThemeCustom;
                themeGraduatedCustom.FromXML(this.Theme.ToXML());
                // Redraws through the host map window, so FormMap must be set before any commit
                // with instant refresh on.
                this.m_formMap.MapControl.Map.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化控件的资源
        /// </summary>
        private void InitializeResources()
        {
            // Any missing resource makes the remaining labels keep their designer texts, as the
            // empty catch stops at the first failure.
            try
            {
                this.groupBoxFill.Text = MapViewResources.String_ThemeCustom_Fill;
                // The transparency box's label uses the shared opacity-rate resource string.
                this.labelFillTransparentRate.Text = CoreResources.String_Label_OpaqueRate;
                this.labelFillSymbolID.Text = MapViewResources.String_ThemeCustom_FillSymbolID;
                this.labelFillBackColor.Text = MapViewResources.String_ThemeCustom_BackColor;
                this.labelFillForeColor.Text = MapViewResources.String_ThemeCustom_ForeColor;
                this.labelFillGradientAngle.Text = MapViewResources.String_ThemeCustom_FillGradientAngle;
                this.labelFillGradientMode.Text = MapViewResources.String_ThemeCustom_FillGradientMode;
                m_labelOffsetY.Text = MapViewResources.String_ThemeCustom_FillOffsetY;
                m_labelOffsetX.Text = MapViewResources.String_ThemeCustom_FillOffsetX;
                this.groupBoxLine.Text = MapViewResources.String_ThemeCustom_Line;
                this.labelLineSymbolID.Text = MapViewResources.String_ThemeCustom_LineSymbolID;
                this.labelLineWidth.Text = MapViewResources.String_ThemeCustom_LineWidth;
                this.labelLineColor.Text = MapViewResources.String_ThemeCustom_LineColor;
                this.groupBoxSymbol.Text = MapViewResources.String_ThemeCustom_Symbol;
                this.labelMarkerSymbolID.Text = MapViewResources.String_ThemeCustom_MarkerSymbolID;
                this.m_labelMarkerColor.Text = MapViewResources.String_ThemeCustom_MarkerColor;
                this.labelMarkerSize.Text = MapViewResources.String_ThemeCustom_MarkerSize;
                this.labelMarkerAngle.Text = MapViewResources.String_ThemeCustom_MarkerAngle;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取设置当前控件所在的FormMap
        /// </summary>
        public IFormMap FormMap
        {
            // No checks: the map window is used only by ChangedProperty to redraw.
            get
            {
                return this.m_formMap;
            }
            set
            {
                this.m_formMap = value;
            }
        }

        /// <summary>
        /// 获取设置当前控件表示的DatasetVector
        /// </summary>
        public DatasetVector DatasetVector
        {
            // Read by UpdateControl to choose which setting groups are enabled; assign before
            // Theme.
            get
            {
                return this.m_datasetVector;
            }
            set
            {
                this.m_datasetVector = value;
            }
        }

        /// <summary>
        /// 获取设置当前控件表示的Layer
        /// </summary>
        public Layer Layer
        {
            // Feeds the field lists, the expression dialog and ChangedProperty; assign before
            // Theme.
            get
            {
                return this.m_layer;
            }
            set
            {
                this.m_layer = value;
            }
        }

        /// <summary>
        /// 获取设置当前控件表示的专题图
        /// </summary>
        public ThemeCustom Theme
        {
            // Returns the working copy, which differs from the layer's theme until ChangedProperty
            // copies it across.
            get
            {
                return this.m_theme;
            }
            set
            {
                // Null is ignored and keeps the previous theme. A non-null value rebuilds every
                // list and box text at once, so DatasetVector and Layer must already be set.
                if (value != null)
                {
                    this.m_theme = value;
                    this.UpdateControl();
                }
            }
        }

        /// <summary>
        /// 根据不同的DatasetType, 显示不同的输入表单
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                // Region datasets use fill and line settings. Unlisted types leave the groups'
                // Enabled states as they were.
                if (this.m_datasetVector.Type == DatasetType.Region)
                {
                    this.groupBoxFill.Enabled = true;
                    this.groupBoxLine.Enabled = true;
                    this.groupBoxSymbol.Enabled = false;
                }
                else if (this.m_datasetVector.Type == DatasetType.Line || this.m_datasetVector.Type == DatasetType.LineM || this.m_datasetVector.Type == DatasetType.Network)
                {
                    this.groupBoxFill.Enabled = false;
                    this.groupBoxLine.Enabled = true;
                    this.groupBoxSymbol.Enabled = false;
                }
                else if (this.m_datasetVector.Type == DatasetType.Point)
                {
                    this.groupBoxFill.Enabled = false;
                    this.groupBoxLine.Enabled = false;
                    this.groupBoxSymbol.Enabled = true;
                }

                // A fresh list is needed because ChangeJoinFields appends to it; without this,
                // each theme assignment would add the fields again.
                this.m_fileds = new List<string>();
                // Fills every box from the layer's join fields; any failure here or above is
                // swallowed and leaves the control partly updated.
                this.ChangeJoinFields(this.m_layer);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据传入的Layer对象, 加载其中可用于专题图制作的字段的属性
        /// </summary>
        internal void ChangeJoinFields(Layer layer)
        {
            try
            {
                // Keys are the field names usable in expressions, including joined fields, each
                // mapped to its field info.
                Dictionary<string, FieldInfo> fieldInfos = CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndFieldInfo(layer);
                foreach (string expressionName in fieldInfos.Keys)
                {
                    FieldInfo fieldInfo = fieldInfos[expressionName];
                    // Keeps only numeric fields; e.g. a Double field is listed while a Text field
                    // is skipped.
                    if (this.m_filedTypes.Contains(fieldInfo.Type))
                    {
                        this.m_fileds.Add(expressionName);
                    }
                }
                // Every box gets the same field list followed by the expression entry, and shows
                // the theme's current expression for its setting.
                this.AddComboboxItems(this.comboBoxFillSymbolID, this.Theme.FillSymbolIDExpression);
                // The opacity expression is shown as transparency here, matching what the
                // transparency handlers expect to read back.
                this.AddComboboxItems(this.comboBoxFillTransparentRate, this.GetTransparentRateText(this.Theme.FillOpaqueRateExpression));
                this.AddComboboxItems(this.comboBoxFillForeColor, this.Theme.FillForeColorExpression);
                this.AddComboboxItems(this.comboBoxFillBackColor, this.Theme.FillBackColorExpression);
                this.AddComboboxItems(this.comboBoxFillGradientMode, this.Theme.FillGradientModeExpression);
                this.AddComboboxItems(this.comboBoxFillGradientAngle, this.Theme.FillGradientAngleExpression);
                this.AddComboboxItems(this.comboBoxFillGradientOffsetRatioX, this.Theme.FillGradientOffsetRatioXExpression);
                this.AddComboboxItems(this.comboBoxFillGradientOffsetRatioY, this.Theme.FillGradientOffsetRatioYExpression);

                this.AddComboboxItems(this.comboBoxLineSymbolID, this.Theme.LineSymbolIDExpression);
                this.AddComboboxItems(this.comboBoxLineWidth, this.Theme.LineWidthExpression);
                this.AddComboboxItems(this.comboBoxLineColor, this.Theme.LineColorExpression);

                this.AddComboboxItems(this.comboBoxMarkerSymbolID, this.Theme.MarkerSymbolIDExpression);
                // The marker color box is filled from the theme's LineColorExpression.
                this.AddComboboxItems(this.m_comboBoxMarkerColor, this.Theme.LineColorExpression);
                this.AddComboboxItems(this.comboBoxMarkerAngle, this.Theme.MarkerAngleExpression);
                this.AddComboboxItems(this.comboBoxMarkerSize, this.Theme.MarkerSizeExpression);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows a numeric opacity as transparency; other expressions are shown as they are.
        /// </summary>
        private string GetTransparentRateText(string opaqueRateExpression)
        {
            // Example: "70" parses and yields "30"; a field name such as "POP" fails to parse and
            // is returned unchanged.
            int rate;
            if (int.TryParse(opaqueRateExpression, out rate))
            {
                return (100 - rate).ToString();
            }
            return opaqueRateExpression;
        }

        /// <summary>
        /// 刷新当前专题图
        /// </summary>
        public void RefreshTheme()
        {
            // Applies the working Theme to the layer and redraws even when instant refresh is off.
            this.ChangedProperty();
        }

        /// <summary>
        /// 给ComboBox添加一个字段列表ITEM
        /// </summary>
        private void AddComboboxItems(ComboBoxSearch comboBox, string expression)
        {
            try
            {
                // Clearing first means the list always ends up as the numeric fields followed by
                // one expression entry.
                comboBox.Items.Clear();
                comboBox.Items.AddRange(this.m_fileds.ToArray());

                string expressionName = MapViewResources.String_Theme_Expression;
                // Added last on purpose; RefreshComboBox inserts new expressions just before it
                // and the handlers recognize it by this text.
                comboBox.Items.Add(expressionName);

                // The text need not match any item, so a constant such as 5 or a multi-field
                // expression can be shown.
                comboBox.Text = expression;
            }
            catch
            {
            }
        }

        /// <summary>
        /// On every repaint, each box that does not have focus has its text selection cleared, so
        /// an unfocused box does not show its text highlighted.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!this.comboBoxFillSymbolID.Focused)
            {
                this.comboBoxFillSymbolID.SelectionLength = 0;
            }

            if (!this.comboBoxFillTransparentRate.Focused)
            {
                this.comboBoxFillTransparentRate.SelectionLength = 0;
            }

            if (!this.comboBoxFillForeColor.Focused)
            {
                this.comboBoxFillForeColor.SelectionLength = 0;
            }

            if (!this.comboBoxFillBackColor.Focused)
            {
                this.comboBoxFillBackColor.SelectionLength = 0;
            }

            if (!this.comboBoxFillGradientMode.Focused)
            {
                this.comboBoxFillGradientMode.SelectionLength = 0;
            }

            if (!this.comboBoxFillGradientAngle.Focused)
            {
                this.comboBoxFillGradientAngle.SelectionLength = 0;
            }

            if (!this.comboBoxFillGradientOffsetRatioX.Focused)
            {
                this.comboBoxFillGradientOffsetRatioX.SelectionLength = 0;
            }

            if (!this.comboBoxFillGradientOffsetRatioY.Focused)
            {
                this.comboBoxFillGradientOffsetRatioY.SelectionLength = 0;
            }

            if (!this.comboBoxLineSymbolID.Focused)
            {
                this.comboBoxLineSymbolID.SelectionLength = 0;
            }

            if (!this.comboBoxLineColor.Focused)
            {
                this.comboBoxLineColor.SelectionLength = 0;
            }

            if (!this.comboBoxLineWidth.Focused)
            {
                this.comboBoxLineWidth.SelectionLength = 0;
            }

            if (!this.comboBoxMarkerSymbolID.Focused)
            {
                this.comboBoxMarkerSymbolID.SelectionLength = 0;
            }

            if (!this.m_comboBoxMarkerColor.Focused)
            {
                this.m_comboBoxMarkerColor.SelectionLength = 0;
            }

            if (!this.comboBoxMarkerSize.Focused)
            {
                this.comboBoxMarkerSize.SelectionLength = 0;
            }

            if (!this.comboBoxMarkerAngle.Focused)
            {
                this.comboBoxMarkerAngle.SelectionLength = 0;
            }
        }
    }
}
