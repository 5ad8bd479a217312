/*
 * Dialog for editing the display style of each network analysis instance type. A button bar lists
 * the types in two groups; selecting one clones the Manager's style for that type into a
 * per-dialog cache and shows the matching editor control, which is created by reflection and then
 * reused. Edits are recorded per type through the editor's NetStyleChanged event. OK writes only
 * the edited clones back to the Manager, disposes the clones that were only viewed and refreshes
 * the map, while Cancel disposes every clone. Manager should be assigned before the form loads,
 * since the initial selection and all style lookups read it.
 */
namespace SuperMap.Desktop
{
	using SuperMap.Data;
	using SuperMap.Desktop.Properties;
	using SuperMap.Desktop.UI;
	using SuperMap.Realspace;
	using SuperMap.Realspace.NetworkAnalyst;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;

	public class _FormNetStyleSetting : UIForm
	{
		/// <summary>
		/// Images keyed by the InstanceType enum name; the button bar finds each item's icon
		/// through the same key.
		/// </summary>
		private ImageList m_imageList;
		/// <summary>
		/// Editors created so far, at most one per control type, kept so that returning to a type
		/// reuses its editor instead of building a new one.
		/// </summary>
		private List<Control> m_listControl;
		/// <summary>
		/// Cloned style per instance type; editors change these clones, and the Manager's own
		/// styles are untouched until OK.
		/// </summary>
		private Dictionary<InstanceType, NetStyle> m_typeStyles;
		/// <summary>
		/// Types whose cloned style has changed; only these are written back on OK.
		/// </summary>
		private List<InstanceType> m_editedTypes;

		private InstanceStyleManager m_instanceStyleManager;

		private IContainer components;
		private UIPanel m_panelCurrentInstanceStyle;
		private UIButton m_buttonOK;
		private UIButton m_buttonCancel;
		private _ButtonBar m_buttonBarInstance;

		/// <summary>
		/// Assigning a different manager empties the clone cache, because those clones came from
		/// the previous manager.
		/// </summary>
		internal InstanceStyleManager Manager
		{
			get
			{
				return m_instanceStyleManager;
			}
			set
			{
				if (m_instanceStyleManager != value)
				{
					m_instanceStyleManager = value;
					this.m_typeStyles.Clear();
				}
			}
		}


		/// <summary>
		/// The button bar is filled in the Load handler rather than here, so a Manager assigned
		/// between construction and showing decides the initially selected type.
		/// </summary>
		public _FormNetStyleSetting()
		{
			InitializeComponent();
			InitializeResources();
			RegisterEvents();
			InitializeImageList();
			this.m_listControl = new List<System.Windows.Forms.Control>();
			this.m_typeStyles = new Dictionary<InstanceType, NetStyle>();
			this.m_editedTypes = new List<InstanceType>();
		}

		/// <summary>
		/// Registers twelve 30x30 images, one per instance type, each under its enum name;
		/// InitializeButtonBar looks them up by the same names.
		/// </summary>
		private void InitializeImageList()
		{
			ImageList imageList = new ImageList();
			imageList.ImageSize = new Size(30, 30);
			imageList.Images.Add(InstanceType.FindPath.ToString(), NetworkAnalystResources.Image_FindPath);
			imageList.Images.Add(InstanceType.FindTSPPath.ToString(), NetworkAnalystResources.Image_FindTSPPath);
			imageList.Images.Add(InstanceType.FindClosestFacility.ToString(), NetworkAnalystResources.Image_FindClosestFacility);
			imageList.Images.Add(InstanceType.FindServiceArea.ToString(), NetworkAnalystResources.Image_FindServiceArea);
			imageList.Images.Add(InstanceType.FindMTSPPath.ToString(), NetworkAnalystResources.Image_FindMTSPPath);
			imageList.Images.Add(InstanceType.FindLocation.ToString(), NetworkAnalystResources.Image_FindLocation);
			imageList.Images.Add(InstanceType.TraceFindPath.ToString(), NetworkAnalystResources.Image_TraceFindPath);
			imageList.Images.Add(InstanceType.TraceMulti.ToString(), NetworkAnalystResources.Image_TraceMulti);
			imageList.Images.Add(InstanceType.TraceSingle.ToString(), NetworkAnalystResources.Image_TraceSingle);
			imageList.Images.Add(InstanceType.FindClosestElement.ToString(), NetworkAnalystResources.Image_FindClosestElement);
			imageList.Images.Add(InstanceType.FindConnectedElement.ToString(), NetworkAnalystResources.Image_FindConnectedElement);
			imageList.Images.Add(InstanceType.FindCriticalElement.ToString(), NetworkAnalystResources.Image_FindCriticalElement);
			m_imageList = imageList;
		}

