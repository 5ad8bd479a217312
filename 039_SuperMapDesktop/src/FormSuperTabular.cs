/*
 * Hosts a table-view child window. The constructor creates a SuperTabular grid that fills the
 * form, copies the undo-history limits from GlobalParameters into it, and subscribes to grid,
 * datasource and dataset events. Each time the grid's recordset changes, the title becomes
 * "dataset@alias" and the form subscribes to that datasource's dataset-deleting events. Those
 * handlers, and the datasource-closing handler, close the form when its own dataset or datasource
 * is removed. On first show, system fields can be hidden, and each activation resets the layer
 * control data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 子窗体类 SuperMap.Desktop 默认的属性窗体的类型
    /// </summary>
    public partial class FormSuperTabular : FormBaseChild, IFormSuperTabular
    {
        /// <summary>
        /// The grid shown in this form, created once in the constructor and exposed as
        /// ISuperTabular through SuperTabular; it is never reassigned afterwards.
        /// </summary>
        private SuperTabular m_superTabular;

        public ISuperTabular SuperTabular
        {
            get
            {
                return m_superTabular;
            }
        }

        public FormSuperTabular()
        {
            InitializeComponent();
            // Created after InitializeComponent so it joins the control collection the designer
            // set up; DockStyle.Fill makes it take the whole client area.
            this.m_superTabular = new SuperMap.Desktop.UI.SuperTabular();
            this.m_superTabular.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.m_superTabular);
            // Subscribed before any recordset is assigned, so the first assignment already sets
            // the title and the dataset-deletion hooks.
            this.m_superTabular.RecordsetChanged += new EventHandler(m_superTabular_RecordsetChanged);

            // The workspace handlers read this form's dataset again each time they fire; if it
            // cannot be read, for example before a recordset is set, the exception is swallowed
            // and nothing happens.
            Workspace workspace = Application.ActiveApplication.Workspace;
            workspace.Datasources.AliasModified += new DatasourceAliasModifiedEventHandler(Datasources_AliasModified);
            workspace.Datasources.Closing += new DatasourceClosingEventHandler(Datasources_Closing);

            // Moves the grid to child index 0, the front of the z-order; the loop stops at the
            // first grid found.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is SuperMap.Desktop.UI.SuperTabular)
                {
                    this.Controls.SetChildIndex(this.Controls[i], 0);
                    break;
                }
            }

            // The undo limits are copied from GlobalParameters once here, so later changes to
            // those settings do not reach a form that is already open.
            m_superTabular.TabularEditHistory.UseMaxHistoryCount = GlobalParameters.UseRebackTimes;
            m_superTabular.TabularEditHistory.MaxHistoryCount = GlobalParameters.RebackTimes;
            m_superTabular.TabularEditHistory.UseMaxRecordCountOneTime = GlobalParameters.UseRebackItemCount;
            m_superTabular.TabularEditHistory.MaxRecordCountOneTime = GlobalParameters.RebackItemCount;

            this.WindowState = FormWindowState.Normal;

            this.Activated += new EventHandler(FormSuperTabular_Activated);
            this.FormClosing += new FormClosingEventHandler(FormSuperTabular_FormClosing);
            this.NeedSave = false;
            this.Shown += FormSuperTabular_Shown;
        }
        /// <summary>
        /// Runs when the form is first shown and acts only when GlobalParameters.HideSysFields is
        /// set and a recordset is attached.
        /// </summary>
        void FormSuperTabular_Shown(object sender, EventArgs e)
        {
            if (!GlobalParameters.HideSysFields)
            {
                return;
            }
            // 隐藏系统字段
            if (SuperTabular != null && SuperTabular.Recordset != null)
            {
                // Collects the name of every field flagged IsSystemField and hides them in a
                // single HideFields call; with no system fields an empty array is passed.
                List<string> hideFields = new List<string>();
                FieldInfos fileInfos = this.SuperTabular.Recordset.GetFieldInfos();
                for (int i = 0; i < fileInfos.Count; i++)
                {
                    if (fileInfos[i].IsSystemField)
                    {
                        hideFields.Add(fileInfos[i].Name);
                    }
                }
                SuperTabular.HideFields(hideFields.ToArray());
            }
        }

        /// <summary>
        /// The DatasetTabularClose run is reported to UserInfoManage only while
        /// m_isRunFunctionClose is false.
        /// </summary>
        void FormSuperTabular_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_isRunFunctionClose)
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DatasetTabularClose);
            }
        }

        /// <summary>
        /// In SDI mode the form is brought to the front explicitly on activation; any exception is
        /// written to the output window as a stack trace rather than thrown.
        /// </summary>
        void FormSuperTabular_Activated(object sender, EventArgs e)
        {
            try
            {
                _Toolkit.ResetLayersControlManagerData();
                if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.SDI)
                {
                    this.BringToFront();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Closes this form when the datasource being closed is the one that holds its dataset;
        /// comparison is by object reference.
        /// </summary>
        void Datasources_Closing(object sender, DatasourceClosingEventArgs e)
        {
            try
            {
                Dataset dataset = SuperTabular.Recordset.Dataset;
                if (dataset.Datasource == e.Datasource)
                {
                    this.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the title in the same "dataset@alias" form used by the recordset handler when the
        /// datasource alias is renamed.
        /// </summary>
        void Datasources_AliasModified(object sender, DatasourceAliasModifiedEventArgs e)
        {
            try
            {
                Dataset dataset = SuperTabular.Recordset.Dataset;
                if (dataset.Datasource == e.Datasource)
                {
                    this.Text = string.Format("{0}@{1}", dataset.Name, dataset.Datasource.Alias);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removing both handlers before adding them means this form holds at most one subscription
        /// on a datasource, even when recordsets from the same datasource are assigned again and
        /// again; otherwise each deleting event would reach it several times.
        /// </summary>
        void m_superTabular_RecordsetChanged(object sender, EventArgs e)
        {
            try
            {
                Dataset dataset = SuperTabular.Recordset.Dataset;
                Datasource datasource = dataset.Datasource;
                datasource.Datasets.Deleting -= new DatasetDeletingEventHandler(Datasets_Deleting);
                datasource.Datasets.DeletingAll -= new DatasetsDeletingAllEventHandler(Datasets_DeletingAll);

                datasource.Datasets.Deleting += new DatasetDeletingEventHandler(Datasets_Deleting);
                datasource.Datasets.DeletingAll += new DatasetsDeletingAllEventHandler(Datasets_DeletingAll);

                // Example: dataset "Roads" in a datasource aliased "World" gives the title
                // "Roads@World".
                this.Text = string.Format("{0}@{1}", dataset.Name, datasource.Alias);
            }
            catch
            { }
        }

        /// <summary>
        /// Closes without checking any name, because DeletingAll on the subscribed datasource
        /// removes every dataset in it, this form's included.
        /// </summary>
        void Datasets_DeletingAll(object sender, DatasetsDeletingAllEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            { }
        }

        /// <summary>
        /// Matches by dataset name only; since the subscription is per datasource, the name picks
        /// out this form's dataset within it.
        /// </summary>
        void Datasets_Deleting(object sender, DatasetDeletingEventArgs e)
        {
            try
            {
                if (e.DatasetName == SuperTabular.Recordset.Dataset.Name)
                {
                    this.Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Casts back to the concrete SuperTabular to reach its context menu; m_superTabular is
        /// always that type.
        /// </summary>
        internal _ContextMenu FormSuperTabularContextMenu
        {
            get
            {
                return (SuperTabular as SuperTabular).SuperTabularContextMenu;
            }
        }
    }
}
