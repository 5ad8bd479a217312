/*
 * Extends a line so that one of its ends meets a chosen base line. The first left click takes the
 * first selected Line or LineM object as the base line and draws it in red on the tracking layer.
 * Each later click takes the selected object in the active editable layer as the line to extend.
 * Extend picks which end to move from how far along the line the click falls, intersects the
 * extended end segment with every base-line segment, and replaces that end vertex with the nearest
 * qualifying intersection, writing the change through the edit history. The MouseUp hook added in
 * Run is removed, and both held lines disposed, in OnReleaseData.
 */
using System;
using System.Collections.Generic;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Data;
using System.Drawing;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
	/***************************
	 * 线目标延伸
	 ***************************/
	class _CtrlActionLineExtend : _CtrlActionLineEditorBase
	{
		/// <summary>
		/// Tag under which the base line is added to the tracking layer; it is also handed to the
		/// base class as TrackingTag.
		/// </summary>
		private const string g_strExtendLayer = "Extend";
		/// <summary>
		/// m_baseLine is kept across clicks until OnReleaseData; m_desLine lives for one click;
		/// m_desDataset is set by UpdateDesLine and supplies the tolerance and the recordset that
		/// is written.
		/// </summary>
		GeoLine m_baseLine;
		GeoLine m_desLine;
		DatasetVector m_desDataset;
		public _CtrlActionLineExtend()
			: base()
		{
		}

		/// <summary>
		/// 初始化
		/// </summary>
		public _CtrlActionLineExtend(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			m_baseLine = null;
			m_desLine = null;
			m_desDataset = null;
			// Puts the map in Select2 so that each click selects an object for the Extend edit
			// state.
			CurrentEditState = EditStateAction.Extend;
			EditMapAction = Action.Select2;
			TrackingTag = g_strExtendLayer;
		}

		/// <summary>
		/// 点击其他按钮事件
		/// </summary>
		public override void Run()
		{
			try
			{
				FormMap formMap = (Application.ActiveForm as FormMap);
				if (formMap != null)
				{
					Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ControlActionLineExtend_Run);
					base.Run();
					//base.Run();调用之后才会发生编辑状态的变化
					if (formMap.EditState.EditAction == this.CurrentEditState)
					{
						this.UserTip.Text = MapEditorResources.String_LineEditor_SelectBaseLine;
						this.UserTip.StartToShow();
						// MouseUp is hooked only when base.Run left the edit state at Extend;
						// otherwise no click handling is attached.
						formMap.MapControl.MouseUp += new MouseEventHandler(MapControl_MouseUp);
					}
				}
			}
			catch (System.Exception excepiton)
			{
				Application.ActiveApplication.Output.Output(excepiton.StackTrace, InfoType.Exception);
			}
		}

		private void MapControl_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				//为了更符合平时的操作，服装只用左键单击。
				if (e.Button == MouseButtons.Left)
				{
					IFormMap formMap = Application.ActiveForm as IFormMap;
					this.Extend(formMap, e.Location);
				}
			}
			catch
			{ }
		}

		private void Extend(IFormMap formMap, Point point)
		{
			Recordset recordset = null;
			try
			{

				// The base line is chosen only once, so after it is set every click picks another
				// line to extend to the same base.
				if (this.m_baseLine == null)
				{
					ClearTrackingLayer();
					this.m_baseLine = this.UpdateBaseLine(formMap);
				}
				else
				{
					// UpdateDesLine returns null when nothing is selected, the selection is the
					// base line itself, or the line has several parts; the click is then ignored.
					this.m_desLine = UpdateDesLine(formMap);
					if (this.m_desLine == null)
					{
						return;
					}

					Point2Ds baseLinePnts = new Point2Ds();
					Point2Ds desLinePnts = new Point2Ds();

					int baseCount = 0;
					// Parts are flattened into one point list, and baseCount is the total vertex
					// count used to walk the segments.
					for (int i = 0; i < this.m_baseLine.PartCount; i++)
					{
						baseLinePnts.AddRange(m_baseLine[i].ToArray());
						baseCount += m_baseLine[i].Count;
					}

					int desCount = 0;
					for (int i = 0; i < m_desLine.PartCount; i++)
					{
						desLinePnts.AddRange(m_desLine[i].ToArray());
						desCount += m_desLine[i].Count;
					}

					// A line whose first and last vertices are identical has no free end, so it is
					// skipped.
					bool isClosed = false;
					GeoPoint startPoint = new GeoPoint(desLinePnts[0]);
					GeoPoint endPoint = new GeoPoint(desLinePnts[desCount - 1]);
					isClosed = Geometrist.IsIdentical(startPoint, endPoint);
					if (isClosed)
					{
						this.m_desLine.Dispose();
						this.m_desLine = null;
						startPoint.Dispose();
						endPoint.Dispose();
						return;
					}
					else
					{
						startPoint.Dispose();
						endPoint.Dispose();
					}

					/***************************************************
					 * 将基线上的点捕捉到待延伸的线的记录集上最近的点
					 **************************************************/
					Point2D clickPoint = formMap.MapControl.Map.PixelToMap(point);
                    Point2D nearestPnt = Point2D.Empty;
					int nodeIndex = -1;
					// A zero NodeSnap is reset to the dataset defaults before it is used as the
					// snapping distance.
					if (m_desDataset.Tolerance.NodeSnap == 0)
					{
						m_desDataset.Tolerance.SetDefault();
					}

					//获取待延伸线上离点击位置最近的点
					_Toolkit.GetMinDistance(clickPoint, desLinePnts, m_desDataset.Tolerance.NodeSnap, ref nearestPnt, ref nodeIndex);
					//判断起点到捕捉id点的长度
					bool isExtendStartPnt = true;
					// Sums segment lengths from the start to the click point. Example: for a line
					// of length 100 clicked 70 along, exLen 70 is at least 50, so the end vertex
					// is extended instead of the start.
					double exLen = 0;
					for (int i = 0; i < nodeIndex; i++)
					{
						exLen += CompouteTwoPointDistance(desLinePnts[i], desLinePnts[i + 1]);
					}
					exLen += CompouteTwoPointDistance(desLinePnts[nodeIndex], nearestPnt);
					double allLength = m_desLine.Length;
					if (exLen >= allLength / 2)
					{
						isExtendStartPnt = false;
					}

					//获取直线和线要素相交的部分
					Point2Ds interPnts = new Point2Ds();
                    Point2D desInterPnt = Point2D.Empty;
					// Only the terminal segment is extended: indices 0 and 1 for the start, or for
					// desCount 5 indices 3 and 4 for the end.
					int extendStartIndex = 0, extendEndIndex = 1;
					if (!isExtendStartPnt)
					{
						extendStartIndex = desCount - 2;
						extendEndIndex = desCount - 1;
					}
					for (int i = 0; i < baseCount - 1; i++)
					{
						// Zero-length base segments have no direction and are skipped.
						if (baseLinePnts[i] == baseLinePnts[i + 1])
						{
							continue;
						}
						desInterPnt = Geometrist.IntersectLine(baseLinePnts[i], baseLinePnts[i + 1], desLinePnts[extendStartIndex], desLinePnts[extendEndIndex], true);
						if (desInterPnt != Point2D.Empty)
						{
							// Keeps only intersections that IsPointInLineRect places on the base
							// segment under the snap tolerance.
							bool isOnDes = _Toolkit.IsPointInLineRect(desInterPnt, baseLinePnts[i], baseLinePnts[i + 1], m_desDataset.Tolerance.NodeSnap);
							if (isOnDes)
							{
								// Points already lying on the terminal segment are dropped, so
								// only points outside it remain as candidates.
								if (!Geometrist.IsPointOnLine(desInterPnt, desLinePnts[extendStartIndex], desLinePnts[extendEndIndex], false))
								{
									interPnts.Add(desInterPnt);
								}
							}

						}
					}


					// No candidate means the line cannot reach the base, and the click ends
					// without editing.
					if (interPnts.Count == 0)
					{
						m_desLine.Dispose();
						m_desLine = null;
						return;
					}
					// minDis starts very large so the first qualifying distance replaces it;
					// minisIndex of -1 means no candidate was chosen.
					double minDis = 1E20;
					int minisIndex = -1;
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ControlActionLineExtend_Run);
					if (isExtendStartPnt)
					{
						double disStart = 0;
						double disEnd = 0;
						for (int i = 0; i < interPnts.Count; i++)
						{
							disStart = CompouteTwoPointDistance(desLinePnts[extendStartIndex], interPnts[i]);
							disEnd = CompouteTwoPointDistance(desLinePnts[extendEndIndex], interPnts[i]);
							// A candidate must lie nearer vertex 0 than vertex 1. Example: vertex
							// 0 at x=10, vertex 1 at x=20; a candidate at x=4 (6 vs 16) qualifies,
							// while one at x=30 (20 vs 10) is rejected.
							if (disStart < disEnd && minDis > disStart)
							{
								minDis = disStart;
								minisIndex = i;
							}
						}
						if (minisIndex != -1)
						{
							desLinePnts[extendStartIndex] = interPnts[minisIndex];
						}
					}
					else
					{
						double disStart = 0;
						double disEnd = 0;
						for (int i = 0; i < interPnts.Count; i++)
						{
							disStart = CompouteTwoPointDistance(desLinePnts[extendStartIndex], interPnts[i]);
							disEnd = CompouteTwoPointDistance(desLinePnts[extendEndIndex], interPnts[i]);
							// Mirror of the start case: the candidate must lie nearer the last
							// vertex, and the closest such one wins.
							if (disStart > disEnd && minDis > disEnd)
							{
								minDis = disEnd;
								minisIndex = i;
							}
						}
						if (minisIndex != -1)
						{
							desLinePnts[extendEndIndex] = interPnts[minisIndex];
						}
					}

					if (minisIndex != -1)
					{
						// Rebuilt from the flattened list, which holds one part because multipart
						// lines were rejected earlier.
						GeoLine geoLine = new GeoLine(desLinePnts);
						recordset = m_desDataset.GetRecordset(false, CursorType.Dynamic);
						recordset.MoveFirst();
						// The record is found by ID in a dynamic recordset over the whole dataset.
						recordset.SeekID(m_desLine.ID);

						// 将修改的对象加入编辑历史记录
						formMap.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
						recordset.Edit();
						recordset.SetGeometry(geoLine);
						recordset.Update();
						geoLine.Dispose();
						formMap.MapControl.Map.Refresh();
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ControlActionLineExtend_Run);
					}
					else
					{
						Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ControlActionLineExtend_Run);
					}
					// The line to extend is released after every attempt, while the base line is
					// kept for the next click.
					m_desLine.Dispose();
					m_desLine = null;
				}
			}
			catch (System.Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.ControlActionLineExtend_Run);
			}

			// The recordset is released after the try block whatever the outcome.
			CommonToolkit.ReleaseRecordset(ref recordset);
		}

		/// <summary>
		/// 计算两点之间的距离
		/// </summary>
		/// <param name="pntStart"></param>
		/// <param name="pntEnd"></param>
		/// <returns></returns>
		private double CompouteTwoPointDistance(Point2D pntStart, Point2D pntEnd)
		{
			// Plain Euclidean distance; for example, (0,0) to (3,4) gives 5.
			double distance = -1;
			double llag = pntStart.X - pntEnd.X;
			double lltg = pntStart.Y - pntEnd.Y;
			distance = Math.Sqrt(llag * llag + lltg * lltg);
			return distance;
		}

		private GeoLine UpdateBaseLine(IFormMap formMap)
		{
			GeoLine geoLine = null;
			Recordset recordset = null;
			try
			{

				List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
				foreach (Layer layer in layers)
				{
					if (layer.Selection.Count > 0 && layer.Dataset != null)
					{
						// Only Line and LineM datasets can supply the base line; CAD layers are
						// passed over.
						if (layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.LineM)
						{
							recordset = layer.Selection.ToRecordset();
							if (recordset != null)
							{
								while (!recordset.IsEOF && geoLine == null)
								{
									geoLine = recordset.GetGeometry() as GeoLine;
									// Clearing the layer's selection once the base is read leaves
									// the next click free to select the line to extend.
									layer.Selection.Clear();
									recordset.MoveNext();
								}
								recordset.Dispose();
							}
							if (geoLine != null)
							{
								break;
							}
						}
					}
				}
				if (geoLine != null)
				{
					// The red 0.6-width style marks the base line on the tracking layer under
					// g_strExtendLayer, which ClearTrackingLayer removes on the next base pick.
					GeoStyle geoStyle = new GeoStyle();
					geoStyle.LineWidth = 0.6;
					geoStyle.LineColor = Color.Red;
					geoLine.Style = geoStyle;
					//添加TrackingLayer
					formMap.MapControl.Map.TrackingLayer.Add(geoLine, g_strExtendLayer);
					formMap.MapControl.Map.RefreshTrackingLayer();
					this.UserTip.Text = MapEditorResources.String_LineEditor_SelectExtendLine;
				}
			}
			catch
			{ }

			CommonToolkit.ReleaseRecordset(ref recordset);
			return geoLine;
		}

		private GeoLine UpdateDesLine(IFormMap formMap)
		{
			GeoLine geoLine = null;
			Recordset recordset = null;
			try
			{
				formMap.MapControl.Map.FindSelection(true);
				// The line to extend must be selected in the active editable layer; the first
				// GeoLine in that selection is used.
				recordset = formMap.MapControl.ActiveEditableLayer.Selection.ToRecordset();
				if (recordset != null)
				{
					this.m_desDataset = recordset.Dataset;
					while (!recordset.IsEOF && geoLine == null)
					{
						geoLine = recordset.GetGeometry() as GeoLine;
						recordset.MoveNext();
					}
				}
				// Rejects the base line itself by ID, and reports and releases a multipart line.
				if (geoLine != null && geoLine.ID != m_baseLine.ID)
				{
					if (geoLine.PartCount > 1)
					{
						Application.ActiveApplication.Output.Output(MapEditorResources.String_LineEditor_SelectExtendLine_ERROR);
						CommonToolkit.ReleaseGeometry(ref geoLine);
					}
				}
				else
				{
					CommonToolkit.ReleaseGeometry(ref geoLine);
				}
			}
			catch
			{ }

			CommonToolkit.ReleaseRecordset(ref recordset);
			return geoLine;
		}

		/// <summary>
		/// Unhooks MouseUp from the active map control and disposes both lines, so the next run
		/// starts by picking a base line again.
		/// </summary>
		protected override void OnReleaseData()
		{
			try
			{
				IFormMap formMap = Application.ActiveForm as IFormMap;
				formMap.MapControl.MouseUp -= new MouseEventHandler(MapControl_MouseUp);

				if (this.m_baseLine != null)
				{
					this.m_baseLine.Dispose();
					this.m_baseLine = null;
				}
				if (this.m_desLine != null)
				{
					this.m_desLine.Dispose();
					this.m_desLine = null;
				}
			}
			catch
			{ }
		}
	}
}
