/*
 * Builds a 2.5D extrusion effect from a region dataset by copying each region's outer ring upward
 * in Y by a per-record height, stored as flat 2D geometry. The constructor fixes the source
 * dataset, the height field and the result datasource. CreateTopSideData fills a new top dataset
 * and a temporary side dataset in one pass, dissolves the side faces and deletes the temporary
 * data. Any failure is printed to the desktop output and returned as null.
 */
using System;


using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Analyst.SpatialAnalyst;

namespace Create3DMap
{
    public class CreateData
    {
        DatasetVector datasetVector;
        string atiFiledName = "";
        Datasource RDatasource;


        public CreateData(DatasetVector datasetVector,string atiFiledName,Datasource RDatasource)
        {
            this.datasetVector = datasetVector;
            this.atiFiledName = atiFiledName;
            this.RDatasource = RDatasource;
        }


        /// <summary>
        /// Returns the top dataset at index 0 and the dissolved side dataset at index 1, or null if
        /// any step fails; MapForm relies on that order.
        /// </summary>
        public DatasetVector[] CreateTopSideData(string datasetName)
        {
            try
            {
                DatasetVector topDatasetVector = CreateTopDatasetvector(datasetName);
                Recordset topRecordset = topDatasetVector.GetRecordset(false, CursorType.Dynamic);

                DatasetVector sideDatasetVector = CreateSideDatasetvector(datasetName);
                Recordset sideRecordset = sideDatasetVector.GetRecordset(false, CursorType.Dynamic);

                topRecordset.Batch.Begin();
                sideRecordset.Batch.Begin();

                Recordset recordsett = datasetVector.GetRecordset(false, CursorType.Static);
                while (!recordsett.IsEOF)
                {
                    GeoRegion geoRegion = recordsett.GetGeometry() as GeoRegion;
                    // The height is parsed from the value's string form, so a null or non-numeric
                    // value throws and ends the whole run in the catch below.
                    double hval = double.Parse(recordsett.GetFieldValue(atiFiledName).ToString()); //拉升的高度。
                    Point2Ds point2Ds = new Point2Ds();
                    // Only the first part of each region is used, and each edge from vertex i to
                    // i+1 becomes one side quad: edge (0,0)-(10,0) with height 5 gives
                    // (0,0),(0,5),(10,5),(10,0),(0,0).
                    for (int i = 0; i < geoRegion[0].Count - 1; i++)
                    {
                        Point2Ds point2DsTemp = new Point2Ds();
                        point2DsTemp.Add(geoRegion[0][i]);
                        point2DsTemp.Add(new Point2D(geoRegion[0][i].X, geoRegion[0][i].Y + hval));
                        point2DsTemp.Add(new Point2D(geoRegion[0][i + 1].X, geoRegion[0][i + 1].Y + hval));
                        point2DsTemp.Add(new Point2D(geoRegion[0][i + 1].X, geoRegion[0][i + 1].Y));
                        point2DsTemp.Add(geoRegion[0][i]);
                        sideRecordset.AddNew(new GeoRegion(point2DsTemp));
                        point2Ds.Add(new Point2D(geoRegion[0][i].X, geoRegion[0][i].Y + hval));
                    }
                    // The last vertex is never the start of an edge in the loop, so its raised
                    // copy is appended here to complete the top ring.
                    point2Ds.Add(new Point2D(geoRegion[0][geoRegion[0].Count - 1].X, geoRegion[0][geoRegion[0].Count - 1].Y + hval));
                    topRecordset.AddNew(new GeoRegion(point2Ds));
                    recordsett.MoveNext();
                }

                topRecordset.Batch.Update();
                sideRecordset.Batch.Update();

                // Side faces with equal SmUserID values are merged within the node snap tolerance
                // into a new dataset named from datasetName plus "Side".
                DatasetVector dissolveSideDatasetVector = DissolveSideDataset(sideDatasetVector, datasetName);
                
                if (dissolveSideDatasetVector == null)
                    return null;;
                Application.ActiveApplication.Output.Output("侧面数据制作完成");
                // The temporary dataset is deleted by its actual name, because
                // GetAvailableDatasetName may have altered the requested one.
                dissolveSideDatasetVector.Datasource.Datasets.Delete(sideDatasetVector.Name);
                return new DatasetVector[] { topDatasetVector, dissolveSideDatasetVector };
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message);
                return null;
            }
        }


        DatasetVector DissolveSideDataset(DatasetVector datasetSide,string datasetName)
        {
            try
            {
                DissolveParameter dissolveParameter = new DissolveParameter();
                dissolveParameter.DissolveType = DissolveType.Single;
                dissolveParameter.FieldNames = new string[] { "SmUserID" };
                dissolveParameter.Tolerance = datasetSide.Tolerance.NodeSnap;
                return Generalization.Dissolve(datasetSide, RDatasource, RDatasource.Datasets.GetAvailableDatasetName(datasetName + "Side"), dissolveParameter);
            }
            catch (Exception ex) 
            {
                Application.ActiveApplication.Output.Output(ex.Message);
                return null;
            }
        }


        DatasetVector CreateTopDatasetvector(string datasetName)
        {
            try
            {
                // Creates an empty dataset with the source's structure under a free name based on
                // datasetName plus "Top"; a null here makes the caller fail at GetRecordset and
                // return null.
                return RDatasource.Datasets.CreateFromTemplate(RDatasource.Datasets.GetAvailableDatasetName(datasetName + "Top"), datasetVector) as DatasetVector;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message);
                return null;
            }
        }


        DatasetVector CreateSideDatasetvector(string datasetName)
        {
            try
            {
                return RDatasource.Datasets.CreateFromTemplate(RDatasource.Datasets.GetAvailableDatasetName(datasetName + "SideTemp"), datasetVector) as DatasetVector; 
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message);
                return null;
            }
        }
    }
}
