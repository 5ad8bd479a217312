/*
 * Shows a map window's view-bookmark strip as a drop-down under a ribbon button and carries out
 * the strip's button clicks. The constructor hooks the button's DropDown event through a weak
 * handler. Each drop-down, or a Run call, rebuilds the strip from the current map window, wires
 * its click event and shows it beneath the button. Clicks reach Map_BookmarkButtonClicked, which
 * acts on the window's bookmark manager and then reloads the strip. Enable and Check read the
 * current map window and the shared host field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionViewBookmark : CtrlAction
	{
		/// <summary>
		/// Host wrapping the map window's bookmark control; it is replaced on every drop-down and
		/// read by Check.
		/// </summary>
		private ToolStripControlHost m_host;

		/// <summary>
		/// Holds a strong reference to the delegate wrapped by the weak handler, tying its lifetime
		/// to this action.
		/// </summary>
		private EventHandler WeakEventDelegate;

		public _CtrlActionViewBookmark(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			// Caller is cast without a null check, so the action expects to be created by a
			// drop-down button.
			IButtonDropDown dropdownButton = Caller as IButtonDropDown;
			WeakEventDelegate = new EventHandler(dropdownButton_DropDown);
			WeakEventHandler weakHandler = new WeakEventHandler(WeakEventDelegate);
			// Gives the weak handler a way to detach itself from the button's DropDown event.
			weakHandler.RemoveDelegateCode = delegate(EventHandler weakEventHandler)
			{
				dropdownButton.DropDown -= weakEventHandler;
			};
			dropdownButton.DropDown += (EventHandler)weakHandler;
		}

		public override void Activated(object sender, EventArgs e)
		{
			FormMap formMap = Application.ActiveForm as FormMap;
			if (formMap != null)
			{
				// Delegates compare by target and method, so the new delegate instance in
				// Deactivate removes this subscription.
				formMap.ViewBookmark.BookmarkButtonClicked +=new _ViewBookmark.BookmarkButtonClickedEventHandler(Map_BookmarkButtonClicked);

			}
		}

		public override void Deactivate(object sender, EventArgs e)
		{
			FormMap formMap = Application.ActiveForm as FormMap;
			if (formMap != null)
			{
				formMap.ViewBookmark.BookmarkButtonClicked -= new _ViewBookmark.BookmarkButtonClickedEventHandler(Map_BookmarkButtonClicked);
			}
		}
		

		/// <summary>
		/// The bookmark control belongs to the map window and is reused; each time it is
		/// re-initialised and re-linked to the window's manager before a fresh drop-down hosts it.
		/// Any exception goes to the output window instead of propagating.
		/// </summary>
		private void dropdownButton_DropDown(object sender, EventArgs e)
		{
			try
			{
				FormMap formMap = _PluginMapView.CurrentFormMap;
				_CustomizeToolStripDropDown ctrl = new _CustomizeToolStripDropDown();
				
				 //Bookmark control显示6个
				formMap.ViewBookmark.MaxViewBookmarkCount = 6;
				
				formMap.ViewBookmark.InitControls();
				formMap.ViewBookmark.ViewBookmarkManager = formMap.ViewBookmarkManager;
				// The control's clicks are heard once: this action may be made after its window was activated.
				formMap.ViewBookmark.BookmarkButtonClicked -= Map_BookmarkButtonClicked;
				formMap.ViewBookmark.BookmarkButtonClicked += Map_BookmarkButtonClicked;
				m_host = new ToolStripControlHost(formMap.ViewBookmark);
				m_host.Font = CommonToolkit.ThemeStyleWrap.GetRibbonFont();


				m_host.Dock = System.Windows.Forms.DockStyle.Fill;

				ctrl.Items.Add(m_host);
				IBaseItem tempCaller = this.Caller;
				// The drop-down opens at the caller's bottom-left corner, so it hangs directly
				// below the button.
				Rectangle controlRect = tempCaller.DesktopBounds;
				// 为使菜单上边框线全部显示
				Point pt = new Point(controlRect.Left, controlRect.Bottom);
				ctrl.Show(pt);

				formMap.ViewBookmark.focuseBar();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Opens the same drop-down directly; the called method already catches its own exceptions.
		/// </summary>
		public override void Run()
		{
			try
			{
				dropdownButton_DropDown(this, new EventArgs());
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}

		/// <summary>
		/// True whenever a map window is current; an exception while reading it leaves the result
		/// false.
		/// </summary>
		public override bool Enable()
		{
			bool isAvailable = false;
			try
			{
				FormMap formMap = _PluginMapView.CurrentFormMap;
				if (formMap != null)
				{
					isAvailable = true;
				}
			}
			catch (Exception)
			{
			}
			return isAvailable;
		}

        /// <summary>
        /// Checked only while a host exists and is visible, that is, while the last built drop-down
        /// is showing.
        /// </summary>
        public override CheckState Check()
        {
			CheckState checkResult = CheckState.Unchecked;
			try
			{
				if (m_host != null)
				{
					if (m_host.Visible)
					{
						checkResult = CheckState.Checked;
					}
				}
			}
			catch (Exception)
			{
			}
			return checkResult;
        }



		/// <summary>
		/// 点击添加按钮后的动作
		/// </summary>
		private void RecordViewBounds()
		{
			try
			{
				// Recording is skipped only when bookmarks already exist and the current
				// bookmark's bounds equal the map's present view; with an empty manager the view
				// is always recorded.
				bool isRecordViewBounds = true;
				FormMap formMap = _PluginMapView.CurrentFormMap;
				ViewBookmarkManager viewBookemarkManager = formMap.ViewBookmarkManager;
				//比较当前视图与书签视图是已经收藏的项目，相同则不收藏
				if (viewBookemarkManager.Count > 0)
				{
					if (viewBookemarkManager.CurrentViewBookmark.Bounds == formMap.MapControl.Map.ViewBounds)
					{
						isRecordViewBounds = false;
					}
				}
				if (isRecordViewBounds)
				{
					// The bookmark stores the view bounds, the rotation angle, a bitmap thumbnail
					// of the map and the creation time.
					ViewBookmark vb = new ViewBookmark();
					vb.Bounds = formMap.MapControl.Map.ViewBounds;
					vb.Rotation = formMap.MapControl.Map.Angle;
					vb.Miniature = formMap.MapControl.Map.OutputMapToBitmap();
					vb.BookmarkCreatedDataTime = DateTime.Now;
					viewBookemarkManager.AddViewBookmark(vb);
					// After adding, the strip's selection is synced to the manager's current
					// index.
					formMap.ViewBookmark.SelectedItemIndex = formMap.ViewBookmarkManager.CurrentBoundsBookmarkIndex;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 回调事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Map_BookmarkButtonClicked(object sender, BookmarkButtonClickedEventArgs e)
		{
			// Stays 0 if the failure happens before a branch sets it, so the catch then reports no
			// specific function.
			FunctionID id=0;
			try
			{
				FormMap formMap = _PluginMapView.CurrentFormMap;
				// A result equal to ADD skips every branch and only reloads the strip.
				if (e.Result != Convert.ToInt32(_ViewBookmark.BUTTON_TYPE.ADD))
				{


					if (e.Result == Convert.ToInt32(_ViewBookmark.BUTTON_TYPE.DELETE))
					{
						id = FunctionID.ViewBookmarkAdd;
						Application.ActiveApplication.UserInfoManage.FunctionRun(id);
						RecordViewBounds();


					}
					else if (e.Result == Convert.ToInt32(_ViewBookmark.BUTTON_TYPE.EDIT))
					{

						id = FunctionID.ViewBookmarkDelete;
						Application.ActiveApplication.UserInfoManage.FunctionRun(id);
						ViewBookmarkManager viewBookemarkManager = formMap.ViewBookmarkManager;
						viewBookemarkManager.RemoveViewBookmark(viewBookemarkManager.CurrentBoundsBookmarkIndex);
						formMap.ViewBookmark.SelectedItemIndex = formMap.ViewBookmarkManager.CurrentBoundsBookmarkIndex;
					}
					else if (e.Result == Convert.ToInt32(_ViewBookmark.BUTTON_TYPE.LIST))
					{
						id = FunctionID.ViewBookmarkEdit;
						Application.ActiveApplication.UserInfoManage.FunctionRun(id);
						ViewBookmarkManager viewBookmarkManager = formMap.ViewBookmarkManager;
						_FormViewBookmarkManager viewBookmarkManagerForm = new _FormViewBookmarkManager();
						viewBookmarkManagerForm.ViewBookmark = viewBookmarkManager;
						viewBookmarkManagerForm.ViewBookmarkType = _FormViewBookmarkManager.BookmarkType.Add;
						viewBookmarkManagerForm.ShowDialog(Application.ActiveForm as IWin32Window);
					}
					else
					{
						// Any other result is a bookmark index: for example, 2 makes the third
						// bookmark both selected and current, then the map moves to its bounds and
						// redraws.
						formMap.ViewBookmark.SelectedItemIndex = e.Result;
						formMap.ViewBookmarkManager.CurrentBoundsBookmarkIndex = e.Result;
						formMap.MapControl.Map.ViewBounds = formMap.ViewBookmarkManager.CurrentViewBookmark.Bounds;
						formMap.MapControl.Map.Refresh();
					}
				}


				//更新视图数据
				formMap.ViewBookmark.InitControls();
				//刷新Bookmark Control
				formMap.ViewBookmark.RefershBookmarkControl();
			}
			catch (Exception ex)
			{
				// Reports the exception object together with the function id set by the branch
				// that ran.
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, id);
			}
		}
	}

}
