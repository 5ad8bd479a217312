/*
 * Dialog for editing a list of assembly paths. The caller fills it through Dlls, the user adds,
 * removes and selects rows in the list view, and OK copies the rows back into Dlls. Added files
 * are stored as relative paths, and nothing reaches the stored list until OK is pressed, so
 * closing the dialog any other way leaves Dlls as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal partial class _FormDllList : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// These are the action assembly paths, read from the list view only when OK is pressed.
        /// The Dlls setter also pushes them to the list view.
        /// </summary>
        private List<string> m_dlls;
        internal _FormDllList()
        {
            InitializeComponent();

            // Several rows must be selectable for Delete, Select All and Reverse to act on more
            // than one item.
            this.listViewDll.MultiSelect = true;
            // Captions from the resource files replace the texts set in InitializeComponent.
            this.Text = CustomizeResources.String_SetDll;
            this.buttonAdd.Text = Resources.String_ToolBar_Add;
            this.buttonClose.Text = Resources.String_Button_Cancel;
            this.buttonDelete.Text = CustomizeResources.String_Delete;
            this.buttonOk.Text = Resources.String_Button_OK;
            this.buttonSelectAll.Text = Resources.String_ToolBar_SelectAll;
            this.buttonSelectReverse.Text = Resources.String_ToolBar_SelectInverse;
            this.listViewDll.SizeChanged += new EventHandler(listViewDll_SizeChanged);

            this.m_dlls = new List<string>();
        }


        /// <summary>
        /// 执行动作类所在的dll
        /// </summary>
        internal string[] Dlls
        {
            get
            {
                // Returns a new array, so callers cannot change the stored list through it.
                return this.m_dlls.ToArray();
            }
            set
            {
                m_dlls.Clear();
                // A null value makes AddRange throw after the list has already been cleared;
                // duplicate paths are kept.
                m_dlls.AddRange(value);
                this.listViewDll.Items.Clear();
                foreach (string dll in m_dlls)
                {
                    this.listViewDll.Items.Add(new ListViewItem(dll));
                }
            }
        }

        #region 事件处理

        void listViewDll_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the single column just inside the list's width; for the designer's 480-pixel
            // list this gives 475.
            this.listViewDll.Columns[0].Width = listViewDll.Width - 5;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = CustomizeResources.String_AssemblyFilter;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The path is made relative before it is shown, and the same file can be added
                // more than once.
                string strDllPath = CommonToolkit.PathWrap.GetRelativePath(openFileDialog.FileName);
                ListViewItem item = new ListViewItem(strDllPath);
                this.listViewDll.Items.Add(item);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listViewDll.SelectedItems)
            {
                this.listViewDll.Items.Remove(item);
            }
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listViewDll.Items)
            {
                item.Selected = true;
            }
        }

        private void buttonSelectReverse_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listViewDll.Items)
            {
                // Toggles each row, so rows that were selected become unselected and all others
                // become selected.
                item.Selected = !item.Selected;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it only after this handler returns, so
            // the paths are still copied into Dlls before the caller reads them.
            this.DialogResult = DialogResult.OK;
            List<string> dllPathList = new List<string>();
            foreach (ListViewItem listViewItem in this.listViewDll.Items)
            {
                dllPathList.Add(listViewItem.Text);
            }
            this.Dlls = dllPathList.ToArray();
        }

        #endregion
    }
}
