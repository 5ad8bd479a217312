/*
 * Extends the node-weight form to edit edge weights: the constructor sets m_isEdge, and the
 * mouse-up handler turns the selected network edges into list entries. For each newly listed edge,
 * InitializeEdgeWeights loads its from-to and to-from weights from the network dataset into the
 * environment's NodeOrEdgeWeights. Each weight is paired with a geometry set that holds the edge
 * plus start and end labels on its two nodes. The edge is then made current, and GetWeight looks
 * up a stored weight for the current edge in a given node direction. After every pass, including
 * one stopped by the user, the edge and node selections are cleared and the grid is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class FormUpdateEdgeWeight : FormUpdateNodeWeight
    {
        /// <summary>
        /// m_isEdge is assigned after the base constructor has run, so any base code executed
        /// during construction still sees its default value.
        /// </summary>
        public FormUpdateEdgeWeight(NetForm netForm)
            : base(netForm)
        {
            m_isEdge = true;
        }

        /// <summary>
        /// 鼠标弹起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void m_netForm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Right or middle clicks, and any edit action other than UpdateEdgeWeight, end the
                // handler; a right click also unchecks the select tool button.
                if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Middle || m_netForm.EditAction != NetworkEditAction.UpdateEdgeWeight)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        this.m_toolStripButtonSelectNodeOrEdge.Checked = false;
                    }
                    return;
                }
                int edgeID = 0;
                int fNodeID = 0;
                int tNodeID = 0;

                Selection se = this.m_netForm.ActiveNetLayer.Layer.Selection as Selection;
                Selection nodeSelection = m_netForm.GetNodeLayer<Layer>().Selection as Selection;
                if (se == null)
                {
                    return;
                }
                // The selected edges are read as a recordset; a progress form is shown only when
                // more than one edge is selected.
                Recordset selectedRecordset = se.ToRecordset() as Recordset;
                selectedRecordset.MoveFirst();
                if (selectedRecordset.RecordCount > 1)
                {
                    this.ProgressForm();
                }
                int count = 0;
                while (!selectedRecordset.IsEOF)
                {
                    count++;
                    edgeID = selectedRecordset.GetInt32("SMEDGEID");
                    string items = string.Format(NetworkAnalystResources.String_EdgeListItem, edgeID);
                    // An edge not yet listed is added and its weights are loaded; an edge already
                    // listed only becomes the current item, so its weights are never added twice.
                    if (!m_panelNodeIDs.IsExist(items))
                    {
                        m_panelNodeIDs.AddItem(items);
                        // listGeometry1 goes with the from-to weight and listGeometry2 with the
                        // to-from weight; both hold the same edge geometry but opposite start and
                        // end labels.
                        Dictionary<string, Geometry> listGeometry1 = new Dictionary<string, Geometry>();
                        Dictionary<string, Geometry> listGeometry2 = new Dictionary<string, Geometry>();
                        InitializeEdgeWeights(edgeID, listGeometry1, listGeometry2);

                        Geometry edgeGemotry = selectedRecordset.GetGeometry() as Geometry;
                        listGeometry1.Add(edgeID.ToString() + "_UpadteEdge", edgeGemotry);
                        listGeometry2.Add(edgeID.ToString() + "_UpadteEdge", edgeGemotry);
                        fNodeID = selectedRecordset.GetInt32("SMFNODE");
                        tNodeID = selectedRecordset.GetInt32("SMTNODE");
                        // Walks every node in the node layer's dataset to find the edge's two end
                        // nodes; when that dataset is not a vector dataset, no labels are added.
                        Recordset nodeReocodset = this.m_netForm.GetNodeLayer<Layer>().Dataset as DatasetVector != null ? (this.m_netForm.GetNodeLayer<Layer>().Dataset as DatasetVector).GetRecordset(false, CursorType.Dynamic) : null;

                        if (nodeReocodset != null)
                        {
                            nodeReocodset.MoveFirst();
                            while (!nodeReocodset.IsEOF)
                            {

                                int nodeID = nodeReocodset.GetInt32("SMNODEID");
                                Geometry geometry = nodeReocodset.GetGeometry() as Geometry;

                                TextStyle style = new TextStyle();
                                style.ForeColor = System.Drawing.Color.Blue;
                                style.FontHeight = 4;
                                // For the from node, set 1 gets the String_Start label and set 2
                                // the String_End label; the to-node branch mirrors this. For
                                // example, for an edge from node 3 to node 5, set 1 shows 3 as
                                // start and 5 as end, and set 2 shows 5 as start and 3 as end.
                                if (fNodeID == nodeID)
                                {
                                    string name = nodeID.ToString() + NetworkAnalystResources.String_Start;
                                    GeoText geoText = new GeoText(new TextPart(name, GetCenterPoint(geometry)));
                                    geoText.TextStyle = style;
                                    listGeometry1.Add(nodeID.ToString() + "_NodeText", geoText);
                                    name = nodeID.ToString() + NetworkAnalystResources.String_End;
                                    geoText = new GeoText(new TextPart(name, GetCenterPoint(geometry)));
                                    geoText.TextStyle = style;
                                    listGeometry2.Add(nodeID.ToString() + "_NodeText", geoText);
                                }
                                else if (tNodeID == nodeID)
                                {
                                    string name = nodeID.ToString() + NetworkAnalystResources.String_End;
                                    GeoText geoText = new GeoText(new TextPart(name, GetCenterPoint(geometry)));
                                    geoText.TextStyle = style;
                                    listGeometry1.Add(nodeID.ToString() + "_NodeText", geoText);

                                    name = nodeID.ToString() + NetworkAnalystResources.String_Start;
                                    geoText = new GeoText(new TextPart(name, GetCenterPoint(geometry)));
                                    geoText.TextStyle = style;
                                    listGeometry2.Add(nodeID.ToString() + "_NodeText", geoText);
                                }

                                nodeReocodset.MoveNext();
                            }
                        }

                        // Only the last edge handled stays current, so after a multi-edge
                        // selection GetWeight considers just that edge.
                        m_currentIDs.Clear();

                        m_currentIDs.Add(edgeID);

                        CommonToolkit.ReleaseRecordset(ref nodeReocodset);
                    }
                    else
                    {
                        m_panelNodeIDs.CurrentItems.Clear();
                        m_panelNodeIDs.CurrentItems.Add(items);
                        m_currentIDs.Clear();
                        m_currentIDs.Add(edgeID);
                        m_panelNodeIDs.Invalidate();
                    }
                    // A stop on the progress form skips the remaining edges but still clears both
                    // selections and rebuilds the grid.
                    if (m_progressForm != null)
                    {
                        if (m_progressForm.ProgressFormAction == ProgressFormAction.Stop)
                        {
                            m_progressForm.Close();
                            m_progressForm = null;
                            CommonToolkit.ReleaseRecordset(ref selectedRecordset);
                            se.Clear();
                            if (nodeSelection != null)
                            {
                                nodeSelection.Clear();
                            }
                            InitializeDatagridView();
                            return;
                        }
                        // Integer arithmetic: with 3 edges the value goes 33, 66, 100, and the
                        // title reads 1/3, 2/3, 3/3.
                        m_progressForm.Value = count * 100 / selectedRecordset.RecordCount;
                        m_progressForm.ProgressTitle = count + "/" + selectedRecordset.RecordCount;
                    }
                    selectedRecordset.MoveNext();
                }
                if (m_progressForm != null)
                {
                    m_progressForm.Close();
                    m_progressForm = null;
                }
                // Selections are cleared and the grid rebuilt once the whole selection has been
                // processed.
                CommonToolkit.ReleaseRecordset(ref selectedRecordset);

                se.Clear();
                if (nodeSelection != null)
                {
                    nodeSelection.Clear();
                }
                InitializeDatagridView();
            }
            catch (Exception ex)
            {
                // Any exception ends the pass with only its stack trace written to output; the
                // selections are then left as they were.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据结点ID获取权值
        /// </summary>
        /// <param name="fNodeID"></param>
        /// <param name="tNodeID"></param>
        /// <returns></returns>
        protected override double GetWeight(int fNodeID, int tNodeID)
        {
            // Returns the first stored weight whose ID is current and whose direction runs from
            // fNodeID to tNodeID. If none matches it returns 0, which cannot be told apart from a
            // real zero weight.
            double weight = 0;
            foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights)
            {
                if (m_currentIDs.Contains(nodeOrEdgeWeight.ID) && nodeOrEdgeWeight.FromID == fNodeID && nodeOrEdgeWeight.ToID == tNodeID)
                {
                    weight = nodeOrEdgeWeight.Weight;
                    break;
                }
            }
            return weight;
        }

        /// <summary>
        /// 初始化边权值
        /// </summary>
        /// <param name="edgeID"></param>
        private void InitializeEdgeWeights(int edgeID, Dictionary<string, Geometry> listGeometry1, Dictionary<string, Geometry> listGeometry2)
        {
            try
            {
                // Scans the whole network dataset for the edge ID, reading the forward (FT) and
                // reverse (TF) weight fields named in the first weight field info.
                Recordset netReocodset = m_netForm.ActiveNetLayer.NetEnvironment.NetDataset.GetRecordset(false, CursorType.Dynamic);
                int id = 0;
                int fNodeID = 0;
                int tNodeID = 0;
                double weight1 = 0;
                double weight2 = 0;
                if (netReocodset != null)
                {
                    netReocodset.MoveFirst();
                    string ftWeightField = m_netForm.ActiveNetLayer.NetEnvironment.WeightFieldInfos[0].FTWeightField;
                    string tfWeightField = m_netForm.ActiveNetLayer.NetEnvironment.WeightFieldInfos[0].TFWeightField;
                    while (!netReocodset.IsEOF)
                    {
                        id = netReocodset.GetInt32("SMEDGEID");
                        fNodeID = netReocodset.GetInt32("SMFNODE");
                        tNodeID = netReocodset.GetInt32("SMTNODE");
                        string weightValue1 = netReocodset.GetFieldValue(ftWeightField).ToString();
                        string weightValue2 = netReocodset.GetFieldValue(tfWeightField).ToString();
                        // Both field values must parse as doubles; otherwise nothing is stored for
                        // the edge. Parsed values are rounded to two decimals, e.g. 3.14159
                        // becomes 3.14.
                        if (edgeID == id && double.TryParse(weightValue1, out weight1) && double.TryParse(weightValue2, out weight2))
                        {
                            weight1 = Math.Round(weight1, 2);
                            weight2 = Math.Round(weight2, 2);
                            // Two entries are stored: from node to to-node with the FT weight, and
                            // the reverse with the TF weight; GetWeight matches on these
                            // directions.
                            m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights.Add(new NodeOrEdgeWeight(id, fNodeID, tNodeID, weight1, false, listGeometry1));
                            m_netForm.ActiveNetLayer.NetEnvironment.NodeOrEdgeWeights.Add(new NodeOrEdgeWeight(id, tNodeID, fNodeID, weight2, false, listGeometry2));
                        }
                        netReocodset.MoveNext();
                    }
                }
                CommonToolkit.ReleaseRecordset(ref netReocodset);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
