using System;
using Janus.Windows.ButtonBar;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// Control hosting a ButtonBar
	/// </summary>
	internal class _ButtonBar : System.Windows.Forms.Control
	{
		private Janus.Windows.ButtonBar.ButtonBar buttonBar;
        private System.EventHandler itemSelected;
        private System.ComponentModel.Container components = null;

        #region 图层审视器属性
        internal enum DragModeType
        {
            Manual,
            Automatic,
            AutomaticNoMove,
            MoveInSameGroup,
            ToolTipText,
            BilocationDragFalse,
            ScrollBar,
            DragItem,
        }

        internal enum ButtonBarSelectionMethod
        {
            FullItem,
            Image,
            Multiple,
            Single,
            Radio,
            Click,
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        internal _ButtonBar()
		{
			this.buttonBar=new Janus.Windows.ButtonBar.ButtonBar();
            // Custom scheme and style are set before anything else so that OfficeCustomColor,
            // assigned later by ChangeThemeStyle, is the colour the bar draws with.
            this.buttonBar.OfficeColorScheme = OfficeColorScheme.Custom;
            this.buttonBar.VisualStyle = VisualStyle.Custom;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();


			this.buttonBar.Dock=DockStyle.Fill;

            // We're interested to the ItemSelected event
			this.buttonBar.ItemSelected+=new EventHandler(this.buttonBar_ItemSelected);

            // Register event to ensure an item is always selected in the ButtonBar
			this.buttonBar.GroupClick+=new GroupEventHandler(this.buttonBar_GroupClick);
			// The theme event lives on the static CommonToolkit and would keep this control alive
			// and repainting after disposal, so the handler is removed here.
			this.Disposed+=new EventHandler(_ButtonBar_Disposed);

            // Add the control in the current panel
			Controls.Add(buttonBar);

            // Subscribing first and then applying the current theme means the bar starts in the
            // active style and follows later changes; with no current theme it keeps the Janus
            // defaults until the first event.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
            if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                ChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            }
		}


		#region （公共/私有）辅助函数

        /// <summary>
        /// Handles the control's "Disposed" event
        ///	This will unregister the theme style changed event
        /// </summary>
		private void _ButtonBar_Disposed(object sender, System.EventArgs e)
		{
			SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
		}

        /// <summary>
        /// Handles the ButtonBar's "GroupClick" event
        ///	Ensures an item is selected
        /// </summary>
		private void buttonBar_GroupClick(object sender, GroupEventArgs e)
		{
			// Selection is moved only when it is empty or lies in another group; an empty group
			// leaves the previous selection untouched. Setting SelectedItem here raises
			// ItemSelected, so subscribers see a group click as a selection change.
			if ((this.buttonBar.SelectedItem == null || this.buttonBar.SelectedItem.Group!=e.Group) && e.Group.Items.Count>0)
				this.buttonBar.SelectedItem=e.Group.Items[0];
		}

        private void _Toolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            ChangeThemeStyle(args.ThemeStyle);
        }

        private void ChangeThemeStyle(ThemeStyle theme)
        {
            // A Simple inner area clears the custom colour with Color.Empty; any other style
            // copies the renderer colour of the panel.
            if (theme.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Simple)
            {
                this.buttonBar.OfficeCustomColor = Color.Empty;
            }
            else
            {
                this.buttonBar.OfficeCustomColor = theme.PanelStyle.ControlRenderer.RenderColor;
            }
        }
		
		/// <summary>
		/// Handles the ButtonBar's "ItemSelected" event
		/// 
		///	This will redirect the event
		/// </summary>
		private void buttonBar_ItemSelected(object sender, EventArgs e)
		{
			// Forwarding sends the Janus ButtonBar as sender, not this control.
			if (itemSelected!=null) itemSelected(sender,e);
		}

		#endregion

		#region（公共/私有）属性  ribbon界面新增

        /// <summary>
        /// Get/set if we are allowed to drag groups
        /// </summary>
		internal bool DragGroups
		{
			get { return buttonBar.AllowDragGroups; }
			set { buttonBar.AllowDragGroups=value; }
		}

        /// <summary>
        /// Get/set the drag type
        /// </summary>
		internal DragModeType ButtonBarDragMode
		{
			get 			
			{
                // Automatic is returned whenever the Janus mode is none of the four mapped values.
                DragModeType type = DragModeType.Automatic;
				if(buttonBar.DragMode == Janus.Windows.ButtonBar.DragMode.Manual)
				{
                    type = DragModeType.Manual;
				}
				else if(buttonBar.DragMode == Janus.Windows.ButtonBar.DragMode.Automatic)
					
				{
                    type = DragModeType.Automatic;
				}
				else if(buttonBar.DragMode == Janus.Windows.ButtonBar.DragMode.AutomaticNoMove)
					
				{
					type = DragModeType.AutomaticNoMove;
				}
				else if(buttonBar.DragMode == Janus.Windows.ButtonBar.DragMode.MoveInSameGroup)
					
				{
					type = DragModeType.MoveInSameGroup;
				}
				
				return type;
			}

			set 
			{
				// Values outside the four enum members are ignored and leave the current drag mode
				// in place.
				if(value == DragModeType.Manual)
				{
					buttonBar.DragMode = Janus.Windows.ButtonBar.DragMode.Manual;
				}
				else if(value == DragModeType.Automatic)
					
				{
					buttonBar.DragMode = Janus.Windows.ButtonBar.DragMode.Automatic;
				}
				else if(value == DragModeType.AutomaticNoMove)
					
				{
					buttonBar.DragMode = Janus.Windows.ButtonBar.DragMode.AutomaticNoMove;
				}
				else if(value == DragModeType.MoveInSameGroup)
					
				{
					buttonBar.DragMode = Janus.Windows.ButtonBar.DragMode.MoveInSameGroup;
				}
			}
		}

        /// <summary>
        /// Set the selection method
        /// 
        /// Can be usefull for toolbar-like ButtonBars where you don't want the full item to be selected
        /// </summary>
		internal ButtonBarSelectionMethod SetSelectionMethod
		{
			set 
			{
				if(value == ButtonBarSelectionMethod.FullItem)
				{
					buttonBar.SelectionArea = Janus.Windows.ButtonBar.SelectionArea.FullItem;
				}
				else if(value == ButtonBarSelectionMethod.Image)
				{
					buttonBar.SelectionArea = Janus.Windows.ButtonBar.SelectionArea.Image;
				}
			}
		}

        /// <summary>
        /// Get/set is large icon
        /// </summary>
		internal bool IsLargeIcon
		{
			get
			{
                bool isIcon = false;
				// Reads only the selected group, so it throws when no group is selected, and it
				// can disagree with other groups whose view was changed separately. A view other
				// than Large or Small reads as false.
				if(buttonBar.SelectedGroup.View == Janus.Windows.ButtonBar.ButtonBarView.Large)
				{
					isIcon = true;
				}
				else if(buttonBar.SelectedGroup.View == Janus.Windows.ButtonBar.ButtonBarView.Small)
				{
					isIcon = false;
				}
				return isIcon;
			}
			set
			{
				// Writes every group, including groups added later only if this is set again after
				// they are added.
				if (value)
				{
					foreach (ButtonBarGroup group in buttonBar.Groups)
					{
						group.View = Janus.Windows.ButtonBar.ButtonBarView.Large;
					}
				}
				else
				{
					foreach (ButtonBarGroup group in buttonBar.Groups)
					{
						group.View = Janus.Windows.ButtonBar.ButtonBarView.Small;
					}
				}
			}
		}

        /// <summary>
        /// Get/set the SmallImageList
        /// </summary>
		internal System.Windows.Forms.ImageList SmallImageList
		{
			get { return this.buttonBar.SmallImageList; }
			set { this.buttonBar.SmallImageList = value; }
		}

        /// <summary>
        /// Get/set the LargeImageList
        /// </summary>
		internal System.Windows.Forms.ImageList LargeImageList
		{
			get { return this.buttonBar.LargeImageList; }
			set { this.buttonBar.LargeImageList = value; }
		}

        /// <summary>
        /// Get/set the SmallImageSize image size
        /// </summary>
		internal System.Drawing.Size SmallImageSize
		{
			get { return this.buttonBar.SmallImageSize; }
			set { this.buttonBar.SmallImageSize = value; }
		}

        /// <summary>
        /// Get/set the LargeImageSize image size
        /// </summary>
		internal System.Drawing.Size LargeImageSize
		{
			get { return this.buttonBar.LargeImageSize; }
			set { this.buttonBar.LargeImageSize = value; }
		}

		#endregion

        #region 图层审视器方法

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// 用小图标的图片来填充大图标
        /// </summary>
        internal void SettingLargeImage()
        {
            foreach (ButtonBarGroup group in this.buttonBar.Groups)
            {
                foreach (ButtonBarItem item in group.Items)
                {
                    // Large images take the small image index, so LargeImageList has to hold the
                    // same images at the same indices as SmallImageList.
                    item.LargeImageIndex = item.SmallImageIndex;
                }
            }
        }

        #endregion
	
	#region（公共/私有）方法

        /// <summary>
        /// Creates a new group
        /// </summary>
		internal void AddGroup(string groupName)
		{
			this.buttonBar.Groups.Add(groupName);
		}

        /// <summary>
        /// Selects an item using it's name
        /// </summary>
		internal void SelectItem(string itemName)
		{
			ButtonBarItem item=null;

            foreach (ButtonBarGroup group in this.buttonBar.Groups)
            {
                foreach (ButtonBarItem i in group.Items)
                {
                    // Match ignores case; the break leaves only the inner loop, so when names
                    // repeat across groups the last matching group wins. With no match the
                    // selection is cleared to null.
                    if (string.Compare(i.Text, itemName, true) == 0)
                    {
                        item = i;
                        break;
                    }
                }
            }
            this.buttonBar.SelectedItem = item;

		}

        /// <summary>
        /// Selects an item using it's Tag object
        /// </summary>
		internal void SelectItem(object itemTag)
		{
			ButtonBarItem item=null;

            foreach (ButtonBarGroup group in this.buttonBar.Groups)
            {
                foreach (ButtonBarItem i in group.Items)
                {
                    // itemTag must not be null or this throws. As with the name lookup, a later
                    // group's match overrides an earlier one, and no match clears the selection.
                    if (itemTag.Equals(i.Tag))
                    {
                        item = i;
                        break;
                    }
                }
            }
            this.buttonBar.SelectedItem = item;	
		}

        /// <summary>
        /// Gets the name of the selected item
        /// </summary>
		[Browsable(false)]
        internal string SelectedItemName
		{
			// Throws when nothing is selected.
			get { return this.buttonBar.SelectedItem.Text; }
		}

        /// <summary>
        /// Gets the Tag object of the selected item
        /// </summary>
		[Browsable(false)]
		internal object SelectedItemTag
		{
			// Throws when nothing is selected.
			get { return this.buttonBar.SelectedItem.Tag; }
		}

        /// <summary>
        /// Finds an already existing group
        /// </summary>
		protected ButtonBarGroup FindGroup(string groupName)
		{
			ButtonBarGroup group=null;

            foreach (ButtonBarGroup g in this.buttonBar.Groups)
            {
                // The first group whose text matches, ignoring case, is returned; null if none.
                if (string.Compare(g.Text, groupName, true) == 0)
                {
                    group = g;
                    break;
                }
            }

			return group;
		}
		


        /// <summary>
        /// Add an ordinary button
        /// </summary>
		// An item added without saying otherwise is enabled.
		internal void AddItem(string groupName, string itemName, int imageIndex, object tag)
		{
			this.AddItem(groupName, itemName, imageIndex, tag, true);
		}

		internal void AddItem(string groupName, string itemName, int imageIndex, object tag,bool enabled)
		{
			// An unknown group name gives a null group, and the resulting exception is swallowed,
			// so the item is silently not added.
			try
			{
				ButtonBarGroup group=this.FindGroup(groupName);
			
				group.Items.Add(itemName, imageIndex);
				// The new item is the last in the collection, so Tag and Enabled are set through
				// the final index.
				group.Items[group.Items.Count-1].Tag=tag;
				group.Items[group.Items.Count-1].Enabled= enabled;
			}
			catch
			{
			}
		}

		#endregion

		#region （公共/私有）事件

        /// <summary>
        /// Indicate that the ButtonBarItem has changed
        /// </summary>
		[Description("Event fired when a new ButtonBarItem is selected by either a programmatic modification or user interaction.")]
		internal event EventHandler ItemSelected
		{
			add
			{
              // Handlers are wrapped in a new delegate; removal still works because delegate
              // equality compares target and method.
              itemSelected+=new EventHandler(value);
			}
            remove
            {
                itemSelected-=new EventHandler(value);
            }
		}

		#endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		}
		#endregion
    }
}
