/*
 * Dialog for choosing an action class from an assembly. Typing a path or browsing to one reloads
 * the list with every type in that assembly that derives from, or implements, the type held in
 * TypeName. TypeName must be set before AssemblyName, because every text change runs the scan
 * against it. The caller reads CtrlActionName after the dialog closes with OK, which happens on
 * double-clicking an item or pressing OK with an item selected.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using ResourceManager = System.ComponentModel.ComponentResourceManager;
using static SuperMap.Desktop.CommonToolkit;
using System.Reflection;

namespace SuperMap.Desktop
{
    public partial class _FormCtrlAction : UIForm
    {
        private OpenFileDialog m_ofd;
        private string m_ctrlActionName;
        private Type m_typeName;

        public _FormCtrlAction()
        {
            InitializeComponent();
            Text = CustomizeResources.String_FormCtrlActionTilte;
            labelAssembly.Text = CustomizeResources.String_FormCtrlActionAssemblyName;
            labelCtrlAction.Text = CustomizeResources.String_FormCtrlActionActiion;
            buttonOK.Text = Resources.String_Button_OK;
            buttonCancel.Text = Resources.String_Button_Cancel;
            m_ofd = new OpenFileDialog();
            m_ofd.Filter = CustomizeResources.String_AssemblyFilter;
            listBoxCtrlAction.Sorted = true;
            listBoxCtrlAction.Items.Clear();
            textBoxAssembly.TextChanged += new EventHandler(textBoxAssembly_TextChanged);
            listBoxCtrlAction.DoubleClick += new EventHandler(listBoxCtrlAction_DoubleClick);
        }

        private void listBoxCtrlAction_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxCtrlAction.SelectedItem != null)
            {
                this.CtrlActionName = listBoxCtrlAction.SelectedItem.ToString();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void textBoxAssembly_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke and on every programmatic assignment, so partial paths are
            // also tried and their load failures are only logged.
            AddCtrlActions();
        }

        /// <summary>
        /// Dll文件名
        /// </summary>
        internal string AssemblyName
        {
            get
            {
                return textBoxAssembly.Text;
            }
            set
            {
                textBoxAssembly.Text = value;
            }
        }

        /// <summary>
        /// 控件动作的类名
        /// </summary>
        internal string CtrlActionName
        {
            get
            {
                return m_ctrlActionName;
            }
            set
            {
                m_ctrlActionName = value;
            }
        }

        /// <summary>
        /// 父类型
        /// </summary>
        internal Type TypeName
        {
            get
            {
                return m_typeName;
            }
            set
            {
                m_typeName = value;
            }
        }

        /// <summary>
        /// 加载控件定义的类
        /// </summary>
        private void AddCtrlActions()
        {
            try
            {
                // A relative path is resolved to a full path before loading.
                string assemblyPath = CommonToolkit.PathWrap.GetFullPathName(textBoxAssembly.Text);
                Assembly loadedAssembly = Assembly.LoadFrom(assemblyPath);
                if (loadedAssembly != null)
                {
                    // The list is cleared only after a successful load, so a path that fails to
                    // load leaves the previous results visible.
                    listBoxCtrlAction.Items.Clear();
                    Type[] types = loadedAssembly.GetTypes();
                    foreach (Type eachClass in types)
                    {
                        //必须有继承关系
                        if (eachClass.IsSubclassOf(m_typeName))
                        {
                            listBoxCtrlAction.Items.Add(eachClass.FullName);
                        }
                        else
                        {
                            Type tempType = eachClass.GetInterface(m_typeName.FullName);
                            if (tempType != null)
                            {
                                listBoxCtrlAction.Items.Add(eachClass.FullName);
                            }
                        } 
                    }
                }
                // OK is enabled only when at least one matching type was found. On a load failure
                // this line is skipped and the button keeps its previous state.
                buttonOK.Enabled = listBoxCtrlAction.Items.Count > 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void buttonDllFileDialog_Click(object sender, EventArgs e)
        {
            // The dialog is prefilled only if the current text names an existing file; File.Exists
            // resolves a relative path against the working directory.
            if (System.IO.File.Exists(this.AssemblyName))
            {
                m_ofd.FileName = this.AssemblyName;
            }
            if (m_ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.AssemblyName = m_ofd.FileName;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, OK does nothing and the dialog stays open.
            if (this.listBoxCtrlAction.SelectedItem == null)
            {
                return;
            }
            this.CtrlActionName = this.listBoxCtrlAction.SelectedItem.ToString();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult Cancel, so closing here returns Cancel
            // to the caller.
            this.Close();
        }
    }
}
