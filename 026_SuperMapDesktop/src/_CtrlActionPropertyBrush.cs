/*
 * Copies the non-system field values of one selected object onto objects selected afterwards. Run
 * toggles the brush, and a second Run within the system double-click time pins it through m_isFix,
 * so it stays active across several selections; otherwise it ends after the first paste. BeginEdit
 * captures the source record's values into m_dictFieldValues, swaps the map cursors for a brush
 * cursor and hooks selection, key, mouse, action and edit-state events. EndEdit unhooks them,
 * restores the cursors and clears the state. MapControl_GeometrySelectChanged writes the captured
 * values into the newly selected records as one edit-history batch.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
	//属性刷
	class _CtrlActionPropertyBrush : CtrlAction
	{

		/// <summary>
		/// m_isFix keeps the brush on after a paste; m_checked marks the brush as active and drives
		/// Enable and Check.
		/// </summary>
		bool m_isFix;
		bool m_checked;
		/// <summary>
		/// The brush cursor and the arrow and select cursors it replaces; they are restored on
		/// EndEdit, on mouse leave and on form close.
		/// </summary>
		Cursor m_brushCursor;
		Cursor m_beforeArrowCursor;
		Cursor m_beforeSelectCursor;
		/// <summary>
		/// Time of the last Run; its default value is far in the past, so the first Run never
		/// counts as a double click.
		/// </summary>
		DateTime m_clickTime;

		/// <summary>
		/// Layer holding the source object; its new selection is also the one that gets written.
		/// </summary>
		Layer m_editLayer;
		Dictionary<string, object> m_dictFieldValues;
        /// <summary>
        /// The field holds the delegate that Run wraps in the weak handler.
        /// </summary>
        FormClosingEventHandler m_formClosingHandler;

		public _CtrlActionPropertyBrush(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			this.m_isFix = false;
			this.m_checked = false;

			this.m_editLayer = null;

		}

	    private void formMap_FormClosing(object sender, FormClosingEventArgs e)
	    {
            // Cursors are restored only when the close is not cancelled; the brush cursor is
            // destroyed first.
            if (!e.Cancel)
            {
                //首先释放鼠标指针
                if (this.m_brushCursor != null)
                {
                    _CursorFactory.DestroyCursorAt(this.m_brushCursor);
                    this.m_brushCursor = null;
                }
                if (this.m_beforeArrowCursor != null)
                {
                    MapControl.Cursors.Arrow = this.m_beforeArrowCursor;
                }
                if (this.m_beforeSelectCursor != null)
                {
                    MapControl.Cursors.Select2 = this.m_beforeSelectCursor;
                }
            }	        
	    }

		public override void Run()
		{
			try
			{
				FormMap formMap = Application.ActiveForm as FormMap;

                // Registers once per instance; RemoveDelegateCode detaches the handler from the
                // form captured here.
                if (!this.IsFormEventRegistered)
                {
                    this.m_formClosingHandler = new FormClosingEventHandler(formMap_FormClosing);
                    WeakFormClosingEventHandler weakFormClosingHandler = new WeakFormClosingEventHandler(this.m_formClosingHandler);
                    weakFormClosingHandler.RemoveDelegateCode = delegate(FormClosingEventHandler weakEventHandler)
                    {
                        formMap.FormClosing -= weakEventHandler;
                    };
                    formMap.FormClosing += (FormClosingEventHandler)weakFormClosingHandler;
                    this.IsFormEventRegistered = true;
                }

				//根据上次点击计算双击
				TimeSpan timeSpan = DateTime.Now - this.m_clickTime;
				if (timeSpan.TotalMilliseconds <= SystemInformation.DoubleClickTime)
				{
                
					this.m_isFix = true;
					if (formMap.EditState.EditAction != EditStateAction.PropertyBrush)
					{
                        //先选择一个对象，初步判断是否可以执行属性刷
					    this.BeginEdit();

                        Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ControlActionPropertyBrush_Run);
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ControlActionPropertyBrush_Run);
					}
				}
				else
				{
					this.m_isFix = false;
					// A single click while the brush is active turns it off.
					if (formMap.EditState.EditAction == EditStateAction.PropertyBrush)
					{
						this.EndEdit();
					}
					else
					{
						BeginEdit();
						Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ControlActionPropertyBrush_Run);
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ControlActionPropertyBrush_Run);
					}
				}

				// Updated after every Run, including one that turns the brush off.
				this.m_clickTime = DateTime.Now;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ControlActionPropertyBrush_Run);
			}
		}

		private Cursor BrushCursor
		{
			get
			{
				// Loaded lazily; falls back to the default cursor if the resource cannot be
				// loaded.
				if (this.m_brushCursor == null && this.m_brushCursor == null)
				{
					this.m_brushCursor = _CursorFactory.GetCursorFromResources(MapViewResources.Cursor_Brush);

					if (this.m_brushCursor == null)
					{
						this.m_brushCursor = Cursors.Default;
					}
				}
				return this.m_brushCursor;
			}
		}

		/// <summary>
		/// 单击打断
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void MapControl_MouseUp(object sender, MouseEventArgs e)
		{
			// A right click ends the brush.
			if (e.Button == MouseButtons.Right)
			{
				this.EndEdit();
			}
		}

		#region 打断

		/// <summary>
		/// 按Esc键打断
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void MapControl_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.EndEdit();
			}
		}

		/// <summary>
		/// 离开属性刷设置时打断
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void EditState_EditStateActionChanged(object sender, EditStateActionEventArgs e)
		{
			// After EndEdit sets None, the edit action the user switched to is applied again.
			this.EndEdit();
			(Application.ActiveForm as FormMap).EditState.EditAction = e.EditAction;
		}

		void MapControl_ActionChanged(object sender, SuperMap.UI.ActionChangedEventArgs e)
		{
			// 平移状态下改变其他地图操作最多是闪屏
			if (Control.MouseButtons != MouseButtons.Middle && e.OldAction != Action.Pan)
			{
				this.EndEdit();
				(Application.ActiveForm as IFormMap).MapControl.Action = e.NewAction;
			}
		}
		#endregion

		void MapControl_MouseLeave(object sender, EventArgs e)
		{
			// Leaving the map shows the saved cursors; entering installs m_brushCursor again.
			MapControl.Cursors.Arrow = this.m_beforeArrowCursor;
			MapControl.Cursors.Select2 = this.m_beforeSelectCursor;
		}

		void MapControl_MouseEnter(object sender, EventArgs e)
		{
			MapControl.Cursors.Arrow = this.m_brushCursor;
			MapControl.Cursors.Select2 = this.m_brushCursor;

		}

		private void EndEdit()
		{
			try
			{
				// Resetting the flags makes Enable and Check report the brush as off.
				this.m_checked = false;
				this.m_isFix = false;

				this.m_editLayer = null;

					FormMap map = Application.ActiveForm as FormMap;
					map.EditState.EditStateActionChanged -= new EventHandler<EditStateActionEventArgs>(this.EditState_EditStateActionChanged);
					map.MapControl.ActionChanged -= new SuperMap.UI.ActionChangedEventHandler(this.MapControl_ActionChanged);
					map.MapControl.GeometrySelectChanged -= new GeometrySelectChangedEventHandler(this.MapControl_GeometrySelectChanged);
					map.MapControl.KeyUp -= new KeyEventHandler(this.MapControl_KeyUp);
					map.MapControl.MouseUp -= new MouseEventHandler(this.MapControl_MouseUp);
					map.MapControl.MouseEnter -= new EventHandler(this.MapControl_MouseEnter);
					map.MapControl.MouseLeave -= new EventHandler(this.MapControl_MouseLeave);
					// Setting None is done after unhooking the state-change handler so this
					// change does not re-enter EndEdit.
					map.EditState.EditAction = EditStateAction.None;

					MapControl.Cursors.Arrow = this.m_beforeArrowCursor;
				    MapControl.Cursors.Select2 = this.m_beforeSelectCursor;

				if (this.m_dictFieldValues != null)
				{
					this.m_dictFieldValues = null;
				}


			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void BeginEdit()
		{
			Recordset recordset = null;
			try
			{

				// A fresh dictionary is made on each begin, so values from an earlier source are
				// not carried over.
				this.m_dictFieldValues = new Dictionary<string, object>();
				this.m_checked = true;
				FormMap formMap = Application.ActiveForm as FormMap;
				// The edit state and action are set before the handlers below are hooked, so these
				// changes do not reach this class's own handlers.
				formMap.EditState.EditAction = EditStateAction.PropertyBrush;
				formMap.MapControl.Action = SuperMap.UI.Action.Select2;


					// The current cursors are saved before being replaced, so EndEdit can put them
					// back.
					this.m_beforeArrowCursor = MapControl.Cursors.Arrow;
					this.m_beforeSelectCursor = MapControl.Cursors.Select2;
				
					MapControl.Cursors.Arrow = BrushCursor;
					MapControl.Cursors.Select2 = BrushCursor;
					
				List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);

				// The source is the first layer, in GetLayers order, that has any selection.
				foreach (Layer layer in layers)
				{
					if (layer.Selection.Count > 0)
					{
						this.m_editLayer = layer;
						break;
					}
				}

				if (this.m_editLayer != null)
				{
					recordset = this.m_editLayer.Selection.ToRecordset();
					// Exactly one selected record is required; otherwise EndEdit undoes the state
					// set above.
					if (recordset != null && recordset.RecordCount == 1)
					{
                        formMap.MapControl.ActionChanged += new SuperMap.UI.ActionChangedEventHandler(MapControl_ActionChanged);
                        formMap.MapControl.GeometrySelectChanged += new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
                        formMap.MapControl.KeyUp += new KeyEventHandler(MapControl_KeyUp);
                        // The right-click handler is attached to MouseUp, and EndEdit removes
                        // it from MouseUp.
                        formMap.MapControl.MouseUp += new MouseEventHandler(MapControl_MouseUp);
                        formMap.EditState.EditStateActionChanged += new EventHandler<EditStateActionEventArgs>(EditState_EditStateActionChanged);
                        formMap.MapControl.MouseEnter += new EventHandler(MapControl_MouseEnter);
                        formMap.MapControl.MouseLeave += new EventHandler(MapControl_MouseLeave);


						FieldInfos fieldInfos = recordset.GetFieldInfos();
						foreach (FieldInfo fieldInfo in fieldInfos)
						{
							// System fields are skipped, so only user fields are copied.
							if (!fieldInfo.IsSystemField)
							{
								object fieldValue = recordset.GetObject(fieldInfo.Name);
								this.m_dictFieldValues.Add(fieldInfo.Name, fieldValue);
							}
						}
					}
					else
					{
						this.EndEdit();
					}
				}
				else
				{
					this.EndEdit();
				}

			}

			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				CommonToolkit.ReleaseRecordset(ref recordset);
			}
		}

		void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
		{
			Recordset recordset = null;
			FormMap formMap = null;
			// batchOpen records whether BatchEnd is still owed, so the finally block closes the
			// batch exactly once.
			bool batchOpen = false;
			try

			{
				formMap = Application.ActiveForm as FormMap;
				formMap.MapControl.EditHistory.BatchBegin();
				batchOpen = true;
				// Needs the source layer, a current selection in it and at least one captured
				// field.
				if (this.m_editLayer != null
					&& this.m_editLayer.Selection.Count > 0
					&& this.m_dictFieldValues.Count > 0)
				{
					// A wait cursor is shown when more than five objects are selected.
					if (this.m_editLayer.Selection.Count > 5)
					{
						(Application.ActiveForm as Form).Cursor = Cursors.WaitCursor;
					}
					// Only the selection in m_editLayer is written, so objects selected in other
					// layers are left unchanged.
					recordset = this.m_editLayer.Selection.ToRecordset();
					if (recordset != null)
					{
						while (!recordset.IsEOF)
						{
							formMap.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
							recordset.Edit();
							recordset.SetValues(this.m_dictFieldValues);
							recordset.Update();
							recordset.MoveNext();
						}

						recordset.Dispose();
						recordset = null;

						formMap.MapControl.EditHistory.BatchEnd();
						batchOpen = false;
						formMap.MapControl.Map.Refresh();

						IFormMain form = Application.ActiveApplication.MainForm;
						// The property panel is refreshed only when its dock bar is visible.
						IDockBar dock = form.DockBarManager[typeof(PropertyControl)];
						if (dock.Visible)
						{
							formMap.GeometryPropertyManager.UpdatePropertyData(this.m_editLayer);
						}
					}

				}
				// An unpinned brush ends after this selection change, even when nothing was
				// written.
				if (!this.m_isFix)
				{
					this.EndEdit();
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (batchOpen)
				{
					formMap.MapControl.EditHistory.BatchEnd();
				}
				CommonToolkit.ReleaseRecordset(ref recordset);
				if (formMap != null)
				{
					// The form cursor is reset after any wait cursor set above.
					formMap.Cursor = Cursors.Default;
				}
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Stays enabled while the brush is active; otherwise exactly one Selection holding
				// one object is required.
				if (this.m_checked)
				{
					enable = true;
				}
				else
				{
					IFormMap map = Application.ActiveForm as IFormMap;
					if (map != null)
					{
						Selection[] results = map.MapControl.Map.FindSelection(true);
						if (results.Length == 1 && results[0].Count == 1)
						{
							enable = true;
						}
					}
				}
			}
			catch
			{ }
			return enable;
		}

		public override CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;
			try
			{
				// The check state follows m_checked alone.
				if (this.m_checked)
				{
					checkState = CheckState.Checked;
				}
			}
			catch
			{ }
			return checkState;
		}
	}
}
