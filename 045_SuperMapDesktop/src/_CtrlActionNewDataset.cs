/*
 * Defines a menu command that opens the new-dataset dialog, preset to whatever kind of dataset a
 * subclass picks by overriding newDatasetType. Enable reports true as soon as the workspace holds
 * a datasource that is not read-only. Run builds a fresh _FormNewDataset, hands it the chosen type
 * and shows it modally. GetDatasetTypeName separately maps a DatasetType to a localized menu label
 * taken from the resources.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionNewDataset : CtrlAction
    {
        public _CtrlActionNewDataset()
        {
        }
        /// <summary>
        /// ¸ù¾ÝÊý¾ÝÀàÐÍ»ñÈ¡Ïà¹ØÀàÐÍµÄÃû³Æ
        /// </summary>
        /// <param name="datasetType">Êý¾ÝÀàÐÍ</param>
        /// <returns>ÀàÐÍÃû³Æ</returns>
        public string GetDatasetTypeName(DatasetType datasetType)
        {
            // Starts empty, so Network and any type with no case below come back as string.Empty
            // rather than a label. For example, DatasetType.Network falls through its empty case
            // and returns string.Empty.
            string datasetTypeName = string.Empty;
            switch (datasetType)
            {
                case DatasetType.CAD:
                    datasetTypeName = SuperMap.Desktop.Properties.DataEditorResources.String_CtrlActionMenuItem_NewDatasetCAD;
                    break;
                case DatasetType.Grid:
                    datasetTypeName = SuperMap.Desktop.Properties.DataEditorResources.String_CtrlActionMenuItem_NewDatasetGrid;
                    break;
                case DatasetType.Image:
                    datasetTypeName = SuperMap.Desktop.Properties.DataEditorResources.String_CtrlActionMenuItem_NewDatasetImage;
                    break;
                case DatasetType.Line:
                    datasetTypeName = SuperMap.Desktop.Properties.DataEditorResources.String_CtrlActionMenuItem_NewDatasetLine;
                    break;
                case DatasetType.Network:
                    break;
                case DatasetType.Point:
                    datasetTypeName = SuperMap.Desktop.Properties.DataEditorResources.String_CtrlActionMenuItem_NewDatasetPoint;
                    break;
                case DatasetType.Region:
                    datasetTypeName = SuperMap.Desktop.Properties.DataEditorResources.String_CtrlActionMenuItem_NewDatasetRegion;
                    break;
                case DatasetType.Tabular:
                    datasetTypeName = SuperMap.Desktop.Properties.DataEditorResources.String_CtrlActionMenuItem_NewDatasetTabular;
                    break;
                case DatasetType.Text:
                    datasetTypeName = SuperMap.Desktop.Properties.DataEditorResources.String_CtrlActionMenuItem_NewDatasetText;
                    break;
            }
            return datasetTypeName;
        }


        /// <summary>
        /// »ñÈ¡µÄÊý¾ÝÀàÐÍ
        /// </summary>
        virtual public DatasetType DatasetType
        {
            get
            {
                return DatasetType.Point;
            }
        }


        /// <summary>
        /// »ñÈ¡»òÉèÖÃÐÂ½¨Êý¾Ý¼¯µÄÀàÐÍ
        /// </summary>
        virtual public NewDatasetType newDatasetType
        {
            // Subclasses override this getter to choose the dataset kind the dialog opens with.
            // The base returns Point, so the base command and _CtrlActionNewDatasetPoint behave
            // the same way.
            get
            {
                return NewDatasetType.Point;
            }
        }

        /// <summary>
        /// »ñÈ¡ÃüÁîÊÇ·ñ¿ÉÓÃµÄÖµ
        /// </summary>
        /// <returns>×Ö·û´®</returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Scans the datasources in order and stops at the first writable one. With no
                // datasources the loop never runs and the command stays disabled.
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    if (!Application.ActiveApplication.Workspace.Datasources[i].IsReadOnly)
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch
            {
                // ignored
            }

            // Any exception while reading the workspace is swallowed before a writable datasource
            // is found, so the command then reports disabled.
            return enable;
        }

        /// <summary>
        /// Ö´ÐÐ¶Ô»°¿ò
        /// </summary>
        public override void Run()
        {
            try
            {
                // A new dialog is created on every run, so no form state carries over from one
                // invocation to the next.
                _FormNewDataset frmNewDataset = new _FormNewDataset();
                frmNewDataset.Text = SuperMap.Desktop.Properties.DataEditorResources.String_ToolStripMenuItem_NewDataset;
                // The type is assigned before ShowDialog, which blocks until the user closes the
                // dialog.
                frmNewDataset.NewDatasetType = newDatasetType;
                frmNewDataset.ShowDialog();
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output window, tagged as an exception;
                // the exception message itself is not logged.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
