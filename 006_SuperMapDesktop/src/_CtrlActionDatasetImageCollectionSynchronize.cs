/*
 * Synchronizes the image collection selected in the workspace tree while showing a cancellable
 * progress window. Run subscribes a Stepped handler, opens the progress form, calls Synchronize,
 * and writes a success or failure message to the output window. For each step, the handler copies
 * the percent, title and message into the form, and it cancels the operation once the user presses
 * Cancel. The handler is detached in an inner finally block. The form is closed and released in
 * the outer finally block, so each run starts with a new form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    internal class _CtrlActionDatasetImageCollectionSynchronize : CtrlAction
    {
        /// <summary>
        /// Progress window shared by Run, ProgressForm and the Stepped handler. It exists only
        /// during a single Run and is null otherwise.
        /// </summary>
        private _FormProgressBar m_progressForm;
                
        public _CtrlActionDatasetImageCollectionSynchronize()
        {
        }

        public override void Run()
        {
            try
            {
                bool result = false;
                WorkspaceControl spaceControl = UI.CommonToolkit.GetWorkspaceManager();
                if (spaceControl != null)
                {
                    WorkspaceTreeNodeBase node = spaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase;
                    if (node.NodeType == WorkspaceTreeNodeDataType.DatasetImageCollection)
                    {
                        DatasetImageCollection imageCollection = node.GetData() as DatasetImageCollection;

                        if (imageCollection != null)
                        {
                            try
                            {
                                // Subscribed before the form opens and before Synchronize starts,
                                // so every step event can reach the form.
                                imageCollection.Stepped += new SteppedEventHandler(dataset_Stepped);
                                ProgressForm();
                                result = imageCollection.Synchronize();

                                string messageString = string.Empty;
                                // A run counts as successful only when Synchronize returns true
                                // and the user has not pressed Cancel. A cancelled run is reported
                                // with the failure message.
                                if (result && m_progressForm.ProgressFormAction != ProgressFormAction.CANCELING)
                                {
                                    messageString = string.Format(DataViewResources.String_MSG_DatasetImageCollectionSynchronizeSuccess, imageCollection.Name);
                                }
                                else
                                {
                                    messageString = string.Format(DataViewResources.String_MSG_DatasetImageCollectionSynchronizeFailed, imageCollection.Name);
                                }

                                Application.ActiveApplication.Output.Output(messageString);
                            }
                            catch (System.Exception ex)
                            {
                                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                            }
                            finally
                            {
                                // Removing a new delegate for the same instance method detaches
                                // the earlier one, because delegates compare equal by target and
                                // method.
                                imageCollection.Stepped -= new SteppedEventHandler(dataset_Stepped);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            finally
            {
                // Closing and clearing the form here also covers runs where Synchronize or the
                // selection lookup threw.
                if (m_progressForm != null)
                {
                    m_progressForm.Close();
                    m_progressForm = null;
                }
            }
        }


        private void ProgressForm()
        {
            try
            {
                // The form is built with only a Cancel button visible. Its empty title is replaced
                // by the first step event.
                if (m_progressForm == null)
                {
                    m_progressForm = new _FormProgressBar();
                    m_progressForm.PauseButtonVisiable = false;
                    m_progressForm.CancelButtonVisiable = true;
                    m_progressForm.CurrentMessageVisible = true;
                    m_progressForm.Title = "";
                    m_progressForm.TopMost = true;
                }
                m_progressForm.BeginShow();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void dataset_Stepped(object sender, SteppedEventArgs e)
        {
            if (m_progressForm != null)
            {
                m_progressForm.Title = DataViewResources.String_Form_DatasetImageCollectionSynchronize;
                m_progressForm.Value = e.Percent;
                m_progressForm.ProgressTitle = e.Title;
                m_progressForm.ProgressMessage = e.Message;
            }

            // A missing form also cancels the synchronization, for example when ProgressForm
            // failed to create it.
            if (m_progressForm == null || m_progressForm.ProgressFormAction == ProgressFormAction.CANCELING)
            {
                e.Cancel = true;
            }
        }

        public override bool Enable()
        {
            // Always enabled. Run checks the selected node's type itself.
            return true;
        }
    }
}
