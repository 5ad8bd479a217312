/*
 * Lets the user set how each stop of the current fly route behaves: whether it turns slowly, its
 * turn time, and whether it pauses or looks around. The form fills a multi-select tree with one
 * RouteStop per route stop and keeps each in its node's Tag. The controls always show the first
 * selected stop. Just before each selection change, the control values are written into the stops
 * that were selected, and then the new selection is loaded into the controls. OK saves once more,
 * and closing with OK writes every node's stop back to the route stop at the same index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	public class _FormRouteStops : UIForm
	{
		/// <summary>
		/// Stops behind the current tree selection, rebuilt on every selection change. It starts
		/// empty, so loops over it do nothing before the first selection.
		/// </summary>
		private RouteStop[] m_selectedStops = new RouteStop[0];
		private FlyManager m_currentFlyManager;

		private _ControlPauseStop m_controlPause;
		private _ControlAroundView m_controlAroundView;
		/// <summary>
		/// Whichever pause or around-view panel is on the form now, or null before either radio
		/// button has been checked. The radio handlers use it to swap panels.
		/// </summary>
		private UIUserControl m_controlFlySetting;
		/// <summary>
		/// The selection as it was before the latest change. BeforeSelect uses it to save edits
		/// into the stops the user was editing, not the ones about to be selected.
		/// </summary>
		private List<TreeNode> m_selectedNodes;

		private IContainer components;
		private UIRadioButton m_radioButtonPause;
		private UIRadioButton m_radioButtonRound;
		private UIGroupBox m_groupBoxType;
		private UIButton m_buttonOK;
		private UIButton m_buttonCancel;
		private MultiSelectTreeView m_treeViewStopsList;
		private UIGroupBox m_groupBoxTurnSetting;
		private UICheckBox m_checkBoxTurn;
		private NumericUpDown m_numericUpDownTurnTime;
		private UILabel m_labelTurnTime;

		/// <summary>
		/// Selects only the node at the given index. An index outside the node collection throws
		/// from the collection indexer.
		/// </summary>
		internal int StartNodeIndex
		{
			set
			{
				List<TreeNode> nodes = new List<TreeNode>();
				nodes.Add(this.m_treeViewStopsList.Nodes[value]);
				this.m_treeViewStopsList.SelectedNodes = nodes;
			}
		}

		internal RouteStop[] SelectedStops
		{
			get
			{
				return m_selectedStops;
			}
		}

		public _FormRouteStops(FlyManager flyManager)
		{
			InitializeComponent();

			ProcessUIString();

			// 统一在初始化这里初始化选中节点列表并注册事件
			this.m_selectedNodes = new List<TreeNode>();
			// The list is created before the handlers are attached, because those handlers clear
			// it and read it.
			RegisterEvents();

			m_currentFlyManager = flyManager;

			// Unselected nodes use the "SceneRouteStop" image and selected nodes the "CurrentStop"
			// image, matched by the keys set on each node below.
			this.m_treeViewStopsList.ImageList = new ImageList();
			Image image = RealspaceViewResources.Image_Route_flag;
			this.m_treeViewStopsList.ImageList.Images.Add("SceneRouteStop", image);
			image = RealspaceViewResources.Image_Route_CurrentStopflag;
			this.m_treeViewStopsList.ImageList.Images.Add("CurrentStop", image);
			InitializeControls();
			this.Load += new EventHandler(_FormRouteStops_Load);
		}

		private void _FormRouteStops_Load(object sender, EventArgs e)
		{
			this.m_treeViewStopsList.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
		}

		private void InitializeControls()
		{
			try
			{
				this.m_controlPause = new _ControlPauseStop();
				this.m_controlAroundView = new _ControlAroundView();
				this.m_treeViewStopsList.Nodes.Clear();

				// With no current route, the tree stays empty.
				if (this.m_currentFlyManager.Routes.CurrentRoute != null)
				{
					// Tree View 的界面初始化工作
					this.m_treeViewStopsList.BeginUpdate();
					// Adds one node per stop except the last. With 5 stops, i runs from 0 to 3 and
					// four nodes appear. Node index equals stop index, which OnClosed relies on
					// when writing values back.
					for (int i = 0; i < this.m_currentFlyManager.Routes.CurrentRoute.Stops.Count - 1; i++)
					{
						RouteStop tempStop = new RouteStop(this.m_currentFlyManager.Routes.CurrentRoute.Stops[i]);
						TreeNode node = this.m_treeViewStopsList.Nodes.Add(tempStop.Name);
						node.Tag = tempStop;
						node.ImageKey = "SceneRouteStop";
						node.SelectedImageKey = "CurrentStop";
					}
					this.m_treeViewStopsList.EndUpdate();

					// Selects the first node so the controls show a stop when the form opens.
					if (this.m_treeViewStopsList.Nodes.Count > 0)
					{
						List<TreeNode> nodes = new List<TreeNode>();
						nodes.Add(this.m_treeViewStopsList.Nodes[0]);
						this.m_treeViewStopsList.SelectedNodes = nodes;
					}

				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
			}
		}

		private bool CheckShowTuringSame(ref bool bShowTurning)
		{
			bool bSame = true;
			for (int i = 0; i < this.SelectedStops.Length && this.SelectedStops.Length > 0; i++)
			{
				if (i == 0)
				{
					bShowTurning = this.SelectedStops[i].IsSlowTurning;
					continue;
				}

				if (this.SelectedStops[i].IsSlowTurning != bShowTurning)
				{
					bSame = false;
					break;
				}
			}

			return bSame;
		}

		private void RegisterEvents()
		{
			this.m_treeViewStopsList.BeforeSelect += new TreeViewCancelEventHandler(m_treeViewStopsList_BeforeSelect);
			this.m_treeViewStopsList.SelectedNodesChanged +=new MultiSelectTreeView.SelectedNodesChangedEventHandler(m_treeViewStopsList_SelectedNodesChanged);
			this.m_radioButtonPause.CheckedChanged += new EventHandler(m_radioButtonPause_CheckedChanged);
			this.m_radioButtonRound.CheckedChanged += new EventHandler(m_radioButtonRound_CheckedChanged);

			this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
			this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
		}

		/// <summary>
		/// Runs while m_selectedNodes still holds the old selection, so the current control values
		/// are saved into those stops before the selection moves.
		/// </summary>
		private void m_treeViewStopsList_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			try
			{
				UpdateControlData(true);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
			}
		}

		/// <summary>
		/// Rebuilds both selection lists in tree order, then loads the first selected stop into the
		/// controls.
		/// </summary>
		private void m_treeViewStopsList_SelectedNodesChanged(object sender, SelectedNodesChangedEventArgs e)
		{
			try
			{
				this.m_selectedNodes.Clear();

				List<RouteStop> stops = new List<RouteStop>();

				foreach (TreeNode item in this.m_treeViewStopsList.SelectedNodes)
				{
					this.m_selectedNodes.Add(item);
					stops.Add(item.Tag as RouteStop);
				}
				this.m_selectedStops = stops.ToArray();

				UpdateControlData(false);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
			}
		}

		/// <summary>
		/// With isSaved true, copies the control values into every stop of the previous selection.
		/// With false, loads the first selected stop into the controls. Exceptions, such as an
		/// empty selection or a turn time above the spinner's maximum of 1000, are logged and not
		/// rethrown.
		/// </summary>
		private void UpdateControlData(bool isSaved)
		{
			try
			{
				if (isSaved)
				{
					foreach (TreeNode subNode in this.m_selectedNodes)
					{
						RouteStop stop = subNode.Tag as RouteStop;
						stop.IsSlowTurning = this.m_checkBoxTurn.CheckState == CheckState.Checked;
						stop.TurnTime = Convert.ToDouble(this.m_numericUpDownTurnTime.Value);
						// In around-view mode the stop takes its angular speed and rotation items
						// from the stop shown in the around-view panel. This copy is skipped when
						// the panel already shows this same stop object.
						if(this.m_radioButtonRound.Checked)
						{
							stop.Mode = StopMode.AroundView;
							// 设置默认选项
							RouteStop aroundStop = this.m_controlAroundView.CurrentStop;
							if (aroundStop != stop)
							{
								stop.AngularSpeed = aroundStop.AngularSpeed;
								stop.RotationItems.Clear();
								for (int j = 0; j < aroundStop.RotationItems.Count; j++)
								{
									stop.RotationItems.Add(aroundStop.RotationItems[j]);
								}
							}
						}
						// In pause mode only the wait time is taken, from the pause panel.
						if(this.m_radioButtonPause.Checked)
						{
							stop.Mode = StopMode.Pause;
							stop.WaitTime = this.m_controlPause.WaitTime;
						}
						subNode.Tag = stop;//最后更改节点上的stop信息
					}
				}
				else
				{
					//还原form
					RouteStop stop = this.m_treeViewStopsList.SelectedNodes[0].Tag as RouteStop;
					this.m_checkBoxTurn.Checked = stop.IsSlowTurning;
					this.m_numericUpDownTurnTime.Value = Convert.ToDecimal(stop.TurnTime);

					// Any mode other than Pause shows the around-view panel. Checking a radio
					// button raises its CheckedChanged handler, which swaps the panel shown.
					if (stop.Mode == StopMode.Pause)
					{
						this.m_controlPause.WaitTime = stop.WaitTime;
						this.m_radioButtonPause.Checked = true;
					}
					else
					{
						this.m_controlAroundView.CurrentStop = stop;
						this.m_radioButtonRound.Checked = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
			}
		}

		private void ProcessUIString()
		{
			this.Text = RealspaceViewResources.String_FormRouteStops_Setting;
			this.m_groupBoxTurnSetting.Text = RealspaceViewResources.String_TurnSetting;
			this.m_checkBoxTurn.Text = RealspaceViewResources.String_RouteStopTurn;
			this.m_labelTurnTime.Text = RealspaceViewResources.String_RouteStopTurnTime;
			this.m_radioButtonPause.Text = RealspaceViewResources.String_SceneRoute_Pause;
			this.m_radioButtonRound.Text = RealspaceViewResources.String_FormRouteStops_radioButtonRound;
			this.m_groupBoxType.Text = RealspaceViewResources.String_FormRouteStops_StopAction;
			this.m_buttonOK.Text = Resources.String_Button_OK;
			this.m_buttonCancel.Text = Resources.String_Button_Cancel;
		}

		/// <summary>
		/// Sets pause mode on all selected stops and puts the pause panel in place of any other
		/// panel. It then loads the first selected node's wait time.
		/// </summary>
		private void m_radioButtonPause_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_radioButtonPause.Checked)
				{
					bool needToUpdate = false;
					if (this.SelectedStops.Length == 1 && this.m_radioButtonPause.Focused)
					{
						this.SelectedStops[0] = this.m_controlAroundView.CurrentStop;
					}

					for (int i = 0; i < this.SelectedStops.Length; i++)
					{
						this.SelectedStops[i].Mode = StopMode.Pause;
					}

					if (this.m_controlFlySetting == null)
					{
						needToUpdate = true;
					}
					else if (this.m_controlFlySetting is _ControlPauseStop == false)
					{
						needToUpdate = true;
						this.Controls.Remove(this.m_controlFlySetting);
					}

					// The panel is placed 8 px below the type group box. That box sits at y 87
					// with height 43, so its bottom is 130 and the panel goes to (152, 138).
					if (needToUpdate)
					{
						this.m_controlPause.TabIndex = 3;
						this.Controls.Add(this.m_controlPause);
						this.m_controlPause.Location = new System.Drawing.Point(this.m_groupBoxType.Left, this.m_groupBoxType.Bottom + 8);
						this.m_controlFlySetting = this.m_controlPause;
					}

					this.m_controlPause.WaitTime = (this.m_treeViewStopsList.SelectedNodes[0].Tag as RouteStop).WaitTime;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
			}
		}

		/// <summary>
		/// Sets around-view mode on all selected stops and puts the around-view panel in place of
		/// any other panel, at the same spot under the type group box.
		/// </summary>
		private void m_radioButtonRound_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_radioButtonRound.Checked)
			{
				bool needToUpdate = false;
				foreach (RouteStop stop in this.SelectedStops)
				{
					stop.Mode = StopMode.AroundView;
				}

				if (this.m_controlFlySetting == null)
				{
					needToUpdate = true;
				}
				else if (this.m_controlFlySetting is _ControlAroundView == false)
				{
					needToUpdate = true;
					this.Controls.Remove(this.m_controlFlySetting);
				}

				if (needToUpdate)
				{
					this.m_controlAroundView.TabIndex = 3;
					this.Controls.Add(this.m_controlAroundView);
					this.m_controlAroundView.Location = new System.Drawing.Point(this.m_groupBoxType.Left, this.m_groupBoxType.Bottom + 8);
					this.m_controlFlySetting = this.m_controlAroundView;
				}

				// The panel then shows the first selected node's stop.
				this.m_controlAroundView.CurrentStop = this.m_treeViewStopsList.SelectedNodes[0].Tag as RouteStop;
			}
		}

		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			// 使ok获取焦点，数据无需保存，仅为解决手动输入没有更新其值的问题
			this.Focus();

			// Saves the controls into the selected stops. Setting DialogResult then closes the
			// modal form.
			this.UpdateControlData(true);

			this.DialogResult = DialogResult.OK;
		}

		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// When the form closes with OK, copies each node's turning flag, mode, turn time, wait
		/// time, rotation items and angular speed onto the route stop at the same index. Any other
		/// result leaves the route unchanged.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			try
			{
				if (this.DialogResult == DialogResult.OK)
				{
					RouteStop stpTemp = null;
					for (int i = 0; i < this.m_treeViewStopsList.Nodes.Count; i++)
					{
						stpTemp = this.m_treeViewStopsList.Nodes[i].Tag as RouteStop;
						this.m_currentFlyManager.Routes.CurrentRoute.Stops[i].IsSlowTurning = stpTemp.IsSlowTurning;
						this.m_currentFlyManager.Routes.CurrentRoute.Stops[i].Mode = stpTemp.Mode;
						this.m_currentFlyManager.Routes.CurrentRoute.Stops[i].TurnTime = stpTemp.TurnTime;
						this.m_currentFlyManager.Routes.CurrentRoute.Stops[i].WaitTime = stpTemp.WaitTime;
						// Clearing the rotation items first makes the route stop's list end up
						// equal to the node's list, not appended to it.
						this.m_currentFlyManager.Routes.CurrentRoute.Stops[i].RotationItems.Clear();
						for (int j = 0; j < stpTemp.RotationItems.Count; j++)
						{
							this.m_currentFlyManager.Routes.CurrentRoute.Stops[i].RotationItems.Add(stpTemp.RotationItems[j]);
						}
						this.m_currentFlyManager.Routes.CurrentRoute.Stops[i].AngularSpeed = stpTemp.AngularSpeed;
					}
				}
				base.OnClosed(e);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout: the stop tree sits on the left at x 8, and the turn and type groups at x 152.
		/// The pause or around-view panel is added later, under the type group, by the radio
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_radioButtonPause = new UIRadioButton();
			this.m_radioButtonRound = new UIRadioButton();
			this.m_groupBoxType = new UIGroupBox();
			this.m_buttonOK = new UIButton();
			this.m_buttonCancel = new UIButton();
			this.m_groupBoxTurnSetting = new UIGroupBox();
			this.m_numericUpDownTurnTime = new NumericUpDown();
			this.m_labelTurnTime = new UILabel();
			this.m_checkBoxTurn = new UICheckBox();
			this.m_treeViewStopsList = new MultiSelectTreeView();
			this.m_groupBoxType.SuspendLayout();
			this.m_groupBoxTurnSetting.SuspendLayout();
			((ISupportInitialize)(this.m_numericUpDownTurnTime)).BeginInit();
			this.SuspendLayout();
			// 
			// m_radioButtonPause
			// 
			this.m_radioButtonPause.AutoSize = true;
			this.m_radioButtonPause.BackColor = Color.Transparent;
			this.m_radioButtonPause.Location = new System.Drawing.Point(8, 20);
			this.m_radioButtonPause.Name = "m_radioButtonPause";
			this.m_radioButtonPause.Size = new Size(53, 16);
			this.m_radioButtonPause.TabIndex = 0;
			this.m_radioButtonPause.TabStop = true;
			this.m_radioButtonPause.Text = "Pause";
			this.m_radioButtonPause.UseVisualStyleBackColor = false;
			// 
			// m_radioButtonRound
			// 
			this.m_radioButtonRound.AutoSize = true;
			this.m_radioButtonRound.BackColor = Color.Transparent;
			this.m_radioButtonRound.Location = new System.Drawing.Point(229, 20);
			this.m_radioButtonRound.Name = "m_radioButtonRound";
			this.m_radioButtonRound.Size = new Size(53, 16);
			this.m_radioButtonRound.TabIndex = 1;
			this.m_radioButtonRound.TabStop = true;
			this.m_radioButtonRound.Text = "Round";
			this.m_radioButtonRound.UseVisualStyleBackColor = false;
			// 
			// m_groupBoxType
			// 
			this.m_groupBoxType.BackColor = Color.Transparent;
			this.m_groupBoxType.Controls.Add(this.m_radioButtonPause);
			this.m_groupBoxType.Controls.Add(this.m_radioButtonRound);
			this.m_groupBoxType.Location = new System.Drawing.Point(152, 87);
			this.m_groupBoxType.Name = "m_groupBoxType";
			this.m_groupBoxType.Size = new Size(460, 43);
			this.m_groupBoxType.TabIndex = 2;
			this.m_groupBoxType.TabStop = false;
			this.m_groupBoxType.Text = "Type";
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Location = new System.Drawing.Point(456, 386);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new Size(75, 23);
			this.m_buttonOK.TabIndex = 6;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.DialogResult = DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(537, 386);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new Size(75, 24);
			this.m_buttonCancel.TabIndex = 7;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_groupBoxTurnSetting
			// 
			this.m_groupBoxTurnSetting.BackColor = Color.Transparent;
			this.m_groupBoxTurnSetting.Controls.Add(this.m_numericUpDownTurnTime);
			this.m_groupBoxTurnSetting.Controls.Add(this.m_labelTurnTime);
			this.m_groupBoxTurnSetting.Controls.Add(this.m_checkBoxTurn);
			this.m_groupBoxTurnSetting.Location = new System.Drawing.Point(152, 12);
			this.m_groupBoxTurnSetting.Name = "m_groupBoxTurnSetting";
			this.m_groupBoxTurnSetting.Size = new Size(460, 69);
			this.m_groupBoxTurnSetting.TabIndex = 1;
			this.m_groupBoxTurnSetting.TabStop = false;
			this.m_groupBoxTurnSetting.Text = "TurnSetting";
			// 
			// m_numericUpDownTurnTime
			// 
			this.m_numericUpDownTurnTime.Location = new System.Drawing.Point(229, 20);
			this.m_numericUpDownTurnTime.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.m_numericUpDownTurnTime.Name = "m_numericUpDownTurnTime";
			this.m_numericUpDownTurnTime.Size = new Size(225, 21);
			this.m_numericUpDownTurnTime.TabIndex = 2;
			// 
			// m_labelTurnTime
			// 
			this.m_labelTurnTime.AutoSize = true;
			this.m_labelTurnTime.BackColor = Color.Transparent;
			this.m_labelTurnTime.Location = new System.Drawing.Point(6, 23);
			this.m_labelTurnTime.Name = "m_labelTurnTime";
			this.m_labelTurnTime.Size = new Size(53, 12);
			this.m_labelTurnTime.TabIndex = 1;
			this.m_labelTurnTime.Text = "TurnTime";
			// 
			// m_checkBoxTurn
			// 
			this.m_checkBoxTurn.AutoSize = true;
			this.m_checkBoxTurn.BackColor = Color.Transparent;
			this.m_checkBoxTurn.Location = new System.Drawing.Point(8, 46);
			this.m_checkBoxTurn.Name = "m_checkBoxTurn";
			this.m_checkBoxTurn.Size = new Size(60, 16);
			this.m_checkBoxTurn.TabIndex = 0;
			this.m_checkBoxTurn.Text = "IsTurn";
			this.m_checkBoxTurn.UseVisualStyleBackColor = true;
			// 
			// m_treeViewStopsList
			// 
			this.m_treeViewStopsList.HideSelection = false;
			this.m_treeViewStopsList.Location = new System.Drawing.Point(8, 12);
			this.m_treeViewStopsList.Name = "m_treeViewStopsList";
			this.m_treeViewStopsList.SelectedNodes = new List<TreeNode>();
			this.m_treeViewStopsList.ShowLines = false;
			this.m_treeViewStopsList.ShowPlusMinus = false;
			this.m_treeViewStopsList.ShowRootLines = false;
			this.m_treeViewStopsList.Size = new Size(136, 368);
			this.m_treeViewStopsList.TabIndex = 0;
			// 
			// _FormRouteStops
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new Size(618, 420);
			this.Controls.Add(this.m_groupBoxTurnSetting);
			this.Controls.Add(this.m_treeViewStopsList);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_groupBoxType);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(624, 448);
			this.Name = "_FormRouteStops";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "_FormRouteStops";
			this.m_groupBoxType.ResumeLayout(false);
			this.m_groupBoxType.PerformLayout();
			this.m_groupBoxTurnSetting.ResumeLayout(false);
			this.m_groupBoxTurnSetting.PerformLayout();
			((ISupportInitialize)(this.m_numericUpDownTurnTime)).EndInit();
			this.ResumeLayout(false);
		}

	}
}
