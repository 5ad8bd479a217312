/*
 * Supplies the helpers behind the bind group's event handlers. These draw and hide the shared
 * cursor on each window's tracking layer and decide whether an event came from the active window.
 * They also convert between map view width and globe camera altitude, push view extents from maps
 * to scenes and back, and write, clear and read selections. View sync shares two pieces of state:
 * m_beforeCamera records the last camera applied, so that SceneViewChange can tell real camera
 * changes, and m_translatePoints is a scratch point list reused for coordinate conversions. The
 * cursor helpers keep one cursor geometry per window in the class's cache dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using Point = System.Drawing.Point;

namespace SuperMap.Desktop
{
	internal partial class BindGroup : IBindGroup
	{
		/// <summary>
		/// 显示二维窗口绑定组的光标
		/// </summary>
		/// <param name="formMap">当前操作的二维窗口</param>
		/// <param name="mapLocation">当前操作窗口的鼠标位置</param>
		private void ShowFormMapCursor(IFormMap formMap, Point2D mapLocation)
		{
			// Any old cursor is removed first, so a location outside the current view leaves this
			// map with no cursor.
			try
			{
				formMap.MapControl.Map.TrackingLayer.Remove(TrackingLayerCursorTag);

				if (formMap.MapControl.Map.ViewBounds.Contains(mapLocation))
				{
					GeoPoint geoPoint = null;
					// One GeoPoint is cached per map window and moved on later calls;
					// MapCursorStyle is applied only when that point is first created.
					if (m_formMapCursorGeoPoints.ContainsKey(formMap))
					{
						geoPoint = m_formMapCursorGeoPoints[formMap];
					}
					else
					{
					    GeoPoint point = new GeoPoint(mapLocation);
					    point.Style = this.MapCursorStyle;
					    geoPoint = point;
						m_formMapCursorGeoPoints[formMap] = geoPoint;
					}

					geoPoint.X = mapLocation.X;
					geoPoint.Y = mapLocation.Y;

					formMap.MapControl.Map.TrackingLayer.Add(geoPoint, TrackingLayerCursorTag);
				}

				// The tracking layer is refreshed in both cases, so a removed cursor also
				// disappears from the screen.
				formMap.MapControl.Map.RefreshTrackingLayer();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 隐藏指定二维窗口中的绑定组光标
		/// </summary>
		/// <param name="formMap">指定的二维窗口</param>
		private void HideFormMapCursor(IFormMap formMap)
		{
			try
			{
				if (formMap != null)
				{
					formMap.MapControl.Map.TrackingLayer.Remove(TrackingLayerCursorTag);
					formMap.MapControl.Map.RefreshTrackingLayer();
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 显示三维窗口中的绑定组的光标
		/// </summary>
		/// <param name="formScene">三维窗口</param>
		/// <param name="sceneLocation">游标对于三维窗口的三维位置</param>
		private void ShowFormSceneCursor(IFormScene formScene, Point3D sceneLocation)
		{
			try
			{
				// The previous cursor is found by its tag and removed by index before the cached
				// point is added again.
				int findIndex = formScene.SceneControl.Scene.TrackingLayer.IndexOf(TrackingLayerCursorTag);
				if (findIndex >= 0)
				{
					formScene.SceneControl.Scene.TrackingLayer.Remove(findIndex);
				}

				GeoPoint3D geoPoint = null;
				// A cached point is moved in X, Y and Z, while a new one is created at the
				// location and given SceneCursorStyle.
				if (m_formSceneCursorGeoPoint3Ds.ContainsKey(formScene))
				{
					geoPoint = m_formSceneCursorGeoPoint3Ds[formScene];
					geoPoint.X = sceneLocation.X;
					geoPoint.Y = sceneLocation.Y;
					geoPoint.Z = sceneLocation.Z;
				}
				else
				{
					GeoPoint3D pointTemp = new GeoPoint3D(sceneLocation.X, sceneLocation.Y, sceneLocation.Z);
					pointTemp.Style3D = this.SceneCursorStyle;
					geoPoint = pointTemp;
					m_formSceneCursorGeoPoint3Ds[formScene] = geoPoint;
				}
				formScene.SceneControl.Scene.TrackingLayer.Add(geoPoint, TrackingLayerCursorTag);

				formScene.SceneControl.Refresh();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 显示三维窗口中的绑定组的光标
		/// </summary>
		/// <param name="formScene">三维窗口</param>
		/// <param name="sceneLocation">游标对于三维窗口的二维位置</param>
		private void ShowFormSceneCursor(IFormScene formScene, Point2D sceneLocation)
		{
			try
			{
				int findIndex = formScene.SceneControl.Scene.TrackingLayer.IndexOf(TrackingLayerCursorTag);
				if (findIndex >= 0)
				{
					formScene.SceneControl.Scene.TrackingLayer.Remove(findIndex);
				}

				GeoPoint3D geoPoint = null;
				// With 2D input, a reused point keeps the Z it had from earlier calls, while a
				// newly created point starts at Z = 0.
				if (m_formSceneCursorGeoPoint3Ds.ContainsKey(formScene))
				{
					geoPoint = m_formSceneCursorGeoPoint3Ds[formScene];
					geoPoint.X = sceneLocation.X;
					geoPoint.Y = sceneLocation.Y;
				}
				else
				{
					GeoPoint3D pointTemp = new GeoPoint3D(sceneLocation.X, sceneLocation.Y, 0);
					pointTemp.Style3D = this.SceneCursorStyle;
					geoPoint = pointTemp;
					m_formSceneCursorGeoPoint3Ds[formScene] = geoPoint;
				}
				formScene.SceneControl.Scene.TrackingLayer.Add(geoPoint, TrackingLayerCursorTag);

				formScene.SceneControl.Refresh();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 隐藏指定三维窗口的光标
		/// </summary>
		/// <param name="formScene">指定的三维窗口</param>
		private void HideFormSceneCursor(IFormScene formScene)
		{
			try
			{
				if (formScene != null)
				{
					int findIndex = formScene.SceneControl.Scene.TrackingLayer.IndexOf(TrackingLayerCursorTag);
					// The scene is refreshed only when there was a cursor to remove.
					if (findIndex >= 0)
					{
						formScene.SceneControl.Scene.TrackingLayer.Remove(findIndex);
						formScene.SceneControl.Refresh();
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 隐藏绑定组中所有窗口的光标
		/// </summary>
		private void HideAllFormCursor()
		{
			foreach (IFormMap formMap in m_formMaplist)
			{
				HideFormMapCursor(formMap);
			}

			foreach (IFormScene formScene in m_formSceneList)
			{
				HideFormSceneCursor(formScene);
			}
		}

		/// <summary>
		/// 当组中只存在一个窗口时,将自动移除当前窗口
		/// </summary>
		private void AutoRemoveLastForm()
		{
			// Dissolves a group reduced to one window. Only the map, scene and tabular lists are
			// counted, so a super tabular form is neither counted nor removed here. Remove calls
			// this method again after removing the last form; the count is then 0 and the
			// recursion stops. Example: a group of one map and one scene loses the scene, so the
			// map is removed too and the group reaches Count 0.
			try
			{
				int m_formMaplistCount = m_formMaplist.Count;
				int m_formSceneListCount = m_formSceneList.Count;
				int m_formTabularListCount = m_formTabularList.Count;
				if (m_formMaplistCount + m_formSceneListCount + m_formTabularListCount == 1)
				{
					IForm otherForm = null;
					if (m_formMaplistCount == 1)
					{
						otherForm = m_formMaplist[0];
					}
					else if (m_formSceneListCount == 1)
					{
						otherForm = m_formSceneList[0];
					}
					else
					{
						otherForm = m_formTabularList[0];
					}
					Remove(otherForm);
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 根据视野范围的大小,求得对应的海拔高度,此时地球的倾角(也就是Camera的Tilt)为0度.
		/// 注意：只支持计算EYE_HEAD模式(平视)下的海拔高度
		/// </summary>
		private double CalculateAltitudeFromBounds(Rectangle2D bounds, double tilt)
		{
			// Widths are in degrees and the result is in EarthRadius units. Between 120 and 220
			// the result is R*w/60 - R, so w = 150 gives 1.5R. From 220 upwards it is R*w/160 - R,
			// so w = 240 gives 0.5R. A width of exactly 0 leaves the altitude at R.
			double altitude = EarthRadius;

			//当宽度大于120度的时候,认为是全球视角
			if (bounds.Width >= 120 && bounds.Width < 220)
			{
				double boundsWidth = bounds.Width;
				altitude = ((EarthRadius * boundsWidth) / 60) - EarthRadius;
			}
			//当宽度大于220度的时候,认为是地球背面视角
			else if (bounds.Width >= 220)
			{
				double boundsWidth = bounds.Width;
				altitude = ((EarthRadius * boundsWidth) / 160) - EarthRadius;
			}
			else if (bounds.Width != 0)
			{
				// Small widths use sphere geometry. Half the width, in radians, is the angle at
				// the centre; bc is the half-chord, ab = R*cos(angle) is the distance from the
				// centre to the chord, and pc is the eye distance at which bc is seen at π/6.
				// Example: w = 60 gives bc = 0.5R, ab = pc ≈ 0.866R, and an altitude ≈ 0.732R,
				// about 4.67e6.
				double angle = Math.Abs(bounds.Width) / 2 / 180 * 3.1415926;

				double bc = Math.Sin(angle) * EarthRadius;
				double ab = bc / Math.Tan(angle);

				double pc = bc / Math.Tan(3.1415926 / 6);
				altitude = ab + pc - EarthRadius;
			}

			//此时的Camera的Tilt不等于0时,通过下面的公式进行转化
			if (tilt > 0)
			{
				// A positive tilt scales the altitude by cos(tilt), so a tilt of 60 halves it;
				// CalculateSizeFromAltitude divides by the same factor.
				altitude *= Math.Cos(tilt * Math.PI / 180);
			}

			return altitude;
		}

		/// <summary>
		/// 通过求得的海拔高度求取对应的视野范围
		/// </summary>
		/// <returns></returns>
		private Size2D CalculateSizeFromAltitude(double altitude, double tilt)
		{
			// Turns an altitude back into a square view size in degrees, after first undoing the
			// tilt. At or above R the width grows linearly as 120 * ((h + R) / 2) / R, so h = R
			// gives 120 and h = 3R gives 240.
			double calculateAltitude = altitude;
			//当Camera的Tilt不等于0时,进行下面的转换
			if (tilt > 0)
			{
				calculateAltitude = altitude / Math.Cos(tilt * Math.PI / 180);
			}


			Size2D width = new Size2D(0, 0);
			//注意:当海拔高度大于地球半径时，按整个地球的宽度为120度进行换算
			if (calculateAltitude >= EarthRadius)
			{
				double avgRadius = (calculateAltitude + EarthRadius) / 2;
				double lon = 120 * avgRadius / EarthRadius;
				double lat = 120 * avgRadius / EarthRadius;
				width = new Size2D(lon, lat);
			}
			else
			{
				// Below R, the quadratic a*x^2 + b*x + r = 0 is solved for x, the cosine of the
				// half-width angle, taking the larger root. Example: h ≈ 0.732R gives r = 0, x ≈
				// 0.866 and acos ≈ π/6, so the width is 60 degrees, matching
				// CalculateAltitudeFromBounds for that case.
				double c = Math.Tan(3.1415926 / 6);
				double a = (Math.Pow(c, 2) + 1) * Math.Pow(EarthRadius, 2);
				double b = -2 * (EarthRadius + calculateAltitude) * EarthRadius * Math.Pow(c, 2);
				double r = Math.Pow(c, 2) * Math.Pow(EarthRadius + calculateAltitude, 2) - Math.Pow(EarthRadius, 2);


				double tmpCosValue = (-b + Math.Sqrt(Math.Pow(b, 2) - 4 * a * r)) / 2 / a;

				double tmpAngleWidth = Math.Acos(tmpCosValue);
				double tmpWidth = 2 * tmpAngleWidth * EarthRadius;
				double width2 = tmpWidth / 3.1415926 / EarthRadius * 180;

				width = new Size2D(width2, width2);
			}


			return width;
		}

		/// <summary>
		/// 判断当前操作的组件是否在绑定组中,防止消息死循环
		/// </summary>
		/// <param name="sender">操作的组件</param>
		/// <returns>判断的结果</returns>
		private bool IsWorkedControl(object sender)
		{
			// Returns true only when sender belongs to the active form: its Map or MapControl, its
			// Scene, SceneControl or scene Timer, its TabularControl or its SuperTabular. The
			// handlers use this to act on the user's own window only, so updates they make in the
			// other windows, which raise the same events, are not sent round the group again. Any
			// exception gives false.
			bool isWorked = false;

			try
			{
				IForm activeForm = Application.ActiveForm;
				if (activeForm is IFormMap)
				{
					if (sender is Map && object.ReferenceEquals(sender, (activeForm as IFormMap).MapControl.Map))
					{
						isWorked = true;
					}
					else if ((sender is MapControl) && object.ReferenceEquals(sender, (activeForm as IFormMap).MapControl))
					{
						isWorked = true;
					}
				}
				else if (activeForm is IFormScene)
				{
					if (sender is Scene && object.ReferenceEquals(sender, (activeForm as IFormScene).SceneControl.Scene))
					{
						isWorked = true;
					}
					else if (sender is SceneControl && object.ReferenceEquals(sender, (activeForm as IFormScene).SceneControl))
					{
						isWorked = true;
					}
					else if (sender is System.Windows.Forms.Timer && object.ReferenceEquals(sender, (activeForm as IFormScene).SceneControl.Scene.Timer))
					{
						isWorked = true;
					}
				}
				else if (activeForm is IFormTabular)
				{
					if (object.ReferenceEquals(sender as TabularControl, (activeForm as IFormTabular).TabularControl))
					{
						isWorked = true;
					}
				}
				else if (activeForm is IFormSuperTabular && object.ReferenceEquals(sender as SuperTabular, (activeForm as IFormSuperTabular).SuperTabular))
				{
					isWorked = true;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}

			return isWorked;
		}

		/// <summary>
		/// 添加绑定组图片在窗口的中央
		/// </summary>
		/// <param name="form">窗口</param>
		private void AddGroupImage(Form form)
		{
			try
			{
				// The picture box shows the group Image at the form's top-left corner, sized to
				// the image and brought above the other controls, and box_MouseDown and
				// box_MouseUp forward its mouse events. It is kept in m_pictureBoxList so the
				// Image setter can swap the picture in every window.
				PictureBox box = new PictureBox();
				box.BackColor = System.Drawing.Color.Transparent;
				box.SizeMode = PictureBoxSizeMode.AutoSize;
				box.Location = new Point(0, 0);
				box.Size = new Size(0, 0);
				form.Controls.Add(box);
				box.BringToFront();
				box.MouseDown += new MouseEventHandler(box_MouseDown);
				box.MouseUp += new MouseEventHandler(box_MouseUp);
				m_pictureBoxList.Add(box);

				box.Image = this.Image;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 二维窗口视野大小发生变化时,将同步到相同的二维窗口和三维窗口
		/// </summary>
		/// <param name="sender">发生视野变化的二维窗口</param>
		private void MapViewChange(object sender)
		{
			try
			{
				// map.ViewBounds gives a struct copy; each target converts it afresh from the
				// source map's bounds, so converted values do not carry over to the next target.
				Map map = sender as Map;
				Rectangle2D viewBounds = map.ViewBounds;

				//修改二维窗口视野范围
				foreach (IFormMap mapTemp in m_formMaplist)
				{
					// Maps whose centre and scale already match within Toolkit.IsZero are skipped.
					// The source map matches itself exactly, so it is never rewritten.
					Point2D centerTemp = mapTemp.MapControl.Map.Center;
					if (SuperMap.Data.Toolkit.IsZero(centerTemp.X - map.Center.X) && SuperMap.Data.Toolkit.IsZero(centerTemp.Y - map.Center.Y) && SuperMap.Data.Toolkit.IsZero(mapTemp.MapControl.Map.Scale - map.Scale))
					{
						continue;
					}

					//左下角转换
					viewBounds = map.ViewBounds;
					// The lower-left and upper-right corners are converted from the source map's
					// projection to the target's by geocentric translation and written back into
					// the copied bounds.
					m_translatePoints.Clear();
					m_translatePoints.Add(new Point2D(viewBounds.Left, viewBounds.Bottom));
					m_translatePoints.Add(new Point2D(viewBounds.Right, viewBounds.Top));
					CoordSysTranslator.Convert(m_translatePoints, map.PrjCoordSys, mapTemp.MapControl.Map.PrjCoordSys, CoordSysTransParameter, CoordSysTransMethod.MTH_GEOCENTRIC_TRANSLATION);
					viewBounds.Left = m_translatePoints[0].X;
					viewBounds.Bottom = m_translatePoints[0].Y;
					viewBounds.Right = m_translatePoints[1].X;
					viewBounds.Top = m_translatePoints[1].Y;

					mapTemp.MapControl.Map.ViewBounds = viewBounds;
					mapTemp.MapControl.Map.Refresh();
				}

				if (m_formSceneList.Count > 0)
				{
					//修改三维窗口的视点
					foreach (var formScene in m_formSceneList)
					{
						// Planar scenes are fitted to the source map's bounds with EnsureVisible.
						// The resulting camera is stored in m_beforeCamera, so SceneViewChange
						// sees no change from it.
						if (formScene.SceneControl.Scene.Type != SceneType.Globe)
						{
							//使用EnsureVisible(map.ViewBounds, 1)设置后会导致三维方向变化，因为不需要求得弧度值，直接可以求得，所以说直接使用设置
							formScene.SceneControl.Scene.EnsureVisible(map.ViewBounds, 0);

							m_beforeCamera = formScene.SceneControl.Scene.Camera;
							formScene.SceneControl.Scene.Refresh();
						}
						else
						{
							// Globe scenes get a camera computed from the map. The starting camera
							// is read from the first scene in the list, and the map centre and
							// corners are inverse-projected to longitude/latitude when the map is
							// projected. The altitude then comes from CalculateAltitudeFromBounds.
							Camera initCamera = m_formSceneList[0].SceneControl.Scene.Camera;
							m_beforeCamera = initCamera;

							PrjCoordSys mapPrjCoordSys = map.PrjCoordSys;
							viewBounds = map.ViewBounds;

							Point2D mapCenter = map.Center;
							if (mapPrjCoordSys.Type != PrjCoordSysType.NonEarth && mapPrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude)
							{
								m_translatePoints.Clear();
								m_translatePoints.Add(mapCenter);

								m_translatePoints.Add(new Point2D(viewBounds.Left, viewBounds.Bottom));
								m_translatePoints.Add(new Point2D(viewBounds.Right, viewBounds.Top));

								//从投影坐标系到地理坐标系
								if (CoordSysTranslator.Inverse(m_translatePoints, mapPrjCoordSys))
								{
									mapCenter.X = m_translatePoints[0].X;
									mapCenter.Y = m_translatePoints[0].Y;

									// A converted coordinate of exactly 0 is replaced by the world
									// edge (-180, -90, 180 or 90), which widens the bounds to the
									// full range on that side.
									viewBounds.Left = (m_translatePoints[1].X != 0) ? m_translatePoints[1].X : -180;
									viewBounds.Bottom = (m_translatePoints[1].Y != 0) ? m_translatePoints[1].Y : -90;
									viewBounds.Right = (m_translatePoints[2].X != 0) ? m_translatePoints[2].X : 180;
									viewBounds.Top = (m_translatePoints[2].Y != 0) ? m_translatePoints[2].Y : 90;
								}
							}

							//设置相机的属性
							initCamera.Longitude = mapCenter.X;
							initCamera.Latitude = mapCenter.Y;

							double initHeight = CalculateAltitudeFromBounds(viewBounds, initCamera.Tilt);

							// A negative computed altitude leaves the camera's previous altitude
							// in place.
							if (initHeight >= 0)
							{
								initCamera.Altitude = initHeight;
							}

							// The map's rotation angle becomes the camera heading.
							initCamera.Heading = map.Angle;


							m_beforeCamera = initCamera;
							formScene.SceneControl.Scene.Camera = initCamera;
						}
					}
				}
			}
			catch
			{
				//忽略当前的异常,主要是地理坐标的投影类型不能与视野范围中进行的投影变化
			}
		}

		/// <summary>
		/// 把记录集中的记录逐个求取子传入的空间坐标系下的图片,通过计算他们的空间范围的并集进行空间变化
		/// </summary>
		/// <param name="recordset">获取的记录集</param>
		/// <param name="prjCoordSys">空间的坐标系</param>
		/// <param name="rectangle">求取的</param>
		private void UnionRectangle(Recordset recordset, PrjCoordSys prjCoordSys, ref Rectangle2D rectangle)
		{
			// Grows rectangle to cover the bounds of every geometry in the recordset, starting
			// from the first record. An empty rectangle is replaced by the first bounds and later
			// ones are unioned in; an empty recordset leaves rectangle as it was. With a
			// projection, each geometry's corners are first converted from the dataset's
			// projection with a fresh parameter; without one, the bounds stay in dataset
			// coordinates.
			recordset.MoveFirst();

			if (null != prjCoordSys)
			{
				while (!recordset.IsEOF)
				{
					Geometry geoObjectTemp = recordset.GetGeometry();
					if (null != geoObjectTemp)
					{
						using (CoordSysTransParameter param = new CoordSysTransParameter())
						{
							Point2Ds geoPoint2Ds = new Point2Ds(new Point2D[] { new Point2D(geoObjectTemp.Bounds.Left, geoObjectTemp.Bounds.Bottom), new Point2D(geoObjectTemp.Bounds.Right, geoObjectTemp.Bounds.Top) });
							CoordSysTranslator.Convert(geoPoint2Ds, recordset.Dataset.PrjCoordSys, prjCoordSys, param, CoordSysTransMethod.MTH_COORDINATE_FRAME);

							if (rectangle == Rectangle2D.Empty)
							{
								rectangle = new Rectangle2D(geoPoint2Ds[0], geoPoint2Ds[1]);
							}
							else
							{
								rectangle.Union(new Rectangle2D(geoPoint2Ds[0], geoPoint2Ds[1]));
							}
						}

						// Each geometry read from the recordset is disposed once its bounds have
						// been used.
						geoObjectTemp.Dispose();
					}

					recordset.MoveNext();
				}
			}
			else
			{
				while (!recordset.IsEOF)
				{
					Geometry geoObjectTemp = recordset.GetGeometry();
					if (null != geoObjectTemp)
					{
						if (rectangle == Rectangle2D.Empty)
						{
							rectangle = geoObjectTemp.Bounds;
						}
						else
						{
							rectangle.Union(geoObjectTemp.Bounds);
						}

						geoObjectTemp.Dispose();
					}

					recordset.MoveNext();
				}
			}
		}

		/// <summary>
		/// 未知转换为已知,在三维窗口中发生变化后执行的方法,同步视图到二维窗口和其他的三维窗口
		/// </summary>
		/// <param name="sceneControl"></param>
		private void SceneViewChange(SceneControl sceneControl)
		{
			// Runs only for the active scene, and only when its camera differs from
			// m_beforeCamera. The stored camera is updated before syncing, so later calls with an
			// unchanged view, such as repeated timer ticks, do nothing.
			try
			{
				if (IsWorkedControl(sceneControl))
				{
					bool change = false;
					change = sceneControl.Scene.Camera != m_beforeCamera;
					m_beforeCamera = sceneControl.Scene.Camera;
					if (change)
					{
						// The maps are synced first from the new camera, and then each other scene
						// according to its type.
						SceneViewChange(this.m_beforeCamera, sceneControl.Scene.Type);

						foreach (IFormScene formScene in m_formSceneList)
						{
							if (object.ReferenceEquals(sceneControl, formScene.SceneControl))
							{
								continue;
							}

							// Globe source, planar target: a rectangle in degrees is built from
							// the camera position, sized from its altitude and tilt. It is
							// forward-projected into the projection of the target's first dataset
							// or map layer and then shown with EnsureVisible.
							if (sceneControl.Scene.Type == SceneType.Globe && formScene.SceneControl.Scene.Type != SceneType.Globe)
							{
								double initLongitude = sceneControl.Scene.Camera.Longitude;
								double initLatitude = sceneControl.Scene.Camera.Latitude;
								double initHeight = sceneControl.Scene.Camera.Altitude;
								double initTile = sceneControl.Scene.Camera.Tilt;
								Size2D initWidth = CalculateSizeFromAltitude(initHeight, initTile);
								Rectangle2D initBounds = new Rectangle2D(new Point2D(initLongitude, initLatitude), initWidth);
								// A default PrjCoordSys is used when the target scene has no
								// dataset or map layer to take a projection from.
								PrjCoordSys prjCoordSys = new PrjCoordSys();
								foreach (Layer3D layer3d in formScene.SceneControl.Scene.Layers)
								{
									if (layer3d.Type == Layer3DType.Dataset)
									{
										prjCoordSys = (layer3d as Layer3DDataset).Dataset.PrjCoordSys;
										break;
									}
									else if (layer3d.Type == Layer3DType.Map)
									{
										prjCoordSys = (layer3d as Layer3DMap).Map.PrjCoordSys;
										break;
									}
								}

								Point2Ds geoPoint2Ds = new Point2Ds();
								geoPoint2Ds.Add(new Point2D(initBounds.Left, initBounds.Bottom));
								geoPoint2Ds.Add(new Point2D(initBounds.Right, initBounds.Top));

								if (prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && prjCoordSys.Projection != null && prjCoordSys.Projection.Type != ProjectionType.PRJ_NONPROJECTION)
								{
									CoordSysTranslator.Forward(geoPoint2Ds, prjCoordSys);
								}

								formScene.SceneControl.Scene.EnsureVisible(new Rectangle2D(geoPoint2Ds[0], geoPoint2Ds[1]), 0);
							}
							else if (sceneControl.Scene.Type != SceneType.Globe && formScene.SceneControl.Scene.Type == SceneType.Globe)
							{
								// Planar source, globe target: the source camera position is
								// inverse-projected to longitude/latitude with the projection of
								// the source scene's first layer, and the target keeps its own
								// altitude.
								PrjCoordSys prjCoordSys = null;
								foreach (Layer3D layer3d in sceneControl.Scene.Layers)
								{
									if (layer3d.Type == Layer3DType.Dataset)
									{
										prjCoordSys = (layer3d as Layer3DDataset).Dataset.PrjCoordSys;
										break;
									}
									else if (layer3d.Type == Layer3DType.Map)
									{
										prjCoordSys = (layer3d as Layer3DMap).Map.PrjCoordSys;
										break;
									}
								}

								Camera initCamera = formScene.SceneControl.Scene.Camera;

								Point2Ds geoPoint2Ds = new Point2Ds();
								geoPoint2Ds.Add(new Point2D(sceneControl.Scene.Camera.Longitude, sceneControl.Scene.Camera.Latitude));

								if (prjCoordSys != null && prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && prjCoordSys.Projection != null && prjCoordSys.Projection.Type != ProjectionType.PRJ_NONPROJECTION)
								{
									CoordSysTranslator.Inverse(geoPoint2Ds, prjCoordSys);
								}

								initCamera.Longitude = geoPoint2Ds[0].X;
								initCamera.Latitude = geoPoint2Ds[0].Y;
								initCamera.Altitude = formScene.SceneControl.Scene.Camera.Altitude;

								formScene.SceneControl.Scene.Camera = initCamera;
								formScene.SceneControl.Scene.Refresh();
							}
							else
							{
								// Scenes of the same type: the camera is copied as it is.
								formScene.SceneControl.Scene.Camera = sceneControl.Scene.Camera;
								formScene.SceneControl.Scene.Refresh();
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 已知转换未知,三维窗口同步到其他三维窗口和二维窗口的方法
		/// </summary>
		/// <param name="scene"></param>
		private void SceneViewChange(Scene scene)
		{
			// Used for Flown: pushes the scene's camera to the maps, then copies it unchanged to
			// every other scene, whatever that scene's type.
			try
			{
				//同步三维窗口的Camera到二维窗口中
				SceneViewChange(scene.Camera, scene.Type);

				//同步三维窗口的Camera到三维窗口中
				foreach (IFormScene formScene in m_formSceneList)
				{
					if (formScene.SceneControl.Scene != scene)
					{
						formScene.SceneControl.Scene.Camera = scene.Camera;
						formScene.SceneControl.Scene.Refresh();
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 已知视野的大小转换为未知,三维窗口中视野发生变化时,同步二维窗口的方法
		/// </summary>
		/// <param name="camera">三维窗口中的视野</param>
		/// <param name="sceneType">plotscene or globe</param>
		private void SceneViewChange(Camera camera, SceneType sceneType)
		{
			try
			{
				// Turns a camera into map view bounds: a square size in degrees is computed by
				// CalculateSizeFromAltitude around the camera position, and is then converted for
				// each map into that map's coordinates.
				if (m_formMaplist.Count > 0)
				{
					Point2D initLocation = new Point2D(camera.Longitude, camera.Latitude);
					Size2D initSize = CalculateSizeFromAltitude(camera.Altitude, camera.Tilt);
					Rectangle2D viewBounds = new Rectangle2D(initLocation, initSize);

					foreach (var map in m_formMaplist)
					{
						Rectangle2D target = viewBounds;

						PrjCoordSys mapPrjCoordSys = map.MapControl.Map.PrjCoordSys;

						// Only projected maps need conversion. For a planar source scene, the
						// camera position is first inverse-projected with the map's projection.
						// The rectangle is then rebuilt in degrees and its corners
						// forward-projected.
						if (mapPrjCoordSys.Type != PrjCoordSysType.NonEarth && mapPrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && mapPrjCoordSys.Projection != null)
						{
							// 获得视图中心
							if (sceneType != SceneType.Globe)
							{
								Point2Ds centerPoint2Ds = new Point2Ds(new Point2D[] { initLocation });
								CoordSysTranslator.Inverse(centerPoint2Ds, mapPrjCoordSys);
								initLocation = centerPoint2Ds[0];
							}

							Rectangle2D initBounds = new Rectangle2D(initLocation, initSize);

							//从地理坐标系到投影坐标系
							Point2Ds geoPoint2Ds2 = new Point2Ds();
							geoPoint2Ds2.Add(new Point2D(initBounds.Left, initBounds.Bottom));
							geoPoint2Ds2.Add(new Point2D(initBounds.Right, initBounds.Top));

							Point2Ds geoPoint2Ds = geoPoint2Ds2;

							CoordSysTranslator.Forward(geoPoint2Ds, mapPrjCoordSys);

							target = new Rectangle2D(geoPoint2Ds[0], geoPoint2Ds[1]);
						}

						// ViewBounds is set only when the target differs from the map's Bounds.
						if (target != map.MapControl.Map.Bounds)
						{
							map.MapControl.Map.ViewBounds = target;
							map.MapControl.Map.Refresh();
						}
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 在二维窗口中进行了空间对象的增删改的等操作的时候,判断是否需要刷新相同的三维窗口
		/// </summary>
		/// <param name="geometryEventArgs">事件参数</param>
		/// <param name="isDeleting">是否是删除</param>
		private void AfterGeometryChange(GeometryEventArgs geometryEventArgs, bool isDeleting)
		{
			try
			{
				// Reacts to an edit in the active map, where geometryEventArgs.Layer is the edited
				// map layer. Each scene's dataset layer for the edited dataset is reloaded, and
				// its selection is replaced by the map layer's selection, or left empty after a
				// delete. Then all maps are redrawn.
				foreach (IFormScene formScene in m_formSceneList)
				{
					foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
					{
						if (layer is Layer3DDataset)
						{
							Layer3DDataset layer3DDataset = layer as Layer3DDataset;
							if (layer3DDataset.Dataset == geometryEventArgs.Layer.Dataset)
							{
								layer3DDataset.UpdateData();

								layer3DDataset.Selection.Clear();

								if (!isDeleting)
								{
									for (int i = 0; i < geometryEventArgs.Layer.Selection.Count; i++)
									{
										layer3DDataset.Selection.Add(geometryEventArgs.Layer.Selection[i]);
									}
								}

								layer3DDataset.Selection.UpdateData();
							}
						}
					}
					formScene.SceneControl.Scene.Refresh();
				}

				foreach (IFormMap formMap in m_formMaplist)
				{
					formMap.MapControl.Map.Refresh();
				}

				foreach (IFormTabular formTabular in m_formTabularList)
				{
					// Tables on the edited dataset re-query first, so added or removed rows are
					// present before their selection is written.
					if (formTabular.TabularControl.Recordset.Dataset == geometryEventArgs.Layer.Dataset)
					{
						(formTabular.TabularControl as TabularControl).ReQueryRecordset();
						SetTabularSelection(formTabular, new List<Layer> { geometryEventArgs.Layer });
					}
				}

				foreach (var formTabular in m_formSuperTabularList)
				{
					if (formTabular.SuperTabular.Recordset.Dataset == geometryEventArgs.Layer.Dataset)
					{
						(formTabular.SuperTabular as SuperTabular).ReQueryRecordset();
						SetTabularSelection(formTabular, new List<Layer> { geometryEventArgs.Layer });
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 二维窗口中设置Selection的方法
		/// </summary>
		/// <param name="map">指定的二维窗口</param>
		/// <param name="selectedLayer">二维窗口中的指定的图层</param>
		private void SetMapSelection(IFormMap map, Layer selectedLayer)
		{
			// Adds, without clearing, the IDs selected in selectedLayer to every layer of this map
			// that shows the same dataset, then redraws the map.
			try
			{
				List<Layer> mapLayer = CommonToolkit.MapWrap.GetLayers(map.MapControl.Map);
				foreach (Layer layer in mapLayer)
				{
					if (layer != null && layer.Selection != null && layer.Dataset == selectedLayer.Dataset)
					{
						layer.Selection.AddRange(this.SelectionSmID(selectedLayer));
					}
				}

				map.MapControl.Map.Refresh();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 为三维窗口设置Selection对象的方法
		/// </summary>
		/// <param name="scene">指定的需要设置高亮的三维窗口</param>
		/// <param name="layer">指定的二维窗口中的图层</param>
		private void SetSceneSelection(IFormScene scene, Layer layer)
		{
			try
			{
				// Adds the map layer's selected IDs to every 3D dataset layer with the same
				// dataset, and to each matching sublayer of a Layer3DMap together with that
				// Layer3DMap's own selection. Nothing is cleared here, so callers clear first.
				foreach (Layer3D layer3d in scene.SceneControl.Scene.Layers)
				{
					if (layer3d is Layer3DDataset)
					{
						Layer3DDataset layer3DDataset = layer3d as Layer3DDataset;
						//当图层的Dataset一样的时候才会刷新，包括前景也包括背景图层
						if (layer3DDataset.Dataset == layer.Dataset)
						{
							layer3DDataset.Selection.AddRange(this.SelectionSmID(layer));
							layer3DDataset.Selection.UpdateData();
						}
					}
					else if (layer3d is Layer3DMap)
					{
						Layer3DMap layer3DMap = layer3d as Layer3DMap;
						if (layer3DMap.Map != null)
						{
							for (int i = 0; i < layer3DMap.Map.Layers.Count; i++)
							{
								if (layer3DMap.Map.Layers[i].Dataset == layer.Dataset && layer.Selection != null && layer.Selection.Count > 0)
								{
									layer3DMap.Map.Layers[i].Selection.AddRange(this.SelectionSmID(layer));
                                    (layer3d as Layer3DMap).Selection.AddRange(SelectionSmID(layer));
								}

							}
						}
					}
				}
				scene.SceneControl.Refresh();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 将选择集中的记录指定到属性表或者超级表中的记录集中去进行查询
		/// </summary>
		/// <param name="formTabular">指定的属性表</param>
		/// <param name="selectionLayers">满足条件的选择集</param>
		private void SetTabularSelection(IFormTabular formTabular, List<Layer> selectionLayers)
		{
			try
			{
				// Writes the selection of the given map layers into one table. With valid bind
				// settings only the bind layer is used; if no bind layer is among them, the
				// table's selection stays as it was. Without binding, the first layer on the
				// table's own dataset supplies its IDs directly, and if there is no such layer the
				// table's selection is emptied.
				bool isHaveField = false;

				if (m_layerBindDataset != null && m_tabularBindDataset != null && !string.IsNullOrEmpty(m_layerBindFieldName) && !string.IsNullOrEmpty(m_tabularBindFieldName)
					&& (m_layerBindDataset as DatasetVector).FieldInfos.IndexOf(m_layerBindFieldName) >= 0
					&& (m_tabularBindDataset as DatasetVector).FieldInfos.IndexOf(m_tabularBindFieldName) >= 0)
				{
					isHaveField = true;
				}

				if (isHaveField)
				{
					foreach (Layer layer in selectionLayers)
					{
						if (layer.Dataset == m_layerBindDataset)
						{
							List<int> selection = new List<int>();
							Selection layserSelection = layer.Selection;
							Recordset recordset = layserSelection.ToRecordset();

							recordset.MoveFirst();
							while (!recordset.IsEOF)
							{
								// Join by field value: for each selected layer record, the table's
								// recordset is scanned from its start. For example, a layer record
								// whose bind field reads 7 selects the first table row whose bind
								// field also turns into the string "7"; records with no match add
								// nothing.
								object idInTabular = recordset.GetFieldValue(m_layerBindFieldName);

								if (idInTabular != null)
								{
									formTabular.TabularControl.Recordset.MoveFirst();

									while (!formTabular.TabularControl.Recordset.IsEOF)
									{
										object idInLayer = formTabular.TabularControl.Recordset.GetFieldValue(m_tabularBindFieldName);
										if (idInLayer.ToString() == idInTabular.ToString())
										{
											selection.Add(formTabular.TabularControl.Recordset.GetID());
											break;
										}

										formTabular.TabularControl.Recordset.MoveNext();
									}
								}

								recordset.MoveNext();
							}
							CommonToolkit.ReleaseRecordset(ref recordset);

							formTabular.TabularControl.SelectionIDs = selection.ToArray();

							break;
						}
					}
				}
				else
				{
					bool noMatchingLayer = true;
					foreach (Layer layer in selectionLayers)
					{
						if (!formTabular.TabularControl.Recordset.IsClosed && formTabular.TabularControl.Recordset.Dataset == layer.Dataset)
						{
							noMatchingLayer = false;
							formTabular.TabularControl.SelectionIDs = this.SelectionSmID(layer);
							break;
						}
					}

					if (noMatchingLayer)
					{
						formTabular.TabularControl.SelectionIDs = new int[0];
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 将选择集中的记录指定到属性表或者超级表中的记录集中去进行查询
		/// </summary>
		/// <param name="formSuperTabular">指定的属性表</param>
		/// <param name="selectionLayers">满足条件的选择集</param>
		private void SetTabularSelection(IFormSuperTabular formSuperTabular, List<Layer> selectionLayers)
		{
			try
			{
				// Same logic as the IFormTabular overload, writing the super tabular's
				// SelectedIDs.
				bool isHaveField = false;

				if (m_layerBindDataset != null && m_tabularBindDataset != null && !string.IsNullOrEmpty(m_layerBindFieldName) && !string.IsNullOrEmpty(m_tabularBindFieldName)
					&& (m_layerBindDataset as DatasetVector).FieldInfos.IndexOf(m_layerBindFieldName) >= 0
					&& (m_tabularBindDataset as DatasetVector).FieldInfos.IndexOf(m_tabularBindFieldName) >= 0)
				{
					isHaveField = true;
				}

				if (isHaveField)
				{
					foreach (Layer layer in selectionLayers)
					{
						if (layer.Dataset == m_layerBindDataset)
						{
							List<int> selection = new List<int>();
							Selection layserSelection = layer.Selection;
							Recordset recordset = layserSelection.ToRecordset();

							recordset.MoveFirst();
							while (!recordset.IsEOF)
							{
								object idInTabular = recordset.GetFieldValue(m_layerBindFieldName);

								if (idInTabular != null)
								{
									formSuperTabular.SuperTabular.Recordset.MoveFirst();

									while (!formSuperTabular.SuperTabular.Recordset.IsEOF)
									{
										object idInLayer = formSuperTabular.SuperTabular.Recordset.GetFieldValue(m_tabularBindFieldName);
										if (idInLayer.ToString() == idInTabular.ToString())
										{
											selection.Add(formSuperTabular.SuperTabular.Recordset.GetID());
											break;
										}

										formSuperTabular.SuperTabular.Recordset.MoveNext();
									}
								}

								recordset.MoveNext();
							}
							CommonToolkit.ReleaseRecordset(ref recordset);

							formSuperTabular.SuperTabular.SelectedIDs = selection.ToArray();

							break;
						}
					}
				}
				else
				{
					bool noMatchingLayer = true;
					foreach (Layer layer in selectionLayers)
					{
						if (!formSuperTabular.SuperTabular.Recordset.IsClosed && formSuperTabular.SuperTabular.Recordset.Dataset == layer.Dataset)
						{
							noMatchingLayer = false;
							formSuperTabular.SuperTabular.SelectedIDs = this.SelectionSmID(layer);
							break;
						}
					}

					if (noMatchingLayer)
					{
						formSuperTabular.SuperTabular.SelectedIDs = new int[0];
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 清除指定属性表中的选择的记录
		/// </summary>
		/// <param name="formTabular">指定的属性表</param>
		private void ClearTabularSelection(IFormTabular formTabular)
		{
			try
			{
				formTabular.TabularControl.SelectionIDs = new int[0];
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

        /// <summary>
        /// 清除指定属性表中的选择的记录
        /// </summary>
        /// <param name="formSuperTabular">指定的超级表</param>
        private void ClearTabularSelection(IFormSuperTabular formSuperTabular)
        {
            try
            {
                formSuperTabular.SuperTabular.SelectedIDs = new int[0];
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将三维窗口中的所有的Selection中的内容清空
        /// </summary>
        /// <param name="scene">指定的需要清空Selection的三维窗口</param>
        private void ClearSceneSelection(IFormScene scene)
        {
            try
            {
                // Empties the selection of every 3D dataset layer and every Layer3DMap, including
                // each sublayer of the wrapped map, then refreshes the scene.
                foreach (var layer3D in scene.SceneControl.Scene.Layers)
                {
                    Selection3D selection3D = null;
                    if (layer3D is Layer3DDataset)
                    {
                        Layer3DDataset layer3dDataset = layer3D as Layer3DDataset;
                        selection3D = layer3dDataset.Selection;
                    }
                    else if (layer3D is Layer3DMap)
                    {
                        Layer3DMap layer3DMap = layer3D as Layer3DMap;
                        selection3D = layer3DMap.Selection;

                        foreach (Layer layer in layer3DMap.Map.Layers)
                        {
                            if (layer != null && layer.Selection != null)
                            {
                                layer.Selection.Clear();
                            }
                        }
                    }

                    if (selection3D != null)
                    {
                        selection3D.Clear();
                        selection3D.UpdateData();
                    }
                }

                scene.SceneControl.Refresh();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将二维窗口中的选择集的对象清空
        /// </summary>
        /// <param name="map">指定的二维窗口</param>
        private void ClearMapSelection(IFormMap map)
        {
            try
            {
                // After clearing, only RefreshTrackingLayer is called here, not Map.Refresh.
                List<Layer> mapLayer = CommonToolkit.MapWrap.GetLayers(map.MapControl.Map);
                foreach (Layer layer in mapLayer)
                {
                    if (layer != null && layer.Selection != null)
                    {
                        layer.Selection.Clear();
                    }
                }

                map.MapControl.Map.RefreshTrackingLayer();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 得到图层的选择集的几何对象的SmID
        /// </summary>
        /// <param name="layer">指定查询的图层</param>
        /// <returns>图层选择集的对象的SmID</returns>
        private int[] SelectionSmID(Layer layer)
        {
            // Copies the layer's selected IDs into a new array by index; if an exception occurs
            // part-way, the IDs collected so far are returned.
            List<int> result = new List<int>();
            Selection selection = layer.Selection;
            try
            {
                for (int i = 0; i < selection.Count; i++)
                {
                    result.Add(selection[i]);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result.ToArray();
        }

        /// <summary>
        /// 将三维Layer的Selection中的对象的SmID保存到指定的数组中
        /// </summary>
        /// <param name="layer3DDataset">指定的三维Layer,封装的是一个数据集的对象</param>
        /// <returns>封装的数据集对象的Selection中的对象的SmID</returns>
        private int[] SelectionSmID(Layer3DDataset layer3DDataset)
        {
            // 3D counterpart of the Layer overload, with the same behaviour when an exception
            // occurs part-way.
            List<int> result = new List<int>();
            Selection3D selection = layer3DDataset.Selection;
            try
            {
                for (int i = 0; i < selection.Count; i++)
                {
                    result.Add(selection[i]);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result.ToArray();
        }
	}
}
