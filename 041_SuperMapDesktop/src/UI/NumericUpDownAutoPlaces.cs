/*
 * After each value change, resets Value to the number shown in the box, so Value keeps only
 * DecimalPlaces decimals; any failure is ignored.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 值改变时重新设置小数位数并按显示文本刷新值的NumericUpDown控件
    /// </summary>
    internal class NumericUpDownAutoPlaces : NumericUpDown
    {
        public NumericUpDownAutoPlaces()
        {
            this.ValueChanged += new EventHandler(NumericUpDownAutoPlaces_ValueChanged);
        }

        private void NumericUpDownAutoPlaces_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.DecimalPlaces = this.DecimalPlaces;
                string value = this.Text;
                // With 2 places, 1.236 shows "1.24", so Value becomes 1.24 and the repeated event
                // stops because Value no longer changes.
                this.Value = Convert.ToDecimal(value);
            }
            catch
            {
            }
        }
    }
}
