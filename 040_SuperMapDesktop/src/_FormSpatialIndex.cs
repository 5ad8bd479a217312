/*
 * Dialog where the user sets the spatial index for the selected import items. Assigning
 * ImportItemInfos passes the array to SetSpatialIndexControl, which edits each item's
 * SpatialIndexInfo. OK stays disabled until that control raises SpatialIndexChanged. On OK, each
 * item's setting is matched by its exact runtime type to a handler, which copies the item's
 * SpatialIndexInfo into that setting's SpatialIndex. Settings whose type is not registered are
 * left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 设置索引对话框类
	/// </summary>
	partial class _FormSpatialIndex : UIForm
	{
		#region 字段

		/// <summary>
		/// 待设置索引的数据
		/// </summary>
		private ImportItemInfo[] m_importItemInfos;

		/// <summary>
		/// Each handler receives the whole item so it can read both its setting and its chosen
		/// SpatialIndexInfo.
		/// </summary>
		private delegate void CertainSpatialIndexFunc(ImportItemInfo importItemInfo);

		/// <summary>
		/// HashTable，键值为待设置索引的数据类型，为importSetting的子类类型，值为CertainSpatialIndexFunc类型，确定数据索引设置的函数
		/// </summary>
		private Dictionary<Type, CertainSpatialIndexFunc> m_certainSpatialIndexFunc;

		#endregion 字段

		#region 属性

		/// <summary>
		/// 用户选择的数据项
		/// </summary>
		public ImportItemInfo[] ImportItemInfos
		{
			// Write-only. The control is rebound only when a different array reference is
			// assigned, so assigning the same array again does nothing.
			set
			{
				if (m_importItemInfos != value)
				{
					m_importItemInfos = value;
					this.m_setSpatialIndexControl.DataInfos = m_importItemInfos;
				}
			}
		}

		#endregion 属性

		#region 构造方法

		/// <summary>
		/// 构造函数，初始化为次窗口的各个控件的设置
		/// </summary>
		public _FormSpatialIndex()
		{
			this.InitializeComponent();

			// OK stays disabled until the index control reports a change, so the dialog cannot be
			// accepted before anything is edited.
			this.m_buttonCertain.Enabled = false;
			m_certainSpatialIndexFunc = new Dictionary<Type, CertainSpatialIndexFunc>();
			// To support another format, add a handler and register it here. Dictionary.Add throws
			// if a type is registered twice.
			m_certainSpatialIndexFunc.Add(typeof(ImportSettingDWG), new CertainSpatialIndexFunc(CertainSpatialIndexDWG));
			m_certainSpatialIndexFunc.Add(typeof(ImportSettingDXF), new CertainSpatialIndexFunc(CertainSpatialIndexDXF));
			m_certainSpatialIndexFunc.Add(typeof(ImportSettingSHP), new CertainSpatialIndexFunc(CertainSpatialIndexSHP));
			m_certainSpatialIndexFunc.Add(typeof(ImportSettingTAB), new CertainSpatialIndexFunc(CertainSpatialIndexTAB));
			m_certainSpatialIndexFunc.Add(typeof(ImportSettingMIF), new CertainSpatialIndexFunc(CertainSpatialIndexMIF));
			m_certainSpatialIndexFunc.Add(typeof(ImportSettingTEMSBuildingVector), new CertainSpatialIndexFunc(CertainSpatialIndexTEMSBuildingVector));
			m_certainSpatialIndexFunc.Add(typeof(ImportSettingTEMSVector), new CertainSpatialIndexFunc(CertainSpatialIndexTEMSVector));
			m_certainSpatialIndexFunc.Add(typeof(ImportSettingCSV), new CertainSpatialIndexFunc(CertainSpatialIndexCSV));

			this.m_setSpatialIndexControl.SpatialIndexChanged += new SetSpatialIndexControl.SpatialIndexChangedEventHandler(m_setSpatialIndexControl_SpatialIndexChanged);
			// Localized text is applied on Load, so it replaces the designer's placeholder
			// captions before the form is shown.
			this.Load += new EventHandler(_FormSpatialIndex_Load);
		}

		#endregion 构造方法

		#region 事件

		/// <summary>
		/// 窗口Load事件，加载该窗口时候的处理
		/// </summary>
		private void _FormSpatialIndex_Load(object sender, EventArgs e)
		{
			ProcessUIString();
		}

		/// <summary>
		/// 变化UI的显示字符串，修改字符串的资源在此处进行
		/// </summary>
		protected virtual void ProcessUIString()
		{
			try
			{
				// Any resource lookup failure is logged and the remaining captions keep their
				// designer text.
				this.Text = ConversionResources.String_FormSpatialIndex_FormText;
				m_buttonCertain.Text = Resources.String_Button_OK;
				m_buttonCancel.Text = Resources.String_Button_Cancel;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 设置索引改变之后的处理，使其可用（OK按钮）
		/// </summary>
		private void m_setSpatialIndexControl_SpatialIndexChanged(object sender, SpatialIndexChangedEventArgs e)
		{
			// Any later change keeps OK enabled, even if the user undoes it.
			this.m_buttonCertain.Enabled = true;
		}

		/// <summary>
		/// 设置确定按钮的Click事件，为些确定函数所需的支持
		/// </summary>
		private void m_buttonCertain_Click(object sender, EventArgs e)
		{
			try
			{
				// Set before the loop, so the dialog still returns OK if handling an item fails
				// partway through.
				this.DialogResult = DialogResult.OK;
				ImportSetting tempImportSetting;
				Type curType;
				// If ImportItemInfos was never assigned, this throws; the error is logged and no
				// setting is changed.
				foreach (ImportItemInfo importItemInfo in m_importItemInfos)
				{
					tempImportSetting = importItemInfo.ImportSetting;
					//得到数据设置所对应的设置索引的函数
					curType = tempImportSetting.GetType();
					// Lookup uses the exact type, so a subclass of a registered setting type is
					// skipped.
					if (m_certainSpatialIndexFunc.ContainsKey(curType))
					{
						m_certainSpatialIndexFunc[curType](importItemInfo);
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		#endregion 事件

		#region 设置索引的函数

		/// <summary>
		/// DXF数据类型设置索引的函数
		/// </summary>
		/// <param name="importItemInfo"></param>
		private void CertainSpatialIndexDXF(ImportItemInfo importItemInfo)
		{
			// The dictionary lookup guarantees the setting is an ImportSettingDXF, so the cast
			// below does not yield null. Any failure is logged, not rethrown, so the loop
			// continues with the next item.
			try
			{
				ImportSettingDXF DXFSetting;
				DXFSetting = importItemInfo.ImportSetting as ImportSettingDXF;
				DXFSetting.SpatialIndex = importItemInfo.SpatialIndexInfo;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// DWG数据类型设置索引的函数
		/// </summary>
		/// <param name="importItemInfo"></param>
		private void CertainSpatialIndexDWG(ImportItemInfo importItemInfo)
		{
			try
			{
				ImportSettingDWG DWGSetting;
				DWGSetting = importItemInfo.ImportSetting as ImportSettingDWG;
				// Copies the item's chosen index settings into the DWG import setting.
				DWGSetting.SpatialIndex = importItemInfo.SpatialIndexInfo;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// TAB数据类型设置索引的函数
		/// </summary>
		/// <param name="importItemInfo"></param>
		private void CertainSpatialIndexTAB(ImportItemInfo importItemInfo)
		{
			try
			{
				ImportSettingTAB TABSetting;
				TABSetting = importItemInfo.ImportSetting as ImportSettingTAB;
				// Copies the item's chosen index settings into the TAB import setting.
				TABSetting.SpatialIndex = importItemInfo.SpatialIndexInfo;
			 }
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// MIF数据类型设置索引的函数
		/// </summary>
		/// <param name="importItemInfo"></param>
		private void CertainSpatialIndexMIF(ImportItemInfo importItemInfo)
		{
			try
			{
				ImportSettingMIF MIFSetting;
				MIFSetting = importItemInfo.ImportSetting as ImportSettingMIF;
				// Copies the item's chosen index settings into the MIF import setting.
				MIFSetting.SpatialIndex = importItemInfo.SpatialIndexInfo;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// SHP数据类型设置索引的函数
		/// </summary>
		/// <param name="importItemInfo"></param>
		private void CertainSpatialIndexSHP(ImportItemInfo importItemInfo)
		{
			try
			{
				ImportSettingSHP SHPSetting;
				SHPSetting = importItemInfo.ImportSetting as ImportSettingSHP;
				// Copies the item's chosen index settings into the SHP import setting.
				SHPSetting.SpatialIndex = importItemInfo.SpatialIndexInfo;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// TEMS建筑矢量数据类型设置索引的函数
		/// </summary>
		/// <param name="importItemInfo"></param>
		private void CertainSpatialIndexTEMSBuildingVector(ImportItemInfo importItemInfo)
		{
			try
			{
				ImportSettingTEMSBuildingVector TEMSBuildingVectorSetting;
				TEMSBuildingVectorSetting = importItemInfo.ImportSetting as ImportSettingTEMSBuildingVector;
				// Copies the item's chosen index settings into the TEMS building vector import
				// setting.
				TEMSBuildingVectorSetting.SpatialIndex = importItemInfo.SpatialIndexInfo;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// TEMS矢量数据类型设置索引的函数
		/// </summary>
		/// <param name="importItemInfo"></param>
		private void CertainSpatialIndexTEMSVector(ImportItemInfo importItemInfo)
		{
			try
			{
				ImportSettingTEMSVector TEMSVectorSetting;
				TEMSVectorSetting = importItemInfo.ImportSetting as ImportSettingTEMSVector;
				// Copies the item's chosen index settings into the TEMS vector import setting.
				TEMSVectorSetting.SpatialIndex = importItemInfo.SpatialIndexInfo;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// CSV数据类型设置索引的函数
		/// </summary>
		/// <param name="importItemInfo"></param>
		private void CertainSpatialIndexCSV(ImportItemInfo importItemInfo)
		{
			try
			{
				ImportSettingCSV CSVSetting;
				CSVSetting = importItemInfo.ImportSetting as ImportSettingCSV;
				// Copies the item's chosen index settings into the CSV import setting. As in the
				// other handlers, an error is only logged.
				CSVSetting.SpatialIndex = importItemInfo.SpatialIndexInfo;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}
		#endregion

	}
}
