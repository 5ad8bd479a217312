/*
 * Refreshes which controls are enabled, and which values are shown, on the object, style and node
 * animation tabs of the KML properties panel, based on the 3D features currently selected. Each
 * update method raises m_isFillValue while it writes to controls and lowers it afterwards, which
 * marks those writes as made by code. With one feature selected, the geometry type decides which
 * controls are enabled. With several selected, each feature is compared against the values the
 * controls already hold, and any field that differs is blanked, so the controls must already show
 * one feature's values. A placemark is always unwrapped to its inner geometry before any type
 * check.
 */
using SuperMap.Data;
using SuperMap.Desktop.Enum;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 类 _KmlPropertiesContainer 的属性面板。
	/// </summary>
	public partial class _KmlPropertiesContainer : SuperMap.Desktop.UI.UIUserControl
	{
		/// <summary>
		/// 根据当前选中的对象更新对象属性页中控件的状态。
		/// </summary>
		private void UpdateFeatureTabControlState()
		{
			// The flag stays raised until the last line of the method, so every control write
			// below happens while it is set.
			m_isFillValue = true;
			Geometry3D geometry = null;
			m_LabelFeature3DName.Enabled = IsEditable;
			m_TextBoxFeature3DName.Enabled = IsEditable;
			// The altitude mode combo starts enabled. The single line or region branch then ties
			// it to IsEditable, and the multi-select loop can disable it.
			m_comboBoxStyleAltitudeMode.Enabled = true;

			if (CurrentFeature3Ds.Length == 1)
			{
				geometry = CurrentFeature3Ds[0].Geometry;
				if (geometry is GeoPlacemark)
				{
					// For a placemark, the wrapped geometry decides which controls apply, not the
					// placemark itself.
					geometry = (geometry as GeoPlacemark).Geometry as Geometry3D;
				}

				// ClampToGround disables bottom altitude even when the panel is editable. Any
				// other mode follows IsEditable.
				if (geometry.Style3D.AltitudeMode != AltitudeMode.ClampToGround)
				{
					m_textBoxNumericBottomAltitude.Enabled = IsEditable;
				}
				else
				{
					m_textBoxNumericBottomAltitude.Enabled = false;
				}

				// Points expose only X, Y and Z. The rotation and scale arrays are switched off
				// along with all their child boxes.
				if (geometry.Type == GeometryType.GeoPoint3D)
				{
					m_groupBoxPosition.Enabled = IsEditable;
					m_textBoxPositionX.Enabled = IsEditable;
					m_textBoxPositionY.Enabled = IsEditable;
					m_textBoxPositionZ.Enabled = IsEditable;
					m_textBoxNumericWithHeaderArrayRotation.ChildControlsEnabled = new bool[] { false, false, false };
					m_textBoxNumericWithHeaderArrayScale.ChildControlsEnabled = new bool[] { false, false, false };
					m_textBoxNumericWithHeaderArrayRotation.Enabled = false;
					m_textBoxNumericWithHeaderArrayScale.Enabled = false;
				}
				else if (geometry.Type == GeometryType.GeoLine3D || geometry.Type == GeometryType.GeoRegion3D)
				{
					m_groupBoxPosition.Enabled = true;
					m_comboBoxStyleAltitudeMode.Enabled = IsEditable;
					m_textBoxPositionX.Enabled = false;
					m_textBoxPositionY.Enabled = false;
					m_textBoxPositionZ.Enabled = false;
					m_textBoxNumericWithHeaderArrayRotation.Enabled = false;
					m_textBoxNumericWithHeaderArrayScale.Enabled = false;
					m_textBoxNumericWithHeaderArrayRotation.ChildControlsEnabled = new bool[] { false, false, false };
					m_textBoxNumericWithHeaderArrayScale.ChildControlsEnabled = new bool[] { false, false, false };
				}
				else if (geometry.Type == GeometryType.GeoPicture3D)
				{
					m_groupBoxPosition.Enabled = IsEditable;
					m_textBoxPositionX.Enabled = false;
					m_textBoxPositionY.Enabled = false;
					m_textBoxPositionZ.Enabled = false;
					m_textBoxNumericWithHeaderArrayRotation.Enabled = IsEditable;
					m_textBoxNumericWithHeaderArrayRotation.ChildControlsEnabled = new bool[] { IsEditable, IsEditable, IsEditable };
					// This overwrites the array set just above. An editable picture ends with
					// {false, false, true}, so only Z rotation can be edited. A read-only picture
					// keeps all three boxes false.
					if (IsEditable)
					{
						// 图片只能绕 Z 轴旋转
						m_textBoxNumericWithHeaderArrayRotation.ChildControlsEnabled = new bool[] { false, false, true };
					}
					m_textBoxNumericWithHeaderArrayScale.ChildControlsEnabled = new bool[] { false, false, false };
					m_textBoxNumericWithHeaderArrayScale.Enabled = false;
				}
				else if (geometry.Type == GeometryType.GeoModel)
				{
					m_groupBoxPosition.Enabled = IsEditable;
					m_textBoxPositionX.Enabled = IsEditable;
					m_textBoxPositionY.Enabled = IsEditable;
					m_textBoxPositionZ.Enabled = IsEditable;
					m_textBoxNumericWithHeaderArrayRotation.Enabled = IsEditable;
					m_textBoxNumericWithHeaderArrayScale.Enabled = IsEditable;
					m_textBoxNumericWithHeaderArrayRotation.ChildControlsEnabled = new bool[] { IsEditable, IsEditable, IsEditable };
					m_textBoxNumericWithHeaderArrayScale.ChildControlsEnabled = new bool[] { IsEditable, IsEditable, IsEditable };
				}
				else
				{
					m_groupBoxPosition.Enabled = IsEditable;
					m_textBoxNumericWithHeaderArrayRotation.ChildControlsEnabled = new bool[] { IsEditable, IsEditable, IsEditable };
					m_textBoxNumericWithHeaderArrayScale.ChildControlsEnabled = new bool[] { IsEditable, IsEditable, IsEditable };
					if (IsEditable)
					{
						m_textBoxNumericWithHeaderArrayRotation.ChildControlsEnabled = new bool[] { true, true, false };
					}
				}

				m_groupBoxCamera.Enabled = IsEditable;
				m_GroupBoxDesciption.Enabled = IsEditable;
			}

			// Groups follow IsEditable here. Values are compared and blanked only in editable
			// mode, so a read-only multi-selection keeps whatever the controls showed before.
			if (CurrentFeature3Ds.Length > 1)
			{
				m_groupBoxPosition.Enabled = IsEditable;
				m_groupBoxCamera.Enabled = IsEditable;
				m_GroupBoxDesciption.Enabled = IsEditable;
				m_textBoxNumericWithHeaderArrayRotation.ChildControlsEnabled = new bool[] { IsEditable, IsEditable, IsEditable };
				m_textBoxNumericWithHeaderArrayScale.ChildControlsEnabled = new bool[] { IsEditable, IsEditable, IsEditable };

				if (IsEditable)
				{
					// 多选时，值不一致的控件置空
					for (int index = 0; index < m_currentFeature3Ds.Count; index++)
					{
						if (CurrentFeature3Ds[index].Name != m_TextBoxFeature3DName.Text)
						{
							m_TextBoxFeature3DName.Text = string.Empty;
						}

						Camera camera = CurrentFeature3Ds[index].Camera;
						// A feature with an empty camera is skipped here, so it never blanks the
						// camera fields.
						if (!camera.IsEmpty)
						{
							// Values count as equal when their difference is within
							// m_equalZeroPrecision.
							if (!Toolkit.IsZero(camera.Longitude - m_textBoxLongitude.Value, m_equalZeroPrecision))
							{
								m_textBoxLongitude.Text = string.Empty;
							}
							if (!Toolkit.IsZero(camera.Latitude - m_textBoxLatitude.Value, m_equalZeroPrecision))
							{
								m_textBoxLatitude.Text = string.Empty;
							}
							if (!Toolkit.IsZero(camera.Altitude - m_textBoxAltitude.Value, m_equalZeroPrecision))
							{
								m_textBoxAltitude.Text = string.Empty;
							}
							if (!Toolkit.IsZero(camera.Heading - m_textBoxHeading.Value, m_equalZeroPrecision))
							{
								m_textBoxHeading.Text = string.Empty;
							}
							if (!Toolkit.IsZero(camera.Tilt - m_textBoxTilt.Value, m_equalZeroPrecision))
							{
								m_textBoxTilt.Text = string.Empty;
							}
						}

						if (CurrentFeature3Ds[index].Description != m_TextBoxDescription.Text)
						{
							m_TextBoxDescription.Text = string.Empty;
						}

						geometry = CurrentFeature3Ds[index].Geometry;
						if (geometry is GeoPlacemark)
						{
							geometry = (geometry as GeoPlacemark).Geometry as Geometry3D;
						}

						// If a feature's altitude mode differs from the selected item, both the
						// combo and bottom altitude are disabled rather than blanked. Bottom
						// altitude is compared only when the modes agree.
						SuperMap.Desktop.UI.ComboBoxItem<object> altitudeModeItem = m_comboBoxStyleAltitudeMode.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem<object>;
						if (geometry.Style3D.AltitudeMode != (AltitudeMode)altitudeModeItem.Data)
						{
							m_comboBoxStyleAltitudeMode.Enabled = false;
							m_textBoxNumericBottomAltitude.Enabled = false;
						}
						else if (!Toolkit.IsZero(geometry.Style3D.BottomAltitude - m_textBoxNumericBottomAltitude.Value, m_equalZeroPrecision))
						{
							m_textBoxNumericBottomAltitude.Text = string.Empty;
						}

						// One line, region or picture anywhere in the selection locks X, Y and Z
						// for the rest of the loop.
						if (geometry is GeoLine3D || geometry is GeoRegion3D || geometry is GeoPicture3D)
						{
							m_groupBoxPosition.Enabled = true;
							m_textBoxPositionX.Enabled = false;
							m_textBoxPositionY.Enabled = false;
							m_textBoxPositionZ.Enabled = false;
						}
						else
						{
							Point3D positionForX = geometry.Position;
							if (!Toolkit.IsZero(positionForX.X - m_textBoxPositionX.Value, m_equalZeroPrecision))
							{
								m_textBoxPositionX.Text = string.Empty;
							}
							Point3D positionForY = geometry.Position;
							if (!Toolkit.IsZero(positionForY.Y - m_textBoxPositionY.Value, m_equalZeroPrecision))
							{
								m_textBoxPositionY.Text = string.Empty;
							}
							// Z is compared only while its box is enabled. An earlier line, region
							// or picture has already disabled it.
							if (m_textBoxPositionZ.Enabled)
							{
								if (!Toolkit.IsZero(geometry.Position.Z - m_textBoxPositionZ.Value, m_equalZeroPrecision))
								{
									m_textBoxPositionZ.Text = string.Empty;
								}
							}
						}
					}

					// Second pass over scale and rotation. The first point, line or region found
					// switches off every child box and ends the pass. Features before it may
					// already have blanked slots.
					for (int index = 0; index < m_currentFeature3Ds.Count; index++)
					{
						geometry = CurrentFeature3Ds[index].Geometry;
						if (geometry is GeoPlacemark)
						{
							geometry = (geometry as GeoPlacemark).Geometry as Geometry3D;
						}

						if (geometry.Type == GeometryType.GeoPoint3D || geometry.Type == GeometryType.GeoLine3D || geometry.Type == GeometryType.GeoRegion3D)
						{
							m_textBoxNumericWithHeaderArrayRotation.ChildControlsEnabled = new bool[] { false, false, false };
							m_textBoxNumericWithHeaderArrayScale.ChildControlsEnabled = new bool[] { false, false, false };
							break;
						}

						object[] scaleValues = m_textBoxNumericWithHeaderArrayScale.Values;
						if (!Toolkit.IsZero(geometry.ScaleX - Convert.ToDouble(scaleValues[0])))
						{
							scaleValues[0] = null;
						}
						if (!Toolkit.IsZero(geometry.ScaleY - Convert.ToDouble(scaleValues[1])))
						{
							scaleValues[1] = null;
						}
						if (!Toolkit.IsZero(geometry.ScaleZ - Convert.ToDouble(scaleValues[2])))
						{
							scaleValues[2] = null;
						}
						m_textBoxNumericWithHeaderArrayScale.Values = scaleValues;

						object[] rotationValues = m_textBoxNumericWithHeaderArrayRotation.Values;
						if (!Toolkit.IsZero(geometry.RotationX - Convert.ToDouble(rotationValues[0])))
						{
							rotationValues[0] = null;
						}
						if (!Toolkit.IsZero(geometry.RotationY - Convert.ToDouble(rotationValues[1])))
						{
							rotationValues[1] = null;
						}
						if (!Toolkit.IsZero(geometry.RotationZ - Convert.ToDouble(rotationValues[2])))
						{
							rotationValues[2] = null;
						}
						m_textBoxNumericWithHeaderArrayRotation.Values = rotationValues;

						// A picture in the selection limits rotation editing to Z and disables
						// scale.
						if (geometry.Type == GeometryType.GeoPicture3D)
						{
							m_textBoxNumericWithHeaderArrayRotation.ChildControlsEnabled = new bool[] { false, false, true };
							m_textBoxNumericWithHeaderArrayScale.ChildControlsEnabled = new bool[] { false, false, false };
						}
					}
				}
			}
			m_isFillValue = false;
		}

		/// <summary>
		/// 根据当前选中的对象更新风格属性页中控件的状态。
		/// </summary>
		private void UpdateFeatureStyleTabControlState()
		{
			// All four groups start disabled, and each feature can only enable more of them. The
			// loop runs even for a single feature.
			m_isFillValue = true;
			m_groupBoxMarker.Enabled = false;
			m_groupBoxLine.Enabled = false;
			m_groupBoxFill.Enabled = false;
			m_groupBoxPicture3D.Enabled = false;
			Geometry3D geometry = null;

			for (int index = 0; index < m_currentFeature3Ds.Count; index++)
			{
				geometry = m_currentFeature3Ds[index].Geometry;
				GeoPlacemark placemark = null;
				if (geometry is GeoPlacemark)
				{
					placemark = geometry as GeoPlacemark;
					geometry = placemark.Geometry as Geometry3D;
				}

				// A region turns on both the line and fill groups.
				if (geometry is GeoPoint3D)
				{
					m_groupBoxMarker.Enabled = true;
				}
				else if (geometry is GeoLine3D)
				{
					m_groupBoxLine.Enabled = true;
				}
				else if (geometry is GeoRegion3D)
				{
					m_groupBoxLine.Enabled = true;
					m_groupBoxFill.Enabled = true;
				}

				// This check is separate from the chain above. Pictures enable fill, and they
				// enable the picture group only when the panel is editable.
				if (geometry is GeoPicture3D)
				{
					m_groupBoxFill.Enabled = true;
					if (IsEditable)
					{
						m_groupBoxPicture3D.Enabled = true;
					}
				}

				// This test uses the accumulated group state. After a point has enabled the marker
				// group, every later feature of any type is also compared against the marker
				// fields using its own style.
				if (m_groupBoxMarker.Enabled)
				{
					if (placemark != null)
					{
						TextStyle nameStyle = placemark.NameStyle;
						// The track bar shows transparency, which is 100 minus OpaqueRate. An
						// OpaqueRate of 80 matches a value of 20.
						if (m_TrackBarTextBoxTextStyleOpaqueRate.Value != 100 - nameStyle.OpaqueRate)
						{
							m_TrackBarTextBoxTextStyleOpaqueRate.Text = string.Empty;
						}
						if (!Toolkit.IsZero(m_textBoxTextStyleFontScale.Value - nameStyle.FontScale))
						{
							m_textBoxTextStyleFontScale.Text = string.Empty;
						}
						if (m_colorButtonTextStyleForeColor.Color != nameStyle.ForeColor)
						{
							// Color.Empty marks a color that the selected features do not share.
							m_colorButtonTextStyleForeColor.Color = Color.Empty;
						}
					}

					// Alpha (0 to 255) is converted to a transparency percent, rounded to nearest.
					// For A=128: 128*100/255 = 50.2, plus 0.5 is 50.7, truncated to 50, giving
					// transparency 50. A=255 gives 0.
					int markerTransparency = 100 - (int)(geometry.Style3D.MarkerColor.A * 100 / 255d + 0.5);
					if (m_TrackBarTextBoxMarkerColorOpacity.Value != markerTransparency)
					{
						m_TrackBarTextBoxMarkerColorOpacity.Text = string.Empty;
					}
					if (!Toolkit.IsZero(m_textBoxMarkerIconScale.Value - geometry.Style3D.MarkerScale))
					{
						m_textBoxMarkerIconScale.Text = string.Empty;
					}
					if (m_colorButtonMarkerColor.Color != geometry.Style3D.MarkerColor)
					{
						m_colorButtonMarkerColor.Color = Color.Empty;
					}
				}

				if (m_groupBoxLine.Enabled)
				{
					int lineTransparency = 100 - (int)(geometry.Style3D.LineColor.A * 100 / 255d + 0.5);
					if (m_TrackBarTextBoxLineColorOpacity.Value != lineTransparency)
					{
						m_TrackBarTextBoxLineColorOpacity.Text = string.Empty;
					}
					if (!Toolkit.IsZero(m_textBoxLineWidth.Value - geometry.Style3D.LineWidth))
					{
						m_textBoxLineWidth.Text = string.Empty;
					}
					if (m_colorButtonLineColor.Color != geometry.Style3D.LineColor)
					{
						m_colorButtonLineColor.Color = Color.Empty;
					}
				}

				if (m_groupBoxFill.Enabled)
				{
					int fillTransparency = 100 - (int)(geometry.Style3D.FillForeColor.A * 100 / 255d + 0.5);
					if (m_TrackBarTextBoxFillColorOpacity.Value != fillTransparency)
					{
						m_TrackBarTextBoxFillColorOpacity.Text = string.Empty;
					}
					if (m_colorButtonFillColor.Color != geometry.Style3D.FillForeColor)
					{
						m_colorButtonFillColor.Color = Color.Empty;
					}
				}

				if (m_groupBoxPicture3D.Enabled)
				{
					// The picture group may have been enabled by an earlier feature, so the cast
					// guards against this feature being another type.
					GeoPicture3D picture3D = geometry as GeoPicture3D;
					if (picture3D != null)
					{
						if (m_textBoxImageFilePath.Text != picture3D.ImageFile)
						{
							m_textBoxImageFilePath.Text = string.Empty;
						}
						if (!Toolkit.IsZero(m_numericTextBoxWidth.Value - picture3D.Width))
						{
							m_numericTextBoxWidth.Text = string.Empty;
						}
						if (!Toolkit.IsZero(m_numericTextBoxHeight.Value - picture3D.Height))
						{
							m_numericTextBoxHeight.Text = string.Empty;
						}
					}
				}
			}
			m_isFillValue = false;
		}

		/// <summary>
		/// 更新节点动画属性页中控件的状态。
		/// </summary>
		private void UpdateNodeAnimationTabControlState()
		{
			try
			{
				// The toolbar, play settings and model groups simply follow IsEditable.
				m_isFillValue = true;
				m_toolStrip.Enabled = IsEditable;
				m_groupBoxPlaySetting.Enabled = IsEditable;
				m_groupBoxModel.Enabled = IsEditable;
			}
			catch (Exception ex)
			{
				// Only the stack trace goes to the output window. The finally block lowers the
				// flag even after a failure.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				m_isFillValue = false;
			}
		}

		/// <summary>
		/// 初始化模型下拉列表。
		/// </summary>
		private void InitializeModelComboBox()
		{
			try
			{
				m_isFillValue = true;
				// The list is cleared first, so repeated calls do not add duplicate entries. Each
				// item carries a NodeModelType as its Data.
				m_comboBoxModel.Items.Clear();
				m_comboBoxModel.Items.Add(new ComboBoxItem() { Data = NodeModelType.Male, Name = RealspaceViewResources.String_PlayStyle_Male });
				m_comboBoxModel.Items.Add(new ComboBoxItem() { Data = NodeModelType.Female, Name = RealspaceViewResources.String_PlayStyle_Female });
				m_comboBoxModel.Items.Add(new ComboBoxItem() { Data = NodeModelType.Car, Name = RealspaceViewResources.String_PlayStyle_Car });
				// The flag is lowered only on the success path. If an item fails to add, the flag
				// stays raised.
				m_isFillValue = false;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 计算轨迹线的长度，球面场景下按经纬度坐标系计算。
		/// </summary>
		private double GetTrackLength(GeoLine3D geoLine3D)
		{
			// The line's own Length is the fallback. In a Globe scene it is replaced by a length
			// computed in a longitude/latitude coordinate system.
			double length = geoLine3D.Length;
			try
			{
				if (m_formScene.SceneControl.Scene.Type == SceneType.Globe)
				{
					PrjCoordSys prjCoordSys = new PrjCoordSys(PrjCoordSysType.EarthLongitudeLatitude);
					length = Geometrist.ComputeLength(geoLine3D, prjCoordSys);
				}
			}
			catch (Exception ex)
			{
				// If the globe computation throws, the error is logged and the plain Length is
				// returned.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return length;
		}
	}
}
