/*
 * Builds a new UDB datasource from a space-separated text file and fills point, line and region
 * datasets in it, as the user's checkboxes choose. buttonOK_Click drives the whole run: it creates
 * the datasource, reads the non-empty lines into LineList, and then, for each checked type,
 * creates the dataset, adds fields parsed from the header line and fills it. Points come straight
 * from the data lines, lines are built by grouping those points on their CODE value, and regions
 * are built by closing those lines. When a later stage lacks the dataset it builds on, the points
 * or lines are first made in a temporary in-memory datasource, which is closed when that stage
 * ends. The methods share state through the form's fields, so UpdatefieldInfos must run before the
 * fill methods, and s_workspace must be set before OK is pressed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
namespace ImportTxt
{
    public partial class ImportTxtForm : Form
    {
        /// <summary>
        /// Workspace in which the output and temporary datasources are created and looked up; the
        /// caller must assign it before OK is clicked, since nothing on this form sets it.
        /// </summary>
        public Workspace s_workspace;
        /// <summary>
        /// Output datasource made by CreateDatasetS; each result dataset is created in it.
        /// </summary>
        public Datasource s_datasource;
        /// <summary>
        /// Temporary in-memory datasource aliased NeiChunUDB; it is null whenever it is not open,
        /// and the OK handler tests that to decide whether to create or close it.
        /// </summary>
        public Datasource s_datasourceN;
        /// <summary>
        /// Dataset currently being filled, reassigned for each type; buttonR_Click writes its
        /// regions into whatever this holds, so it must be the region dataset when that runs.
        /// </summary>
        public Dataset s_dataset;
        /// <summary>
        /// Scratch holder for the point read on each step of buttonL_Click.
        /// </summary>
        public GeoPoint geoPointNew;
        /// <summary>
        /// The non-empty lines of the source file in order; index 0 is the header.
        /// </summary>
        public System.Collections.ArrayList LineList;
        /// <summary>
        /// Header line split on single spaces; entries from index 3 up to the second-to-last
        /// describe fields, and the last index is the slot where the CODE value is written.
        /// </summary>
        public string[] fieldInfoList;

        public ImportTxtForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only sets the path text; the file is not read until OK is clicked.
        /// </summary>
        private void buttonML_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileNameOpenFileDialog = new OpenFileDialog();
            fileNameOpenFileDialog.Filter = "文本文件(*.txt)|*.txt";
            if (fileNameOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxML.Text = fileNameOpenFileDialog.FileName;
            }
        }

        private void buttonUDB_Click(object sender, EventArgs e)
        {
            // The chosen folder is joined with the datasource name in CreateDatasetS to form the
            // .udb path.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                textBoxUDB.Text = fbd.SelectedPath;
            }

        }


        /// <summary>
        /// Runs the whole import; an exception not handled inside a helper ends the run with a
        /// message box and leaves the form open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If the datasource cannot be created, nothing else runs and the form stays open,
                // so the user can change the name or folder.
                if (CreateDatasetS(textBoxUdbName.Text, textBoxUDB.Text))
                {
                    //读取文本
                    StreamReader reader = new StreamReader(textBoxML.Text);
                    String Line = "";
                    LineList = new System.Collections.ArrayList();
                    // Blank lines are dropped here, so they neither become points nor act as group
                    // separators in buttonP_Click.
                    while ((Line = reader.ReadLine()) != null)
                    {
                        if (Line != null && !Line.Equals(""))
                            LineList.Add(Line);
                    }
                    reader.Close();
                    //导入点数据集
                    if (checkBoxP.Checked)
                        if (CreateDataset(s_datasource, DatasetType.Point, textBoxP.Text))
                        {
                            // CreateDataset only reports success, so the new dataset is looked up
                            // through the workspace by datasource alias and dataset name.
                            s_dataset = s_workspace.Datasources[textBoxUdbName.Text].Datasets[textBoxP.Text];
                            UpdatefieldInfos(s_dataset);
                            buttonP_Click(s_dataset as DatasetVector);
                            MessageBox.Show("点数据集，导入成功！");
                        }


                    //导入线数据集
                    if (checkBoxL.Checked)
                        if (CreateDataset(s_datasource, DatasetType.Line, textBoxL.Text))
                        {
                            s_dataset = s_workspace.Datasources[textBoxUdbName.Text].Datasets[textBoxL.Text];
                            UpdatefieldInfos(s_dataset);
                            DatasetVector datasetP = null;
                            // Lines are built from points, so an existing point dataset in the
                            // output is reused; otherwise the points are first built in a
                            // temporary LSP dataset in the memory datasource.
                            if (checkBoxP.Checked && s_datasource.Datasets.Contains(textBoxP.Text))
                            {
                                datasetP = s_workspace.Datasources[textBoxUdbName.Text].Datasets[textBoxP.Text] as DatasetVector;
                            }
                            else
                            {
                                CreateDatasetN();
                                CreateDataset(s_datasourceN, DatasetType.Point, "LSP");
                                Dataset datasetN = s_workspace.Datasources["NeiChunUDB"].Datasets["LSP"];
                                UpdatefieldInfos(datasetN);
                                buttonP_Click(datasetN as DatasetVector);
                                datasetP = datasetN as DatasetVector;
                            }
                            if (datasetP != null)
                            {
                                buttonL_Click(datasetP, s_dataset as DatasetVector);
                                MessageBox.Show("线数据集，导入成功！");
                            }
                            // Closing the memory datasource discards LSP, so the region stage
                            // builds its own temporary data again if it needs it.
                            if (s_datasourceN != null)
                            {
                                s_datasourceN = null;
                                s_workspace.Datasources.Close("NeiChunUDB");
                            }

                        }

                    //导入面数据集
                    if (checkBoxR.Checked)
                        if (CreateDataset(s_datasource, DatasetType.Region, textBoxR.Text))
                        {
                            // s_dataset must stay the region dataset from here on, because
                            // buttonR_Click writes into it.
                            s_dataset = s_workspace.Datasources[textBoxUdbName.Text].Datasets[textBoxR.Text];
                            UpdatefieldInfos(s_dataset);
                            DatasetVector datasetL = null;
                            DatasetVector datasetP = null;
                            // Regions come from lines: the output line dataset is used when
                            // present; otherwise lines are rebuilt from points, existing or
                            // temporary, into a temporary RSP dataset.
                            if (checkBoxL.Checked && s_datasource.Datasets.Contains(textBoxL.Text))
                            {
                                datasetL = s_workspace.Datasources[textBoxUdbName.Text].Datasets[textBoxL.Text] as DatasetVector;
                            }
                            else
                            {
                                if (checkBoxP.Checked && s_datasource.Datasets.Contains(textBoxP.Text))
                                {
                                    datasetP = s_workspace.Datasources[textBoxUdbName.Text].Datasets[textBoxP.Text] as DatasetVector;
                                }
                                else
                                {
                                    CreateDatasetN();
                                    CreateDataset(s_datasourceN, DatasetType.Point, "LSP");
                                    Dataset datasetN = s_workspace.Datasources["NeiChunUDB"].Datasets["LSP"];
                                    UpdatefieldInfos(datasetN);
                                    buttonP_Click(datasetN as DatasetVector);
                                    datasetP = datasetN as DatasetVector;
                                }
                                // The memory datasource is already open when LSP was just made in
                                // it; it is created here only when the points came from the output
                                // datasource.
                                if (s_datasourceN == null)
                                    CreateDatasetN();
                                CreateDataset(s_datasourceN, DatasetType.Line, "RSP");
                                Dataset datasetNewN = s_workspace.Datasources["NeiChunUDB"].Datasets["RSP"];
                                UpdatefieldInfos(datasetNewN);
                                buttonL_Click(datasetP, datasetNewN as DatasetVector);
                                datasetL = datasetNewN as DatasetVector;
                            }
                            if (datasetL != null)
                            {
                                buttonR_Click(datasetL);
                                MessageBox.Show("面数据集，导入成功！");
                            }

                            // The temporary datasource is closed once regions are written, so LSP
                            // and RSP are not kept.
                            if (s_datasourceN != null)
                            {
                                s_datasourceN = null;
                                s_workspace.Datasources.Close("NeiChunUDB");
                            }

                        }

                    // Runs after every chosen stage has been tried; a stage whose dataset name is
                    // taken only shows a message, and the form still closes.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates a UDB file datasource named folder\name.udb, using the name as its alias; for
        /// folder F and name City the file is F\City.udb. It returns false, with a message, if that
        /// alias is already open or creation throws.
        /// </summary>
        public bool CreateDatasetS(string datasetsName, string ServerUrl)
        {
            try
            {
                DatasourceConnectionInfo dsInfo = new DatasourceConnectionInfo();
                dsInfo.Alias = datasetsName;
                dsInfo.Server = ServerUrl + "\\" + datasetsName + ".udb";
                dsInfo.EngineType = EngineType.UDB;
                // Only the alias among open datasources is checked here.
                int IsHave = s_workspace.Datasources.IndexOf(dsInfo.Alias);
                if (IsHave >= 0)
                {
                    MessageBox.Show("数据源创建失败，'" + datasetsName + "'名称已经存在！");
                    return false;
                }
                s_datasource = s_workspace.Datasources.Create(dsInfo);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        //新建内存数据源
        public void CreateDatasetN()
        {
            try
            {
                // The fixed alias NeiChunUDB is how the OK handler looks this datasource up and
                // closes it; on failure only a message is shown, and s_datasourceN keeps its old
                // value.
                DatasourceConnectionInfo con = new DatasourceConnectionInfo();
                con.EngineType = EngineType.UDB;
                con.Alias = "NeiChunUDB";
                con.Server = ":memory:";
                s_datasourceN = s_workspace.Datasources.Create(con);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates an empty vector dataset of the given type and name. It returns false, with a
        /// message, when the name is taken or invalid, and true only if Create returned a dataset;
        /// the dataset itself is not returned, so callers look it up by name.
        /// </summary>
        public bool CreateDataset(Datasource datasourceN, DatasetType datasetType, string datasetName)
        {
            bool isSuccess = false;
            bool isAvailable = datasourceN.Datasets.IsAvailableDatasetName(datasetName);
            if (!isAvailable)
            {
                MessageBox.Show("数据集创建失败，'" + datasetName + "' 已经存在或不合法");
                return isSuccess;
            }
            Datasets datasets = datasourceN.Datasets;
            DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
            datasetVectorInfo.Name = datasetName;
            datasetVectorInfo.Type = datasetType;
            Dataset dataset = datasets.Create(datasetVectorInfo);
            if (dataset != null)
                isSuccess = true;
            return isSuccess;
        }

        /// <summary>
        /// Adds one field for each header token from index 3 to the second-to-last, then a text
        /// CODE field. A token has the form name{type}: for NAME{dbDouble} the '{' is at 4, so the
        /// name is NAME and the type is the 8 characters from index 5, dbDouble, dropping the
        /// closing character. Unknown types become Text. A token without '{', or an empty file,
        /// throws; the catch shows the error and keeps the fields added so far.
        /// </summary>
        private void UpdatefieldInfos(Dataset dataset)
        {
            try
            {
                //字段管理
                DatasetVector s_Dataset = dataset as DatasetVector;
                FieldInfos fieldInfos = s_Dataset.FieldInfos;
                // The split is on single spaces, so two spaces in a row make an empty token, which
                // throws if it falls in the field range.
                fieldInfoList = LineList[0].ToString().Split(' ');
                for (int i = 3; i < fieldInfoList.Length - 1; i++)
                {
                    String fieldInfo = fieldInfoList[i];
                    String fieldName = fieldInfo.Substring(0, fieldInfo.IndexOf('{'));
                    String fieldType = fieldInfo.Substring(fieldInfo.IndexOf('{') + 1, fieldInfo.Length - fieldInfo.IndexOf('{') - 2);
                    FieldInfo field = new FieldInfo();
                    field.Name = fieldName;
                    field.Caption = fieldName;
                    switch (fieldType)
                    {
                        case "dbBoolean":
                            field.Type = FieldType.Boolean;
                            break;
                        case "dbLong":
                            field.Type = FieldType.Int32;
                            break;
                        case "dbSingle":
                            field.Type = FieldType.Single;
                            break;
                        case "dbDouble":
                            field.Type = FieldType.Double;
                            break;
                        case "dbDate":
                            field.Type = FieldType.DateTime;
                            break;
                        default:
                            field.Type = FieldType.Text;
                            break;
                    }
                    fieldInfos.Add(field);
                }
                FieldInfo fieldN = new FieldInfo();
                fieldN.Name = "CODE";
                fieldN.Caption = "CODE";
                fieldN.Type = FieldType.Text;
                fieldInfos.Add(fieldN);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        public void buttonP_Click(DatasetVector s_dataset)
        {
            try
            {
                //点
                Recordset recordset = s_dataset.GetRecordset(false, CursorType.Dynamic);
                Recordset.BatchEditor batch = recordset.Batch;
                batch.Begin();
                int CODE = 1;
                for (int j = 1; j < LineList.Count - 1; j++)
                {
                    string lineString = LineList[j].ToString();
                    string[] lineSplit = lineString.Split(' ');
                    if (lineSplit.Length >= 3)
                    {
                        GeoPoint geoPoint = new GeoPoint();
                        geoPoint.X = double.Parse(lineSplit[1].ToString());
                        geoPoint.Y = double.Parse(lineSplit[2].ToString());
                        Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                        // Data tokens are matched to header tokens by position, so a data line
                        // shorter than the header throws an index error, which ends the fill with
                        // a message before batch.Update.
                        for (int i = 3; i < fieldInfoList.Length; i++)
                        {
                            if (i != fieldInfoList.Length - 1)
                            {
                                String fieldInfo = fieldInfoList[i];
                                String fieldName = fieldInfo.Substring(0, fieldInfo.IndexOf('{'));
                                fieldValues.Add(fieldName, lineSplit[i]);
                            }
                            else
                            {
                                // The last header position holds no field, so the group counter is
                                // written to CODE in its place.
                                fieldValues.Add("CODE", CODE);
                            }
                        }
                        recordset.AddNew(geoPoint, fieldValues);
                    }
                    else
                    {
                        CODE = CODE + 1;
                    }

                }
                batch.Update();
                recordset.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds lines from the points of datasetP in recordset order. Consecutive points that
        /// share a CODE value form one line, which is written to datasetL only if it has at least 2
        /// points. A change of CODE starts a new line, so single-point groups are dropped.
        /// </summary>
        public void buttonL_Click(DatasetVector datasetP, DatasetVector datasetL)
        {
            try
            {
                //返回结果数据集的记录集
                Recordset recordsetP = datasetP.GetRecordset(false, CursorType.Dynamic);
                Recordset recordsetL = datasetL.GetRecordset(false, CursorType.Dynamic);
                Recordset.BatchEditor batch = recordsetL.Batch;
                batch.Begin();
                Point2Ds points = new Point2Ds();
                String forCODE = "";
                int nn = 0;
                while (!recordsetP.IsEOF)
                {
                    if (nn == 0)
                    {
                        // CODE is read by position fieldInfoList.Length + 2, taken as the column
                        // UpdatefieldInfos adds last; a 6-token header gives index 8. nn only
                        // marks the first record, so forCODE starts from that record's value.
                        forCODE = recordsetP.GetFieldValue(fieldInfoList.Length + 2).ToString();
                        nn = 1;
                    }
                    if (forCODE != recordsetP.GetFieldValue(fieldInfoList.Length + 2).ToString())
                    {
                        if (points.Count >= 2)
                        {
                            GeoLine geolineNew = new GeoLine();
                            geolineNew.AddPart(points);
                            recordsetL.AddNew(geolineNew);
                        }
                        points = new Point2Ds();
                        forCODE = recordsetP.GetFieldValue(fieldInfoList.Length + 2).ToString();
                    }
                    geoPointNew = recordsetP.GetGeometry() as GeoPoint;
                    Point2D ps = new Point2D();
                    ps.X = geoPointNew.X;
                    ps.Y = geoPointNew.Y;
                    points.Add(ps);
                    recordsetP.MoveNext();
                }
                // Writes the final group, since no CODE change follows it.
                if (points.Count >= 2)
                {
                    GeoLine geolineEnd = new GeoLine();
                    geolineEnd.AddPart(points);
                    recordsetL.AddNew(geolineEnd);
                }
                batch.Update();
                recordsetP.Dispose();
                recordsetL.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Converts each line in datasetL to a region and writes it into s_dataset, which the
        /// caller must have set to the region dataset. A geometry that is not a line, or that fails
        /// to convert, is skipped by the catch, which still moves to the next record so the loop
        /// ends. The regions carry no attribute values.
        /// </summary>
        public void buttonR_Click(DatasetVector datasetL)
        {
            Recordset recordsetL = datasetL.GetRecordset(false, CursorType.Dynamic);
            Recordset recordsetR = (s_dataset as DatasetVector).GetRecordset(false, CursorType.Dynamic);
            Recordset.BatchEditor batchNew = recordsetR.Batch;
            batchNew.Begin();
            while (!recordsetL.IsEOF)
            {
                try
                {
                    GeoLine geolineS = recordsetL.GetGeometry() as GeoLine;
                    GeoRegion geoRegionN = geolineS.ConvertToRegion();
                    recordsetR.AddNew(geoRegionN);
                    recordsetL.MoveNext();
                }
                catch (Exception)
                {
                    recordsetL.MoveNext();
                }
            }
            batchNew.Update();
            recordsetL.Dispose();
            recordsetR.Dispose();
        }

        private void buttonNO_Click(object sender, EventArgs e)
        {
            // Closes without creating anything.
            this.Close();
        }

    }
}
