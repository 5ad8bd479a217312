/*
 * Base toolbar action that toggles a particle drawing tool in the active scene window. It keeps
 * its checked and enabled states in step with that window's drawing manager. Run either clears the
 * current drawing, or creates one through GetGeometryDrawing and installs it in DrawingTools track
 * mode. Subclasses supply the drawing, the allowed dataset types and the run statistics. Check
 * forgets the cached drawing once the manager no longer holds it. Enable stays off, and detaches
 * this action's drawing, unless the active editable 3D layer's dataset type is in the target list.
 */
using System;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{	
	internal class _CtrlActionDrawingBase : CtrlAction
	{
		/// <summary>
		/// This is filled on first read of TargetDatasetType and then cached. A null from
		/// GetTargetDatasetType is not cached, so it is asked for again on each read.
		/// </summary>
		private DatasetType[] m_targetDatasetType = null;
		/// <summary>
		/// This is non-null while this action's drawing is believed installed; Run and Check reset
		/// it.
		/// </summary>
		private GeometryDrawing m_geometryDrawing = null;
		protected Type m_dropDownActionType;		

		/// <summary>
		/// 初始化一个默认的 CtrlActionDrawingBase 对象
		/// </summary>
		public _CtrlActionDrawingBase()
			: base()
		{
		}

		/// <summary>
		/// 初始化 CtrlActionDrawingBase 类的新实例
		/// </summary>
		/// <param name="caller">调用该功能的父级对象</param>
		/// <param name="formClass">当前激活的窗口对象</param>
		public _CtrlActionDrawingBase(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		/// <summary>
		/// 取得 geometry 编辑状态保存的类型
		/// </summary>
		internal DatasetType[] TargetDatasetType
		{
			get
			{
				if (m_targetDatasetType == null)
				{
					m_targetDatasetType = GetTargetDatasetType();
				}
				return m_targetDatasetType;
			}
		}

		/// <summary>
		/// 取得绘制对象
		/// </summary>
		internal GeometryDrawing GeometryDrawing
		{
			get
			{
				return m_geometryDrawing;
			}
		}

		internal virtual Type DropDownActionType
		{
			get
			{
				return m_dropDownActionType;
			}
		}

		/// <summary>
		/// 执行操作
		/// </summary>
		public override void Run()
		{
			try
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
				// A held drawing means the tool is on, so Run turns it off; otherwise it turns it
				// on. If the active form is not a scene, formScene is null and the resulting
				// exception is logged.
				if (GeometryDrawing != null)
				{
					formScene.GeometryDrawingManager.CurrentGeometryDrawing = null;
					m_geometryDrawing = null;
				}
				else
				{
					// A new drawing object is created on each activation rather than reused.
					m_geometryDrawing = GetGeometryDrawing();
					formScene.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.DrawingTools;
					formScene.GeometryDrawingManager.CurrentGeometryDrawing = GeometryDrawing;
				}
				// Runs are counted both when the tool is turned on and when it is turned off.
				StasticRunCount();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 添加菜单项执行情况统计
		/// </summary>
		protected virtual void StasticRunCount()
		{
		}

		/// <summary>
		/// 获取对应 Action 是否被选中
		/// </summary>
		/// <returns>CheckState.Checked(或 CheckState.UnChecked)表示被选中(或未被选中)状态</returns>
		public override System.Windows.Forms.CheckState Check()
		{
			System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
			if (this.GeometryDrawing != null)
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
				if (formScene != null && formScene.GeometryDrawingManager.CurrentGeometryDrawing == this.GeometryDrawing
					&& formScene.GeometryDrawingManager.DrawingTrackMode == DrawingTrackMode.DrawingTools)
				{
					checkState = System.Windows.Forms.CheckState.Checked;
				}
				else
				{
					// Another tool or mode has replaced this drawing, so it is forgotten. The next
					// Run then creates a new one instead of turning the tool off.
					this.m_geometryDrawing = null;
				}
			}
			return checkState;
		}

		/// <summary>
		/// 获取对应 Action 是否可用
		/// </summary>
		/// <returns>true(或 false)表示可用(或不可用)状态</returns>
		public override bool Enable()
		{
			bool result = false;
			try
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
				// A non-scene form makes this cast null and throws here. The empty catch then
				// leaves the action disabled.
				Layer3DDataset editableLayer = (Application.ActiveForm as IFormScene).SceneControl.ActiveEditableLayer as Layer3DDataset;
				if (editableLayer != null && TargetDatasetType != null)
				{
					// 判断编辑对象是否符合
					foreach (DatasetType type in TargetDatasetType)
					{
						if (editableLayer.Dataset.Type == type)
						{
							result = true;
							break;
						}
					}
				}
				// When the layer no longer fits, a drawing this action installed is removed from
				// the manager. The field keeps it until Check sees the mismatch and clears it.
				if (!result && formScene.GeometryDrawingManager.CurrentGeometryDrawing != null
					&& formScene.GeometryDrawingManager.CurrentGeometryDrawing == m_geometryDrawing)
				{
					formScene.GeometryDrawingManager.CurrentGeometryDrawing = null;
				}
			}
			catch
			{
				
			}
			return result;
		}

		/// <summary>
		/// 获取对应绘制类
		/// </summary>
		/// <returns>绘制对象类</returns>
		protected virtual GeometryDrawing GetGeometryDrawing()
		{
			// Returns null by default, so Run would install no drawing unless a subclass overrides
			// this.
			return null;
		}

		/// <summary>
		/// 绘制特效的目标数据集类型数组
		/// </summary>
		/// <returns>绘制特效的目标数据集类型数组</returns>
		protected virtual DatasetType[] GetTargetDatasetType()
		{
			// Returns null by default, which keeps Enable false for every layer.
			return null;
		}
	}
}
