/*
 * Copies the properties of 3D features into the controls of a KML properties panel, and writes
 * control edits back onto the features. The init methods read a single feature into the controls
 * while m_isFillValue is set. The update methods walk every entry of CurrentFeature3Ds and unwrap
 * a GeoPlacemark to the geometry it holds. They write a control value only onto geometry types
 * that carry it, then call UpdateData on each feature to save the change. The style copy methods
 * instead take a value from the first feature's geometry and copy it onto all the others.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;
	using SuperMap.Data;
	using SuperMap.Realspace;
	using SuperMap.Desktop.UI.Properties;
	using SuperMap.Desktop.UI;
	using SuperMap.Desktop.Properties;
	using SuperMap.UI;
	using SuperMap.Desktop.UI.Controls;

	public partial class _KmlPropertiesContainer : SuperMap.Desktop.UI.UIUserControl
	{
		#region 初始化方法

		/// <summary>
		/// 初始化三维要素的属性值
		/// </summary>
		/// <param name="currentFeature"></param>
		private void InitFeature3DItemValue(Feature3D currentFeature)
		{
			// m_isFillValue is set for the whole time the controls are filled and cleared only at
			// the end. An exception thrown before that point leaves it set.
			m_isFillValue = true;
			m_TextBoxFeature3DName.Text = currentFeature.Name;
			Geometry3D featureGeometry = currentFeature.Geometry;

			// A placemark wraps the geometry that holds the position, rotation, scale and style.
			// So the controls are filled from the inner geometry and not from the wrapper.
			if (featureGeometry.Type == GeometryType.GeoPlacemark)
			{
				featureGeometry = (featureGeometry as GeoPlacemark).Geometry as Geometry3D;
			}
			//公共赋值区
			this.m_textBoxNumericBottomAltitude.Value = featureGeometry.Style3D.BottomAltitude;

			this.m_textBoxPositionX.Value = featureGeometry.Position.X;
			this.m_textBoxPositionY.Value = featureGeometry.Position.Y;
			this.m_textBoxPositionZ.Value = featureGeometry.Position.Z;
			// Both arrays hold the three axes in X, Y, Z order. UpdateFeature3DRotation and
			// UpdateFeature3DScale read them back in the same order, by index 0 to 2.
			m_textBoxNumericWithHeaderArrayRotation.Values = new object[] { featureGeometry.RotationX, featureGeometry.RotationY, featureGeometry.RotationZ };
			m_textBoxNumericWithHeaderArrayScale.Values = new object[] { featureGeometry.ScaleX, featureGeometry.ScaleY, featureGeometry.ScaleZ };

            // Each combo item holds an AltitudeMode boxed in its Data. The first item whose mode
            // equals the geometry's mode is selected. If no item matches, the previous selection
            // stays.
            foreach (ComboBoxItem<object> item in this.m_comboBoxStyleAltitudeMode.Items)
            {
                if ((AltitudeMode)item.Data == featureGeometry.Style3D.AltitudeMode)
                {
                    this.m_comboBoxStyleAltitudeMode.SelectedItem = item;
                    break;
                }
            }

			// The feature's data is saved even though this method only reads from it.
			currentFeature.UpdateData();
			m_isFillValue = false;
		}

		/// <summary>
		/// The description is filled apart from the other values, under the same m_isFillValue
		/// bracket.
		/// </summary>
		private void InitFeature3DDescription(Feature3D currentFeature)
		{
			m_isFillValue = true;
			m_TextBoxDescription.Text = currentFeature.Description;
			m_isFillValue = false;
		}

		#endregion

		#region 更新内容至Feature

		/// <summary>
		/// The mode is read from the combo's selected item on each pass, so every feature gets the
		/// same mode. This is the only update method here that also saves the layer and redraws the
		/// scene control after the loop.
		/// </summary>
		private void UpdateFeature3DAltitudeMode(AltitudeMode altitudeMode)
		{
			Geometry3D geometry3D = null;
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3D = CurrentFeature3Ds[i].Geometry;
				if (geometry3D.Type == GeometryType.GeoPlacemark)
				{
					geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
				}

                ComboBoxItem<object> item = (ComboBoxItem<object>)this.m_comboBoxStyleAltitudeMode.SelectedItem;
				// A null selected item would make this cast fail on its Data. A combo selection
				// must exist before this is called.
				geometry3D.Style3D.AltitudeMode = (AltitudeMode)item.Data;
				CurrentFeature3Ds[i].UpdateData();
			}
			m_currentLayer.UpdateData();
			this.FormScene.SceneControl.Refresh();
		}

		/// <summary>
		/// Writes rotation only to GeoPicture3D and GeoModel geometries; UpdateData still runs for
		/// every feature. For each axis whose text entry is empty, the current angle is kept. For
		/// example, texts "", "30", "" change only RotationY, to 30.
		/// </summary>
		private void UpdateFeature3DRotation()
		{
			Geometry3D geometry3D = null;
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3D = CurrentFeature3Ds[i].Geometry;
				if (geometry3D.Type == GeometryType.GeoPlacemark)
				{
					geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
				}

				if (geometry3D.Type == GeometryType.GeoPicture3D ||
					geometry3D.Type == GeometryType.GeoModel)//模型
				{
					// The empty-text test is made on Texts, but the value is taken from Values at
					// the same index. The two arrays must stay aligned by axis.
					if (m_textBoxNumericWithHeaderArrayRotation.Texts[0] != string.Empty)
					{
						geometry3D.RotationX = (double)((object[])m_textBoxNumericWithHeaderArrayRotation.Values)[0];
					}
					if (m_textBoxNumericWithHeaderArrayRotation.Texts[1] != string.Empty)
					{
						geometry3D.RotationY = (double)((object[])m_textBoxNumericWithHeaderArrayRotation.Values)[1];
					}
					if (m_textBoxNumericWithHeaderArrayRotation.Texts[2] != string.Empty)
					{
						geometry3D.RotationZ = (double)((object[])m_textBoxNumericWithHeaderArrayRotation.Values)[2];
					}
				}
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Works like UpdateFeature3DRotation but for ScaleX, ScaleY and ScaleZ. It has the same
		/// type filter, and an empty text keeps that axis as it is.
		/// </summary>
		private void UpdateFeature3DScale()
		{
			Geometry3D geometry3D = null;
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3D = CurrentFeature3Ds[i].Geometry;
				if (geometry3D.Type == GeometryType.GeoPlacemark)
				{
					geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
				}

				if (geometry3D.Type == GeometryType.GeoPicture3D ||
					geometry3D.Type == GeometryType.GeoModel)//模型
				{
					if (m_textBoxNumericWithHeaderArrayScale.Texts[0] != string.Empty)
					{
						geometry3D.ScaleX = (double)((object[])m_textBoxNumericWithHeaderArrayScale.Values)[0];
					}
					if (m_textBoxNumericWithHeaderArrayScale.Texts[1] != string.Empty)
					{
						geometry3D.ScaleY = (double)((object[])m_textBoxNumericWithHeaderArrayScale.Values)[1];
					}
					if (m_textBoxNumericWithHeaderArrayScale.Texts[2] != string.Empty)
					{
						geometry3D.ScaleZ = (double)((object[])m_textBoxNumericWithHeaderArrayScale.Values)[2];
					}
				}
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Moves the X coordinate of every GeoPoint3D or GeoModel geometry and keeps its Y and Z.
		/// An exception stops the loop and is only written to the application output. Features
		/// handled before it keep the new value.
		/// </summary>
		private void UpdateFeature3DItemsPositionX()
		{
			try
			{
				Geometry3D geometry3D = null;

				for (int i = 0; i < CurrentFeature3Ds.Length; i++)
				{
					geometry3D = CurrentFeature3Ds[i].Geometry;
					if (geometry3D.Type == GeometryType.GeoPlacemark)
					{
						geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
					}

					if (geometry3D.Type == GeometryType.GeoPoint3D ||
						geometry3D.Type == GeometryType.GeoModel)
					{
						// The position is read into a local, changed on one axis, and then
						// assigned back. Without the assignment the new X would not reach the
						// geometry through its Position setter.
						Point3D position = geometry3D.Position;
						position.X = this.m_textBoxPositionX.Value;
						geometry3D.Position = position;
					}
					CurrentFeature3Ds[i].UpdateData();
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Same read-modify-write as the X method, for the Y coordinate only.
		/// </summary>
		private void UpdateFeature3DItemsPositionY()
		{
			try
			{
				Geometry3D geometry3D = null;

				for (int i = 0; i < CurrentFeature3Ds.Length; i++)
				{
					geometry3D = CurrentFeature3Ds[i].Geometry;
					if (geometry3D.Type == GeometryType.GeoPlacemark)
					{
						geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
					}

					if (geometry3D.Type == GeometryType.GeoPoint3D ||
						geometry3D.Type == GeometryType.GeoModel)
					{
						Point3D position = geometry3D.Position;
						position.Y = this.m_textBoxPositionY.Value;
						geometry3D.Position = position;
					}
					CurrentFeature3Ds[i].UpdateData();
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Same read-modify-write as the X method, for the Z coordinate only.
		/// </summary>
		private void UpdateFeature3DItemsPositionZ()
		{
			try
			{
				Geometry3D geometry3D = null;

				for (int i = 0; i < CurrentFeature3Ds.Length; i++)
				{
					geometry3D = CurrentFeature3Ds[i].Geometry;
					if (geometry3D.Type == GeometryType.GeoPlacemark)
					{
						geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
					}

					if (geometry3D.Type == GeometryType.GeoPoint3D ||
						geometry3D.Type == GeometryType.GeoModel)
					{
						Point3D position = geometry3D.Position;
						position.Z = this.m_textBoxPositionZ.Value;
						geometry3D.Position = position;
					}
					CurrentFeature3Ds[i].UpdateData();
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// The marker file is not taken from a control. It is taken from the first feature's inner
		/// geometry and copied to every GeoPoint3D, including the first one itself. The first
		/// feature's style must already hold the new file.
		/// </summary>
		private void UpdateFeature3DItemsPlacemarkIconFile()
		{
			Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
			if (geometry3D is GeoPlacemark)
			{
				geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
			}
			Geometry3D geometry3D2 = null;

			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3D2 = CurrentFeature3Ds[i].Geometry;


				if (geometry3D2.Type == GeometryType.GeoPlacemark)
				{
					geometry3D2 = (geometry3D2 as GeoPlacemark).Geometry as Geometry3D;
				}

				if (geometry3D2.Type == GeometryType.GeoPoint3D)
				{
					geometry3D2.Style3D.MarkerFile = geometry3D.Style3D.MarkerFile;
				}
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Applies line color and then line width. Both are copied from the first feature onto all
		/// line and region geometries. An exception from either step is caught here and logged, so
		/// the width step is skipped if the color step throws.
		/// </summary>
		private void UpdateFeature3DItemsPlacemarkLineStyle()
		{
			try
			{

				UpdateFeature3DItemPlacemarkLineColorStyle();

				UpdateFeature3DItemPlacemarkLineWidthStyle();

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Sets the given fill color, alpha included, on every GeoRegion3D and GeoPicture3D
		/// geometry.
		/// </summary>
		private void UpdateFeature3DItemsPlacemarkRegionFillColor(Color color)
		{
			Geometry3D geometry3D = null;

			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3D = CurrentFeature3Ds[i].Geometry;
				if (geometry3D.Type == GeometryType.GeoPlacemark)
				{
					geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
				}

				if (geometry3D.Type == GeometryType.GeoRegion3D || geometry3D.Type == GeometryType.GeoPicture3D)
				{
					geometry3D.Style3D.FillForeColor = color;
				}
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Opacity is a percentage from 0 to 100. It becomes alpha = (int)(opacity * 255 / 100 +
		/// 0.5). For example, 50 gives 128, 100 gives 255, and 0 gives 0. Values above 100 give an
		/// alpha over 255, which Color.FromArgb rejects.
		/// </summary>
		private void UpdateFeature3DItemsPlacemarkRegionFillColor(double opacity)
		{
			Geometry3D geometry3D = null;

			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3D = CurrentFeature3Ds[i].Geometry;
				if (geometry3D.Type == GeometryType.GeoPlacemark)
				{
					geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
				}
				if (geometry3D.Type == GeometryType.GeoRegion3D || geometry3D.Type == GeometryType.GeoPicture3D)
				{
					// Color.FromArgb(alpha, color) keeps the red, green and blue of the geometry's
					// own fill color. So each geometry keeps its hue and only its transparency
					// changes.
					geometry3D.Style3D.FillForeColor = Color.FromArgb((int)((opacity * 255) / 100 + 0.5), geometry3D.Style3D.FillForeColor);
				}
				CurrentFeature3Ds[i].UpdateData();
			}

		}

		/// <summary>
		/// Writes width, height and image path together to every GeoPicture3D. The three methods
		/// that follow each write one of these on its own.
		/// </summary>
		private void UpdateFeature3DItemsPlacemarkPictureStyle()
		{
			Geometry3D geometry3D = null;
			GeoPicture3D geoPicture3D = null;
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3D = CurrentFeature3Ds[i].Geometry;
				if (geometry3D.Type == GeometryType.GeoPlacemark)
				{
					geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
				}

				if (geometry3D.Type == GeometryType.GeoPicture3D)
				{
					geoPicture3D = geometry3D as GeoPicture3D;
					geoPicture3D.Width = this.m_numericTextBoxWidth.Value;
					geoPicture3D.Height = this.m_numericTextBoxHeight.Value;
					geoPicture3D.ImageFile = this.m_textBoxImageFilePath.Text;
				}

				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Only the image file path is copied from the text box. Width and height stay as they are.
		/// </summary>
		private void UpdateFeature3DItemsPlacemarkPictureImageFile()
		{
			Geometry3D geometry3D = null;
			GeoPicture3D geoPicture3D = null;
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3D = CurrentFeature3Ds[i].Geometry;
				if (geometry3D.Type == GeometryType.GeoPlacemark)
				{
					geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
				}
				if (geometry3D.Type == GeometryType.GeoPicture3D)
				{
					geoPicture3D = geometry3D as GeoPicture3D;
					geoPicture3D.ImageFile = this.m_textBoxImageFilePath.Text;
				}

				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Only the width is copied from the numeric box. The image file and height stay as they
		/// are.
		/// </summary>
		private void UpdateFeature3DItemsPlacemarkPictureWidth()
		{
			Geometry3D geometry3D = null;
			GeoPicture3D geoPicture3D = null;
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3D = CurrentFeature3Ds[i].Geometry;
				if (geometry3D.Type == GeometryType.GeoPlacemark)
				{
					geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
				}
				if (geometry3D.Type == GeometryType.GeoPicture3D)
				{
					geoPicture3D = geometry3D as GeoPicture3D;
					geoPicture3D.Width = this.m_numericTextBoxWidth.Value;
				}

				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Only the height is copied from the numeric box. The image file and width stay as they
		/// are.
		/// </summary>
		private void UpdateFeature3DItemsPlacemarkPictureHeight()
		{
			Geometry3D geometry3D = null;
			GeoPicture3D geoPicture3D = null;
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3D = CurrentFeature3Ds[i].Geometry;
				if (geometry3D.Type == GeometryType.GeoPlacemark)
				{
					geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
				}
				if (geometry3D.Type == GeometryType.GeoPicture3D)
				{
					geoPicture3D = geometry3D as GeoPicture3D;
					geoPicture3D.Height = this.m_numericTextBoxHeight.Value;
				}

				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Copies the name label's color, then its font scale, then its opacity from the first
		/// feature to all features. Each step loops over the features and calls UpdateData on them
		/// separately.
		/// </summary>
		private void UpdateFeature3DItemPlacemarkTextStyle()
		{
			UpdateFeature3DItemPlacemarkTextColorStyle();
			UpdateFeature3DItemPlacemarkTextFontScaleStyle();
			UpdateFeature3DItemPlacemarkTextOpaqueRateStyle();
		}

		/// <summary>
		/// These name-style copies work on the placemark wrapper, not its inner geometry. Every
		/// feature, the first included, is expected to hold a GeoPlacemark.
		/// </summary>
		private void UpdateFeature3DItemPlacemarkTextFontScaleStyle()
		{
			Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
			GeoPlacemark geoPlacemark = null;
			GeoPlacemark geoPlacemarkForCompare = null;

			//第一个公共属性
			if (geometry3D is GeoPlacemark)
			{
				geoPlacemark = geometry3D as GeoPlacemark;
			}

			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geoPlacemarkForCompare = CurrentFeature3Ds[i].Geometry as GeoPlacemark;
				// The first placemark's FontScale is written onto each placemark's NameStyle, so
				// all labels end up at the same scale.
				geoPlacemarkForCompare.NameStyle.FontScale = geoPlacemark.NameStyle.FontScale;
				CurrentFeature3Ds[i].UpdateData();
			}
		}


		/// <summary>
		/// Same pattern as the font scale copy, for the label's ForeColor.
		/// </summary>
		private void UpdateFeature3DItemPlacemarkTextColorStyle()
		{
			Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
			GeoPlacemark geoPlacemark = null;
			GeoPlacemark geoPlacemarkForCompare = null;

			//第一个公共属性
			if (geometry3D is GeoPlacemark)
			{
				geoPlacemark = geometry3D as GeoPlacemark;
			}

			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geoPlacemarkForCompare = CurrentFeature3Ds[i].Geometry as GeoPlacemark;
				geoPlacemarkForCompare.NameStyle.ForeColor = geoPlacemark.NameStyle.ForeColor;
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Same pattern as the font scale copy, for the label's OpaqueRate.
		/// </summary>
		private void UpdateFeature3DItemPlacemarkTextOpaqueRateStyle()
		{
			Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
			GeoPlacemark geoPlacemark = null;
			GeoPlacemark geoPlacemarkForCompare = null;

			//第一个公共属性
			if (geometry3D is GeoPlacemark)
			{
				geoPlacemark = geometry3D as GeoPlacemark;
			}

			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geoPlacemarkForCompare = CurrentFeature3Ds[i].Geometry as GeoPlacemark;
				geoPlacemarkForCompare.NameStyle.OpaqueRate = geoPlacemark.NameStyle.OpaqueRate;
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Copies the marker color, alpha included, from the first feature's inner geometry to
		/// every GeoPoint3D geometry.
		/// </summary>
		private void UpdateFeature3DItemPlacemarkMarkColorStyle()
		{
			Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
			if (geometry3D is GeoPlacemark)
			{
				geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
			}
			Geometry3D geometry3DForCompare = null;

			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3DForCompare = CurrentFeature3Ds[i].Geometry;
				if (geometry3DForCompare.Type == GeometryType.GeoPlacemark)
				{
					geometry3DForCompare = (geometry3DForCompare as GeoPlacemark).Geometry as Geometry3D;
				}

				if (geometry3DForCompare.Type == GeometryType.GeoPoint3D)
				{
					geometry3DForCompare.Style3D.MarkerColor = geometry3D.Style3D.MarkerColor;
				}
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Alpha comes from the percentage by the same rounding as the fill opacity: 25 gives
		/// (int)(63.75 + 0.5) = 64. It is applied to each point's own marker color. The first
		/// feature's color is fetched here but not used by this overload.
		/// </summary>
		private void UpdateFeature3DItemPlacemarkMarkColorStyle(double opacity)
		{
			Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
			if (geometry3D is GeoPlacemark)
			{
				geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
			}
			Geometry3D geometry3DForCompare = null;

			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3DForCompare = CurrentFeature3Ds[i].Geometry;
				if (geometry3DForCompare.Type == GeometryType.GeoPlacemark)
				{
					geometry3DForCompare = (geometry3DForCompare as GeoPlacemark).Geometry as Geometry3D;
				}

				if (geometry3DForCompare.Type == GeometryType.GeoPoint3D)
				{
					geometry3DForCompare.Style3D.MarkerColor = Color.FromArgb((int)((opacity * 255) / 100 + 0.5), geometry3DForCompare.Style3D.MarkerColor);
				}
				CurrentFeature3Ds[i].UpdateData();
			}

		}

		/// <summary>
		/// Copies the marker scale from the first feature's inner geometry to every GeoPoint3D
		/// geometry.
		/// </summary>
		private void UpdateFeature3DItemPlacemarkMarkerScaleStyle()
		{
			Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
			if (geometry3D is GeoPlacemark)
			{
				geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
			}
			Geometry3D geometry3DForCompare = null;

			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3DForCompare = CurrentFeature3Ds[i].Geometry;
				if (geometry3DForCompare.Type == GeometryType.GeoPlacemark)
				{
					geometry3DForCompare = (geometry3DForCompare as GeoPlacemark).Geometry as Geometry3D;
				}
				if (geometry3DForCompare.Type == GeometryType.GeoPoint3D)
				{
					geometry3DForCompare.Style3D.MarkerScale = geometry3D.Style3D.MarkerScale;
				}
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Line width is copied only onto GeoLine3D and GeoRegion3D geometries. A region's width
		/// applies to its outline.
		/// </summary>
		private void UpdateFeature3DItemPlacemarkLineWidthStyle()
		{
			Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
			if (geometry3D is GeoPlacemark)
			{
				geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
			}
			Geometry3D geometry3DForCompare = null;

			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3DForCompare = CurrentFeature3Ds[i].Geometry;
				if (geometry3DForCompare.Type == GeometryType.GeoPlacemark)
				{
					geometry3DForCompare = (geometry3DForCompare as GeoPlacemark).Geometry as Geometry3D;
				}
				if (geometry3DForCompare.Type == GeometryType.GeoLine3D || geometry3DForCompare.Type == GeometryType.GeoRegion3D)
				{
					geometry3DForCompare.Style3D.LineWidth = geometry3D.Style3D.LineWidth;
				}
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Copies the line color, alpha included, from the first feature onto every line and region
		/// geometry.
		/// </summary>
		private void UpdateFeature3DItemPlacemarkLineColorStyle()
		{
			Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
			if (geometry3D is GeoPlacemark)
			{
				geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
			}
			Geometry3D geometry3DForCompare = null;

			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3DForCompare = CurrentFeature3Ds[i].Geometry;
				if (geometry3DForCompare.Type == GeometryType.GeoPlacemark)
				{
					geometry3DForCompare = (geometry3DForCompare as GeoPlacemark).Geometry as Geometry3D;
				}
				if (geometry3DForCompare.Type == GeometryType.GeoLine3D || geometry3DForCompare.Type == GeometryType.GeoRegion3D)
				{
					geometry3DForCompare.Style3D.LineColor = geometry3D.Style3D.LineColor;
				}
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Changes only the alpha of each line or region's own line color. The alpha comes from the
		/// percentage: 80 gives (int)(204 + 0.5) = 204.
		/// </summary>
		private void UpdateFeature3DItemPlacemarkLineColorStyle(double opacity)
		{
			Geometry3D geometry3D = CurrentFeature3Ds[0].Geometry;
			if (geometry3D is GeoPlacemark)
			{
				geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
			}
			Geometry3D geometry3DForCompare = null;

			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				geometry3DForCompare = CurrentFeature3Ds[i].Geometry;
				if (geometry3DForCompare.Type == GeometryType.GeoPlacemark)
				{
					geometry3DForCompare = (geometry3DForCompare as GeoPlacemark).Geometry as Geometry3D;
				}
				if (geometry3DForCompare.Type == GeometryType.GeoLine3D || geometry3DForCompare.Type == GeometryType.GeoRegion3D)
				{
					geometry3DForCompare.Style3D.LineColor = Color.FromArgb((int)((opacity * 255) / 100 + 0.5), geometry3DForCompare.Style3D.LineColor);
				}
				CurrentFeature3Ds[i].UpdateData();
			}
		}


		/// <summary>
		/// Every feature gets the same description text from the text box.
		/// </summary>
		private void UpdateFeature3DDescription()
		{
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				CurrentFeature3Ds[i].Description = m_TextBoxDescription.Text;
				CurrentFeature3Ds[i].UpdateData();
			}
		}


		/// <summary>
		/// Writes all five camera fields from the text boxes at once. The camera is read into a
		/// local, changed and assigned back so the values reach the feature through its Camera
		/// setter. An exception ends the loop and is logged to the output.
		/// </summary>
		private void UpdateFeature3DCamera()
		{
			try
			{
				for (int i = 0; i < CurrentFeature3Ds.Length; i++)
				{
					Camera cameraTemplate = CurrentFeature3Ds[i].Camera;
					cameraTemplate.Altitude = this.m_textBoxAltitude.Value;
					cameraTemplate.Latitude = this.m_textBoxLatitude.Value;
					cameraTemplate.Longitude = this.m_textBoxLongitude.Value;
					cameraTemplate.Tilt = this.m_textBoxTilt.Value;
					cameraTemplate.Heading = this.m_textBoxHeading.Value;
					CurrentFeature3Ds[i].Camera = cameraTemplate;
					CurrentFeature3Ds[i].UpdateData();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


		/// <summary>
		/// Changes only the heading and keeps the camera's other fields. It uses the same read,
		/// change and assign-back sequence.
		/// </summary>
		private void UpdataFeature3DCameraHeading()
		{
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				Camera cameraTemplate = CurrentFeature3Ds[i].Camera;
				cameraTemplate.Heading = this.m_textBoxHeading.Value;
				CurrentFeature3Ds[i].Camera = cameraTemplate;
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Changes only the camera altitude and keeps its other fields.
		/// </summary>
		private void UpdateFeature3DCameraAltitude()
		{
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				Camera cameraTemplate = CurrentFeature3Ds[i].Camera;
				cameraTemplate.Altitude = this.m_textBoxAltitude.Value;
				CurrentFeature3Ds[i].Camera = cameraTemplate;
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Changes only the camera latitude and keeps its other fields.
		/// </summary>
		private void UpdateFeature3DCameraLatitude()
		{
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				Camera cameraTemplate = CurrentFeature3Ds[i].Camera;
				cameraTemplate.Latitude = this.m_textBoxLatitude.Value;
				CurrentFeature3Ds[i].Camera = cameraTemplate;
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Changes only the camera tilt and keeps its other fields.
		/// </summary>
		private void UpdataFeature3DCameraTilt()
		{
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				Camera cameraTemplate = CurrentFeature3Ds[i].Camera;
				cameraTemplate.Tilt = this.m_textBoxTilt.Value;
				CurrentFeature3Ds[i].Camera = cameraTemplate;
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Changes only the camera longitude and keeps its other fields.
		/// </summary>
		private void UpdateFeature3DCameraLongitude()
		{
			for (int i = 0; i < CurrentFeature3Ds.Length; i++)
			{
				Camera cameraTemplate = CurrentFeature3Ds[i].Camera;
				cameraTemplate.Longitude = this.m_textBoxLongitude.Value;
				CurrentFeature3Ds[i].Camera = cameraTemplate;
				CurrentFeature3Ds[i].UpdateData();
			}
		}

		/// <summary>
		/// Sets the bottom altitude from the numeric box on every geometry that has a Style3D.
		/// Geometries without a style are passed over, but their feature is still saved.
		/// </summary>
		private void UpdateFeature3DBottomAltitude()
		{
			try
			{
				Geometry3D geometry3D = null;

				for (int i = 0; i < CurrentFeature3Ds.Length; i++)
				{
					geometry3D = CurrentFeature3Ds[i].Geometry;
					if (geometry3D.Type == GeometryType.GeoPlacemark)
					{
						geometry3D = (geometry3D as GeoPlacemark).Geometry as Geometry3D;
					}
					if (geometry3D.Style3D != null)
					{
						// Geometries clamped to the ground keep their bottom altitude. The new
						// value is written only for other altitude modes.
						if (geometry3D.Style3D.AltitudeMode != AltitudeMode.ClampToGround)
						{
							geometry3D.Style3D.BottomAltitude = this.m_textBoxNumericBottomAltitude.Value;
						}
					}
					CurrentFeature3Ds[i].UpdateData();
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion
	}
}