		/// <summary>
		/// Fills seven transportation items and five facility items, each tagged with its
		/// InstanceType so that selection handlers can cast SelectedItemTag back to the type.
		/// </summary>
		private void InitializeButtonBar()
		{
			Debug.Assert(this.m_buttonBarInstance != null);
			Debug.Assert(this.m_imageList != null);
			this.m_buttonBarInstance.SmallImageList = this.m_imageList;
			this.m_buttonBarInstance.AddGroup(NetworkAnalystResources.String_TransportationAnalyst);
			this.m_buttonBarInstance.AddGroup(NetworkAnalystResources.String_FacilityAnalyst);

			m_buttonBarInstance.LargeImageList = this.m_imageList;
			m_buttonBarInstance.SmallImageList = this.m_imageList;
			m_buttonBarInstance.SmallImageSize = new Size(16, 16);
			m_buttonBarInstance.LargeImageSize = new Size(16, 16);
			m_buttonBarInstance.AddItem(NetworkAnalystResources.String_TransportationAnalyst, NetworkAnalystResources.String_FindPath, m_imageList.Images.IndexOfKey(InstanceType.FindPath.ToString()), InstanceType.FindPath);
			m_buttonBarInstance.AddItem(NetworkAnalystResources.String_TransportationAnalyst, NetworkAnalystResources.String_FindTSPPath, m_imageList.Images.IndexOfKey(InstanceType.FindTSPPath.ToString()), InstanceType.FindTSPPath);
			m_buttonBarInstance.AddItem(NetworkAnalystResources.String_TransportationAnalyst, NetworkAnalystResources.String_FindClosestFacility, m_imageList.Images.IndexOfKey(InstanceType.FindClosestFacility.ToString()), InstanceType.FindClosestFacility);
			m_buttonBarInstance.AddItem(NetworkAnalystResources.String_TransportationAnalyst, NetworkAnalystResources.String_FindServiceArea, m_imageList.Images.IndexOfKey(InstanceType.FindServiceArea.ToString()), InstanceType.FindServiceArea);
			m_buttonBarInstance.AddItem(NetworkAnalystResources.String_TransportationAnalyst, NetworkAnalystResources.String_FindMTSPPath, m_imageList.Images.IndexOfKey(InstanceType.FindMTSPPath.ToString()), InstanceType.FindMTSPPath);
			m_buttonBarInstance.AddItem(NetworkAnalystResources.String_TransportationAnalyst, NetworkAnalystResources.String_FindLocation, m_imageList.Images.IndexOfKey(InstanceType.FindLocation.ToString()), InstanceType.FindLocation);
			m_buttonBarInstance.AddItem(NetworkAnalystResources.String_TransportationAnalyst, NetworkAnalystResources.String_FindCriticalElement, m_imageList.Images.IndexOfKey(InstanceType.FindCriticalElement.ToString()), InstanceType.FindCriticalElement);

			m_buttonBarInstance.AddItem(NetworkAnalystResources.String_FacilityAnalyst, NetworkAnalystResources.String_TraceFindPath, m_imageList.Images.IndexOfKey(InstanceType.TraceFindPath.ToString()), InstanceType.TraceFindPath);
			m_buttonBarInstance.AddItem(NetworkAnalystResources.String_FacilityAnalyst, NetworkAnalystResources.String_TraceSingle, m_imageList.Images.IndexOfKey(InstanceType.TraceSingle.ToString()), InstanceType.TraceSingle);
			m_buttonBarInstance.AddItem(NetworkAnalystResources.String_FacilityAnalyst, NetworkAnalystResources.String_TraceMulit, m_imageList.Images.IndexOfKey(InstanceType.TraceMulti.ToString()), InstanceType.TraceMulti);
			m_buttonBarInstance.AddItem(NetworkAnalystResources.String_FacilityAnalyst, NetworkAnalystResources.String_FindClosestElement, m_imageList.Images.IndexOfKey(InstanceType.FindClosestElement.ToString()), InstanceType.FindClosestElement);
			m_buttonBarInstance.AddItem(NetworkAnalystResources.String_FacilityAnalyst, NetworkAnalystResources.String_FindConnectedElement, m_imageList.Images.IndexOfKey(InstanceType.FindConnectedElement.ToString()), InstanceType.FindConnectedElement);

			m_buttonBarInstance.SetSelectionMethod = _ButtonBar.ButtonBarSelectionMethod.Click;
			m_buttonBarInstance.DragGroups = false;
			m_buttonBarInstance.ButtonBarDragMode = _ButtonBar.DragModeType.DragItem;
			m_buttonBarInstance.SettingLargeImage();
			m_buttonBarInstance.IsLargeIcon = false;
			// FindPath is the default selection; when the Manager's net layer has an active
			// instance, that instance's type is selected instead.
			InstanceType instanceType = InstanceType.FindPath;

			if (this.m_instanceStyleManager != null && this.m_instanceStyleManager.NetLayer.ActiveNetInstance != null)
			{
				instanceType = this.m_instanceStyleManager.NetLayer.ActiveNetInstance.InstanceType;
			}
			this.m_buttonBarInstance.SelectItem(instanceType);
		}

