using System;
using System.Windows.Forms;

namespace SuperMap.IS.AjaxControls.Design
{
    /// <summary>
    /// 地图控件的编辑窗口：从地图服务列出地图，确定时把所选地图设为控件的地图。
    /// </summary>
    internal class MapControlEditorForm : Form
    {
        private readonly MapControl _mapControl;
        private readonly ComboBox _mapNames = new ComboBox();

        public MapControlEditorForm(MapControl mapControl)
        {
            _mapControl = mapControl;
            Text = mapControl.ID;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(300, 80);

            _mapNames.DropDownStyle = ComboBoxStyle.DropDownList;
            _mapNames.SetBounds(10, 10, 280, 21);
            try
            {
                _mapNames.Items.AddRange(mapControl.Map.GetMapNames());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            _mapNames.SelectedItem = mapControl.MapName;

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(130, 45, 75, 23);
            ok.Click += delegate
            {
                if (_mapNames.SelectedItem != null)
                    _mapControl.MapName = (string)_mapNames.SelectedItem;
            };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(215, 45, 75, 23);
            Controls.AddRange(new Control[] { _mapNames, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
