/*
 * Builds the dialog that queues datasets and image files for 3D cache generation: image, terrain
 * and vector caches, or a scene cache when IsSceneCache is set. Each grid row is paired with a
 * _CacheBuilderBase in m_params, and dataset rows are also recorded in m_datasetList. The two
 * AddDataset overloads choose the offered cache types and tiling modes from the dataset kind and
 * its coordinate system. AddImageFile opens a file-based datasource and asks for a password until
 * it opens or the user gives up. The constructor must run LoadWebEngineTypes and create the
 * dictionaries before any row is added.
 */
using System.ComponentModel;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using SuperMap.Desktop.Properties;

using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	public partial class FormAllCacheBuilder : SuperMap.Desktop.UI.UIForm
	{
		#region 构造函数
		public FormAllCacheBuilder()
		{
			// The designer must create the controls first, since every later line in the
			// constructor reads or wires them.
			InitializeComponent();
			this.InitializeResources();

			// Fills m_webEngineTypes; AddDataset reads it on every call, so this has to happen
			// before any dataset is added.
			this.LoadWebEngineTypes();

			m_textBoxOutputFolder.TextChanged += new EventHandler(m_textBoxOutputFolder_TextChanged);

			//初始化存储类型下拉框
			m_comboBoxStorageType.Items.Clear();
			// The storage type choice is index-based: index 0 is mixed files and index 1 is pure
			// files, and m_comboBox_SceneStorageType below uses the same order.
			m_comboBoxStorageType.Items.Add(SuperMap.Desktop.Properties.ProcessingResources.String_StorageType_MixedFiles);
			m_comboBoxStorageType.Items.Add(SuperMap.Desktop.Properties.ProcessingResources.String_StorageType_PureFiles);

			//初始化编码方式下拉框
			m_comboBoxEncodeType.Items.Clear();
			m_comboBoxEncodeType.Items.Add(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.None));
			m_comboBoxEncodeType.Items.Add(CommonToolkit.EncodeTypeWrap.FindName(EncodeType.LZW));

			//初始化压缩类型下拉框
			m_comboBoxSceneCacheType.Items.Clear();
			m_comboBoxSceneCacheType.Items.Add(SuperMap.Desktop.Properties.ProcessingResources.String_CompressedTextureType_DDS);
			m_comboBoxSceneCacheType.Items.Add(SuperMap.Desktop.Properties.ProcessingResources.String_CompressedTextureType_PVRTC);
			m_comboBoxSceneCacheType.Items.Add(SuperMap.Desktop.Properties.ProcessingResources.String_CompressedTextureType_ETC1);
			// Defaults the compressed texture type to the first entry added (DDS); the other two
			// combo boxes are left with no selection.
			m_comboBoxSceneCacheType.SelectedIndex = 0;

			//初始化场景存储类型
			m_comboBox_SceneStorageType.Items.Clear();
			m_comboBox_SceneStorageType.Items.Add(SuperMap.Desktop.Properties.ProcessingResources.String_StorageType_MixedFiles);
			m_comboBox_SceneStorageType.Items.Add(SuperMap.Desktop.Properties.ProcessingResources.String_StorageType_PureFiles);

			m_comboBoxStorageType.SelectedIndexChanged += new EventHandler(m_comboBoxStorageType_SelectedIndexChanged);
			// Rows are used as dictionary keys, so each grid row maps straight to its builder and
			// to its source dataset without any index bookkeeping.
			this.m_params = new Dictionary<DataGridViewRow, _CacheBuilderBase>();
			m_datasetList = new Dictionary<DataGridViewRow, Dataset>();
			this.m_fieldList = new Dictionary<Dataset, List<string>>();
			m_autoResetEvent = new AutoResetEvent(false);
			m_preCacheLayerNames = new List<string>();

			this.m_uiTextBoxTileWidth.LostFocus += new EventHandler(m_uiTextBoxTileWidth_LostFocus);
			this.m_dataGridViewScalesInfo.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewScalesInfo_CellValueChanged);

			// The scene tab starts detached; the IsSceneCache setter attaches it and removes the
			// default tab when scene mode is switched on.
			this.m_tabControl.TabPages.Remove(this.m_tabPageScene);

			this.m_buttonSet.Click += new EventHandler(m_buttonSet_Click);

			this.m_dataGridViewDataset.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridViewDataset_CurrentCellDirtyStateChanged);
			this.m_dataGridViewDataset.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewDataset_CellValueChanged);
			this.m_dataGridViewDataset.DataError += new DataGridViewDataErrorEventHandler(m_dataGridViewDataset_DataError);

			this.m_textBoxCacheName.TextChanged += new EventHandler(m_textBoxCacheName_TextChanged);
			this.m_textBoxCacheName.Validated += new EventHandler(m_textBoxCacheName_Validated);
            this.m_textBoxCacheName.KeyPress += new KeyPressEventHandler(m_textBoxCacheName_KeyPress);

			m_isSceneCache = false;

			m_tooltip = new ToolTip();

			m_errorProvider = new ErrorProvider();
			m_errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;

			m_errorProviderPassward = new ErrorProvider();
			m_errorProviderPassward.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;

			m_mapForms = new List<IFormMap>();
			m_scenes = new List<IFormScene>();

			// Collects the open windows once, at construction time, splitting them into map
			// windows and scene windows; a window opened later is not in either list.
			IFormManager manager = Application.ActiveApplication.MainForm.FormManager;

			for (int i = 0; i < manager.Count; i++)
			{
				if (manager[i] is IFormMap)
				{
					m_mapForms.Add(manager[i] as IFormMap);
				}
				else if (manager[i] is IFormScene)
				{
					m_scenes.Add(manager[i] as IFormScene);
				}
			}

			//设置裁剪区域上下左右内容
			this.SetTopBottomLeftRightBounds();

			// Runs last, after the lists of map and scene windows have been filled.
			this.SetPanelEnable(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				// Any exception here, or in AfterSetClipRegion, is caught and only its stack trace
				// is written to the output window, so the form still opens.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.AllCacheBuilder);

				// m_beforeStore is not created in the constructor, so it can still be null here;
				// AfterSetClipRegion runs only when the dictionary exists and has at least one
				// entry.
				if (m_beforeStore != null && m_beforeStore.Count > 0)
				{
					this.AfterSetClipRegion();
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		#region 属性、字段

		private AutoResetEvent m_autoResetEvent;
		private ToolTip m_tooltip;
		private ErrorProvider m_errorProvider;
		private ErrorProvider m_errorProviderPassward;
		private List<EngineType> m_webEngineTypes;
		/// <summary>
		/// Builder for each grid row; AddDataset and AddImageFile add an entry for every row they
		/// create.
		/// </summary>
		private Dictionary<DataGridViewRow, _CacheBuilderBase> m_params;
		/// <summary>
		/// Only rows that come from a Dataset are recorded here; rows for image files added through
		/// AddImageFile have no entry.
		/// </summary>
		private Dictionary<DataGridViewRow, Dataset> m_datasetList;
		/// <summary>
		/// Field strings of the form "dataset@alias@field" for each vector dataset; entries are
		/// added only outside scene-cache mode.
		/// </summary>
		private Dictionary<Dataset, List<string>> m_fieldList;
		private DataGridViewRow[] m_selectedRow;
		private DataGridViewRow[] m_beforeSelectedRow;
		private bool m_inChangeParamerterPanel;
		private bool m_inBuild;
		private string m_title;
		private string m_currentDataName;
		private int m_currentNum;
		private int m_totalCount;
		private FormProgressTotal m_formProgressForm3DCache;
		private _FormProgressBar m_formProgressFormSceneCache;
		private bool m_cancelBuild;
		private List<IFormMap> m_mapForms;
		private List<IFormScene> m_scenes;
		private List<string> m_preCacheLayerNames;
		private bool m_isSceneCache;
		private string m_scenePath;
		private _CacheBuilderScene m_cacheBuilderScene;
		/// <summary>
		/// Not created in the constructor, so OnLoad checks it for null before use.
		/// </summary>
		private Dictionary<IFormMap, MapStateStore> m_beforeStore;
		private Dictionary<IFormScene, _DrawGeoRectangleOnScene> m_sceneDraws;
		private Dictionary<IFormScene, SuperMap.UI.Action3D> m_scenesRestore;
		private SuperMap.UI.Action m_registerAction;
		private string m_geometryTag = string.Empty;

		private IContainer components;
		private UIToolStrip m_toolStrip;
		private ToolStripButton m_toolStripButtonAdd;
		private ToolStripButton m_toolStripButtonSelectAll;
		private ToolStripButton m_toolStripButtonSelectInvert;
		private ToolStripButton m_toolStripButtonRemove;
		private UICheckBox m_checkBoxAutoCloseDialog;
		private DataGridView m_dataGridViewDataset;
		private UIButton m_buttonCancel;
		private UIGroupBox m_groupBoxClipRegion;
		private TextBoxNumeric m_textBoxRight;
		private UIButton m_buttonGeometryBounds;
		private TextBoxNumeric m_textBoxLeft;
		private TextBoxNumeric m_textBoxBottom;
		private TextBoxNumeric m_textBoxTop;
		private UILabel m_labelTop;
		private UILabel m_labelBottom;
		private UILabel m_labelLeft;
		private UILabel m_labelRight;
		private UICheckBox m_checkBoxDefaultBounds;
		private UIButton m_buttonBuild;
		private ToolStripButton m_toolStripButtonAddImage;
		private UITabControl m_tabControl;
		private UITabPage m_tabPageDefault;
		private UIComboBox m_comboBoxSampleSize;
		private UILabel m_labelSampleSize;
		private UITextBox m_textBoxConfirm;
		private UILabel m_labelConfirm;
		private UITextBox m_textBoxPassword;
		private UILabel m_labelPassword;
		private UIComboBox m_comboBoxStorageType;
		private UITextBoxWithButton m_textBoxOutputFolder;
		private UILabel m_labelStorageType;
		private UITextBox m_textBoxCacheName;
		private UILabel m_labelOutputFolder;
		private UILabel m_labelCacheName;
		private UILabel m_labelImageCompress;
		private UILabel m_labelImageType;
		private ToolStripSeparator toolStripSeparator1;
		private UITabPage m_tabPageScene;
		private UIComboBox m_comboBox_SceneSampleSize;
		private UILabel m_label_SceneSampleSize;
		private UITextBox m_textBox_SceneConfirm;
		private UILabel m_label_SceneConfirm;
		private UITextBox m_textBox_ScenePassword;
		private UILabel m_label_ScenePassword;
		private UIComboBox m_comboBox_SceneStorageType;
		private UITextBoxWithButton m_textBoxWithButton_SceneOutputFolder;
		private UILabel m_label_SceneStorageType;
		private UILabel m_label_SceneOutputFolder;
		private UITextBox m_textBoxSceneName;
		private UILabel m_labelSceneName;
		private UIGroupBox m_groupBox_property;
		private UIGroupBox m_groupBox_sceneProperty;
		private UILabel m_labelTileWidth;
		private UIButton m_buttonSet;
		private UILabel m_labelField;
		private UIComboBox m_comboBoxEncodeType;
		private UILabel m_labelEncodeType;
		private ToolStripSeparator toolStripSeparator2;
		private UIComboBox m_comboBoxSceneCacheType;
		private UILabel m_labelCompressedTextureType;
		private UICheckBox m_uiCheckBoxIsBuildLOD;
		private UILabel m_uiLabelSimplificationPercent;
		private UITrackBarTextBox m_uiTrackBarTextBoxSimplificationPercent;
		private UICheckBox m_checkBoxIsBuildPreCache;
		private TextBoxNumeric m_uiTextBoxTileWidth;
		private FolderBrowserDialog folderBrowserDialog1;
		private DataGridView m_dataGridViewScalesInfo;
		private DataGridViewCheckBoxImageAndTextColumn m_ColumnLevels;
		private DataGridViewTextBoxColumn m_ColumnScale;
		private DataGridViewImageAndTextColumn m_ColumnDatasetName;
		private DataGridViewImageAndTextColumn m_ColumnDataSourceAlia;
		private DataGridViewComboBoxColumn m_ColumnCacheType;
		private GroupBox m_groupBoxImageTerrian;
		private GroupBox m_groupBoxVector;
		private GroupBox m_groupBoxSceneBase;
		private DataGridViewComboBoxColumn m_ColumnTilingType;
		private UILabel m_uiLabelTileUnit;
		private ErrorProvider m_errorProviderTileInfo;
		private UICheckBox m_checkBoxDisplayProgressForm;

		/// <summary>
		/// Switching modes swaps the tab pages and the window title, enables the scene name box
		/// only in scene mode, and re-runs the build-button check only when turning scene mode on.
		/// </summary>
		internal bool IsSceneCache
		{
			get
			{
				return m_isSceneCache;
			}
			set
			{
				m_isSceneCache = value;

				this.m_textBoxSceneName.Enabled = m_isSceneCache;
				if (m_isSceneCache)
				{
					this.Text = SuperMap.Desktop.Properties.ProcessingResources.String_FormALLSceneCacheBuilder;
					this.m_tabControl.TabPages.Add(this.m_tabPageScene);
					if (this.m_tabControl.TabPages.Contains(this.m_tabPageDefault))
					{
						this.m_tabControl.TabPages.Remove(m_tabPageDefault);
					}

					CheckBuildButtonEnable();
				}
				else
				{
					this.Text = SuperMap.Desktop.Properties.ProcessingResources.String_FormAllCacheBuilder;
					if (this.m_tabControl.TabPages.Contains(this.m_tabPageScene))
					{
						this.m_tabControl.TabPages.Remove(m_tabPageScene);
					}
					if (!this.m_tabControl.TabPages.Contains(this.m_tabPageDefault))
					{
						this.m_tabControl.TabPages.Add(m_tabPageDefault);
					}
				}
				SetHeadButton(m_isSceneCache);
			}
		}

		/// <summary>
		/// An empty or null path falls back to _CacheBuilderBase.DefaultFolder. Setting this
		/// property also writes that static default, so the new folder becomes the default for
		/// other builders too.
		/// </summary>
		internal string ScenePath
		{
			get
			{
				if (string.IsNullOrEmpty(m_scenePath))
				{
					m_scenePath = _CacheBuilderBase.DefaultFolder;
				}
				return m_scenePath;
			}

			set
			{
				m_scenePath = value;
				_CacheBuilderBase.DefaultFolder = value;
			}
		}

		/// <summary>
		/// Created lazily on first access, so callers never see null, and later calls get the same
		/// instance.
		/// </summary>
		internal _CacheBuilderScene CacheBuilderScene
		{
			get
			{
				if (m_cacheBuilderScene == null)
				{
					m_cacheBuilderScene = new _CacheBuilderScene();
				}
				return m_cacheBuilderScene;
			}
		}

		/// <summary>
		/// The text box has to be written first, because GetSceneByName is called with
		/// this.SceneName, which reads the text back from that box.
		/// </summary>
		internal string SceneName
		{
			get
			{
				return this.m_textBoxSceneName.Text;
			}
			set
			{
				this.m_textBoxSceneName.Text = value;
				bool hasScene;
				// hasScene comes back through the out parameter and is stored together with the
				// looked-up scene, so the parameter panel refreshed below sees both values.
				CacheBuilderScene.Scene = this.GetSceneByName(this.SceneName, out hasScene);
				CacheBuilderScene.HasSceneControl = hasScene;

				ChangeParamerterPanel();
			}
		}

		#endregion

		#region 方法

		/// <summary>
		/// 根据缓存类型创建对应的生成对象
		/// </summary>
		/// <param name="cacheType"></param>
		/// <returns></returns>
		internal _CacheBuilderBase NewCacheBuilder(CacheType cacheType)
		{
			// Only the three 3D cache types are mapped; any other CacheType, or an exception while
			// constructing a builder, returns null.
			_CacheBuilderBase cacheBuilder = null;
			try
			{
				if (cacheType == CacheType.Image3DCache)
				{
					cacheBuilder = new _CacheBuilderImage();
				}
				else if (cacheType == CacheType.Terrain3DCache)
				{
					cacheBuilder = new _CacheBuilderTerrain();
				}
				else if (cacheType == CacheType.Vector3DCache)
				{
					cacheBuilder = new _CacheBuilderVector();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}

			return cacheBuilder;
		}


		/// <summary>
		/// 添加数据集
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="cacheName"></param>
		/// <returns></returns>
		internal bool AddDataset(SuperMap.Data.Dataset dataset, string cacheName)
		{
			// Infers the offered options before calling the full overload. A DatasetImage gets
			// Image3DCache only. A DatasetGrid gets Terrain3DCache followed by Image3DCache, so a
			// grid defaults to terrain. Any other dataset kind gets an empty cache type list.
			bool add = false;
			try
			{
				List<CacheType> cacheType = new List<CacheType>();
				List<TilingMode> tilingModel = new List<TilingMode>();
				if (dataset is DatasetImage)
				{
					cacheType.Add(CacheType.Image3DCache);
				}
				else if (dataset is DatasetGrid)
				{
					cacheType.Add(CacheType.Terrain3DCache);
					cacheType.Add(CacheType.Image3DCache);
				}

				// Non-earth coordinates allow only Local tiling and longitude/latitude allows only
				// Globe; a projected system offers both, with Local first so that it becomes the
				// default.
				if (dataset.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
				{
					tilingModel.Add(TilingMode.Local);
				}
				else if (dataset.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
				{
					tilingModel.Add(TilingMode.Globe);
				}
				else
				{
					tilingModel.Add(TilingMode.Local);
					tilingModel.Add(TilingMode.Globe);
				}

				add = this.AddDataset(dataset, cacheName, cacheType.ToArray(), tilingModel.ToArray(), this.IsSceneCache);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
			return add;
		}

		/// <summary>
		/// 添加数据集
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="cacheName"></param>
		/// <returns></returns>
		internal bool AddDataset(SuperMap.Data.Dataset dataset, string cacheName, CacheType[] cacheTypes, TilingMode[] tilingModes, bool isSceneCache)
		{
			// A dataset whose datasource engine type is in m_webEngineTypes is rejected with a
			// message. A DatasetImage or DatasetGrid is accepted only if it has a pyramid, while a
			// vector dataset passes straight through. Returns true only when a row has been added.
			bool add = false;
			try
			{
				//假如是登录的 webGIS 数据，则跳过，不添加到列表。
				bool bLicenceDataset = !m_webEngineTypes.Contains(dataset.Datasource.EngineType);
				//如果不是登录的 webGIS 数据，并且有金字塔则可以添加。
				if (bLicenceDataset)
				{
					// Here bLicenceDataset already means "not a web engine dataset"; for raster
					// data it is narrowed further to "has a pyramid".
					if (dataset is DatasetImage)
					{
						DatasetImage image = dataset as DatasetImage;
						bLicenceDataset = image.HasPyramid;
					}
					else if (dataset is DatasetGrid)
					{
						DatasetGrid grid = dataset as DatasetGrid;
						bLicenceDataset = grid.HasPyramid;
					}
				}
				else
				{
					Application.ActiveApplication.Output.Output(String.Format(Properties.ProcessingResources.String_MSG_AddWebEngineDatasetFailed, dataset.Name, dataset.Datasource.Alias));
				}

				// Column order is fixed: name, datasource, cache type, tiling type. Cells are
				// added in that order so that they line up with the grid's columns.
				if (bLicenceDataset)
				{
					bool isSpatialIndexDirty = false;
					DataGridViewRow row = new DataGridViewRow();

					DataGridViewImageAndTextCell nameCell = new DataGridViewImageAndTextCell();
					int imageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dataset.Type);
					Image im = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[imageIndex];

					nameCell.StringValue = dataset.Name;
					nameCell.ImageValue = im;
					row.Cells.Add(nameCell);

					DataGridViewImageAndTextCell dataSourceCell = new DataGridViewImageAndTextCell();
					int dataSourceImageIndex = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);

					Image dataSourceImage = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[dataSourceImageIndex];

					dataSourceCell.StringValue = dataset.Datasource.Alias;
					dataSourceCell.ImageValue = dataSourceImage;
					row.Cells.Add(dataSourceCell);

					// A null or empty name defaults to "name@alias"; for example, dataset Roads in
					// datasource World gives "Roads@World".
					if (cacheName == null || cacheName == string.Empty)
					{
						cacheName = dataset.Name + "@" + dataset.Datasource.Alias;
					}
					DataGridViewComboBoxCell cacheTypeCell = new DataGridViewComboBoxCell();
					cacheTypeCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
					_CacheBuilderBase cacheBuilder = null;

					//允许生成栅格、影像和矢量数据集的缓存
					if (dataset is DatasetVector)
					{
						//由于场景缓存的字段不能选择，所以这个部分的不进行加载了
						DatasetVector datasetVector = dataset as DatasetVector;
						// Fields are listed only outside scene mode. m_fieldList.Add throws if the
						// same dataset already has an entry, and the catch then reports the
						// message and returns false.
						if (!isSceneCache)
						{
							List<string> items = new List<string>();
							foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
							{
								string value = dataset.Name + "@" + dataset.Datasource.Alias + "@" + fieldInfo.Name;
									items.Add(value);
							}
							m_fieldList.Add(dataset, items);
						}

						// The flag is only used after the row is built, to print the spatial index
						// notice to the output window.
						isSpatialIndexDirty = datasetVector.IsSpatialIndexDirty;

						cacheBuilder = new _CacheBuilderVector();
						if (dataset.Type == DatasetType.CAD)
						{
							cacheTypeCell.Items.Add(ProcessingResources.String_CacheType_Vector3DCacheCAD);
						}
						else
						{
							cacheTypeCell.Items.Add(_CacheBuilderBase.GetCacheTypeString(CacheType.Vector3DCache));
						}
					}
					else
					{
						// Every supplied type becomes a combo item, but only the type at index 0
						// decides which builder is created. With {Terrain3DCache, Image3DCache}
						// the builder is therefore a _CacheBuilderTerrain, which matches the
						// default value chosen below.
						for (int i = 0; i < cacheTypes.Length; i++)
						{
							if (cacheTypes[i] == CacheType.Image3DCache)
							{
								cacheTypeCell.Items.Add(_CacheBuilderBase.GetCacheTypeString(CacheType.Image3DCache));
								if (i == 0)
								{
									cacheBuilder = new _CacheBuilderImage();
								}
							}
							else if (cacheTypes[i] == CacheType.Terrain3DCache)
							{
								cacheTypeCell.Items.Add(_CacheBuilderBase.GetCacheTypeString(CacheType.Terrain3DCache));
								if (i == 0)
								{
									cacheBuilder = new _CacheBuilderTerrain();
								}
							}
						}
					}

					row.Cells.Add(cacheTypeCell);
					if (isSceneCache)
					{
						cacheTypeCell.ReadOnly = true;
					}

					// Preselects the first item, so the cell shows the same type as the builder
					// chosen above.
					if (cacheTypeCell.Items.Count > 0)
					{
						cacheTypeCell.Value = cacheTypeCell.Items[0];
					}


					// add tilingType value
					DataGridViewComboBoxCell tilingTypeCell = new DataGridViewComboBoxCell();
					tilingTypeCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
					// Items follow the order of tilingModes, and the first one becomes the cell's
					// value below.
					for (int i = 0; i < tilingModes.Length; i++)
					{
						if (tilingModes[i] == TilingMode.Local)
						{
							tilingTypeCell.Items.Add(_CacheBuilderBase.GetTilingModeString(TilingMode.Local));
						}
						if (tilingModes[i] == TilingMode.Globe)
						{
							tilingTypeCell.Items.Add(_CacheBuilderBase.GetTilingModeString(TilingMode.Globe));
						}
					}
					row.Cells.Add(tilingTypeCell);
					if (isSceneCache)
					{
						tilingTypeCell.ReadOnly = true;
					}
					if (tilingTypeCell.Items.Count > 0)
					{
						tilingTypeCell.Value = tilingTypeCell.Items[0];
					}

					cacheBuilder.CacheName = cacheName;
					cacheBuilder.Dataset = dataset;

					// Field strings are read back from m_fieldList, which was filled above under
					// the same condition. They are passed on only when the builder reports
					// Vector3DCache.
					if (!isSceneCache && cacheBuilder.Dataset is DatasetVector)
					{
						string[] fileds = GetFields(m_fieldList[dataset]);
						if (cacheBuilder.CacheType == CacheType.Vector3DCache)
						{
							(cacheBuilder as _CacheBuilderVector).FieldsInfo = fileds;
						}
					}
					string message;
					if (isSpatialIndexDirty)
					{
						message = string.Format(ProcessingResources.String_BuildCache3DMessage, dataset.Name, dataset.Datasource.Alias);
						Application.ActiveApplication.Output.Output(message);
					}
					// The builder is registered before the row goes into the grid, so grid events
					// raised by Rows.Add can already find it in m_params.
					m_params[row] = cacheBuilder;
					m_dataGridViewDataset.Rows.Add(row);
					// Name and datasource cells are made read-only only after the row has joined
					// the grid.
					nameCell.ReadOnly = true;
					dataSourceCell.ReadOnly = true;
					row.Selected = true;

					add = true;

					// Runs after the row has been added, so if anything above throws, neither the
					// grid nor this map gets the row.
					m_datasetList.Add(row, dataset);

				}
				else
				{
					Application.ActiveApplication.Output.Output(String.Format(Properties.ProcessingResources.String_MSG_AddNoPyramidDatasetFailed, dataset.Name, dataset.Datasource.Alias));
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
			return add;
		}

		/// <summary>
		/// 添加地图文件的方法
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		internal bool AddImageFile(string path)
		{
			bool addImage = false;
			try
			{
				// Each file gets its own Workspace, separate from the application's workspace.
				SuperMap.Data.Workspace ws = new SuperMap.Data.Workspace();

				string password = string.Empty;
				bool bAutoSkip = false;
				Datasource ds = this.OpenDatasource(ws, path, true, password);

				// 需要输入密码的情况
				while (ds == null)
				{
					FormInput dlg = new FormInput();
					dlg.Text = Properties.CoreResources.String_Prompt;
					dlg.LabelMessage = string.Format(Properties.ProcessingResources.String_FilePassword, Path.GetFileName(path));
					dlg.IsPassword = true;
					// Evaluation stops at !bAutoSkip, so once the user has ticked auto-skip, the
					// next failed open writes the failure message and leaves without showing the
					// dialog. Cancelling the dialog also ends the loop and leaves ds null.
					if (!bAutoSkip && dlg.ShowDialog() == DialogResult.OK)
					{
						password = dlg.Information;
						bAutoSkip = dlg.AutoSkip;
						ds = this.OpenDatasource(ws, path, false, password);
					}
					else
					{
						Application.ActiveApplication.Output.Output(string.Format(Properties.ProcessingResources.String_AddfileFaild, path));
						break;
					}
				}

				// Only the first dataset of the opened file is used: it supplies the coordinate
				// system for the tiling options and the builder.
				if (ds != null && ds.Datasets.Count > 0)
				{
					Dataset datasetImage = ds.Datasets[0];   //取出当前image文件中的第一个数据集
					bool hadAdd = false;
					foreach (DataGridViewRow item in m_dataGridViewDataset.Rows)
					{
						// The duplicate check compares the paths after lower-casing both, so
						// "C:\A.tif" and "c:\a.tif" count as the same file; a match adds nothing
						// and returns false.
						if (m_params[item].CacheType == CacheType.Image3DCache && m_params[item].ImageFileName.ToLower() == path.ToLower())
						{
							hadAdd = true;
							break;
						}
					}

					if (!hadAdd)
					{
						DataGridViewRow row = new DataGridViewRow();

						DataGridViewImageAndTextCell nameCell = new DataGridViewImageAndTextCell();
						row.Cells.Add(nameCell);

						//设置控件的值为当前添加数据集的文件全名
						nameCell.StringValue = path;

						int imageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(DatasetType.Image);
						Image im = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[imageIndex];
						nameCell.ImageValue = im;

						// dataSource column 不设置控件值
						DataGridViewImageAndTextCell dataSourceCell = new DataGridViewImageAndTextCell();
						row.Cells.Add(dataSourceCell);

						DataGridViewComboBoxCell cacheTypeCell = new DataGridViewComboBoxCell();
						cacheTypeCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
						cacheTypeCell.Items.Add(_CacheBuilderBase.GetCacheTypeString(CacheType.Image3DCache));

						row.Cells.Add(cacheTypeCell);
						if (this.IsSceneCache)
						{
							cacheTypeCell.ReadOnly = true;
						}
						if (cacheTypeCell.Items.Count > 0)
						{
							cacheTypeCell.Value = cacheTypeCell.Items[0];
						}

						// 添加Tile类型
						DataGridViewComboBoxCell tilingTypeCell = new DataGridViewComboBoxCell();
						tilingTypeCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
						// Same rule as for datasets: non-earth gives Local, longitude/latitude
						// gives Globe, and a projected system gives both with Local as the
						// default.
						if (datasetImage.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
						{
							tilingTypeCell.Items.Add(_CacheBuilderBase.GetTilingModeString(TilingMode.Local));
						}
						else if (datasetImage.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
						{
							tilingTypeCell.Items.Add(_CacheBuilderBase.GetTilingModeString(TilingMode.Globe));
						}
						else
						{
							tilingTypeCell.Items.Add(_CacheBuilderBase.GetTilingModeString(TilingMode.Local));
							tilingTypeCell.Items.Add(_CacheBuilderBase.GetTilingModeString(TilingMode.Globe));
						}
						row.Cells.Add(tilingTypeCell);
						if (this.IsSceneCache)
						{
							tilingTypeCell.ReadOnly = true;
						}
						if (tilingTypeCell.Items.Count > 0)
						{
							tilingTypeCell.Value = tilingTypeCell.Items[0];
						}

						// The cache name is the file name without its extension; for example,
						// "D:\img\city.tif" gives "city". The builder gets the file path and the
						// coordinate system, but no Dataset.
						_CacheBuilderBase cacheBuilder = new _CacheBuilderImage();
						cacheBuilder.CacheName = System.IO.Path.GetFileNameWithoutExtension(path);
						(cacheBuilder as _CacheBuilderImage).ImageFileName = path;
						cacheBuilder.PrjCoordSys = datasetImage.PrjCoordSys;
						m_params[row] = cacheBuilder;
						m_dataGridViewDataset.Rows.Add(row);
						row.Selected = true;

						addImage = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
			return addImage;
		}

		#endregion

	}
}