		/// <summary>
		/// The changed values already live in the cached clone the editor holds, so only the
		/// selected type needs recording, and it is recorded once.
		/// </summary>
		private void control_NetStyleChanged(object sender, NetStyleChangedEventArgs e)
		{
			if (this.m_panelCurrentInstanceStyle.Controls.Count > 0)
			{
				System.Windows.Forms.Control control = this.m_panelCurrentInstanceStyle.Controls[0];
				InstanceType item = (InstanceType)this.m_buttonBarInstance.SelectedItemTag;
				if (!this.m_editedTypes.Contains(item))
				{
					this.m_editedTypes.Add(item);
				}
			}
		}

		/// <summary>
		/// Stores each edited type's clone in the Manager, then disposes the clones of types that
		/// were only viewed; stored clones are left undisposed. Example: viewing FindPath and
		/// TraceSingle but editing only TraceSingle stores TraceSingle's clone and disposes
		/// FindPath's.
		/// </summary>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_instanceStyleManager != null)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.NetworkAnalystInstanceSetting);
					// Captured before the loops so that the refresh below runs only when at least
					// one style was stored.
					bool hasEditedStyles = m_editedTypes.Count > 0;

					foreach (InstanceType instanceType in this.m_editedTypes)
					{
						this.m_instanceStyleManager.SetStyle(instanceType, this.m_typeStyles[instanceType]);
					}

					foreach (KeyValuePair<InstanceType, NetStyle> item in this.m_typeStyles)
					{
						if (!this.m_editedTypes.Contains(item.Key))
						{
							item.Value.Dispose();
						}
					}


