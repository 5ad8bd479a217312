/*
 * Drives a dialog that converts one typed point from a source coordinate system to a target one
 * and shows the result in read-only boxes. For each side the coordinate system comes from one of
 * three radio choices: a workspace datasource, a custom system from a settings dialog, or a
 * projection file. Each choice writes m_sourcePrjCoordSys or m_targetPrjCoordSys and then raises a
 * private change event, whose handler refreshes the description text, the unit labels and the
 * Conversion button. The Load handler runs InitializeResources and then FillControl, and only
 * after that are the error providers and the source point in place. Degree-minute-second boxes
 * mirror the X/Y boxes for geographic systems, and the handlers detach each other while they copy
 * values so that one edit does not bounce back and forth.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using DriverResources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 坐标转换对话框
    /// </summary>
    internal partial class _FormPointCoordSysTranslator : UIForm
	{
		/// <summary>
		/// The source system that the conversion uses; whichever source radio choice is active
		/// overwrites it, and while it is null the Conversion button stays disabled.
		/// </summary>
		private PrjCoordSys m_sourcePrjCoordSys;
		private PrjCoordSys m_targetPrjCoordSys;
		/// <summary>
		/// The last system accepted in the custom settings dialog for each side, kept apart so that
		/// re-selecting the custom radio button restores it instead of reopening the dialog.
		/// </summary>
		private PrjCoordSys m_sourceCustomPrjCoordSys;
		private PrjCoordSys m_targetCustomPrjCoordSys;
		/// <summary>
		/// The error text on each file box is also read as state: an empty error means the current
		/// path was parsed, and a non-empty one makes the radio logic treat the file choice as
		/// having no system.
		/// </summary>
		private ErrorProvider m_errorProviderSrcFile;
		private ErrorProvider m_errorProviderTarFile;
		/// <summary>
		/// The point passed to the converter; the X/Y and degree-minute-second handlers keep it in
		/// step with the source boxes.
		/// </summary>
		private Point2D m_sourcePoint;
		/// <summary>
		/// Created on the first click of the parameter button and reused afterwards, so its OK
		/// event is subscribed only once.
		/// </summary>
		private _FormCoordSysTransParameterSet m_formTransParamSet;
		/// <summary>
		/// Holds the transformation parameters between conversions; the parameter dialog edits it
		/// and hands back a replacement on OK.
		/// </summary>
		private CoordSysTransParameter m_coordSysTransParameter;
		private CoordSysTransMethod m_coordSysTransMethod;

		/// <summary>
		/// True until the file radio button is first selected; on that first selection the empty
		/// file box is not parsed, and on later selections the current path is parsed again.
		/// </summary>
		private bool m_isSrcImportFirst = true;
		private bool m_isTarImportFirst = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormPointCoordSysTranslator()
		{
			// InitializeComponent also wires the Load handler, so the two coordinate-system
			// handlers below are attached before Load raises any change events.
			InitializeComponent();

			SourceCoordSysChanged += new System.EventHandler(_FormPointCoordSysTranslator_SourceCoordSysChanged);
			TargetCoordSysChanged += new System.EventHandler(_FormPointCoordSysTranslator_TargetCoordSysChanged);
		}

		/// <summary>
		/// Sets the starting state: the degree boxes are hidden, the choice controls are disabled,
		/// the method list and datasource lists are filled, and each side starts on its datasource
		/// choice when one exists and on the custom choice otherwise.
		/// </summary>
		private void FillControl()
		{
			m_textBoxWithButtonSrcFormFile.Filter = ControlsResources.String_PrjFile_Filter;
			m_textBoxWithButtonSrcFormFile.Title = ControlsResources.String_FileDialog_Select;
			m_textBoxWithButtonTarFromFile.Filter = ControlsResources.String_PrjFile_Filter;
			m_textBoxWithButtonTarFromFile.Title = ControlsResources.String_FileDialog_Select;

            // The degree-minute-second boxes occupy the same place as the X/Y boxes, so they start
            // hidden until a geographic system with the DMS option turns them on.
            m_textBoxSrcLongtitude.Visible = false;
            m_textBoxSrcLatitude.Visible = false;
            m_textBoxTarLongtitude.Visible = false;
            m_textBoxTarLatitude.Visible = false;

            m_buttonSrcCustomCoordSys.Enabled = false;
			m_buttonTarCustomCoordSys.Enabled = false;
			m_textBoxWithButtonSrcFormFile.Enabled = false;
			m_textBoxWithButtonTarFromFile.Enabled = false;
            m_checkBoxSrcShowAsDMS.Enabled = false;
            m_checkBoxTarShowAsDMS.Enabled = false;

			// These must exist before the radio buttons and combo boxes change below, because the
			// file-box handlers that those changes can trigger read and clear them.
			m_errorProviderSrcFile = new ErrorProvider();
			m_errorProviderTarFile = new ErrorProvider();

			// Subscribed here and not in the constructor, so the source point is created on the
			// next line before any raise of this event can reach the handler.
			SourcePointChanged += new System.EventHandler(_FormPointCoordSysTranslator_SourcePointChanged);

			m_sourcePoint = new Point2D();
			m_coordSysTransParameter = new CoordSysTransParameter();
			// At this point m_sourcePrjCoordSys is still null, so the handler leaves the boxes
			// unchanged; the call only runs with the new zero point.
			OnSourcePointChanged();
			InitializationTransMethods();
			// Filling and selecting an item can raise SelectedIndexChanged, which already sets the
			// side's system and raises its change event.
			InitializeDatasource(m_comboBoxSourceDatasource);
			InitializeDatasource(m_comboBoxTargetDatasource);
			if (m_comboBoxSourceDatasource.Items.Count > 0)
			{
				// Checking the radio button raises its CheckedChanged handler, which enables the
				// combo box; the next two lines then set the system from the selected datasource
				// again and raise the event explicitly.
				m_radioButtonSrcDatasource.Checked = true;
				m_sourcePrjCoordSys = m_comboBoxSourceDatasource.SelectedDatasource.PrjCoordSys;
				OnSourceCoordSysChanged();
			}
			else
			{
				// With no non-planar datasource, the datasource choice is locked and the custom
				// choice is selected; no custom system exists yet, so the side stays null and
				// Conversion stays disabled.
				m_radioButtonSrcDatasource.Checked = false;
				m_radioButtonSrcDatasource.Enabled = false;
				m_comboBoxSourceDatasource.Enabled = false;
				m_radioButtonSrcCustomCoordSys.Checked = true;
			}
			if (m_comboBoxTargetDatasource.Items.Count > 0)
			{
				m_radioButtonTarDatasource.Checked = true;
				m_targetPrjCoordSys = m_comboBoxTargetDatasource.SelectedDatasource.PrjCoordSys;
				OnTargetCoordSysChanged();
			}
			else
			{
				m_radioButtonTarDatasource.Checked = false;
				m_radioButtonTarDatasource.Enabled = false;
				m_comboBoxTargetDatasource.Enabled = false;
				m_radioButtonTarCustomCoordSys.Checked = true;
			}
			// Evaluated last so that it sees both sides after every branch above.
			CheckButtonConversionEnabled();
		}

		/// <summary>
		/// Replaces the designer placeholder texts with resource strings; the point labels start as
		/// X/Y in meters and UpdateTextBox changes them later to suit each system.
		/// </summary>
		private void InitializeResources()
		{
			Text = ControlsResources.String_Title_PointCoordSysTranslator;

            m_groupBoxSrcPoint.Text = ControlsResources.String_GroupBox_SrcPoint;
            m_labelSrcLongtitude.Text = DriverResources.String_Coordinate_X;
            m_labelSrcLatitude.Text = DriverResources.String_Coordinate_Y;
            m_labelSrcUnitX.Text = DriverResources.String_DistanceUnit_Meter;
            m_labelSrcUnitY.Text = DriverResources.String_DistanceUnit_Meter;
            m_checkBoxSrcShowAsDMS.Text = ControlsResources.String_CheckBox_ShowAsDMS;

            m_groupBoxTarPoint.Text = ControlsResources.String_GroupBox_TarPoint;
            m_labelTarLongtitude.Text = DriverResources.String_Coordinate_X;
            m_labelTarLatitude.Text = DriverResources.String_Coordinate_Y;
            m_labelTarUnitX.Text = DriverResources.String_DistanceUnit_Meter;
            m_labelTarUnitY.Text = DriverResources.String_DistanceUnit_Meter;
            m_checkBoxTarShowAsDMS.Text = ControlsResources.String_CheckBox_ShowAsDMS;

			m_groupBoxSourceCoordSys.Text = ControlsResources.String_GroupBox_SrcCoordSys;
			m_radioButtonSrcDatasource.Text = ControlsResources.String_Label_FromDatasource;
			m_radioButtonSrcCustomCoordSys.Text = ControlsResources.String_Label_CustomPrjCoordSysSetting;
			m_buttonSrcCustomCoordSys.Text = DriverResources.String_Button_Setting;
			m_radioButtonSrcFromFile.Text = ControlsResources.String_Label_ImportPrjCoordSysFile;
			m_textBoxWithButtonSrcFormFile.Title = DriverResources.String_Button_Open;
			m_groupBoxTargetCoordSys.Text = ControlsResources.String_GroupBox_TarCoorSys;
			m_radioButtonTarDatasource.Text = ControlsResources.String_Label_FromDatasource;
			m_radioButtonTarCustomCoordSys.Text = ControlsResources.String_Label_CustomPrjCoordSysSetting;
			m_buttonTarCustomCoordSys.Text = DriverResources.String_Button_Setting;
			m_radioButtonTarFromFile.Text = ControlsResources.String_Label_ImportPrjCoordSysFile;
			m_textBoxWithButtonTarFromFile.Title = DriverResources.String_Button_Open;
			m_groupBoxConversionParam.Text = ControlsResources.String_GroupBox_CoordSysTranslatorSetting;
			m_labelConversionMethod.Text = ControlsResources.String_Label_CoordSysTranslatorMethod;
			m_labelProjectParam.Text = ControlsResources.String_Label_CoordSysTranslatorParam;
			m_buttonProjectSetting.Text = DriverResources.String_Button_Setting;
			m_buttonConversion.Text = ControlsResources.String_Button_Conversion;
			m_buttonCancel.Text = DriverResources.String_Button_Cancel;

			// Label widths change with the new texts, so both sides' unit labels are repositioned
			// after the texts are set.
			PiantUnitLabel(true);
			PiantUnitLabel(false);
		}

		/// <summary>
		/// Right-aligns each unit label inside its numeric box with a 2-pixel margin. For example,
		/// box X 134 plus width 157 minus (label width 35 + 2) puts the label at X 254. The label
		/// takes the box's back colour so that it blends into the box.
		/// </summary>
		private void PiantUnitLabel(bool isSourceCoordSys)
		{
			try
			{
				int xLabelLocationX;
				int xLabelLocationY;
				int yLabelLocationX;
				int yLabelLocationY;

				if (isSourceCoordSys)
				{
					xLabelLocationX = m_textBoxSrcX.Location.X + m_textBoxSrcX.Width - (m_labelSrcUnitX.Width + 2);
					xLabelLocationY = m_labelSrcUnitX.Location.Y;
					m_labelSrcUnitX.Location = new Point(xLabelLocationX, xLabelLocationY);
					m_labelSrcUnitX.BackColor = m_textBoxSrcX.BackColor;
					yLabelLocationX = m_textBoxSrcY.Location.X + m_textBoxSrcY.Width - (m_labelSrcUnitY.Width + 2);
					yLabelLocationY = m_labelSrcUnitY.Location.Y;
					m_labelSrcUnitY.Location = new Point(yLabelLocationX, yLabelLocationY);
					m_labelSrcUnitY.BackColor = m_textBoxSrcY.BackColor;
				}
				else
				{
					xLabelLocationX = m_textBoxTarX.Location.X + m_textBoxTarX.Width - (m_labelTarUnitX.Width + 2);
					xLabelLocationY = m_labelTarUnitX.Location.Y;
					m_labelTarUnitX.Location = new Point(xLabelLocationX, xLabelLocationY);
					m_labelTarUnitX.BackColor = m_textBoxTarX.BackColor;
					yLabelLocationX = m_textBoxTarY.Location.X + m_textBoxTarY.Width - (m_labelTarUnitY.Width + 2);
					yLabelLocationY = m_labelTarUnitY.Location.Y;
					m_labelTarUnitY.Location = new Point(yLabelLocationX, yLabelLocationY);
					m_labelTarUnitY.BackColor = m_textBoxTarY.BackColor;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

        /// <summary>
        /// Switches one side of the point panel between degree mode and planar mode. Degree mode
        /// shows longitude/latitude labels with degree units and offers the DMS option, while
        /// planar mode shows X/Y labels with the distance unit of the side's stored system. It ends
        /// by re-placing the unit labels.
        /// </summary>
        private void UpdateTextBox(PrjCoordSys prjCoordSys, bool isSourceCoordSys)
        {
            try
            {
                if (isSourceCoordSys)
                {
                    // && binds tighter than ||, so degree mode is used when the system is
                    // geographic, or when it is null and the DMS box is already enabled, meaning
                    // the side stays in the degree mode a previous geographic system set.
                    if (prjCoordSys == null && m_checkBoxSrcShowAsDMS.Enabled || (prjCoordSys != null && prjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude))
                    {
                        m_labelSrcLongtitude.Text = DriverResources.String_Label_Longtitude;
                        m_labelSrcLatitude.Text = DriverResources.String_Label_Latitude;
                        m_labelSrcUnitX.Text = CoreResources.String_Degree_Format_Degree;
                        m_labelSrcUnitY.Text = CoreResources.String_Degree_Format_Degree;
                        // Limits source input to valid degrees: longitude -180..180 and latitude
                        // -90..90.
                        m_textBoxSrcX.MaxValue = 180;
                        m_textBoxSrcX.MinValue = -180;
                        m_textBoxSrcY.MaxValue = 90;
                        m_textBoxSrcY.MinValue = -90;
                        m_checkBoxSrcShowAsDMS.Enabled = true;
                        // With DMS checked, the DMS boxes take over from the decimal values and
                        // the unit labels are hidden, because the DMS box shows its own format.
                        if (m_checkBoxSrcShowAsDMS.Checked)
                        {
                            m_textBoxSrcLongtitude.Visible = true;
                            m_textBoxSrcLatitude.Visible = true;
                            m_textBoxSrcLongtitude.DoubleValue = m_textBoxSrcX.Value;
                            m_textBoxSrcLatitude.DoubleValue = m_textBoxSrcY.Value;
                            m_labelSrcUnitX.Visible = false;
                            m_labelSrcUnitY.Visible = false;
                        }
                        else if (!m_checkBoxSrcShowAsDMS.Checked)
                        {
                            m_textBoxSrcLongtitude.Visible = false;
                            m_textBoxSrcLatitude.Visible = false;
                            m_textBoxSrcX.Visible = true;
                            m_textBoxSrcY.Visible = true;
                            m_labelSrcUnitX.Visible = true;
                            m_labelSrcUnitY.Visible = true;
                        }
                    }
                    else
                    {
                        // Planar mode removes the degree limits by widening the range to the full
                        // double range.
                        m_textBoxSrcX.MaxValue = double.MaxValue;
                        m_textBoxSrcX.MinValue = double.MinValue;
                        m_textBoxSrcY.MaxValue = double.MaxValue;
                        m_textBoxSrcY.MinValue = double.MinValue;
                        m_labelSrcLongtitude.Text = DriverResources.String_Coordinate_X;
                        m_labelSrcLatitude.Text = DriverResources.String_Coordinate_Y;
                        m_labelSrcUnitX.Text = UnitWrap.GetDistanceUnitName(m_sourcePrjCoordSys.CoordUnit);
                        m_labelSrcUnitY.Text = UnitWrap.GetDistanceUnitName(m_sourcePrjCoordSys.CoordUnit);

                        // Clearing Checked raises the check box handler, which re-enters this
                        // method before Enabled is cleared on the next line.
                        m_checkBoxSrcShowAsDMS.Checked = false;
                        m_checkBoxSrcShowAsDMS.Enabled = false;
                        m_textBoxSrcLongtitude.Visible = false;
                        m_textBoxSrcLatitude.Visible = false;
                        m_textBoxSrcX.Visible = true;
                        m_textBoxSrcY.Visible = true;
                        m_labelSrcUnitX.Visible = true;
                        m_labelSrcUnitY.Visible = true;
                    }
                }
                else
                {
                    // Mirrors the source branch for the result panel but sets no value range,
                    // since the result boxes are read-only and are filled only by DoConversion.
                    if (prjCoordSys == null && m_checkBoxTarShowAsDMS.Enabled || (prjCoordSys != null && prjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude))
                    {
                        m_labelTarLongtitude.Text = DriverResources.String_Label_Longtitude;
                        m_labelTarLatitude.Text = DriverResources.String_Label_Latitude;
                        m_labelTarUnitX.Text = CoreResources.String_Degree_Format_Degree;
                        m_labelTarUnitY.Text = CoreResources.String_Degree_Format_Degree;
                        m_checkBoxTarShowAsDMS.Enabled = true;

                        if (m_checkBoxTarShowAsDMS.Checked)
                        {
                            m_textBoxTarLongtitude.Visible = true;
                            m_textBoxTarLatitude.Visible = true;
                            m_textBoxTarLongtitude.DoubleValue = m_textBoxTarX.Value;
                            m_textBoxTarLatitude.DoubleValue = m_textBoxTarY.Value;
                            m_labelTarUnitX.Visible = false;
                            m_labelTarUnitY.Visible = false;
                        }
                        else if (!m_checkBoxTarShowAsDMS.Checked)
                        {
                            m_textBoxTarLongtitude.Visible = false;
                            m_textBoxTarLatitude.Visible = false;
                            // Turning DMS off copies the DMS values back into the decimal boxes;
                            // DoConversion writes both box pairs for geographic results, so they
                            // hold the same point.
                            m_textBoxTarX.Value = m_textBoxTarLongtitude.DoubleValue;
                            m_textBoxTarY.Value = m_textBoxTarLatitude.DoubleValue;
                            m_textBoxTarX.Visible = true;
                            m_textBoxTarY.Visible = true;
                            m_labelTarUnitX.Visible = true;
                            m_labelTarUnitY.Visible = true;
                        }
                    }
                    else
                    {
                        m_labelTarLongtitude.Text = DriverResources.String_Coordinate_X;
                        m_labelTarLatitude.Text = DriverResources.String_Coordinate_Y;
                        m_labelTarUnitX.Text = UnitWrap.GetDistanceUnitName(m_targetPrjCoordSys.CoordUnit);
                        m_labelTarUnitY.Text = UnitWrap.GetDistanceUnitName(m_targetPrjCoordSys.CoordUnit);

                        m_checkBoxTarShowAsDMS.Checked = false;
                        m_checkBoxTarShowAsDMS.Enabled = false;
                        m_textBoxTarLongtitude.Visible = false;
                        m_textBoxTarLatitude.Visible = false;
                        m_textBoxTarX.Visible = true;
                        m_textBoxTarY.Visible = true;
                        m_labelTarUnitX.Visible = true;
                        m_labelTarUnitY.Visible = true;
                    }
                }
                PiantUnitLabel(isSourceCoordSys);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Lists every workspace datasource whose system is not NonEarth, then selects one: each
        /// active datasource found in the list becomes the selection in turn, so the last match
        /// wins. For example, with active datasources A and B both listed, B ends up selected. With
        /// no match, the first item is used.
        /// </summary>
        private void InitializeDatasource(ComboBoxDatasource comboboxDatasource)
		{
			comboboxDatasource.Items.Clear();
			foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
			{
				// Plain planar systems cannot take part in a conversion, so those datasources are
				// left out.
				if (datasource.PrjCoordSys.Type != PrjCoordSysType.NonEarth)
				{
					comboboxDatasource.Add(datasource);
				}
			}
			if (comboboxDatasource.Items.Count > 0)
			{
				if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
				{
					foreach (Datasource datasource in Application.ActiveDatasources)
					{
						foreach (ComboBoxItem item in comboboxDatasource.Items)
						{
							if ( datasource.Equals((Datasource)item.Data))
							{
								comboboxDatasource.SelectedDatasource = datasource;
								break;
							}
						}
					}
				}
				// Index -1 means no active datasource matched; falling back to index 0 keeps
				// SelectedDatasource non-null for the callers that read it directly.
				if (comboboxDatasource.SelectedIndex == -1)
				{
					comboboxDatasource.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Adds one combo item per CoordSysTransMethod value in enum order, each showing
		/// GetCoordSysTransMethodName, and selects the first so that m_coordSysTransMethod always
		/// has a value. Any exception is swallowed and leaves the list as it was.
		/// </summary>
		private void InitializationTransMethods()
		{
			try
			{
				Array methods = Enum.GetValues(typeof(CoordSysTransMethod));
				ComboBoxItem item = null;
				for (int i = 0; i < methods.Length; i++)
				{
					CoordSysTransMethod method = (CoordSysTransMethod)methods.GetValue(i);
					item = new ComboBoxItem(method, GetCoordSysTransMethodName(method));
					if (item != null)
					{
						m_comboBoxConversionMethod.Items.Add(item);
					}
				}
				m_comboBoxConversionMethod.SelectedIndex = 0;
				m_coordSysTransMethod = (CoordSysTransMethod)(m_comboBoxConversionMethod.SelectedItem as ComboBoxItem).Data;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs when a source radio button becomes checked. It enables only the matching editor,
		/// works out the system that choice provides, and raises SourceCoordSysChanged only when
		/// the stored system actually changes. That covers a new non-null system that is not equal,
		/// the first non-null system, or going from a system to null.
		/// </summary>
		private void OnSrcRadioButtonCheckedChanged()
		{
			try
			{
				m_comboBoxSourceDatasource.Enabled = m_radioButtonSrcDatasource.Checked;
				m_buttonSrcCustomCoordSys.Enabled = m_radioButtonSrcCustomCoordSys.Checked;
				m_textBoxWithButtonSrcFormFile.Enabled = m_radioButtonSrcFromFile.Checked;
				// Enabling the file box raises its EnabledChanged handler, which clears the error
				// icon; from the second selection on the TextChanged handler is called directly to
				// parse the current path again and restore the icon.
				if (m_textBoxWithButtonSrcFormFile.Enabled)
				{
					if (m_isSrcImportFirst)
					{
						m_isSrcImportFirst = false;
					}
					else
					{
						m_textBoxWithButtonSrcFormFile_TextChanged(null, null);
					}
				}

				// Starts from the current system, so if no branch below applies the comparison
				// finds nothing changed; the combo box wins over the custom button, and the custom
				// button over the file box, although only one is enabled at a time.
				PrjCoordSys prjCoordSysTemp = m_sourcePrjCoordSys;
				if (m_comboBoxSourceDatasource.Enabled)
				{
					prjCoordSysTemp = m_comboBoxSourceDatasource.SelectedDatasource.PrjCoordSys;
				}
				else if (m_buttonSrcCustomCoordSys.Enabled)
				{
					prjCoordSysTemp = m_sourceCustomPrjCoordSys;
				}
				else if (m_textBoxWithButtonSrcFormFile.Enabled && string.IsNullOrWhiteSpace(m_errorProviderSrcFile.GetError(m_textBoxWithButtonSrcFormFile)))
				{
					// An empty error means the path was parsed without problems, so the file is
					// read again here; a non-empty error makes the next branch treat the file
					// choice as having no system.
					string sourceCoorSysFilePath = m_textBoxWithButtonSrcFormFile.Text;
					prjCoordSysTemp = PrjCoordSysWrap.GetPrjCoordSysFromFile(sourceCoorSysFilePath);
				}
				else if (m_textBoxWithButtonSrcFormFile.Enabled && !string.IsNullOrWhiteSpace(m_errorProviderSrcFile.GetError(m_textBoxWithButtonSrcFormFile)))
				{
					prjCoordSysTemp = null;
				}


				// Equals decides the change, so picking a system equal to the current one raises
				// no event and does not reset the point panel.
				if (prjCoordSysTemp != null)
				{
					if (m_sourcePrjCoordSys != null && !m_sourcePrjCoordSys.Equals( prjCoordSysTemp))
					{
						m_sourcePrjCoordSys = prjCoordSysTemp;
						OnSourceCoordSysChanged();
					}
					else if (m_sourcePrjCoordSys == null)
					{
						m_sourcePrjCoordSys = prjCoordSysTemp;
						OnSourceCoordSysChanged();
					}
				}
				else if (prjCoordSysTemp == null && m_sourcePrjCoordSys != null)
				{
					m_sourcePrjCoordSys = null;
					OnSourceCoordSysChanged();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// The same selection logic as the source side, applied to the target controls, fields and
		/// TargetCoordSysChanged event.
		/// </summary>
		private void OnTarRadioButtonCheckedChanged()
		{
			try
			{
				m_comboBoxTargetDatasource.Enabled = m_radioButtonTarDatasource.Checked;
				m_buttonTarCustomCoordSys.Enabled = m_radioButtonTarCustomCoordSys.Checked;
				m_textBoxWithButtonTarFromFile.Enabled = m_radioButtonTarFromFile.Checked;
				if (m_textBoxWithButtonTarFromFile.Enabled)
				{
					if (m_isTarImportFirst)
					{
						m_isTarImportFirst = false;
					}
					else
					{
						m_textBoxWithButtonTarFromFile_TextChanged(null, null);
					}
				}

				PrjCoordSys prjCoordSysTemp = m_targetPrjCoordSys;
				if (m_comboBoxTargetDatasource.Enabled)
				{
					prjCoordSysTemp = m_comboBoxTargetDatasource.SelectedDatasource.PrjCoordSys;
				}
				else if (m_buttonTarCustomCoordSys.Enabled)
				{
					prjCoordSysTemp = m_targetCustomPrjCoordSys;
				}
				else if (m_textBoxWithButtonTarFromFile.Enabled && string.IsNullOrWhiteSpace(m_errorProviderTarFile.GetError(m_textBoxWithButtonTarFromFile)))
				{
					string sourceCoorSysFilePath = m_textBoxWithButtonTarFromFile.Text;
					prjCoordSysTemp = PrjCoordSysWrap.GetPrjCoordSysFromFile(sourceCoorSysFilePath);
				}
				else if (m_textBoxWithButtonTarFromFile.Enabled && !string.IsNullOrWhiteSpace(m_errorProviderTarFile.GetError(m_textBoxWithButtonTarFromFile)))
				{
					prjCoordSysTemp = null;
				}


				if (prjCoordSysTemp != null)
				{
					if (m_targetPrjCoordSys != null && !m_targetPrjCoordSys.Equals(prjCoordSysTemp))
					{
						m_targetPrjCoordSys = prjCoordSysTemp;
						OnTargetCoordSysChanged();
					}
					else if (m_targetPrjCoordSys == null)
					{
						m_targetPrjCoordSys = prjCoordSysTemp;
						OnTargetCoordSysChanged();
					}
				}
				else if (prjCoordSysTemp == null && m_targetPrjCoordSys != null)
				{
					m_targetPrjCoordSys = null;
					OnTargetCoordSysChanged();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Builds the combo caption from a fixed English method name and a resource suffix for
		/// three- or seven-parameter methods; a method not listed here gets an empty caption.
		/// </summary>
		private string GetCoordSysTransMethodName(CoordSysTransMethod method)
		{
			string name = string.Empty;
			try
			{
				switch (method)
				{
					case CoordSysTransMethod.GeocentricTranslation:
						name = "Geocentric Translation " + ControlsResources.String_ThreeParam;
						break;
					case CoordSysTransMethod.Molodensky:
						name = "Molodensky " + ControlsResources.String_ThreeParam;
						break;
					case CoordSysTransMethod.MolodenskyAbridged:
						name = "Abridged Molodensky " + ControlsResources.String_ThreeParam;
						break;
					case CoordSysTransMethod.PositionVector:
						name = "Position Vector " + ControlsResources.String_SevenParam;
						break;
                    case CoordSysTransMethod.CoordinateFrame:
						name = "Coordinate Frame " + ControlsResources.String_SevenParam;
						break;
					case CoordSysTransMethod.BursaWolf:
						name = "Bursa-Wolf " + ControlsResources.String_SevenParam;
						break;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return name;
		}

		/// <summary>
		/// Produces the description box text: a name line, a unit line, then the library's own
		/// description. If any step throws, the text built so far is returned.
		/// </summary>
		private string GetPrjCoordSysInfo(PrjCoordSys prjCoordSys)
		{
			string strInfo = string.Empty;
			try
			{
				strInfo += ControlsResources.String_Message_CoordSysName + prjCoordSys.Name + "\r\n";
				// {0,13} right-aligns the unit name in a 13-character field, and a tab follows it.
				strInfo += ControlsResources.String_Message_CoordUnit + string.Format("{0,13}\t", UnitWrap.GetDistanceUnitName(prjCoordSys.CoordUnit)) + "\r\n";
                strInfo += PrjCoordSysWrap.GetDescription(prjCoordSys);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return strInfo;
		}

		/// <summary>
		/// Enables the transformation-parameter group when either side has a non-null Projection,
		/// and disables it when neither does.
		/// </summary>
		private void CheckProjectGroupEnabled()
		{
			try
			{
				if (m_sourcePrjCoordSys != null && m_sourcePrjCoordSys.Projection != null || (m_targetPrjCoordSys != null && m_targetPrjCoordSys.Projection != null))
				{
					m_groupBoxConversionParam.Enabled = true;
				}
				else
				{
					m_groupBoxConversionParam.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Conversion needs both systems and error-free source X and Y boxes; the DMS boxes are not
		/// checked here, because their handlers copy their values into X/Y first.
		/// </summary>
		private void CheckButtonConversionEnabled()
		{
			try
			{
				if (m_sourcePrjCoordSys != null && m_targetPrjCoordSys != null && m_textBoxSrcX.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE && m_textBoxSrcY.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE)
				{
					m_buttonConversion.Enabled = true;
				}
				else
				{
					m_buttonConversion.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Converts a one-point collection in place and reads the result back from index 0. For a
		/// geographic target it fills both the decimal and the DMS result boxes and only reports
		/// coordinates outside ±180/±90 to the output window, still showing them.
		/// </summary>
		private void DoConversion()
		{
			try
			{
				Point2Ds points = new Point2Ds();
				points.Add(m_sourcePoint);
				Point2Ds point2Ds = points;
				// A false return shows a message box and leaves the result boxes with their
				// previous values.
				if (CoordSysTranslator.Convert(point2Ds, m_sourcePrjCoordSys, m_targetPrjCoordSys, m_coordSysTransParameter, m_coordSysTransMethod))
				{
					Point2D point2 = point2Ds[0];
					if (m_targetPrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
					{
						m_textBoxTarX.Value = point2.X;
                        m_textBoxTarY.Value = point2.Y;
                        m_textBoxTarLongtitude.DoubleValue = point2.X;
                        m_textBoxTarLatitude.DoubleValue = point2.Y;
						if (point2.X > 180 || point2.X < -180 || point2.Y > 90 || point2.Y < -90)
						{
                            Application.ActiveApplication.Output.Output(ControlsResources.String_Message_CoordSysTranslator_OutOfRange);
						}
					}
					else
					{
						m_textBoxTarX.Value = point2.X;
						m_textBoxTarY.Value = point2.Y;
					}
				}
				else
				{
                    MessageBox.Show(ControlsResources.String_Message_PointCoordSysTranslotorFailed, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
                // Rebuilds the point from the source boxes on both outcomes, so the next
                // conversion uses the values currently shown.
                m_sourcePoint = new Point2D(m_textBoxSrcX.Value, m_textBoxSrcY.Value);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Texts must be set before FillControl, because PiantUnitLabel places the unit labels
		/// using the widths the final texts give them.
		/// </summary>
		private void _FormPointCoordSysTranslator_Load(object sender, EventArgs e)
		{
			try
			{
				InitializeResources();
				FillControl();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Unchecking the previous button also raises CheckedChanged; the Checked test lets only
		/// the newly selected button run the shared logic, once per switch.
		/// </summary>
		private void m_radioButtonSrcCustomCoordSys_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_radioButtonSrcCustomCoordSys.Checked)
			{
				OnSrcRadioButtonCheckedChanged();
			}
		}

		private void m_radioButtonSrcDatasource_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_radioButtonSrcDatasource.Checked)
			{
				OnSrcRadioButtonCheckedChanged();
			}
		}

		private void m_radioButtonSrcFromFile_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_radioButtonSrcFromFile.Checked)
			{
				OnSrcRadioButtonCheckedChanged();
			}
		}

		private void m_radioButtonTarCustomCoordSys_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_radioButtonTarCustomCoordSys.Checked)
			{
				OnTarRadioButtonCheckedChanged();
			}
		}

		private void m_radioButtonTarDatasource_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_radioButtonTarDatasource.Checked)
			{
				OnTarRadioButtonCheckedChanged();
			}
		}

		private void m_radioButtonTarFromFile_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_radioButtonTarFromFile.Checked)
			{
				OnTarRadioButtonCheckedChanged();
			}
		}

		/// <summary>
		/// The error provider does not exist until FillControl runs, and designer-time enabling can
		/// raise this event before then.
		/// </summary>
		private void m_textBoxWithButtonSrcFormFile_EnabledChanged(object sender, System.EventArgs e)
		{
			if (m_errorProviderSrcFile != null)
			{
				m_errorProviderSrcFile.Clear();
			}
		}

		private void m_textBoxWithButtonTarFromFile_EnabledChanged(object sender, System.EventArgs e)
		{
			if (m_errorProviderTarFile != null)
			{
				m_errorProviderTarFile.Clear();
			}
		}

        /// <summary>
        /// Toggling DMS only re-applies the layout for the stored system; it does not change the
        /// point.
        /// </summary>
        private void m_checkBoxSrcShowAsDMS_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateTextBox(m_sourcePrjCoordSys, true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxTarShowAsDMS_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateTextBox(m_targetPrjCoordSys, false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Opens the system settings dialog primed with the last custom system. On OK the result
        /// becomes the source system and the new remembered custom system, and
        /// SourceCoordSysChanged is raised only when the result differs from the current system or
        /// the dialog returns null.
        /// </summary>
        private void m_buttonSrcCustomCoordSys_Click(object sender, EventArgs e)
        {
            try
            {
                FormCoordSysSetting formCoordSysSetting = new FormCoordSysSetting();
                // Hides the NonEarth choice in the dialog, matching the datasource list, which
                // also leaves those systems out.
                formCoordSysSetting.NoneEarthVisible = false;
                formCoordSysSetting.CurrentPrjCoordSys = m_sourceCustomPrjCoordSys;
                if (formCoordSysSetting.ShowDialog() == DialogResult.OK)
                {
                    if (m_sourcePrjCoordSys == null)
                    {
                        if (formCoordSysSetting.CurrentPrjCoordSys != null)
                        {
                            m_sourcePrjCoordSys = formCoordSysSetting.CurrentPrjCoordSys;
                            m_sourceCustomPrjCoordSys = new PrjCoordSys(formCoordSysSetting.CurrentPrjCoordSys);
                            OnSourceCoordSysChanged();
                        }
                    }
                    else if (m_sourcePrjCoordSys != null)
                    {
                        if (formCoordSysSetting.CurrentPrjCoordSys == null || (formCoordSysSetting.CurrentPrjCoordSys != null && !m_sourcePrjCoordSys.Equals(formCoordSysSetting.CurrentPrjCoordSys)))
                        {
                            m_sourcePrjCoordSys = formCoordSysSetting.CurrentPrjCoordSys;
                            m_sourceCustomPrjCoordSys = new PrjCoordSys(formCoordSysSetting.CurrentPrjCoordSys);
                            OnSourceCoordSysChanged();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The same flow as the source button, applied to the target fields and
        /// TargetCoordSysChanged.
        /// </summary>
        private void m_buttonTarCustomCoordSys_Click(object sender, EventArgs e)
        {
            try
            {
                FormCoordSysSetting formCoordSysSetting = new FormCoordSysSetting();
                formCoordSysSetting.NoneEarthVisible = false;
                formCoordSysSetting.CurrentPrjCoordSys = m_targetCustomPrjCoordSys;
                if (formCoordSysSetting.ShowDialog() == DialogResult.OK)
                {
                    if (m_targetPrjCoordSys == null)
                    {
                        if (formCoordSysSetting.CurrentPrjCoordSys != null)
                        {
                            m_targetPrjCoordSys = formCoordSysSetting.CurrentPrjCoordSys;
                            m_targetCustomPrjCoordSys = new PrjCoordSys(formCoordSysSetting.CurrentPrjCoordSys);
                            OnTargetCoordSysChanged();
                        }
                    }
                    else if (m_targetPrjCoordSys != null)
                    {
                        if (formCoordSysSetting.CurrentPrjCoordSys == null || (formCoordSysSetting.CurrentPrjCoordSys != null && !m_targetPrjCoordSys.Equals(formCoordSysSetting.CurrentPrjCoordSys)))
                        {
                            m_targetPrjCoordSys = formCoordSysSetting.CurrentPrjCoordSys;
                            m_targetCustomPrjCoordSys = new PrjCoordSys(formCoordSysSetting.CurrentPrjCoordSys);
                            OnTargetCoordSysChanged();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each change of the datasource selection replaces the source system without checking
        /// whether it is equal, so the point panel is refreshed even when the system is the same.
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_sourcePrjCoordSys = m_comboBoxSourceDatasource.SelectedDatasource.PrjCoordSys;
                OnSourceCoordSysChanged();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_targetPrjCoordSys = m_comboBoxTargetDatasource.SelectedDatasource.PrjCoordSys;
                OnTargetCoordSysChanged();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shared reaction to every source system change: a non-null system fills the description
        /// and re-lays out the point boxes, and null only clears the description and leaves the
        /// boxes in their last mode. In both cases the Conversion button is re-evaluated.
        /// </summary>
        private void _FormPointCoordSysTranslator_SourceCoordSysChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_sourcePrjCoordSys != null)
                {
                    m_richTextBoxSrcDescription.Text = GetPrjCoordSysInfo(m_sourcePrjCoordSys);
                    UpdateTextBox(m_sourcePrjCoordSys, true);
                }
                else if (m_sourcePrjCoordSys == null)
                {
                    m_richTextBoxSrcDescription.Text = string.Empty;
                }

                CheckButtonConversionEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _FormPointCoordSysTranslator_TargetCoordSysChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_targetPrjCoordSys != null)
                {
                    m_richTextBoxTarDescription.Text = GetPrjCoordSysInfo(m_targetPrjCoordSys);
                    UpdateTextBox(m_targetPrjCoordSys, false);
                }
                else if (m_targetPrjCoordSys == null)
                {
                    m_richTextBoxTarDescription.Text = string.Empty;
                }

                CheckButtonConversionEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes m_sourcePoint into the visible boxes; for a geographic system the DMS boxes are
        /// filled as well. With no source system nothing is written.
        /// </summary>
        private void _FormPointCoordSysTranslator_SourcePointChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_sourcePrjCoordSys != null)
                {
                    if (m_sourcePrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        m_textBoxSrcLongtitude.DoubleValue = m_sourcePoint.X;
                        m_textBoxSrcLatitude.DoubleValue = m_sourcePoint.Y;
                        m_textBoxSrcX.Value = m_sourcePoint.X;
                        m_textBoxSrcY.Value = m_sourcePoint.Y;
                    }
                    else
                    {
                        m_textBoxSrcX.Value = m_sourcePoint.X;
                        m_textBoxSrcY.Value = m_sourcePoint.Y;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Parses the typed or browsed path. An empty path gives a null system with no error. A
        /// missing file shows a not-found error. A file that does not parse shows an XML-content
        /// error for .xml files and a non-earth error for others. In every case the result,
        /// possibly null, replaces the source system.
        /// </summary>
        private void m_textBoxWithButtonSrcFormFile_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                PrjCoordSys tempPrjCoordSys = null;

                string tempFileDirectory = m_textBoxWithButtonSrcFormFile.Text;
                // Clears the old icon first, because the error text read below decides whether the
                // file is parsed and OnSrcRadioButtonCheckedChanged reads it later.
                m_errorProviderSrcFile.Clear();
                m_errorProviderSrcFile.SetIconAlignment(m_textBoxWithButtonSrcFormFile, ErrorIconAlignment.MiddleLeft);

                string strErrorProvider = string.Empty;
                if (!string.IsNullOrEmpty(tempFileDirectory))
                {
                    if (!File.Exists(tempFileDirectory))
                    {
                        strErrorProvider = ControlsResources.String_Error_FileUnExisted;
                        m_errorProviderSrcFile.SetError(m_textBoxWithButtonSrcFormFile, strErrorProvider);
                    }
                    if (string.IsNullOrWhiteSpace(m_errorProviderSrcFile.GetError(m_textBoxWithButtonSrcFormFile)))
                    {
                        tempPrjCoordSys = PrjCoordSysWrap.GetPrjCoordSysFromFile(tempFileDirectory);
                        if (tempPrjCoordSys == null)
                        {
                            FileInfo fileInformation = new FileInfo(tempFileDirectory);
                            if (fileInformation.Extension.Equals(".xml", StringComparison.CurrentCultureIgnoreCase))
                            {
                                strErrorProvider = ControlsResources.String_Message_XMLContextError;
                            }
                            else
                            {
                                strErrorProvider = ControlsResources.String_Message_ErrorNoneEarth;
                            }
                            m_errorProviderSrcFile.SetError(m_textBoxWithButtonSrcFormFile, strErrorProvider);
                        }
                    }
                }
                // Assigned without comparing to the current system, so every edit raises
                // SourceCoordSysChanged even when the file gives an equal system.
                m_sourcePrjCoordSys = tempPrjCoordSys;
                OnSourceCoordSysChanged();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The same parsing and error rules as the source file box, applied to the target fields
        /// and TargetCoordSysChanged.
        /// </summary>
        private void m_textBoxWithButtonTarFromFile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                PrjCoordSys tempPrjCoordSys = null;

                string tempFileDirectory = m_textBoxWithButtonTarFromFile.Text;
                m_errorProviderTarFile.Clear();
                m_errorProviderTarFile.SetIconAlignment(m_textBoxWithButtonTarFromFile, ErrorIconAlignment.MiddleLeft);

                string strErrorProvider = string.Empty;
                if (!string.IsNullOrEmpty(tempFileDirectory))
                {
                    if (!File.Exists(tempFileDirectory))
                    {
                        strErrorProvider = ControlsResources.String_Error_FileUnExisted;
                        m_errorProviderTarFile.SetError(m_textBoxWithButtonTarFromFile, strErrorProvider);
                    }
                    if (string.IsNullOrWhiteSpace(m_errorProviderTarFile.GetError(m_textBoxWithButtonTarFromFile)))
                    {
                        tempPrjCoordSys = PrjCoordSysWrap.GetPrjCoordSysFromFile(tempFileDirectory);
                        if (tempPrjCoordSys == null)
                        {
                            FileInfo fileInformation = new FileInfo(tempFileDirectory);
                            if (fileInformation.Extension.Equals(".xml", StringComparison.CurrentCultureIgnoreCase))
                            {
                                strErrorProvider = ControlsResources.String_Message_XMLContextError;
                            }
                            else
                            {
                                strErrorProvider = ControlsResources.String_Message_ErrorNoneEarth;
                            }
                            m_errorProviderTarFile.SetError(m_textBoxWithButtonTarFromFile, strErrorProvider);
                        }
                    }
                }
                m_targetPrjCoordSys = tempPrjCoordSys;
                OnTargetCoordSysChanged();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxConversionMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index -1 can occur while the list is being refilled; keeping the last method
                // then avoids casting a null item.
                if (m_comboBoxConversionMethod.SelectedIndex != -1)
                {
                    m_coordSysTransMethod = (CoordSysTransMethod)(m_comboBoxConversionMethod.SelectedItem as ComboBoxItem).Data;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Passes the current method and parameters to the reusable parameter dialog; values are
        /// taken back only through its OK event, so cancelling leaves both unchanged.
        /// </summary>
        private void m_buttonProjectSetting_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_formTransParamSet == null)
                {
                    m_formTransParamSet = new _FormCoordSysTransParameterSet();
                    // Hides the dialog's target-system button, because this form chooses the
                    // target system itself.
                    m_formTransParamSet.TarPrjCoordSysButtonVisible = false;
                    m_formTransParamSet.EventDialogOK += new System.EventHandler(m_formTransParamSet_EventDialogOK);
                }
                m_formTransParamSet.PrjTransMethod = m_coordSysTransMethod;
                m_formTransParamSet.PrjCoordSysTransParameter = m_coordSysTransParameter;
                m_formTransParamSet.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies the method and parameters chosen in the dialog back into this form and selects
        /// the matching combo item. That selection raises SelectedIndexChanged, which sets the same
        /// method before the explicit assignment below.
        /// </summary>
        private void m_formTransParamSet_EventDialogOK(object sender, EventArgs e)
        {
            try
            {
                CoordSysTransMethod method = m_formTransParamSet.PrjTransMethod;
                foreach (ComboBoxItem item in m_comboBoxConversionMethod.Items)
                {
                    if (item.Data.Equals( method))
                    {
                        m_comboBoxConversionMethod.SelectedItem = item;
                        break;
                    }
                }
                m_coordSysTransMethod = method;
                m_coordSysTransParameter = m_formTransParamSet.PrjCoordSysTransParameter;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies a DMS longitude edit into the decimal X box and the point.
        /// </summary>
        private void m_textBoxSrcLongtitude_DoubleValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The X handler is detached while X is set, because it would otherwise write the
                // same value back into this DMS box and raise this handler again.
                m_textBoxSrcX.ValueChanged -= new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSrcX_ValueChanged);
                m_textBoxSrcX.Value = m_textBoxSrcLongtitude.DoubleValue;
                m_textBoxSrcX.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSrcX_ValueChanged);

                m_sourcePoint.X = m_textBoxSrcLongtitude.DoubleValue;
                CheckButtonConversionEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxSrcLatitude_DoubleValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_textBoxSrcY.ValueChanged -= new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSrcY_ValueChanged);
                m_textBoxSrcY.Value = m_textBoxSrcLatitude.DoubleValue;
                m_textBoxSrcY.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSrcY_ValueChanged);

                // The same detach-copy-reattach step as for longitude, applied to latitude and the
                // Y box.
                m_sourcePoint.Y = m_textBoxSrcLatitude.DoubleValue;
                CheckButtonConversionEnabled();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Keeps the point's X in step with the box; for a geographic source it also mirrors the
        /// value into the hidden or shown DMS longitude box.
        /// </summary>
        private void m_textBoxSrcX_ValueChanged(object sender, EventArgs e)
        {
            if (m_sourcePrjCoordSys != null)
            {
                if (m_sourcePrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    // This handler is detached for the same reason: it stops the DMS box from
                    // raising an event that would copy the value straight back into X.
                    m_textBoxSrcLongtitude.DoubleValueChanged -= new EventHandler<EventArgs>(m_textBoxSrcLongtitude_DoubleValueChanged);
                    m_textBoxSrcLongtitude.DoubleValue = m_textBoxSrcX.Value;
                    m_textBoxSrcLongtitude.DoubleValueChanged += new EventHandler<EventArgs>(m_textBoxSrcLongtitude_DoubleValueChanged);
                    CheckButtonConversionEnabled();
                }
            }
            m_sourcePoint.X = m_textBoxSrcX.Value;
            CheckButtonConversionEnabled();
        }

        /// <summary>
        /// The Y counterpart of the X handler, mirroring into the DMS latitude box for a geographic
        /// source.
        /// </summary>
        private void m_textBoxSrcY_ValueChanged(object sender, EventArgs e)
        {
            if (m_sourcePrjCoordSys != null)
            {
                if (m_sourcePrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    m_textBoxSrcLatitude.DoubleValueChanged -= new EventHandler<EventArgs>(m_textBoxSrcLatitude_DoubleValueChanged);
                    m_textBoxSrcLatitude.DoubleValue = m_textBoxSrcY.Value;
                    m_textBoxSrcLatitude.DoubleValueChanged += new EventHandler<EventArgs>(m_textBoxSrcLatitude_DoubleValueChanged);
                    CheckButtonConversionEnabled();
                }
            }
            m_sourcePoint.Y = m_textBoxSrcY.Value;
            CheckButtonConversionEnabled();
        }

        /// <summary>
        /// Also reached through the Enter key, since the designer makes this button the form's
        /// AcceptButton.
        /// </summary>
        private void m_buttonConversion_Click(object sender, EventArgs e)
        {
            DoConversion();
        }

		#region 自定义事件
		/// <summary>
		/// The three events below are private notifications inside the form; the raise helpers
		/// check for null so that raising before any subscription does nothing. The sender is the
		/// form and the event arguments are null.
		/// </summary>
		event System.EventHandler SourceCoordSysChanged;

		private void OnSourceCoordSysChanged()
		{
			if (SourceCoordSysChanged != null)
			{
				SourceCoordSysChanged(this, null);
			}
		}


		event System.EventHandler TargetCoordSysChanged;

		private void OnTargetCoordSysChanged()
		{
			if (TargetCoordSysChanged != null)
			{
				TargetCoordSysChanged(this, null);
			}
		}

		event System.EventHandler SourcePointChanged;

		/// <summary>
		/// Its only subscriber is attached in FillControl, so a call before Load has run reaches no
		/// handler.
		/// </summary>
		private void OnSourcePointChanged()
		{
			if (SourcePointChanged != null)
			{
				SourcePointChanged(this, null);
			}
		}
		#endregion
	}
}
