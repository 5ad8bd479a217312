/*
 * A dialog around SetCoordSysTransParameterControl that exposes the control's datasets, target,
 * method, parameters and projection through pass-through properties. The OK button is enabled or
 * disabled whenever the control reports the target data as valid or invalid. On OK, the form
 * checks for a target projection, raises EventDialogOK for the caller to read the parameters, then
 * closes and records success through UserInfoManage. If no handler is subscribed, OK records a
 * failure and the dialog stays open.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop.UI
{
    internal partial class _FormCoordSysTransParameterSet : SuperMap.Desktop.UI.UIForm
    {
        public _FormCoordSysTransParameterSet()
        {
            InitializeComponent();
            this.Text = ControlsResources.String_TransParamsSetting;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancle.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;

            // Replaces the PositionVector method set by the designer, so GeocentricTranslation is
            // the default when the dialog opens.
            this.m_setCoordSysTransParameterControl.PrjTransMethod = CoordSysTransMethod.GeocentricTranslation;
            this.m_setCoordSysTransParameterControl.TargetDataValidStateChanged += new SetCoordSysTransParameterControl.TargetDataValidEventHander(m_setCoordSysTransParameterControl_TargetDataValidStateChanged);
        }

        /// <summary>
        /// HasError true disables OK and false re-enables it; any exception is written as a stack
        /// trace to the application output.
        /// </summary>
        private void m_setCoordSysTransParameterControl_TargetDataValidStateChanged(object sender, TargetDataValidEventArgs e)
        {
            try
            {
                if (e.HasError == true)
                {
                    m_buttonOK.Enabled = false;
                }
                else
                {
                    m_buttonOK.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad, so the run is recorded before any Load handlers execute.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CoordSysTransParameterSet);
            base.OnLoad(e);
        }

        /// <summary>
        /// When true, OK refuses to close until the control has a target projection.
        /// </summary>
        public bool TarPrjCoordSysButtonVisible
        {
            get
            {
                return this.m_setCoordSysTransParameterControl.TarPrjCoordSysButtonVisible;
            }
            set
            {
                this.m_setCoordSysTransParameterControl.TarPrjCoordSysButtonVisible = value;
            }
        }


        /// <summary>
        /// 投影转换的数据集数组。
        /// </summary>
        public Dataset[] TransDatasets
        {
            get
            {
                return this.m_setCoordSysTransParameterControl.SourceDatasets;
            }
            set
            {
                this.m_setCoordSysTransParameterControl.SourceDatasets = value;
            }
        }

        public Datasource TargetDatasource
        {
            get
            {
                return this.m_setCoordSysTransParameterControl.TargetDatasource;
            }
            set
            {
                this.m_setCoordSysTransParameterControl.TargetDatasource = value;
            }
        }
        public String TargetDatasetName
        {
            get
            {
                return this.m_setCoordSysTransParameterControl.TargetDatasetName;
            }
            set
            {
                this.m_setCoordSysTransParameterControl.TargetDatasetName = value;
            }
        }

        /// <summary>
        /// Reads the control's current values on each get, and pushes the given parameters into the
        /// control on set.
        /// </summary>
        public CoordSysTransParameter PrjCoordSysTransParameter
        {
            get
            {
                return m_setCoordSysTransParameterControl.GetCoordSysSenvenParameter();
            }
            set
            {
                m_setCoordSysTransParameterControl.SetCoordSysSenvenParameter(value);
            }
        }


        /// <summary>
        /// 投影转换方法。
        /// </summary>
        public CoordSysTransMethod PrjTransMethod
        {
            get
            {
                return this.m_setCoordSysTransParameterControl.PrjTransMethod;
            }
            set
            {
                this.m_setCoordSysTransParameterControl.PrjTransMethod = value;
            }
        }

        /// <summary>
        /// Read-only; null until a target projection is chosen, which m_buttonOK_Click checks.
        /// </summary>
        public PrjCoordSys PrjCoordSysObj
        {
            get
            {
                return this.m_setCoordSysTransParameterControl.PrjCoordSysObj;
            }
        }

        /// <summary>
        /// Null while no handler is subscribed; m_buttonOK_Click treats that as failure.
        /// </summary>
        private event EventHandler m_eventDialogOK;

        /// <summary>
        /// 当用户单击确定以后则激发此事件
        /// </summary>
        internal event EventHandler EventDialogOK
        {
            add
            {
                m_eventDialogOK += value;
            }
            remove
            {
                m_eventDialogOK -= value;
            }
        }

        /// <summary>
        /// The projection check returns before FunctionStart, so a missing projection records
        /// neither success nor failure. DialogResult is set only after the handlers return, so a
        /// handler that throws leaves the dialog open and logs the exception under this function
        /// ID.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                CoordSysTransParameter pCoordSysTransParameter = this.m_setCoordSysTransParameterControl.GetCoordSysSenvenParameter();

                if (this.TarPrjCoordSysButtonVisible == true && (m_setCoordSysTransParameterControl.PrjCoordSysObj == null))
                {
                    MessageBox.Show(ControlsResources.String_NoObjectProject, ControlsResources.String_TransParamsSetting);
                    return;
                }

                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CoordSysTransParameterSet);
                // Both the parameters and a subscriber are required; otherwise FunctionFailed is
                // recorded and the dialog stays open.
                if (pCoordSysTransParameter != null && m_eventDialogOK != null)
                {
                    this.m_eventDialogOK(this, e);

                    this.DialogResult = DialogResult.OK;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CoordSysTransParameterSet);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CoordSysTransParameterSet);
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CoordSysTransParameterSet);
            }
        }

        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also gives this button DialogResult.Cancel, so the dialog closes
                // with Cancel either way.
                this.DialogResult = DialogResult.Cancel;
            }
            catch
            {
            }
        }

        private void m_setCoordSysTransParameterControl_SizeChanged(object sender, EventArgs e)
        {

        }

        public void RefreshWorkspaceTree(Datasource datasource)
        {
            WorkspaceControl wm = CommonToolkit.GetWorkspaceManager();
            WorkspaceTreeNodeDatasources datasourcesnode = wm.WorkspaceTree.DatasourcesNode as WorkspaceTreeNodeDatasources;
            WorkspaceTreeNodeDatasource datasourceNode = datasourcesnode[datasource.Alias];
        }
    }
}
