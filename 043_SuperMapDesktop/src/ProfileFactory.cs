/*
 * Draws an elevation profile of a grid dataset along a polyline as a small chart and saves it as
 * vector datasets. Make asks the terrain analyst for the profile, then rescales it into a fixed
 * chart box (120 units wide, 100 high). It builds both axes, tick marks and labels around the
 * curve and writes them all into a new CAD dataset. It can also write the sampled points to a
 * point dataset. The two CreateResampleDataset overloads pair three index-aligned lines point by
 * point, and the two interval helpers choose tick spacing from a data range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Holds the chart size and text and line styles that every call to Make reuses; it keeps no
    /// per-call state in fields.
    /// </summary>
    internal class ProfileFactory
    {
        /// <summary>
        /// Chart width in drawing units that the full profile distance is scaled to; the Y length
        /// below is the chart height for the value range.
        /// </summary>
        private double m_axisLengthX;
        private double m_axisLengthY;
        /// <summary>
        /// Fraction by which both axis lines overshoot the chart box, so with the defaults the Z
        /// axis ends at 105 and the distance axis at 126.
        /// </summary>
        private double m_axisLineExtendedRate;
        private GeoStyle m_axisLineStyle;
        private TextStyle m_axisLineTextStyle;
        private TextStyle m_axisLineScaleTextStyle;
        private TextStyle m_samplePointTextStyle;

        /// <summary>
        /// Font heights are not fixed, so labels scale with the chart geometry: 5 for axis titles,
        /// 4 for tick values and 2 for sample-point labels.
        /// </summary>
        public ProfileFactory()
        {
            m_axisLengthX = 120;
            m_axisLengthY = 100;
            m_axisLineExtendedRate = 0.05;

            m_axisLineStyle = new GeoStyle();
            m_axisLineStyle.LineSymbolID = 963862;
            m_axisLineTextStyle = new TextStyle();
            m_axisLineTextStyle.IsSizeFixed = false;
            m_axisLineTextStyle.FontHeight = 5;
            m_axisLineScaleTextStyle = new TextStyle();
            m_axisLineScaleTextStyle.IsSizeFixed = false;
            m_axisLineScaleTextStyle.FontHeight = 4;
            m_samplePointTextStyle = new TextStyle();
            m_samplePointTextStyle.IsSizeFixed = false;
            m_samplePointTextStyle.FontHeight = 2;
        }

        /// <summary>
        /// Returns the profile chart dataset first and the optional resample dataset second, or
        /// null when neither was created. Returns null straight away for a null line or an empty
        /// profile. Exceptions are sent to the application output rather than rethrown, so a
        /// failure still yields whatever datasets were created before it. resultDatasetName is
        /// replaced with a free name in resultDatasource before use.
        /// </summary>
        public Dataset[] Make(DatasetGrid datasetGrid, GeoLine line, double resampleTolerance, Datasource resultDatasource, string resultDatasetName, bool bCreateResampleDataset)
        {
            DatasetVector resultLayerLayerLine = null;
            Dataset newReMakeDataset = null;
            Dataset newResampleDataset = null;
            Recordset recordset = null;

            GeoLine profileLine = null;
            GeoRegion arrowRegion = null;
            GeoLine axisZLine = null;
            GeoLine axisDLine = null;
            GeoText textZ = null;
            GeoText textD = null;
            GeoLine horizontalLine = null;

            double pixelValue = 0;
            double logicMaxValue = 0;
            double logicMinValue = 0;
            double logicPostionMinDValue = 0;
            double logicPositionMaxDValue = 0;
            double logicMaxD = 0;
            double pixelLengthY = m_axisLengthY;
            double pixelLengthD = m_axisLengthX;
            double logicScaleYInterval = 0;
            double logicTotalLengthY = 0;

            // This return happens before the try block, so nothing is released on this path.
            if (line == null)
            {
                return null;
            }

            try
            {
                // The profile line's X is read below as distance along the input line and its Y as
                // the grid value there, with one part.
                ProfileResult profileResult = CalculationTerrain.CalculateProfile(datasetGrid, line);
                
                if (profileResult == null || profileResult.Profile.PartCount <= 0)
                {
                    return null;
                }
                // A clone is rescaled in place below; profileResult.Profile keeps the real values
                // for the resample dataset.
                profileLine = profileResult.Profile.Clone() as GeoLine;
                //创建坐标轴线
                Point2Ds pointArray = new Point2Ds();
                pointArray.Add(new Point2D(0, 0));
                // Z axis runs from the origin up to the chart height plus the overshoot.
                pointArray.Add(new Point2D(0, pixelLengthY * (1 + m_axisLineExtendedRate)));
                axisZLine = new GeoLine(pointArray);//轴向为Z轴的坐标轴
                axisZLine.Style = m_axisLineStyle;
                textZ = new GeoText();
                textZ.TextStyle = m_axisLineTextStyle;
                textZ.AddPart(new TextPart("Z", pointArray[1]));
                // Bounds are measured while the text is just "Z", so the offset centres that
                // letter above the axis tip and lifts it by its own height before the label
                // becomes "Z(m)".
                textZ.Offset(-1 * (textZ.Bounds.Width - 0.72) / 2, textZ.Bounds.Height);
                textZ[0].Text = "Z(m)";

                Point2Ds pointArray2 = new Point2Ds();
                pointArray2.Add(new Point2D(0, 0));
                pointArray2.Add(new Point2D(pixelLengthD * (1 + m_axisLineExtendedRate), 0));
                axisDLine = new GeoLine(pointArray2);//轴向为距离的坐标轴
                axisDLine.Style = m_axisLineStyle;                
                textD = new GeoText();
                textD.TextStyle = m_axisLineTextStyle;
                string unitString = "D";
                // The distance title gets a unit suffix only when the grid has a projection whose
                // unit GetUnitString knows, for example "D(m)"; otherwise it stays "D".
                if (datasetGrid.PrjCoordSys != null)
                {
                    string tempString = this.GetUnitString(datasetGrid.PrjCoordSys.CoordUnit);
                    if (!string.IsNullOrEmpty(tempString))
                    {
                        unitString += string.Format("({0})", tempString);
                    }
                }
                textD.AddPart(new TextPart(unitString, pointArray2[1]));
                // Shifted right of the axis tip and raised by half the height of the Z title, not
                // its own.
                textD.Offset(1, textZ.Bounds.Height / 2);

                #region 轮廓线结果序列的边界，从这儿边界
                //判断轮廓线结果序列上的点
                logicMaxValue = profileLine[0][0].Y;
                // Scans only the first part for the value range; the distance range comes from the
                // last point's X.
                logicMinValue = profileLine[0][0].Y;
                foreach (Point2D pt in profileLine[0])
                {
                    if (pt.Y > logicMaxValue)
                    {
                        logicMaxValue = pt.Y;
                    }
                    if (pt.Y < logicMinValue)
                    {
                        logicMinValue = pt.Y;
                    }
                }
                // Assumes distances grow along the part, so the last X is the total profile length
                // used to scale every X.
                logicMaxD = profileLine[0][profileLine[0].Count - 1].X;//取长度的大小作为X轴的最大值

                #endregion
                // The value span used for choosing the tick interval is the larger of the real
                // span and the largest absolute value. For values from 120 to 250 the span is 130,
                // but 250 is used, giving an interval of 50.
                logicTotalLengthY = logicMaxValue - logicMinValue;
                {
                    // Using the absolute values keeps the interval suited to an axis that will
                    // start at zero when all values are positive.
                    double maxValue = Math.Max(Math.Abs(logicMaxValue), Math.Abs(logicMinValue));
                    logicTotalLengthY = Math.Max(maxValue, logicTotalLengthY);
                    logicScaleYInterval = GetScaleYInterval(logicTotalLengthY); //根据总长度得到刻度间隔

                    // Lower axis bound is zero for non-negative data so the axis starts at the
                    // origin; otherwise it is rounded outward to a whole interval below.
                    if (logicMinValue >= 0)
                    {
                        logicPostionMinDValue = 0;
                    }
                    else
                    {
                        // The int cast truncates toward zero, so one more interval is subtracted.
                        // For min -37 with interval 10 it gives -3*10-10 = -40.
                        logicPostionMinDValue = ((int)(logicMinValue / logicScaleYInterval)) * logicScaleYInterval - logicScaleYInterval;
                    }

                    // Upper bound is the interval multiple above the max. For max 250 and interval
                    // 50 it gives 5*50+50 = 300; an exact multiple such as 200 still gets one
                    // extra interval, giving 250.
                    if (logicMaxValue > 0)
                    {
                        logicPositionMaxDValue = ((int)(logicMaxValue / logicScaleYInterval)) * logicScaleYInterval + logicScaleYInterval;
                    }
                    else
                    {
                        logicPositionMaxDValue = 0;
                    }

                    // Span of the labelled axis; it is zero only when all values are zero, since
                    // then both bounds stay at 0.
                    double logicTotalLengthYNew = logicPositionMaxDValue - logicPostionMinDValue;

                    #region //长度坐标轴垂直Y轴的转换 先不变换长度坐标轴
                    //轮廓线结果序列转换为屏幕坐标的过程

                    if (SuperMap.Data.Toolkit.IsZero(logicTotalLengthYNew))
                    {
                        // For an all-zero profile the axis is centred on zero, one interval each
                        // way, the interval is halved for ticks, and the curve is drawn flat on
                        // the distance axis.
                        logicPositionMaxDValue = logicScaleYInterval;
                        logicPostionMinDValue = -1 * logicScaleYInterval;

                        logicTotalLengthYNew = logicPositionMaxDValue - logicPostionMinDValue;
                        logicScaleYInterval = logicScaleYInterval / 2;
                        for (int i = 0; i < profileLine[0].Count; i++)
                        {
                            // Only X is scaled to the chart width; Y is pinned to 0.
                            profileLine[0][i] = new Point2D((profileLine[0][i].X / logicMaxD) * pixelLengthD, 0);
                        }
                    }
                    else
                    {
                        //得到轮廓线比例尺坐标
                        //x坐标按画布长度缩放
                        //y坐标要按高度的比例
                        
                        if (logicTotalLengthYNew < (logicScaleYInterval * 4))
                        {
                            // Axes with fewer than four intervals get ticks twice as dense. For
                            // values 0..12, interval 10 and bounds 0..20, the span 20 is under 40,
                            // so ticks fall every 5.
                            logicScaleYInterval = logicScaleYInterval / 2;
                        }
                        for (int i = 0; i < profileLine[0].Count; i++)
                        {
                            // Maps distance to 0..pixelLengthD and value to 0..pixelLengthY
                            // relative to the lower axis bound. With bounds 0..300, a value of 150
                            // lands at y = 50.
                            profileLine[0][i] = new Point2D((profileLine[0][i].X / logicMaxD) * pixelLengthD, (profileLine[0][i].Y - logicPostionMinDValue) / logicTotalLengthYNew * pixelLengthY);

                        }
                    }
                    #endregion

                    // The name is freed before the "_P" name is derived from it, so the two
                    // datasets get related but distinct names.
                    resultDatasetName = resultDatasource.Datasets.GetAvailableDatasetName(resultDatasetName);
                    if (bCreateResampleDataset)
                    {
                        // The resample dataset is created before the chart dataset and is returned
                        // even if the chart part later fails.
                        string resampleLineLayerName = resultDatasource.Datasets.GetAvailableDatasetName(resultDatasetName + "_P");
                        newResampleDataset = this.CreateResampleDataset(profileResult.XYCoordinate, profileResult.Profile, profileLine, resultDatasource, resampleLineLayerName);
                    }

                    #region//创建黑匣子

                    //剖面图
                    // 1.创建表
                    DatasetVectorInfo vectorInfo = new DatasetVectorInfo();
                    // A CAD dataset is used because the chart mixes regions, lines, points and
                    // text in one dataset.
                    vectorInfo.Type = DatasetType.CAD;
                    vectorInfo.Name = resultDatasetName;

                    resultLayerLayerLine = resultDatasource.Datasets.Create(vectorInfo);
                    // All geometry below is added inside one batch edit that is committed by
                    // batch.Update near the end; the chart dataset is returned only if this
                    // recordset was obtained.
                    recordset = resultLayerLayerLine.GetRecordset(false, CursorType.Dynamic);
                    if (recordset != null)
                    {
                        recordset.MoveFirst();
                        Recordset.BatchEditor batch = recordset.Batch;
                        batch.Begin();
                        
                        {
                            // The filled area under the curve is built from a copy so the profile
                            // line itself stays an open polyline.
                            GeoLine geoLine = profileLine.Clone() as GeoLine;
                            // Drops from the last curve point to the distance axis and back to the
                            // origin, closing the polygon along the chart baseline y = 0.
                            geoLine[0].Add(new Point2D(geoLine[0][geoLine[0].Count - 1].X, 0));
                            geoLine[0].Add(new Point2D(0, 0));
                            arrowRegion = new GeoRegion(geoLine[0]);
                            CommonToolkit.ReleaseGeometry(ref geoLine);
                            arrowRegion.Style = new GeoStyle()
                            {
                                FillForeColor = System.Drawing.Color.Gray,
                                FillSymbolID = 5,
                                LineColor = System.Drawing.Color.Black
                            };
                        }                        
                        // Records are added in drawing order: fill, axes and titles, then ticks,
                        // the range note, the curve and the sample points.
                        recordset.AddNew(arrowRegion);
                        recordset.AddNew(axisZLine);

                        recordset.AddNew(textZ);
                        recordset.AddNew(axisDLine);
                        recordset.AddNew(textD);

                        //纵坐标轴生成
                        double beginValue = logicPostionMinDValue;
                        // Number of tick intervals on the value axis. For bounds 0..300 with
                        // interval 50 that is 6, so ticks are 100/6 ≈ 16.67 units apart.
                        double scaleMySelf = (logicTotalLengthYNew / logicScaleYInterval);
                        // Chart distance between neighbouring value ticks.
                        double pixelScaleInterval = pixelLengthY / scaleMySelf;
                        // Tick length, one sixtieth of the chart width, so 2 units with the
                        // defaults; the distance axis reuses it.
                        double scaleMarkLength = pixelLengthD / 60;
                        double scaleMarkLocationY = 0;
                        List<GeoLine> lineScaleSub = new List<GeoLine>();
                        List<GeoText> textScaleSub = new List<GeoText>();
                        Point2Ds scaleLinePoints = new Point2Ds();
                        // Inclusive loop, so both bounds get a tick: 0, 50, ..., 300 gives 7
                        // ticks. Labels use the raw double text of each value.
                        while (beginValue <= logicPositionMaxDValue)
                        {
                            scaleLinePoints.Clear();
                            scaleLinePoints.Add(new Point2D(0, scaleMarkLocationY));
                            scaleLinePoints.Add(new Point2D(scaleMarkLength * -1, scaleMarkLocationY));
                            GeoLine geoLnScale = new GeoLine(scaleLinePoints);
                            geoLnScale.Style = new GeoStyle();
                            lineScaleSub.Add(geoLnScale);

                            GeoText textScale = new GeoText();
                            textScale.AddPart(new TextPart(beginValue.ToString(), scaleLinePoints[1]));
                            textScale.TextStyle = m_axisLineScaleTextStyle;
                            textScaleSub.Add(textScale);

                            scaleMarkLocationY += pixelScaleInterval;
                            beginValue = beginValue + logicScaleYInterval;
                            // After the step, a value of zero marks where the zero line goes, at
                            // the position just advanced to. It is only reached when the lower
                            // bound is negative, so a chart starting at 0 gets no extra line, and
                            // only the last such hit is kept.
                            if (SuperMap.Data.Toolkit.IsZero(beginValue))
                            {
                                Point2Ds profilePoints = new Point2Ds();
                                profilePoints.Add(new Point2D(0, scaleMarkLocationY));
                                profilePoints.Add(new Point2D(pixelLengthD, scaleMarkLocationY));
                                GeoLine geoLnHor = new GeoLine(profilePoints);
                                geoLnHor.Style = new GeoStyle()
                                {
                                    LineSymbolID = 2
                                };
                                horizontalLine = geoLnHor;
                            }
                        }

                        ////绘制坐标刻度的范围
                        double maxMarkLength = 0;
                        // The widest label is guessed from the digit count of the bound values,
                        // and every label is shifted left by that width so the column lines up
                        // left of the ticks.
                        if (logicPositionMaxDValue.ToString().Length > logicPostionMinDValue.ToString().Length)
                        {
                            maxMarkLength = textScaleSub[textScaleSub.Count - 1].Bounds.Width;
                        }
                        else
                        {
                            maxMarkLength = textScaleSub[0].Bounds.Width;
                        }

                        for (int i = 0; i < lineScaleSub.Count; i++)
                        {
                            recordset.AddNew(lineScaleSub[i]);
                            // Lifts each label by half its height so it sits centred on its tick.
                            textScaleSub[i].Offset(maxMarkLength * -1 + 1.8, textScaleSub[i].Bounds.Height / 2);
                            recordset.AddNew(textScaleSub[i]);
                        }

                        // 加入最大值和最小值的范围标注
                        string strZ_String = "Max Z = {0}, Min Z = {1}";
                        SuperMap.Data.GeoText rangeText = new GeoText();
                        // The note shows the real unscaled extremes and is placed 6 units right of
                        // the Z axis, one and a fifth title heights below the Z title.
                        rangeText.AddPart(new TextPart(string.Format(strZ_String, logicMaxValue, logicMinValue),
                            new Point2D(pointArray[1].X + pixelLengthD * m_axisLineExtendedRate, 
                                textZ.InnerPoint.Y - textZ.TextStyle.FontHeight * 1.2)));
                        rangeText.TextStyle = m_axisLineScaleTextStyle;
                        recordset.AddNew(rangeText);                        

                        // 横坐标轴生成
                        List<GeoLine> lineScaleSub2 = new List<GeoLine>();
                        List<GeoText> textScaleSub2 = new List<GeoText>();
                        // The same variable is reused for the distance interval. For a length of
                        // 1234.567 the interval is 200.
                        logicScaleYInterval = GetScaleXInterval(logicMaxD); //根据总长度得到刻度间隔
                        beginValue = 0;
                        pixelValue = 0;
                        scaleMySelf = (logicMaxD / logicScaleYInterval);
                        // Chart spacing of distance ticks. For 1234.567 with interval 200 it is
                        // 120/6.17 ≈ 19.44.
                        double scaleMarkWideth = pixelLengthD / scaleMySelf;

                        // The loop stops before the total length, so the end of the axis gets its
                        // own tick below, with the exact length as its label.
                        while (beginValue < logicMaxD)
                        {
                            scaleLinePoints.Clear();
                            scaleLinePoints.Add(new Point2D(pixelValue, 0));
                            scaleLinePoints.Add(new Point2D(pixelValue, scaleMarkLength * -1));
                            GeoLine geoLnScale = new GeoLine(scaleLinePoints);
                            geoLnScale.Style = new GeoStyle();
                            lineScaleSub2.Add(geoLnScale);
                            recordset.AddNew(geoLnScale);

                            //绘制横坐标的刻度
                            GeoText textScale = new GeoText();
                            // Rounding to six places keeps floating step sums such as
                            // 0.30000000000000004 from showing as long labels.
                            textScale.AddPart(new TextPart(Math.Round(beginValue, 6).ToString(), scaleLinePoints[1]));
                            textScale.TextStyle = m_axisLineScaleTextStyle;
                            // Moves the label left by about half its width so it sits under its
                            // tick.
                            textScale.Offset(-1 * textScale.Bounds.Width * 0.88 / 2, 0);
                            textScaleSub2.Add(textScale);
                            recordset.AddNew(textScale);

                            pixelValue += scaleMarkWideth;
                            beginValue = beginValue + logicScaleYInterval;
                        }
                        //补充最大值情况下的标记
                        scaleLinePoints.Clear();
                        // Closing tick at the right end of the chart, labelled with the total
                        // distance.
                        scaleLinePoints.Add(new Point2D(pixelLengthD, 0));
                        scaleLinePoints.Add(new Point2D(pixelLengthD, scaleMarkLength * -1));
                        GeoLine geoLnScale3 = new GeoLine(scaleLinePoints);
                        geoLnScale3.Style = new GeoStyle();
                        lineScaleSub2.Add(geoLnScale3);
                        recordset.AddNew(geoLnScale3);

                        GeoText textScale2 = new GeoText();
                        // Label precision depends on size: below 1 keeps six decimals, below 100
                        // two, otherwise a whole number, so 1234.567 shows as 1235.
                        double scaleValue = logicMaxD;
                        if (scaleValue < 1)
                        {
                            scaleValue = Math.Round(scaleValue, 6);
                        }
                        else if (scaleValue < 100)
                        {
                            scaleValue = Math.Round(scaleValue, 2);
                        }
                        else
                        {
                            scaleValue = Math.Round(scaleValue);
                        }
                        textScale2.AddPart(new TextPart(scaleValue.ToString(), scaleLinePoints[1]));
                        // This label's own default text style is edited to match the tick-value
                        // height instead of sharing m_axisLineScaleTextStyle.
                        textScale2.TextStyle.IsSizeFixed = false;
                        textScale2.TextStyle.FontHeight = 4;
                        textScale2.Offset(-1 * textScale2.Bounds.Width * 0.88 / 2, 0);
                        textScaleSub2.Add(textScale2);
                        recordset.AddNew(textScale2);

                        // 插入轮廓线 
                        {
                            profileLine[0].Add(new Point2D(0, 0));
                            profileLine[0].Remove(profileLine[0].Count - 1);
                        }

                        // The scaled profile curve is added after the fill region so it is drawn
                        // on top.
                        recordset.AddNew(profileLine);
                        double distance = 0;
                        // Each vertex of the input line is marked on the curve at its cumulative
                        // planar distance from the first vertex; the first step adds 0.
                        Point2D ptOld = line[0][0];
                        Point2Ds point2Ds = new Point2Ds();
                        List<GeoPoint> lstGeoPoints = new List<GeoPoint>();
                        List<GeoText> lstGeoTexts = new List<GeoText>();

                        foreach (Point2D point2DNew in line[0])
                        {
                            // Straight-line distance in the input line's coordinates, which is
                            // assumed to match the profile's distance axis.
                            distance += Math.Sqrt(Math.Pow((point2DNew.X - ptOld.X), 2) + Math.Pow((point2DNew.Y - ptOld.Y), 2));
                            point2Ds.Clear();
                            pixelValue = (distance / logicMaxD) * pixelLengthD;
                            point2Ds.Add(new Point2D(pixelValue, 0));
                            // A vertical probe through the whole chart height at that distance,
                            // used to find the curve's height there.
                            point2Ds.Add(new Point2D(pixelValue, pixelLengthY));

                            // Only the first crossing is used; vertices whose probe misses the
                            // curve get no marker.
                            Point2D[] inputPoints = Geometrist.IntersectPolyLine(point2Ds, profileLine[0]);
                            if (inputPoints != null && inputPoints.Length > 0)
                            {
                                GeoPoint geoPoint = new GeoPoint(inputPoints[0]);
                                GeoText geoText = new GeoText();
                                string geoString = "X:" + Math.Round(point2DNew.X, 6).ToString() + "\n";
                                geoString += "Y:" + Math.Round(point2DNew.Y, 6).ToString() + "\n";
                                // Converts chart height back to a value with the labelled axis
                                // bounds. With bounds 0..300 and y = 50, Z is 150.
                                double tagValueZ = (logicPositionMaxDValue - logicPostionMinDValue) * geoPoint.Y / pixelLengthY + logicPostionMinDValue;
                                geoString += "Z:" + Math.Round(tagValueZ, 6).ToString();
                                geoText.AddPart(new TextPart(geoString, inputPoints[0]));
                                geoText.TextStyle = m_samplePointTextStyle;
                                // Lifts the three-line label by its own height so it sits above
                                // the marked point.
                                geoText.Offset(0, geoText.Bounds.Height);
                                lstGeoPoints.Add(geoPoint);
                                recordset.AddNew(geoPoint);
                                lstGeoTexts.Add(geoText);
                                recordset.AddNew(geoText);
                            }
                            ptOld = point2DNew;
                        }

                        if (horizontalLine != null)
                        {
                            recordset.AddNew(horizontalLine);
                        }

                        // Commits every record added since batch.Begin; the tick, marker and label
                        // copies in the lists are disposed only after this.
                        batch.Update();

                        // 释放辅助资源
                        for (int i = 0; i < lineScaleSub.Count; i++)
                        {
                            lineScaleSub[i].Dispose();
                            textScaleSub[i].Dispose();
                        }
                        for (int i = 0; i < lineScaleSub2.Count; i++)
                        {
                            lineScaleSub2[i].Dispose();
                            textScaleSub2[i].Dispose();
                        }
                        for (int i = 0; i < lstGeoPoints.Count; i++)
                        {
                            lstGeoPoints[i].Dispose();
                            lstGeoTexts[i].Dispose();
                        }
                        // Set only when the recordset opened, so a failed recordset yields no
                        // chart dataset in the result.
                        newReMakeDataset = resultLayerLayerLine;

                    }
                    #endregion
                }
            }
            catch (Exception exp)
            {
                // Errors are reported to the application output, not rethrown.
                Application.ActiveApplication.Output.Output(exp, InfoType.Exception, FunctionID.CalculateProfile);
            }
            finally
            {
                // Runs on every path inside the try, including the early return for an empty
                // profile.
                CommonToolkit.ReleaseRecordset(ref recordset);
                // The caller's line goes through the same release helper as the method's own
                // geometries, so this method treats it as handed over.
                CommonToolkit.ReleaseGeometry(ref line);
                CommonToolkit.ReleaseGeometry(ref profileLine);
                CommonToolkit.ReleaseGeometry(ref arrowRegion);
                CommonToolkit.ReleaseGeometry(ref axisZLine);
                CommonToolkit.ReleaseGeometry(ref axisDLine);
                CommonToolkit.ReleaseGeometry(ref horizontalLine);
                CommonToolkit.ReleaseGeometry(ref textZ);
                CommonToolkit.ReleaseGeometry(ref textD);
            }
            Dataset[] returnResult = null;
            // The list keeps the chart dataset ahead of the resample dataset when both exist.
            if (newReMakeDataset!=null || newResampleDataset!=null)
            {
                List<Dataset> arrDataset = new List<Dataset>();

                if (newReMakeDataset != null)
                {
                    arrDataset.Add(newReMakeDataset);
                }
                if (newResampleDataset != null)
                {
                    arrDataset.Add(newResampleDataset);
                }
                returnResult = arrDataset.ToArray();
            }

            return returnResult;
        }

        /// <summary>
        /// Writes one point per vertex of xyLine into a new point dataset with x, y and z fields.
        /// The geometry comes from profileLine, the chart-scaled curve, so the points overlay the
        /// chart while the fields hold real coordinates. The three lines must share index order and
        /// have at least as many points in part 0 as xyLine. Returns null on bad input; after an
        /// error it returns the dataset in whatever state it reached.
        /// </summary>
        internal DatasetVector CreateResampleDataset(GeoLine xyLine, GeoLine sourceProfileLine, GeoLine profileLine, Datasource targetDatasource, string targetDatasetName)
        {
            Recordset recordset = null;
            DatasetVector resultDatasetVector = null;
            try
            {
                // A null dataset from Create skips all writing but is still returned as null.
                if (xyLine != null && xyLine.PartCount > 0 && targetDatasource != null)
                {
                    //创建结果数据集并加入到地图
                    // 1.创建表
                    DatasetVectorInfo dtVectorInfo = new DatasetVectorInfo();
                    dtVectorInfo.Type = DatasetType.Point;
                    dtVectorInfo.Name = targetDatasetName;
                    resultDatasetVector = targetDatasource.Datasets.Create(dtVectorInfo);

                    //3.增加点并赋值
                    if (resultDatasetVector != null)
                    {
                        string xField = "x";
                        string yField = "y";
                        string zField = "z";
                        resultDatasetVector.FieldInfos.Add(new FieldInfo(xField, FieldType.Double));
                        resultDatasetVector.FieldInfos.Add(new FieldInfo(yField, FieldType.Double));
                        resultDatasetVector.FieldInfos.Add(new FieldInfo(zField, FieldType.Double));
                        // Fields are added before the recordset is opened so the records can carry
                        // them.
                        recordset = resultDatasetVector.GetRecordset(false, CursorType.Dynamic);
                        recordset.MoveFirst();
                        {
                            Recordset.BatchEditor batch = recordset.Batch;
                            batch.Begin();
                            Dictionary<string, Object> values = new Dictionary<string, Object>();
                            //初始化
                            values.Add(xField, 0);
                            values.Add(yField, 0);
                            values.Add(zField, 0);
                            // Reuses one dictionary for every record, overwriting the three values
                            // each time.
                            for (int i = 0; i < xyLine[0].Count; i++)
                            {
                                values[xField] = xyLine[0][i].X;
                                values[yField] = xyLine[0][i].Y;
                                // The real value comes from the unscaled profile at the same index
                                // as the map coordinate.
                                values[zField] = sourceProfileLine[0][i].Y;
                                // Each temporary point is disposed right after it is added; the
                                // record holds its own data.
                                GeoPoint geoPoint = new GeoPoint(profileLine[0][i]);
                                recordset.AddNew(geoPoint, values);
                                geoPoint.Dispose();
                            }
                            batch.Update();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Only the stack trace text is reported; the exception is not rethrown.
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            // The recordset is always released in finally, but the dataset is returned open to the
            // caller.
            return resultDatasetVector;
        }

        /// <summary>
        /// Like the other overload, but each point is placed at its real map coordinate from
        /// xyLine, the source projection is copied, and only a z field is written. It needs a
        /// non-null sourceDataset as well and aligns xyLine and sourceProfileLine by index.
        /// </summary>
        internal DatasetVector CreateResampleDataset(Dataset sourceDataset, GeoLine xyLine, GeoLine sourceProfileLine, Datasource targetDatasource, string targetDatasetName)
        {
            Recordset recordset = null;
            DatasetVector resultDatasetVector = null;
            try
            {
                if (sourceDataset != null && xyLine != null && xyLine.PartCount > 0 && targetDatasource != null)
                {
                    //创建结果数据集并加入到地图
                    // 1.创建表
                    DatasetVectorInfo dtVectorInfo = new DatasetVectorInfo();
                    dtVectorInfo.Type = DatasetType.Point;
                    dtVectorInfo.Name = targetDatasetName;
                    resultDatasetVector = targetDatasource.Datasets.Create(dtVectorInfo);

                    //3.增加点并赋值
                    if (resultDatasetVector != null)
                    {
                        // Copies the source projection so the points line up with the source data.
                        resultDatasetVector.PrjCoordSys = new PrjCoordSys(sourceDataset.PrjCoordSys);
                        string zField = "z";
                        resultDatasetVector.FieldInfos.Add(new FieldInfo(zField, FieldType.Double));
                        recordset = resultDatasetVector.GetRecordset(false, CursorType.Dynamic);
                        recordset.MoveFirst();
                        {
                            Recordset.BatchEditor batch = recordset.Batch;
                            batch.Begin();


                            Dictionary<string, Object> values = new Dictionary<string, Object>();
                            values.Add(zField, 0);
                            for (int i = 0; i < xyLine[0].Count; i++)
                            {
                                // Geometry carries x and y directly, so no separate coordinate
                                // fields are needed.
                                GeoPoint geoPoint = new GeoPoint(xyLine[0][i].X, xyLine[0][i].Y);
                                values[zField] = sourceProfileLine[0][i].Y;
                                recordset.AddNew(geoPoint, values);
                                geoPoint.Dispose();
                            }
                            batch.Update();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            return resultDatasetVector;
        }

        /// <summary>
        /// 获取y轴的刻度
        /// </summary>
        /// <param name="logicLengthY"></param>
        /// <returns></returns>
        private double GetScaleYInterval(double logicLengthY)
        {
            double returnResult = 1;
            // Fixed bands give round intervals for spans up to 10000; 0 and negative spans fall
            // into the first band and get 1.
            if (logicLengthY <= 10)
            {
                returnResult = 1;
            }
            else if (logicLengthY <= 100)
            {
                returnResult = 10;
            }
            else if (logicLengthY > 100 && logicLengthY <= 200)
            {
                returnResult = 20;
            }
            else if (logicLengthY > 200 && logicLengthY <= 500)
            {
                returnResult = 50;
            }
            else if (logicLengthY > 500 && logicLengthY <= 1000)
            {
                returnResult = 100;
            }
            else if (logicLengthY > 1000 && logicLengthY <= 2000)
            {
                returnResult = 200;
            }
            else if (logicLengthY > 2000 && logicLengthY <= 5000)
            {
                returnResult = 500;
            }
            else if (logicLengthY > 5000 && logicLengthY <= 10000)
            {
                returnResult = 1000;
            }
            else
            {
                //按10的整数倍计算
                double tempValue = logicLengthY / 10;
                // Above 10000 the interval is about a tenth of the span, rounded up to one
                // significant digit. For 23456: 2345.6 becomes 2346, is divided down to 2.346 with
                // multiplier 1000, and is rounded up to 3, giving 3000.
                double beginValue = 1;
                if (tempValue < Int32.MaxValue)
                {
                    // Convert.ToInt32 rounds to the nearest integer before the digit scan.
                    double valueX = System.Convert.ToInt32(tempValue);
                    // Divides until the value is at most 10, counting powers of ten in beginValue.
                    while (valueX > 10)
                    {
                        valueX = valueX / 10;
                        beginValue *= 10;
                    }
                    valueX = Math.Ceiling(valueX);

                    returnResult = valueX * beginValue;
                }
                else
                {
                    // Spans whose tenth does not fit an int get Int32.MaxValue as the interval.
                    returnResult = Int32.MaxValue;
                }
            }

            return returnResult;
        }

        /// <summary>
        /// 获取x轴的刻度
        /// </summary>
        /// <param name="logicLengthX"></param>
        /// <returns></returns>
        private double GetScaleXInterval(double logicLengthX)
        {
            double returnResult = 1;
            // Same bands as the value-axis helper, except that lengths below 1 use the length
            // itself, so the axis gets one interval: a 0.4 length gives ticks at 0 and at the end.
            if (logicLengthX < 1)
            {
                returnResult = logicLengthX;
            }
            else if(logicLengthX <= 10)
            {
                returnResult = 1;
            }
            else if (logicLengthX <= 100)
            {
                returnResult = 10;
            }
            else if (logicLengthX > 100 && logicLengthX <= 200)
            {
                returnResult = 20;
            }
            else if (logicLengthX > 200 && logicLengthX <= 500)
            {
                returnResult = 50;
            }
            else if (logicLengthX > 500 && logicLengthX <= 1000)
            {
                returnResult = 100;
            }
            else if (logicLengthX > 1000 && logicLengthX <= 2000)
            {
                returnResult = 200;
            }
            else if (logicLengthX > 2000 && logicLengthX <= 5000)
            {
                returnResult = 500;
            }
            else if (logicLengthX > 5000 && logicLengthX <= 10000)
            {
                returnResult = 1000;
            }
            else
            {
                //按10的整数倍计算
                double tempValue = logicLengthX / 10;
                // Beyond 10000 this uses the same one-significant-digit rounding as
                // GetScaleYInterval.
                double beginValue = 1;
                if (tempValue < Int32.MaxValue)
                {
                    double valueX = System.Convert.ToInt32(tempValue);
                    while (valueX > 10)
                    {
                        valueX = valueX / 10;
                        beginValue *= 10;
                    }
                    valueX = Math.Ceiling(valueX);

                    returnResult = valueX * beginValue;
                }
                else
                {
                    returnResult = Int32.MaxValue;
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Maps a coordinate unit to its short label; units not listed give an empty string, which
        /// Make treats as no suffix.
        /// </summary>
        private string GetUnitString(Unit unit)
        {
            string returnValue = string.Empty;
            switch (unit)
            {
                case Unit.Inch:
                    returnValue = "in";
                    break;
                case Unit.Foot:
                    returnValue = "ft";
                    break;
                case Unit.Yard:
                    returnValue = "yd";
                    break;
                case Unit.Mile:
                    returnValue = "mile";
                    break;
                case Unit.Millimeter:
                    returnValue = "mm";
                    break;
                case Unit.Centimeter:
                    returnValue = "cm";
                    break;
                case Unit.Decimeter:
                    returnValue = "dm";
                    break;
                case Unit.Meter:
                    returnValue = "m";
                    break;
                case Unit.Kilometer:
                    returnValue = "km";
                    break;
                default:
                    break;
            }
            return returnValue;
        }
    }
}
