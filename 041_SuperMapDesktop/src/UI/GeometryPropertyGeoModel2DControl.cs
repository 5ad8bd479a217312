/*
 * Shows a 3D model geometry's position, rotation and scale in numeric boxes and writes an edited
 * position back. When the base class reports new data, OnDataChanged keeps a working clone and
 * UpdateModelInfo(false) fills the boxes from Geometry. Typing in a box marks the control
 * modified, which enables Apply and Resume. Apply and ApplyPropertyData call UpdateModelInfo(true)
 * to store the position and raise the property-changed event, while Resume reloads the boxes from
 * Geometry.
 */
using System;

namespace SuperMap.Desktop.UI
{
	public partial class GeometryPropertyGeoModel2DControl : GeometryPropertyControlBase
	{
		/// <summary>
		/// False while UpdateModelInfo fills the boxes, so the TextChanged events that filling
		/// fires do not mark the control modified.
		/// </summary>
		private bool m_bInitedData;

		/// <summary>
		/// Working model that Apply edits; it is set in OnDataChanged and is null until then or
		/// when the geometry is not a GeoModel.
		/// </summary>
		private SuperMap.Data.GeoModel m_currentGeoModel;

		public GeometryPropertyGeoModel2DControl() {
			InitializeComponent();
			this.Load += new System.EventHandler(this.GeometryPropertyPlacemarkSpacialInfoControl_Load);
			m_bInitedData = false;
		}

		/// <summary>
		/// Swaps the designer's fixed captions for resource strings once the control loads.
		/// </summary>
		private void GeometryPropertyPlacemarkSpacialInfoControl_Load(object sender, EventArgs e) {
			try {
				ProcessUIString();
			} catch {
			}
		}

		/// <summary>
		/// Each of the nine TextChanged handlers below does the same thing: after data is loaded,
		/// any edit enables Apply and Resume.
		/// </summary>
		private void m_textBoxPositionX_TextChanged(object sender, EventArgs e) {
			try {
				if (m_bInitedData) {
					SetModifyed(true);
				}
			} catch {
			}
		}

		private void m_textBoxPositionY_TextChanged(object sender, EventArgs e) {
			try {
				if (m_bInitedData) {
					SetModifyed(true);
				}
			} catch {
			}
		}

		private void m_textBoxPositionZ_TextChanged(object sender, EventArgs e) {
			try {
				if (m_bInitedData) {
					SetModifyed(true);
				}
			} catch {
			}
		}

		private void m_textBoxRotationX_TextChanged(object sender, EventArgs e) {
			try {
				if (m_bInitedData) {
					SetModifyed(true);
				}
			} catch {
			}
		}

		private void m_textBoxRotationY_TextChanged(object sender, EventArgs e) {
			try {
				if (m_bInitedData) {
					SetModifyed(true);
				}
			} catch {
			}
		}

		private void m_textBoxRotationZ_TextChanged(object sender, EventArgs e) {
			try {
				if (m_bInitedData) {
					SetModifyed(true);
				}
			} catch {
			}
		}

		private void m_textBoxScaleX_TextChanged(object sender, EventArgs e) {
			try {
				if (m_bInitedData) {
					SetModifyed(true);
				}
			} catch {
			}
		}

		private void m_textBoxScaleY_TextChanged(object sender, EventArgs e) {
			try {
				if (m_bInitedData) {
					SetModifyed(true);
				}
			} catch {
			}
		}

		private void m_textBoxScaleZ_TextChanged(object sender, EventArgs e) {
			try {
				if (m_bInitedData) {
					SetModifyed(true);
				}
			} catch {
			}
		}

		/// <summary>
		/// Discards edits by reloading every box from Geometry.
		/// </summary>
		private void m_buttonResume_Click(object sender, EventArgs e) {
			try {
				UpdateModelInfo(false);
			} catch {
			}
		}

		private void m_buttonApply_Click(object sender, EventArgs e) {
			try {
				UpdateModelInfo(true);
			} catch {
			}
		}

		/// <summary>
		/// The clone is taken before the boxes are reloaded, so a later Apply edits this control's
		/// own model.
		/// </summary>
		protected override void OnDataChanged() {
			base.OnDataChanged();
			m_currentGeoModel = m_geometry.Clone() as SuperMap.Data.GeoModel;
			UpdateModelInfo(false);
		}

