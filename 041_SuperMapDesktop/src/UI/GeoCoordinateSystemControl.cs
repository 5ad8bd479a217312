/*
 * Edits a geographic coordinate system in a form: a type combo, a datum combo with a nested
 * spheroid combo and axis/flattening boxes, and a prime-meridian combo with a longitude box.
 * Selections cascade. Choosing a coordinate type rebuilds m_geoCoorSys and selects its datum and
 * prime meridian, the datum choice selects a spheroid, and the spheroid or meridian choice fills
 * the numeric boxes. Each handler writes the chosen type code into m_paramsArry, and sub-editors
 * are enabled only when the chosen type is user-defined or the typed text begins no list item.
 * Callers fill the control with InitalizeControlParam, after optionally setting GeoDictionary to
 * add custom systems, then read names, codes and values back with GetResultParamsArry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using SuperMap.Data;
using System.Threading;
using System.Diagnostics;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// Almost every method wraps its body in a try/catch that discards the exception, so a null
	/// field or failed cast ends that step silently and leaves the controls as they were; only the
	/// datum and spheroid text handlers write the stack trace to the application output.
	/// </summary>
	internal class GeoCoordinateSystemControl : UIUserControl
	{
		/// <summary>
		/// Backing delegate for PrjCoordsysInfoChanged; the two coordinate-type handlers invoke it
		/// directly after checking it for null.
		/// </summary>
		private EventHandler coordinatesSystemChanged = null;

		internal event EventHandler PrjCoordsysInfoChanged
		{
			// Adds the handler without a lock: it reads the current delegate, builds the combined
			// one and swaps it in with CompareExchange only if the field still holds what was
			// read; if another thread changed it meanwhile, the loop retries with the newer value
			// so no subscription is lost.
			add
			{
				EventHandler temp = this.coordinatesSystemChanged;
				EventHandler comparand;

				do
				{
					comparand = temp;
					EventHandler value2 = (EventHandler)Delegate.Combine
						(comparand, value);
					temp = System.Threading.Interlocked.CompareExchange(ref this.coordinatesSystemChanged, value2, comparand);
				}
				while (!object.ReferenceEquals(temp, comparand));
			}
			// Same retry loop as add, using Delegate.Remove; removing a handler that was never
			// added leaves the invocation list unchanged.
			remove
			{
				EventHandler temp = this.coordinatesSystemChanged;
				EventHandler comparand;
				do
				{
					comparand = temp;
					EventHandler value2 = (EventHandler)Delegate.Remove(comparand, value);
					temp = System.Threading.Interlocked.CompareExchange(ref this.coordinatesSystemChanged, value2, comparand);
				}
				while (!object.ReferenceEquals(temp, comparand));
			}
		}
		/// <summary>
		/// Cleared on every text change of the coordinate-type combo.
		/// </summary>
		private ErrorProvider m_errorProvider = new ErrorProvider();
		/// <summary>
		/// Working parameters whose type codes the selection handlers keep current and
		/// GetResultParamsArry copies out; it stays null until InitalizeControlParam runs, so
		/// handler calls before that end in their exception handlers.
		/// </summary>
		private ProjectionParamsArry m_paramsArry = null;
		/// <summary>
		/// Working coordinate system; each coordinate-type selection replaces it, and user-defined
		/// datum, spheroid and prime-meridian values are read from it.
		/// </summary>
		private GeoCoordSys m_geoCoorSys = null;
		/// <summary>
		/// 自定义坐标系统
		/// </summary>
		private Dictionary<string, Dictionary<string, ProjectionParamsArry>> m_geoDictionary;

		private System.ComponentModel.IContainer components = null;
		private UIGroupBox m_groupBoxCentralmeridian;
		private UIComboBox m_comboBoxGeoPrimeMeridianType;
		private TextBoxNumeric m_textBoxLongitude;
		private UILabel m_labelmeridianType;
		private UILabel m_labelLongitude;
		private UIGroupBox m_groupBoxParam;
		private TextBoxNumeric m_textBoxFlatrate;
		private TextBoxNumeric m_textBoxradio;
		private UILabel m_labelFlatrate;
		private UILabel m_labelRadia;
		private UILabel m_labelParam;
		private UIComboBox m_comboBoxGeoSpheroidType;
		private UILabel m_labelConsult;
		private UIComboBox m_comboBoxGeoDatumType;
		private UIGroupBox m_groupBoxConsult;
		private UILabel m_labelCoorType;
		private ComboBoxSearch m_comboBoxCoorType;

		/// <summary>
		/// Returns and stores the field itself, so outside changes to the returned object affect
		/// what the handlers read.
		/// </summary>
		public GeoCoordSys GeoCoorSys
		{
			get
			{
				return this.m_geoCoorSys;
			}
			set
			{
				this.m_geoCoorSys = value;
			}
		}

		/// <summary>
		/// Same object the handlers write codes into; assigning a new one redirects those writes.
		/// </summary>
		public ProjectionParamsArry ParamersArry
		{
			get
			{
				return this.m_paramsArry;
			}
			set
			{
				this.m_paramsArry = value;
			}
		}

		public Dictionary<string, Dictionary<string, ProjectionParamsArry>> GeoDictionary
		{
			// Each assignment appends the user-defined systems to the type combo without removing
			// earlier items, so assigning twice lists them twice; a null dictionary adds nothing
			// because the loop's exception is swallowed.
			set
			{
				this.m_geoDictionary = value;
				this.InitializeGeoCoordSysTypeComboBox();
			}
		}
		/// <summary>
		/// 初始化控件中控件的Text
		/// </summary>
		private void InitializeControlText()
		{
			// The resource strings replace the English designer texts, so this must run after
			// InitializeComponent has created the controls.
			try
			{
				this.m_groupBoxCentralmeridian.Text = Properties.ControlsResources.String_CentralMeridian;
				this.m_labelmeridianType.Text = Properties.ControlsResources.String_Label_Type;
				this.m_labelLongitude.Text = Properties.ControlsResources.String_Label_LongitudeValue;

				this.m_groupBoxParam.Text = Properties.ControlsResources.String_GeoSpheroid;
				this.m_labelFlatrate.Text = Properties.ControlsResources.String_Flatten;
				this.m_labelRadia.Text = Properties.ControlsResources.String_Axis;
				this.m_labelParam.Text = Properties.ControlsResources.String_Label_Type;

				this.m_labelConsult.Text = Properties.ControlsResources.String_Label_Type;
				this.m_groupBoxConsult.Text = Properties.ControlsResources.String_GeoDatum;

				this.m_labelCoorType.Text = Properties.ControlsResources.String_Label_Type;
			}
			catch { }
		}

		public GeoCoordinateSystemControl()
		{
			// InitializeComponent has to run first, since everything below dereferences the
			// controls it creates.
			this.InitializeComponent();
			this.InitializeControlText();
			try
			{
				// 坐标系统的构造
				// comboBoxCoorType
				this.m_comboBoxCoorType.Items.Clear();
				// One item per GeoCoordSysType value, with the enum value as Data; the
				// coordinate-type handler tells these apart from custom entries, whose Data is a
				// GeoCoordSys. Because the combo has Sorted set, items end up in order of display
				// name, not enum order.
				Array value = Enum.GetValues(typeof(GeoCoordSysType));
				ComboBoxItem item = null;
				for (int i = 0; i < value.Length; i++)
				{
					GeoCoordSysType geoCoordSysType = (GeoCoordSysType)value.GetValue(i);
					item = new ComboBoxItem(geoCoordSysType, _Toolkit.GetGeoCoordSysName(geoCoordSysType));
					if (item != null)
					{
						this.m_comboBoxCoorType.Items.Add(item);
					}
				}

				this.InitializeGeoDatumTypeComboBox();
				this.InitializeGeoPrimeMeridianTypeComboBox();
				this.InitializeGeoSpheroidTypeComboBox();
				this.InitializeUnitTypeComboBox();
				// Sub-editors start enabled; the first coordinate-type selection narrows this
				// again.
				this.EnableControlsSwitch(true);

				// These limits are set after InitializeComponent, so the flattening box ends with
				// 18 decimal digits instead of the designer's 22; the axis accepts 5,000,000 to
				// 10,000,000 and the longitude -180 to 180.
				this.m_textBoxradio.MaxValue = 10000000.00;
				this.m_textBoxradio.MinValue = 5000000.00;
				this.m_textBoxLongitude.MinValue = -180;
				this.m_textBoxLongitude.MaxValue = 180;
				this.m_textBoxFlatrate.MinValue = 0;
				this.m_textBoxFlatrate.MaxValue = 1;
				this.m_textBoxFlatrate.DecimalDigits = 18;
			}
			catch
			{
			}
		}

		/// <summary>
		///  初始化坐标系统类型。
		/// </summary>
		private void InitializeGeoCoordSysTypeComboBox()
		{
			try
			{
				ComboBoxItem comboBoxItem = null;
				foreach (string groupName in this.m_geoDictionary.Keys)
				{
					foreach (string coordSysName in this.m_geoDictionary[groupName].Keys)
					{
						// Each stored parameter set is turned into a GeoCoordSys; sets that give
						// null are skipped, and only user-defined systems are added, labelled with
						// their dictionary key. An exception in any entry stops all remaining
						// entries.
						GeoCoordSys geoCooSys = _ProjectionLoad.GetGeoCoordSys(this.m_geoDictionary[groupName][coordSysName]);
						if (geoCooSys != null)
						{
							GeoCoordSysType coordType = geoCooSys.Type;
							if (coordType == GeoCoordSysType.UserDefined)
							{
								object data = geoCooSys;
								string name = coordSysName;
								comboBoxItem = new ComboBoxItem(data, name);
								if (comboBoxItem != null)
								{
									this.m_comboBoxCoorType.Items.Add(comboBoxItem);
								}
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 初始化基准面类型。
		/// </summary>
		private void InitializeGeoDatumTypeComboBox()
		{
			try
			{
				// Datum items carry the GeoDatumType as Data and a display name from _Toolkit; the
				// datum handlers cast Data back to GeoDatumType.
				GeoDatumType[] geoDatumTypeList = SuperMap.Desktop.CommonToolkit.PrjCoordSysWrap.GetGeoDatumTypeList();
				ComboBoxItem item = null;
				for (int i = 0; i < geoDatumTypeList.Length; i++)
				{
					item = new ComboBoxItem(geoDatumTypeList[i], _Toolkit.GetGeoDatumTypeName(geoDatumTypeList[i]));
					if (item != null)
					{
						this.m_comboBoxGeoDatumType.Items.Add(item);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		///  初始化参考经线类型。
		/// </summary>
		private void InitializeGeoPrimeMeridianTypeComboBox()
		{
			try
			{
				GeoPrimeMeridianType[] geoPrimeMeridianTypeList = SuperMap.Desktop.CommonToolkit.PrjCoordSysWrap.GetGeoPrimeMeridianTypeList();
				ComboBoxItem item = null;
				for (int i = 0; i < geoPrimeMeridianTypeList.Length; i++)
				{
					// Prime-meridian items are labelled with the enum name itself, which is what
					// the prime-meridian handler compares with
					// GeoPrimeMeridianType.UserDefined.ToString().
					item = new ComboBoxItem(geoPrimeMeridianTypeList[i],
						geoPrimeMeridianTypeList[i].ToString());
					if (item != null)
					{
						this.m_comboBoxGeoPrimeMeridianType.Items.Add(item);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		///  初始化椭球体类型。
		/// </summary>
		private void InitializeGeoSpheroidTypeComboBox()
		{
			try
			{
				GeoSpheroidType[] geoSpheroidTypeList = SuperMap.Desktop.CommonToolkit.PrjCoordSysWrap.GetGeoSpheroidTypeList();
				ComboBoxItem item = null;
				for (int i = 0; i < geoSpheroidTypeList.Length; i++)
				{
					// Spheroid items are labelled with _Toolkit's name, the same name the datum
					// handlers search for when picking a datum's spheroid.
					item = new ComboBoxItem(geoSpheroidTypeList[i], _Toolkit.GetGeoSpheroidTypeName(geoSpheroidTypeList[i]));
					if (item != null)
					{
						this.m_comboBoxGeoSpheroidType.Items.Add(item);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 使用该参数对象初始化控件
		/// </summary>
		/// <param name="paramArry">对象元数组</param>
		public void InitalizeControlParam(GeoCoordSys geoCoorSys, ProjectionParamsArry paramArry)
		{
			try
			{
				// Works on a new parameter object built from paramArry rather than on paramArry
				// itself.
				this.m_paramsArry = new ProjectionParamsArry(paramArry);
				if (geoCoorSys == null)
				{
					// Without a given system one is built from the parameters; either way
					// m_geoCoorSys is a new object built from the input.
					this.m_geoCoorSys = new GeoCoordSys(_ProjectionLoad.GetGeoCoordSys(paramArry));
				}
				else
				{
					this.m_geoCoorSys = new GeoCoordSys(geoCoorSys);
				}
				// FindString matches the first item whose text begins with the caption, ignoring
				// case; for a built-in type with no such item the localized type name is tried
				// instead.
				int index = this.m_comboBoxCoorType.FindString(paramArry.CoorSysCaption);
				if (this.m_geoCoorSys.Type != GeoCoordSysType.UserDefined && index == -1)
				{
					index = this.m_comboBoxCoorType.FindString(_Toolkit.GetGeoCoordSysName(m_geoCoorSys.Type));
				}
				if (this.m_geoCoorSys != null)
				{
					// ParamersArry is the object created above, so a missing name is filled in
					// only there.
					if (this.ParamersArry.GeoTypeName.Length == 0)
					{
						this.ParamersArry.GeoTypeName = _Toolkit.GetGeoCoordSysName(this.m_geoCoorSys.Type);
					}
					// A found index other than 248 is selected directly; otherwise a new item
					// holding the GeoCoordSys is added and selected. Selecting fires the
					// coordinate-type handler, which rebuilds m_geoCoorSys from the item and
					// cascades to the datum, spheroid and meridian editors.
					if (index != -1 && index != 248)
					{
						this.m_comboBoxCoorType.SelectedIndex = index;
					}
					else
					{
						ComboBoxItem item = new ComboBoxItem(this.m_geoCoorSys, this.ParamersArry.GeoTypeName);
						index = this.m_comboBoxCoorType.Items.Add(item);
						this.m_comboBoxCoorType.SelectedIndex = index;
					}
				}
			}
			catch { }
		}

		/// <summary>
		///  获取设置后的坐标系统。
		/// </summary>
		/// <param name="paramers">该对象数组存查询后的数据</param>
		public void GetResultParamsArry(ProjectionParamsArry paramers)
		{
			try
			{
				// Names come from the visible combo texts, while codes come from m_paramsArry as
				// the handlers last set them. A type text that begins no item is reported as
				// UserDefined; otherwise the stored code is used.
				paramers.GeoTypeName = this.m_comboBoxCoorType.Text;
				if (m_comboBoxCoorType.FindString(this.m_comboBoxCoorType.Text) == -1)
				{
					paramers.GeoTypeCode = (int)GeoCoordSysType.UserDefined;
				}
				else
				{
					paramers.GeoTypeCode = this.m_paramsArry.GeoTypeCode;
				}

				paramers.DatumTypeName = this.m_comboBoxGeoDatumType.Text;
				paramers.DatumTypeCode = this.m_paramsArry.DatumTypeCode;

				paramers.EllipsoidTypeName = this.m_comboBoxGeoSpheroidType.Text;
				paramers.EllipsoidTypeCode = this.m_paramsArry.EllipsoidTypeCode;

				// The axis and longitude are copied as text, the flattening as the numeric Value;
				// the unit is always written as DEGREE.
				paramers.SemiMajorAxis = this.m_textBoxradio.Text;
				paramers.NverseFlattening = this.m_textBoxFlatrate.Value;

				paramers.PrimeMeridianType = this.m_comboBoxGeoPrimeMeridianType.Text;
				paramers.PrimeMeridianTypeCode = this.m_paramsArry.PrimeMeridianTypeCode;

				paramers.PrimeMeridian = this.m_textBoxLongitude.Text;

				paramers.GeoUnit = "DEGREE";
			}
			catch { }
		}

		/// <summary>
		/// 构造单位类型的ComboBox列表项。
		/// </summary>
		/// <param name="unitType">单位类型</param>
		/// <returns>ComboBoxItem对象，无法获取单位名称时为null。</returns>
		private ComboBoxItem BuildComboBoxItemObject(Unit unitType)
		{
			ComboBoxItem item = null;
			try
			{
				string unitName = SuperMap.Desktop.CommonToolkit.UnitWrap.GetDistanceUnitName(unitType);
				if (unitName.Length != 0)
				{
					item = new ComboBoxItem(unitType, unitName);
				}
			}
			catch { }
			return item;
		}

		private void InitializeUnitTypeComboBox()
		{
		}

		/// <summary>
		/// 获取单位类型列表。
		/// </summary>
		/// <returns>单位类型列表。</returns>
		private Unit[] GetUnitTypeList()
		{
			List<Unit> units = new List<Unit>();
			units.Clear();
			try
			{
				units.Add(Unit.Kilometer);
				units.Add(Unit.Meter);
				units.Add(Unit.Decimeter);
				units.Add(Unit.Centimeter);
				units.Add(Unit.Millimeter);
				units.Add(Unit.Mile);
				units.Add(Unit.Yard);
				units.Add(Unit.Foot);
				units.Add(Unit.Inch);
			}
			catch
			{
			}
			return units.ToArray();
		}

		/// <summary>
		/// 唯一的使能控件，当综合坐标系统类型是自定义类型时可以使用该函数将所有控件设置成可用。
		/// </summary>
		/// <param name="bEnable">使能开关</param>
		private void EnableControlsSwitch(bool bEnable)
		{
			// Switches all six datum, spheroid and meridian editors together; the coordinate-type
			// combo is left as it is.
			try
			{
				this.m_comboBoxGeoDatumType.Enabled = bEnable;
				this.m_comboBoxGeoSpheroidType.Enabled = bEnable;
				this.m_comboBoxGeoPrimeMeridianType.Enabled = bEnable;
				this.m_textBoxFlatrate.Enabled = bEnable;
				this.m_textBoxLongitude.Enabled = bEnable;
				this.m_textBoxradio.Enabled = bEnable;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 选择地理坐标系统下相应的子对象类型，包括基准面类型/参考经线类型/椭圆体类型。
		/// 当地理坐标系统类型选定后，这些类型被设置为地理坐标系统的相应值。
		/// 当选择为自定义时，与自定义有关的类型有控件列表，则必须允许用户对这些类型进行选择。
		/// </summary>
		private void SelectSubObject()
		{
			try
			{
				// Only a user-defined system unlocks the datum and meridian combos; the spheroid
				// combo and numeric boxes follow from the datum and spheroid handlers that the
				// selections below trigger.
				bool bEnable = (m_geoCoorSys.Type == GeoCoordSysType.UserDefined);
				this.m_comboBoxGeoDatumType.Enabled = bEnable;
				this.m_comboBoxGeoPrimeMeridianType.Enabled = bEnable;

				// Selecting a listed datum fires the datum selection handler; a name not in the
				// list is placed as text, which fires the datum text handler and treats the datum
				// as user-defined.
				int index = this.m_comboBoxGeoDatumType.FindString(m_geoCoorSys.GeoDatum.Name);
				if (index != -1)
				{
					// 基准面类型
					this.m_comboBoxGeoDatumType.SelectedIndex = index;
				}
				else
				{
					this.m_comboBoxGeoDatumType.Text = m_geoCoorSys.GeoDatum.Name;
				}

				index = this.m_comboBoxGeoPrimeMeridianType.FindString(this.m_geoCoorSys.GeoPrimeMeridian.Name);
				if (index != -1)
				{
					// 参考经线类型
					this.m_comboBoxGeoPrimeMeridianType.SelectedIndex = index;
				}
				else
				{
					this.m_comboBoxGeoPrimeMeridianType.Text = m_geoCoorSys.GeoPrimeMeridian.Name;
					// 椭球体类型和 基准面类型一起处理
				}
			}
			catch
			{
			}
		}

		private void m_comboBoxCoorType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				bool enabled = false;
				ComboBoxItem item = this.m_comboBoxCoorType.SelectedItem as ComboBoxItem;
				try
				{
					// Built-in items carry a GeoCoordSysType, so the cast succeeds and a fresh
					// system of that type is built; custom items carry a GeoCoordSys, the cast
					// throws, and the catch copies that system instead.
					GeoCoordSysType geoType = (GeoCoordSysType)item.Data;
					m_geoCoorSys = new GeoCoordSys(geoType, GeoSpatialRefType.SpatialRefEarthLongitudeLatitude);
				}
				catch
				{
					m_geoCoorSys = new GeoCoordSys(item.Data as GeoCoordSys);
					// 自定义坐标系统名称为UserDefined，其他的都使用资源中的文化性名称
					if (m_geoCoorSys.Name.Equals("UserDefined"))
					{
						// Forcing the type makes the branch below unlock the editors for a copied
						// system with that name.
						m_geoCoorSys.Type = GeoCoordSysType.UserDefined;
					}
				}

				// For user-defined systems the numeric boxes show the system's own flattening,
				// axis and prime-meridian longitude; built-in systems get theirs through the
				// cascade started by SelectSubObject.
				if (m_geoCoorSys.Type == GeoCoordSysType.UserDefined)
				{
					enabled = true;
					this.m_textBoxFlatrate.Value = this.m_geoCoorSys.GeoDatum.GeoSpheroid.Flatten;
					this.m_textBoxradio.Value = this.m_geoCoorSys.GeoDatum.GeoSpheroid.Axis;
					this.m_textBoxLongitude.Value = this.m_geoCoorSys.GeoPrimeMeridian.LongitudeValue;
				}
				// The type code is stored before SelectSubObject runs, so a failure inside the
				// cascade does not lose it.
				this.m_paramsArry.GeoTypeCode = (int)m_geoCoorSys.Type;
				this.m_comboBoxGeoDatumType.Enabled = enabled;
				this.m_comboBoxGeoPrimeMeridianType.Enabled = enabled;
				this.SelectSubObject();

				// Subscribers receive the combo box as sender, not this control, and are notified
				// after the sub-editors have been updated.
				if (coordinatesSystemChanged != null)
				{
					coordinatesSystemChanged(sender, new EventArgs());
				}
			}
			catch
			{
			}
		}

		private void m_comboBoxGeoDatumType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				bool enabled = false;
				// With no selection, item is null and the cast below throws, so the handler ends
				// without changes.
				ComboBoxItem item = this.m_comboBoxGeoDatumType.SelectedItem as ComboBoxItem;
				// 如果是自定义坐标系统，则所有的子类型都可以使用，但默认的还是坐标系统的值
				if ((GeoDatumType)item.Data == GeoDatumType.UserDefined)
				{
					enabled = true;
				}
				// Example: choosing a standard datum stores its code, locks the spheroid combo and
				// builds a new GeoDatum of that type; choosing UserDefined unlocks it and reuses
				// the datum of m_geoCoorSys instead.
				this.m_paramsArry.DatumTypeCode = (int)item.Data;
				this.m_comboBoxGeoSpheroidType.Enabled = enabled;

				// 可能坐标系统上一次是自定义，这样需要取默认的坐标系统的软值
				GeoDatum geoDatum = null;
				if (enabled)
				{
					geoDatum = this.m_geoCoorSys.GeoDatum;
				}
				else
				{
					geoDatum = new GeoDatum((GeoDatumType)item.Data);
				}

				int index = -1;
				// Standard spheroids are looked up by their _Toolkit display name, user-defined
				// ones by their own name; a match is selected, which fires the spheroid handler
				// and fills the axis and flattening boxes, and no match is written into the
				// editable text.
				if (geoDatum.GeoSpheroid.Type != GeoSpheroidType.UserDefined)
				{
					index = this.m_comboBoxGeoSpheroidType.FindString(_Toolkit.GetGeoSpheroidTypeName(geoDatum.GeoSpheroid.Type));
				}
				else
				{
					index = this.m_comboBoxGeoSpheroidType.FindString(geoDatum.GeoSpheroid.Name);
				}

				if (index != -1)
				{
					// 椭球体类型
					this.m_comboBoxGeoSpheroidType.SelectedIndex = index;
				}
				else
				{
					this.m_comboBoxGeoSpheroidType.Text = geoDatum.GeoSpheroid.Name;
				}
			}
			catch
			{
			}
		}

		private void m_comboBoxGeoDatumType_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// 文本修改重新判别是否已经是已经存在的
				int index = this.m_comboBoxGeoDatumType.FindString(this.m_comboBoxGeoDatumType.Text);
				// Text that begins no item, or begins one while nothing is selected, counts as a
				// user-defined datum taken from m_geoCoorSys with the spheroid combo unlocked.
				// Example: typing a name that begins no datum item gives index -1 and
				// DatumTypeCode UserDefined.
				GeoDatum geoDatum = null;
				// 自定义
				if (index == -1)
				{
					this.m_paramsArry.DatumTypeCode = (int)GeoDatumType.UserDefined;
					geoDatum = this.m_geoCoorSys.GeoDatum;
					this.m_comboBoxGeoSpheroidType.Enabled = true;
				}
				else if (this.m_comboBoxGeoDatumType.SelectedItem == null)
				{
					this.m_paramsArry.DatumTypeCode = (int)GeoDatumType.UserDefined;
					geoDatum = this.m_geoCoorSys.GeoDatum;
					this.m_comboBoxGeoSpheroidType.Enabled = true;
				}
				else
				{
					ComboBoxItem item = this.m_comboBoxGeoDatumType.SelectedItem as ComboBoxItem;
					this.m_paramsArry.DatumTypeCode = (int)item.Data;
					geoDatum = new GeoDatum((GeoDatumType)item.Data);

					this.m_comboBoxGeoSpheroidType.Enabled = false;
				}

				// Same spheroid lookup as in the datum selection handler.
				int idx = -1;
				if (geoDatum.GeoSpheroid.Type != GeoSpheroidType.UserDefined)
				{
					idx = this.m_comboBoxGeoSpheroidType.FindString(_Toolkit.GetGeoSpheroidTypeName(geoDatum.GeoSpheroid.Type));
				}
				else
				{
					idx = this.m_comboBoxGeoSpheroidType.FindString(geoDatum.GeoSpheroid.Name);
				}

				if (idx != -1)
				{
					// 椭球体类型
					this.m_comboBoxGeoSpheroidType.SelectedIndex = idx;
				}
				else
				{
					this.m_comboBoxGeoSpheroidType.Text = geoDatum.GeoSpheroid.Name;
				}
			}
			catch(Exception exc)
			{
                // Unlike most handlers, a failure here is logged to the application output with
                // its stack trace.
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxGeoSpheroidType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				bool enabled = false;
				ComboBoxItem item = this.m_comboBoxGeoSpheroidType.SelectedItem as ComboBoxItem;
				// 如果是自定义椭球体，则 短半轴、长半轴都可以修改，但默认的还是坐标系统的值
				if ((GeoSpheroidType)item.Data == GeoSpheroidType.UserDefined)
				{
					enabled = true;
				}
				// A user-defined spheroid unlocks the axis and flattening boxes and shows the
				// spheroid of m_geoCoorSys; any other type locks them and shows the values of a
				// new standard GeoSpheroid.
				this.m_paramsArry.EllipsoidTypeCode = (int)item.Data;
				this.m_textBoxFlatrate.Enabled = enabled;
				this.m_textBoxradio.Enabled = enabled;

				GeoSpheroid geoSpheroid = null;
				if (enabled)
				{
					geoSpheroid = this.m_geoCoorSys.GeoDatum.GeoSpheroid;
				}
				else
				{
					geoSpheroid = new GeoSpheroid((GeoSpheroidType)item.Data);
				}
				this.m_textBoxFlatrate.Value = geoSpheroid.Flatten;
				this.m_textBoxradio.Value = geoSpheroid.Axis;
			}
			catch
			{
			}
		}

		private void m_comboBoxGeoSpheroidType_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// 文本修改重新判别是否已经是已经存在的
				int index = this.m_comboBoxGeoSpheroidType.FindString(this.m_comboBoxGeoSpheroidType.Text);
				// Mirrors the datum text handler one level down: unmatched text, or matched text
				// with no selection, means a user-defined spheroid with editable boxes; a selected
				// item locks them and loads its standard values.
				GeoSpheroid geoSpheroid = null;
				// 自定义
				if (index == -1)
				{
					this.m_paramsArry.EllipsoidTypeCode = (int)GeoSpheroidType.UserDefined;
					geoSpheroid = this.m_geoCoorSys.GeoDatum.GeoSpheroid;
					this.m_textBoxFlatrate.Enabled = true;
					this.m_textBoxradio.Enabled = true;
				}
				else if (this.m_comboBoxGeoSpheroidType.SelectedItem == null)
				{
					this.m_paramsArry.EllipsoidTypeCode = (int)GeoSpheroidType.UserDefined;
					geoSpheroid = this.m_geoCoorSys.GeoDatum.GeoSpheroid;
					this.m_textBoxFlatrate.Enabled = true;
					this.m_textBoxradio.Enabled = true;
				}
				else
				{
					ComboBoxItem item = this.m_comboBoxGeoSpheroidType.SelectedItem as ComboBoxItem;
					this.m_paramsArry.EllipsoidTypeCode = (int)item.Data;
					geoSpheroid = new GeoSpheroid((GeoSpheroidType)item.Data);

					this.m_textBoxFlatrate.Enabled = false;
					this.m_textBoxradio.Enabled = false;
				}

				this.m_textBoxFlatrate.Value = geoSpheroid.Flatten;
				this.m_textBoxradio.Value = geoSpheroid.Axis;
			}
			catch(Exception exc)
			{
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxGeoPrimeMeridianType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				bool enabled = false;
				ComboBoxItem item = this.m_comboBoxGeoPrimeMeridianType.SelectedItem as ComboBoxItem;
				// Items here are labelled with enum names, so this name comparison detects the
				// UserDefined entry.
				if (item.Name.Equals(GeoPrimeMeridianType.UserDefined.ToString()))
				{
					enabled = true;
				}
				this.m_paramsArry.PrimeMeridianTypeCode = (int)item.Data;
				this.m_textBoxLongitude.Enabled = enabled;

				// A user-defined meridian keeps the longitude of m_geoCoorSys and leaves the box
				// editable; any other type locks the box and loads the longitude of a new meridian
				// of that type.
				GeoPrimeMeridian geoPrimeMeridian = null;
				if (enabled)
				{
					geoPrimeMeridian = this.m_geoCoorSys.GeoPrimeMeridian;
				}
				else
				{
					geoPrimeMeridian = new GeoPrimeMeridian((GeoPrimeMeridianType)item.Data);
				}
				this.m_textBoxLongitude.Value = geoPrimeMeridian.LongitudeValue;
			}
			catch
			{
			}
		}

		private void m_comboBoxCoorType_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Text that begins no item, such as a typed custom name, unlocks the datum and
				// meridian combos; matching text leaves their state to the selection handler,
				// while the change event is raised either way.
				int index = this.m_comboBoxCoorType.FindString(this.m_comboBoxCoorType.Text);
				// 自定义情况下，屏蔽自定义所有子类型
				if (index == -1)
				{
					this.m_comboBoxGeoDatumType.Enabled = true;
					this.m_comboBoxGeoPrimeMeridianType.Enabled = true;
				}
				this.m_errorProvider.Clear();

				if (coordinatesSystemChanged != null)
				{
					coordinatesSystemChanged(sender, new EventArgs());
				}
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose, before the base
			// control is disposed.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the child controls and wires the handlers. The datum and spheroid
		/// combos are editable, so free text reaches their TextChanged handlers; the prime-meridian
		/// combo is a drop-down list with only a selection handler; the coordinate-type combo is
		/// sorted. The texts set here are replaced by InitializeControlText.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxCentralmeridian = new UIGroupBox();
			this.m_comboBoxGeoPrimeMeridianType = new UIComboBox();
			this.m_textBoxLongitude = new TextBoxNumeric();
			this.m_labelmeridianType = new UILabel();
			this.m_labelLongitude = new UILabel();
			this.m_groupBoxParam = new UIGroupBox();
			this.m_textBoxFlatrate = new TextBoxNumeric();
			this.m_textBoxradio = new TextBoxNumeric();
			this.m_labelFlatrate = new UILabel();
			this.m_labelRadia = new UILabel();
			this.m_labelParam = new UILabel();
			this.m_comboBoxGeoSpheroidType = new UIComboBox();
			this.m_labelConsult = new UILabel();
			this.m_comboBoxGeoDatumType = new UIComboBox();
			this.m_groupBoxConsult = new UIGroupBox();
			this.m_labelCoorType = new UILabel();
			this.m_comboBoxCoorType = new ComboBoxSearch();
			this.m_groupBoxCentralmeridian.SuspendLayout();
			this.m_groupBoxParam.SuspendLayout();
			this.m_groupBoxConsult.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxCentralmeridian
			// 
			this.m_groupBoxCentralmeridian.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxCentralmeridian.Controls.Add(this.m_comboBoxGeoPrimeMeridianType);
			this.m_groupBoxCentralmeridian.Controls.Add(this.m_textBoxLongitude);
			this.m_groupBoxCentralmeridian.Controls.Add(this.m_labelmeridianType);
			this.m_groupBoxCentralmeridian.Controls.Add(this.m_labelLongitude);
			this.m_groupBoxCentralmeridian.Location = new System.Drawing.Point(6, 163);
			this.m_groupBoxCentralmeridian.Name = "m_groupBoxCentralmeridian";
			this.m_groupBoxCentralmeridian.Size = new System.Drawing.Size(409, 80);
			this.m_groupBoxCentralmeridian.TabIndex = 3;
			this.m_groupBoxCentralmeridian.TabStop = false;
			this.m_groupBoxCentralmeridian.Text = "GeoPrimeMeridian";
			// 
			// m_comboBoxGeoPrimeMeridianType
			// 
			this.m_comboBoxGeoPrimeMeridianType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.m_comboBoxGeoPrimeMeridianType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_comboBoxGeoPrimeMeridianType.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxGeoPrimeMeridianType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxGeoPrimeMeridianType.FormattingEnabled = true;
			this.m_comboBoxGeoPrimeMeridianType.Location = new System.Drawing.Point(114, 20);
			this.m_comboBoxGeoPrimeMeridianType.Name = "m_comboBoxGeoPrimeMeridianType";
			this.m_comboBoxGeoPrimeMeridianType.Size = new System.Drawing.Size(283, 20);
			this.m_comboBoxGeoPrimeMeridianType.TabIndex = 1;
			this.m_comboBoxGeoPrimeMeridianType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGeoPrimeMeridianType_SelectedIndexChanged);
			// 
			// m_textBoxLongitude
			// 
			this.m_textBoxLongitude.DecimalDigits = 22;
			this.m_textBoxLongitude.Location = new System.Drawing.Point(114, 48);
			this.m_textBoxLongitude.Name = "m_textBoxLongitude";
			this.m_textBoxLongitude.NeedLimitDecimalDigits = false;
			this.m_textBoxLongitude.Size = new System.Drawing.Size(284, 21);
			this.m_textBoxLongitude.TabIndex = 3;
			this.m_textBoxLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxLongitude.Value = 0D;
			// 
			// m_labelmeridianType
			// 
			this.m_labelmeridianType.AutoEllipsis = true;
			this.m_labelmeridianType.AutoSize = true;
			this.m_labelmeridianType.BackColor = System.Drawing.Color.Transparent;
			this.m_labelmeridianType.Location = new System.Drawing.Point(14, 25);
			this.m_labelmeridianType.Name = "m_labelmeridianType";
			this.m_labelmeridianType.Size = new System.Drawing.Size(35, 12);
			this.m_labelmeridianType.TabIndex = 0;
			this.m_labelmeridianType.Text = "Type:";
			// 
			// m_labelLongitude
			// 
			this.m_labelLongitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelLongitude.AutoEllipsis = true;
			this.m_labelLongitude.AutoSize = true;
			this.m_labelLongitude.BackColor = System.Drawing.Color.Transparent;
			this.m_labelLongitude.Location = new System.Drawing.Point(13, 53);
			this.m_labelLongitude.Name = "m_labelLongitude";
			this.m_labelLongitude.Size = new System.Drawing.Size(95, 12);
			this.m_labelLongitude.TabIndex = 2;
			this.m_labelLongitude.Text = "LongitudeValue:";
			// 
			// m_groupBoxParam
			// 
			this.m_groupBoxParam.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxParam.Controls.Add(this.m_textBoxFlatrate);
			this.m_groupBoxParam.Controls.Add(this.m_textBoxradio);
			this.m_groupBoxParam.Controls.Add(this.m_labelFlatrate);
			this.m_groupBoxParam.Controls.Add(this.m_labelRadia);
			this.m_groupBoxParam.Controls.Add(this.m_labelParam);
			this.m_groupBoxParam.Controls.Add(this.m_comboBoxGeoSpheroidType);
			this.m_groupBoxParam.Location = new System.Drawing.Point(8, 42);
			this.m_groupBoxParam.Name = "m_groupBoxParam";
			this.m_groupBoxParam.Size = new System.Drawing.Size(395, 73);
			this.m_groupBoxParam.TabIndex = 2;
			this.m_groupBoxParam.TabStop = false;
			this.m_groupBoxParam.Text = "GeoSpheroid";
			// 
			// m_textBoxFlatrate
			// 
			this.m_textBoxFlatrate.DecimalDigits = 22;
			this.m_textBoxFlatrate.Location = new System.Drawing.Point(291, 43);
			this.m_textBoxFlatrate.Name = "m_textBoxFlatrate";
			this.m_textBoxFlatrate.NeedLimitDecimalDigits = false;
			this.m_textBoxFlatrate.Size = new System.Drawing.Size(94, 21);
			this.m_textBoxFlatrate.TabIndex = 5;
			this.m_textBoxFlatrate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxFlatrate.Value = 0D;
			// 
			// m_textBoxradio
			// 
			this.m_textBoxradio.DecimalDigits = 22;
			this.m_textBoxradio.Location = new System.Drawing.Point(106, 43);
			this.m_textBoxradio.Name = "m_textBoxradio";
			this.m_textBoxradio.NeedLimitDecimalDigits = false;
			this.m_textBoxradio.Size = new System.Drawing.Size(94, 21);
			this.m_textBoxradio.TabIndex = 3;
			this.m_textBoxradio.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxradio.Value = 0D;
			// 
			// m_labelFlatrate
			// 
			this.m_labelFlatrate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelFlatrate.AutoEllipsis = true;
			this.m_labelFlatrate.BackColor = System.Drawing.Color.Transparent;
			this.m_labelFlatrate.Location = new System.Drawing.Point(221, 46);
			this.m_labelFlatrate.Name = "m_labelFlatrate";
			this.m_labelFlatrate.Size = new System.Drawing.Size(64, 12);
			this.m_labelFlatrate.TabIndex = 4;
			this.m_labelFlatrate.Text = "Flatten:";
			// 
			// m_labelRadia
			// 
			this.m_labelRadia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelRadia.AutoEllipsis = true;
			this.m_labelRadia.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRadia.Location = new System.Drawing.Point(6, 48);
			this.m_labelRadia.Name = "m_labelRadia";
			this.m_labelRadia.Size = new System.Drawing.Size(94, 12);
			this.m_labelRadia.TabIndex = 2;
			this.m_labelRadia.Text = "Axis:";
			// 
			// m_labelParam
			// 
			this.m_labelParam.AutoEllipsis = true;
			this.m_labelParam.AutoSize = true;
			this.m_labelParam.BackColor = System.Drawing.Color.Transparent;
			this.m_labelParam.Location = new System.Drawing.Point(6, 17);
			this.m_labelParam.Name = "m_labelParam";
			this.m_labelParam.Size = new System.Drawing.Size(35, 12);
			this.m_labelParam.TabIndex = 0;
			this.m_labelParam.Text = "Type:";
			// 
			// m_comboBoxGeoSpheroidType
			// 
			this.m_comboBoxGeoSpheroidType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.m_comboBoxGeoSpheroidType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_comboBoxGeoSpheroidType.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxGeoSpheroidType.FormattingEnabled = true;
			this.m_comboBoxGeoSpheroidType.Location = new System.Drawing.Point(106, 14);
			this.m_comboBoxGeoSpheroidType.Name = "m_comboBoxGeoSpheroidType";
			this.m_comboBoxGeoSpheroidType.Size = new System.Drawing.Size(283, 20);
			this.m_comboBoxGeoSpheroidType.TabIndex = 1;
			this.m_comboBoxGeoSpheroidType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGeoSpheroidType_SelectedIndexChanged);
			this.m_comboBoxGeoSpheroidType.TextChanged += new System.EventHandler(this.m_comboBoxGeoSpheroidType_TextChanged);
			// 
			// m_labelConsult
			// 
			this.m_labelConsult.AutoEllipsis = true;
			this.m_labelConsult.AutoSize = true;
			this.m_labelConsult.BackColor = System.Drawing.Color.Transparent;
			this.m_labelConsult.Location = new System.Drawing.Point(6, 17);
			this.m_labelConsult.Name = "m_labelConsult";
			this.m_labelConsult.Size = new System.Drawing.Size(35, 12);
			this.m_labelConsult.TabIndex = 0;
			this.m_labelConsult.Text = "Type:";
			// 
			// m_comboBoxGeoDatumType
			// 
			this.m_comboBoxGeoDatumType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.m_comboBoxGeoDatumType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.m_comboBoxGeoDatumType.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxGeoDatumType.FormattingEnabled = true;
			this.m_comboBoxGeoDatumType.Location = new System.Drawing.Point(114, 14);
			this.m_comboBoxGeoDatumType.Name = "m_comboBoxGeoDatumType";
			this.m_comboBoxGeoDatumType.Size = new System.Drawing.Size(289, 20);
			this.m_comboBoxGeoDatumType.TabIndex = 1;
			this.m_comboBoxGeoDatumType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGeoDatumType_SelectedIndexChanged);
			this.m_comboBoxGeoDatumType.TextChanged += new System.EventHandler(this.m_comboBoxGeoDatumType_TextChanged);
			// 
			// m_groupBoxConsult
			// 
			this.m_groupBoxConsult.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxConsult.Controls.Add(this.m_groupBoxParam);
			this.m_groupBoxConsult.Controls.Add(this.m_labelConsult);
			this.m_groupBoxConsult.Controls.Add(this.m_comboBoxGeoDatumType);
			this.m_groupBoxConsult.Location = new System.Drawing.Point(6, 34);
			this.m_groupBoxConsult.Name = "m_groupBoxConsult";
			this.m_groupBoxConsult.Size = new System.Drawing.Size(409, 123);
			this.m_groupBoxConsult.TabIndex = 2;
			this.m_groupBoxConsult.TabStop = false;
			this.m_groupBoxConsult.Text = "GeoDatum";
			// 
			// m_labelCoorType
			// 
			this.m_labelCoorType.AutoEllipsis = true;
			this.m_labelCoorType.AutoSize = true;
			this.m_labelCoorType.BackColor = System.Drawing.Color.Transparent;
			this.m_labelCoorType.Location = new System.Drawing.Point(4, 10);
			this.m_labelCoorType.Name = "m_labelCoorType";
			this.m_labelCoorType.Size = new System.Drawing.Size(35, 12);
			this.m_labelCoorType.TabIndex = 0;
			this.m_labelCoorType.Text = "Type:";
			// 
			// m_comboBoxCoorType
			// 
			this.m_comboBoxCoorType.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxCoorType.FormattingEnabled = true;
			this.m_comboBoxCoorType.Location = new System.Drawing.Point(120, 7);
			this.m_comboBoxCoorType.Name = "m_comboBoxCoorType";
			this.m_comboBoxCoorType.Size = new System.Drawing.Size(289, 20);
			this.m_comboBoxCoorType.Sorted = true;
			this.m_comboBoxCoorType.TabIndex = 1;
			this.m_comboBoxCoorType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxCoorType_SelectedIndexChanged);
			this.m_comboBoxCoorType.TextChanged += new System.EventHandler(this.m_comboBoxCoorType_TextChanged);
			// 
			// GeoCoordinateSystemControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.m_groupBoxCentralmeridian);
			this.Controls.Add(this.m_groupBoxConsult);
			this.Controls.Add(this.m_labelCoorType);
			this.Controls.Add(this.m_comboBoxCoorType);
			this.Name = "GeoCoordinateSystemControl";
			this.Size = new System.Drawing.Size(419, 245);
			this.m_groupBoxCentralmeridian.ResumeLayout(false);
			this.m_groupBoxCentralmeridian.PerformLayout();
			this.m_groupBoxParam.ResumeLayout(false);
			this.m_groupBoxParam.PerformLayout();
			this.m_groupBoxConsult.ResumeLayout(false);
			this.m_groupBoxConsult.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