					if (hasEditedStyles)
					{
						// The refresh happens only when the net layer's form is a map window.
						IForm form = m_instanceStyleManager.NetLayer.NetForm.Form;
						if (form is IFormMap)
						{
							(form as IFormMap).MapControl.Map.Refresh();
						}
					}
					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.NetworkAnalystInstanceSetting);
				}
				// The dialog closes with OK even without a Manager; if anything above throws, the
				// exception is reported and the dialog stays open.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.NetworkAnalystInstanceSetting);
			}
		}

		/// <summary>
		/// Disposes every cached clone, edited or not, and empties the cache so that nothing is
		/// written back; the dialog itself closes through the button's Cancel DialogResult.
		/// </summary>
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			foreach (KeyValuePair<InstanceType, NetStyle> item in this.m_typeStyles)
			{
				item.Value.Dispose();
			}
			this.m_typeStyles.Clear();

		}

		private void InitializeResources()
		{
			this.Text = NetworkAnalystResources.String_FormNetStyleSetting_Title;
			this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
			this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
		}

		private void RegisterEvents()
		{
			this.Load += new EventHandler(_FormNetStyleSetting_Load);
			this.m_buttonBarInstance.ItemSelected += new EventHandler(m_buttonBarInstance_ItemSelected);
			this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
			this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
		}

		/// <summary>
		/// The usage run starts here; FunctionStart and FunctionSuccess follow in the OK handler.
		/// </summary>
		private void _FormNetStyleSetting_Load(object sender, EventArgs e)
		{
			Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetworkAnalystInstanceSetting);
			this.InitializeButtonBar();
		}

		/// <summary>
		/// The panel holds at most one editor. If the shown editor already has the right type, it
		/// stays and is only rebound; otherwise the panel is cleared and a cached editor of that
		/// type is reused, or a new one is built. With no selection or no Manager, the panel is
		/// simply emptied.
		/// </summary>
		private void m_buttonBarInstance_ItemSelected(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.m_buttonBarInstance.SelectedItemName) && this.m_instanceStyleManager != null)
			{
				ControlNetStyleSettingBase controlNetSetting = null;
				bool hasControl = false;
				InstanceType item = (InstanceType)this.m_buttonBarInstance.SelectedItemTag;
				NetStyle currentStyle = null;
				if (!this.m_typeStyles.ContainsKey(item))
				{
					// The clone is made only on the first visit. Example: selecting FindPath,
					// editing it, switching away and back reuses the same clone, so the unsaved
					// edits remain.
					currentStyle = this.m_instanceStyleManager.GetStyle(item).Clone();
					this.m_typeStyles.Add(item, currentStyle);
				}
				else
				{
					currentStyle = this.m_typeStyles[item];
				}
				if (this.m_panelCurrentInstanceStyle.Controls.Count > 0)
				{
					System.Windows.Forms.Control currentControl = this.m_panelCurrentInstanceStyle.Controls[0];
					Type currentType = currentControl.GetType();
					// Matching the shown editor's runtime type against the type mapped from the
					// selection decides whether that editor can stay.
					if (currentType.Equals(this.GetControlType(item)))
					{
						hasControl = true;
						controlNetSetting = currentControl as ControlNetStyleSettingBase;
					}
				}
				if (!hasControl)
				{
					// Clearing detaches the old editor from the panel without disposing it, so it
					// remains in m_listControl for reuse.
					this.m_panelCurrentInstanceStyle.Controls.Clear();
					controlNetSetting = this.GetControl(item) as ControlNetStyleSettingBase;
				}
				if (controlNetSetting == null)
				{
					Type type = this.GetControlType(item);
					try
					{
						if (type != null)
						{
							// Editors are built through their parameterless constructor; a mapped
							// type without one yields no editor, and the panel stays empty.
							ConstructorInfo constructor = type.GetConstructor(new Type[0]);
							if (constructor != null)
							{
								controlNetSetting = constructor.Invoke(new object[0]) as ControlNetStyleSettingBase;
								controlNetSetting.Dock = DockStyle.Top;
								// Style is assigned before the handler is wired, so an event
								// raised by this assignment would not mark the type as edited.
								controlNetSetting.Style = currentStyle;
								controlNetSetting.NetStyleChanged += new NetStyleChangedEventHandler(control_NetStyleChanged);
								// Caching the new editor lets a later selection of the same
								// control type take the reuse branch below.
								this.m_listControl.Add(controlNetSetting);
								this.m_panelCurrentInstanceStyle.Controls.Add(controlNetSetting);
							}
						}
					}
					catch (System.Exception ex)
					{
						Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
					}
				}
				else
				{
					// A cached editor taken from m_listControl must be rebound and put back into
					// the cleared panel; the editor already shown only needs its Style swapped.
					if (!hasControl)
					{
						controlNetSetting.Style = currentStyle;
						this.m_panelCurrentInstanceStyle.Controls.Add(controlNetSetting);
					}
					else
					{
						controlNetSetting.Style = currentStyle;
					}
				}
			}
			else
			{
				this.m_panelCurrentInstanceStyle.Controls.Clear();
			}
		}

		/// <summary>
		/// Looks up a built editor by exact runtime type; returns null when the instance type has
		/// no mapped editor or no editor of that type has been built yet.
		/// </summary>
		private Control GetControl(InstanceType instanceType)
		{
			Control control = null;
			Type type = this.GetControlType(instanceType);
			if (type != null)
			{
				foreach (Control item in m_listControl)
				{
					if (item.GetType().Equals(type))
					{
						control = item;
						break;
					}
				}
			}

			return control;
		}

		/// <summary>
		/// Maps each of the twelve listed instance types to its editor control type; any other
		/// value yields null, which leaves the panel without an editor.
		/// </summary>
		private Type GetControlType(InstanceType instanceType)
		{
			Type type = null;
			switch (instanceType)
			{
				case InstanceType.FindPath:
					type = typeof(ControlNetStyleSettingFindPath);
					break;
				case InstanceType.FindClosestFacility:
					type = typeof(ControlNetStyleSettingFindClosestFacility);
					break;
				case InstanceType.FindTSPPath:
					type = typeof(ControlNetStyleSettingFindTSPPath);
					break;
				case InstanceType.FindMTSPPath:
					type = typeof(ControlNetStyleSettingFindMTSPPath);
					break;
				case InstanceType.FindServiceArea:
					type = typeof(ControlNetStyleSettingFindServiceArea);
					break;
				case InstanceType.FindLocation:
					type = typeof(ControlNetStyleSettingFindLocation);
					break;
				case InstanceType.FindClosestElement:
					type = typeof(ControlNetStyleSettingFindClosestElement);
					break;
				case InstanceType.FindConnectedElement:
					type = typeof(ControlNetStyleSettingFindConnectedElement);
					break;
				case InstanceType.FindCriticalElement:
					type = typeof(ControlNetStyleSettingFindCriticalElement);
					break;
				case InstanceType.TraceFindPath:
					type = typeof(ControlNetStyleSettingTraceFindPath);
					break;
				case InstanceType.TraceSingle:
					type = typeof(ControlNetStyleSettingTraceSingle);
					break;
				// TraceMulti is the one type whose editor is named TraceElement rather than after
				// the instance type.
				case InstanceType.TraceMulti:
					type = typeof(ControlNetStyleSettingTraceElement);
					break;
			}

			return type;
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
		/// Designer layout: the button bar on the left, the style panel filling the area to its
		/// right, and OK and Cancel anchored at the bottom right as the Accept and Cancel buttons.
		/// The texts set here are replaced by InitializeResources.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_panelCurrentInstanceStyle = new UIPanel();
			this.m_buttonOK = new UIButton();
			this.m_buttonCancel = new UIButton();
			this.m_buttonBarInstance = new _ButtonBar();
			this.SuspendLayout();
			// 
			// m_panelCurrentInstanceStyle
			// 
			this.m_panelCurrentInstanceStyle.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_panelCurrentInstanceStyle.BackColor = Color.Transparent;
			this.m_panelCurrentInstanceStyle.Location = new Point(156, 4);
			this.m_panelCurrentInstanceStyle.Name = "m_panelCurrentInstanceStyle";
			this.m_panelCurrentInstanceStyle.Size = new Size(457, 236);
			this.m_panelCurrentInstanceStyle.TabIndex = 1;
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.m_buttonOK.Location = new Point(452, 249);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new Size(75, 23);
			this.m_buttonOK.TabIndex = 2;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new Point(533, 249);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new Size(75, 23);
			this.m_buttonCancel.TabIndex = 3;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_buttonBarInstance
			// 
			this.m_buttonBarInstance.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
			this.m_buttonBarInstance.Location = new Point(0, -1);
			this.m_buttonBarInstance.Name = "m_buttonBarInstance";
			this.m_buttonBarInstance.Size = new Size(153, 281);
			this.m_buttonBarInstance.TabIndex = 0;
			// 
			// _FormNetStyleSetting
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new Size(619, 280);
			this.Controls.Add(this.m_panelCurrentInstanceStyle);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonBarInstance);
			this.Controls.Add(this.m_buttonOK);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormNetStyleSetting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "_FormInstanceStyleSetting";
			this.ResumeLayout(false);
		}
	}
}