		/// <summary>
		/// Errors are sent to the application's output window as a stack trace.
		/// </summary>
		public override void ApplyPropertyData() {
			base.ApplyPropertyData();
			try {
				UpdateModelInfo(true);
			} catch (Exception ex) {
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

		/// <summary>
		/// With save true, writes the boxes to the model and notifies listeners; with false,
		/// reloads the boxes. Any exception is swallowed, so a failed step leaves later steps
		/// undone.
		/// </summary>
		private void UpdateModelInfo(bool save) {
			try {
				if (save) {
					// Only the position boxes are read here; rotation and scale keep the working
					// model's values.
					m_currentGeoModel.Position = new SuperMap.Data.Point3D(m_textBoxPositionX.Value, m_textBoxPositionY.Value, m_textBoxPositionZ.Value);
					// m_geometry becomes a Clone of the working model, and that object is the one
					// carried by the event.
					m_geometry = m_currentGeoModel.Clone();
					GeometryPropertyEventArgs args = new GeometryPropertyEventArgs();
					args.Geometry = m_geometry;
					RaiseGeometryPropertyChangedEvent(args);
				} else {
					// The flag goes false before any Value is set, so the loads below are not
					// counted as user edits.
					m_bInitedData = false;
					m_textBoxPositionX.ReadOnly = !IsEditable;
					m_textBoxPositionY.ReadOnly = !IsEditable;
					m_buttonApply.Enabled = !IsEditable;
					m_buttonResume.Enabled = !IsEditable;
					SuperMap.Data.GeoModel geoModel = Geometry as SuperMap.Data.GeoModel;
					if (geoModel != null) {
						m_textBoxPositionX.Value = geoModel.Position.X;
						m_textBoxPositionY.Value = geoModel.Position.Y;
						m_textBoxPositionZ.Value = geoModel.Position.Z;
						m_textBoxScaleX.Value = geoModel.ScaleX;
						m_textBoxScaleY.Value = geoModel.ScaleY;
						m_textBoxScaleZ.Value = geoModel.ScaleZ;
						m_textBoxRotationX.Value = geoModel.RotationX;
						m_textBoxRotationY.Value = geoModel.RotationY;
						m_textBoxRotationZ.Value = geoModel.RotationZ;
						geoModel.Dispose();
					}
					// Only now do TextChanged events start to count as edits.
					m_bInitedData = true;
				}
				// Whichever branch ran, this clears the modified flag and disables both buttons,
				// overriding the enable states set above.
				SetModifyed(false);
			} catch {
			}
		}

		/// <summary>
		/// Captions are set for each group box, label and button in turn.
		/// </summary>
		private void ProcessUIString() {
			try {
				m_buttonApply.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;
				m_buttonResume.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Button_ReSet;
				m_groupBoxPosition.Text = SuperMap.Desktop.Properties.CoreResources.String_GeometryPropertyPlacemark_Position;
				m_labelPostionX.Text = SuperMap.Desktop.Properties.Resources.String_Coordinate_X;
				m_labelPostionY.Text = SuperMap.Desktop.Properties.Resources.String_Coordinate_Y;
				m_labelPostionZ.Text = SuperMap.Desktop.Properties.Resources.String_Coordinate_Z;
				m_groupBoxRotation.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GroupBox_Rotation;
				m_labelRotationX.Text = SuperMap.Desktop.Properties.Resources.String_Coordinate_X;
				m_labelRotationY.Text = SuperMap.Desktop.Properties.Resources.String_Coordinate_Y;
				m_labelRotationZ.Text = SuperMap.Desktop.Properties.Resources.String_Coordinate_Z;
				m_groupBoxScale.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GroupBox_Scale;
				m_labelScaleX.Text = SuperMap.Desktop.Properties.Resources.String_Coordinate_X;
				m_labelScaleY.Text = SuperMap.Desktop.Properties.Resources.String_Coordinate_Y;
				m_labelScaleZ.Text = SuperMap.Desktop.Properties.Resources.String_Coordinate_Z;
			} catch {
			}
		}

		/// <summary>
		/// Keeps Apply and Resume enabled exactly when there are unsaved edits.
		/// </summary>
		private void SetModifyed(bool bModifyed) {
			try {
				IsModifyed = bModifyed;
				m_buttonApply.Enabled = bModifyed;
				m_buttonResume.Enabled = bModifyed;
			} catch {
			}
		}
	}
}
