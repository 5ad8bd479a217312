/*
 * A ribbon gallery item bound to an XMLRibbonGalleryItem. The constructor copies the image, label
 * and visibility from that item and builds its control action. Check state, index, label, action
 * and custom property then read and write through to it. A click runs the item's CtrlAction and
 * then raises CtrlActionRun, and exceptions are written to the application output as stack traces.
 * RefreshProperties copies later changes from the XML item, and Dispose releases images that the
 * XML item does not share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 画廊项对象，功能区的一个元素
	/// (a button gallery too: the text templates read their style file and set their preview through IButtonGallery)
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	internal class _GalleryItem : Janus.Windows.Ribbon.GalleryItem, IGalleryItem, IButtonGallery, IChangeItemByXml
	{
		/// <summary>
		/// Backing object for most properties: the getters read it live, so changes made to it
		/// directly show up through this item.
		/// </summary>
		private XMLRibbonGalleryItem m_xmlRibbonCommand;
		private IRibbonTip m_tip = null;
		/// <summary>
		/// Set by the constructor and replaceable only through RibbonContainer's internal setter.
		/// </summary>
		private IBaseItem m_container;
		public event EventHandler CtrlActionRun;
		public _GalleryItem(XMLRibbonGalleryItem xmlRibbonGalleryItem, IBaseItem container)
		{
			m_xmlRibbonCommand = xmlRibbonGalleryItem;
			m_container = container;

			//创建自己，复制属性
			if (xmlRibbonGalleryItem.ImageFile != string.Empty && xmlRibbonGalleryItem.Image == null) 
			{
				// The image is loaded from ImageFile only when a file is named and nothing is
				// loaded yet, and the Bitmap stays on the XML item, so the next line shares that
				// same reference.
				xmlRibbonGalleryItem.LoadImage();
			}
			this.Image = xmlRibbonGalleryItem.Image;
			this.Text = xmlRibbonGalleryItem.Label;
			this.ItemType = GalleryItemType.Image;
			this.Visible = xmlRibbonGalleryItem.Visible;
            // The control action is built with this item as its owner; CtrlAction then reads it
            // back from the XML item.
            xmlRibbonGalleryItem.BuildCtrlAction(this);
			this.Click += new CommandEventHandler(_GalleryItem_Click);
		}

		/// <summary>
		/// CtrlActionRun is raised only after Run returns without throwing, and not at all when no
		/// action is set.
		/// </summary>
		private void _GalleryItem_Click(object sender, CommandEventArgs e)
		{
			try
			{
				if (this.CtrlAction != null)
				{
					this.CtrlAction.Run();
					if (this.CtrlActionRun != null)
					{
						this.CtrlActionRun(this, new EventArgs());
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#region IButton 成员

		public CheckState CheckState
		{
			get
			{
				return this.m_xmlRibbonCommand.CheckState;
			}
			set
			{
				this.m_xmlRibbonCommand.CheckState = value;
				// Only Checked maps to true; Unchecked and Indeterminate both clear the Janus
				// Checked flag.
				if (this.m_xmlRibbonCommand.CheckState == CheckState.Checked)
				{
					this.Checked = true;
				}
				else
				{
					this.Checked = false;
				}
			}
		}

		public Bitmap Image
		{
			get
			{
				return base.Image as Bitmap;
			}
			set
			{
				base.Image = value;
			}
		}

		public IRibbonTip Tip
		{
			get
			{
				return m_tip;
			}
			set
			{
				m_tip = value;
			}
		}

		public SizeStyle SizeStyle
		{
			get
			{
				// SizeStyle and DisplayStyle both cast the same Style property, so setting one
				// changes what the other returns.
				return (SizeStyle)this.Style;
			}
			set
			{
				this.Style = (Janus.Windows.Ribbon.CommandStyle)value;
			}
		}

		public DisplayStyle DisplayStyle
		{
			get
			{
				return (DisplayStyle)this.Style;

			}
			set
			{
				this.Style = (Janus.Windows.Ribbon.CommandStyle)value;

			}
		}

		/// <summary>
		/// 高清图片
		/// </summary>
		public Bitmap LargeImage
		{
			get
			{
				// LargeImage is the same image as Image; no separate high-resolution bitmap is
				// kept.
				return this.Image as Bitmap;
			}
			set
			{
				this.Image = value;
			}
		}
		/// <summary>
		/// 显示文本
		/// </summary>
		public string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				// Setting Text also writes the XML label, so the comparison in RefreshProperties
				// then sees them as equal.
				this.m_xmlRibbonCommand.Label = value;
			}
		}

		/// <summary>
		/// ID，用于父对象对子对象的索引
		/// </summary>
		public string ID
		{
			get
			{
				return base.Key;
			}
			set
			{
				base.Key = value;
			}
		}

		/// <summary>
		/// 索引
		/// </summary>
		public int Index
		{
			get
			{
				return this.m_xmlRibbonCommand.Index;
			}
			set
			{
				this.m_xmlRibbonCommand.Index = value;
			}
		}
		#endregion

		#region ICommand 成员

		public ICtrlAction CtrlAction
		{
			get
			{
				return this.m_xmlRibbonCommand.CtrlAction;
			}
			set
			{
				this.m_xmlRibbonCommand.CtrlAction = value;
			}
		}

		public string CustomProperty
		{
			get
			{
				return this.m_xmlRibbonCommand.CustomProperty;
			}
			set
			{
				this.m_xmlRibbonCommand.CustomProperty = value;
			}
		}

		#endregion

		#region ILabel 成员

		/// <summary>
		/// 控件在桌面上的屏幕范围
		/// </summary>
		/// <remarks>相对于桌面左
		/// 上角（0,0）位置的范围</remarks>
		public Rectangle DesktopBounds
		{
			get
			{
				Rectangle rectDesktopBounds = Rectangle.Empty;
				// Returns Rectangle.Empty while not on a ribbon. Otherwise the top-left corner is
				// mapped from ribbon client to screen coordinates: bounds (10,20,32,32) with the
				// ribbon's client origin at screen (100,200) give (110,220,32,32).
				if (this.Ribbon != null)
				{
					Rectangle rect = this.Bounds;
					Point pt = this.Ribbon.PointToScreen(new Point(rect.X, rect.Y));
					rectDesktopBounds = new Rectangle(pt.X, pt.Y, rect.Width, rect.Height);
				}

				return rectDesktopBounds;
			}
		}

        /// <summary>
        /// 获取或设置 GalleryItem 的容器
        /// </summary>
        /// <remarks>GalleryItem 依赖于 Gallery，所以这里进行约定，通过此属性进行设置。</remarks>
        public IBaseItem RibbonContainer
        {
            get
            {
                return m_container;
            }
            internal set
            {
                m_container = value;
            }
        }

		#endregion

        protected override void Dispose(bool disposing)
        {
            // The image is disposed here unless the XML item still references the same Bitmap.
            if(this.Image != null && this.Image != this.m_xmlRibbonCommand.Image)
            {
                this.Image.Dispose();
                this.Image = null;
            }
            // The super tip's image is also disposed and cleared before the base class is
            // disposed.
            if (this.SuperTipSettings != null && this.SuperTipSettings.Image != null)
            {
                this.SuperTipSettings.Image.Dispose();
                this.SuperTipSettings.Image = null;
            }
            base.Dispose(disposing);
        }

		#region IElement 成员

        public void Remove()
		{
			// Removal of a gallery item through this interface always throws.
			throw new NotSupportedException();
		}

		public XMLCommandBase XMLElements
		{
			get { return this.m_xmlRibbonCommand; }
		}

        /// <summary>
        /// 依托于对应的XMLRibbonGalleryItem对象，当其属性发生变化时刷新对应的GalleryItem属性
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void RefreshProperties()
        {
			try
			{
				//本GalleryItem的任何改变都是由XMLCommand改变导致的。
				XMLRibbonGalleryItem xmlRibobnGalleryItem = this.m_xmlRibbonCommand;
				// The image is refreshed only when the XML item names a file but has nothing
				// loaded; a Bitmap swapped directly on the XML item is not picked up here.
				if (xmlRibobnGalleryItem.ImageFile != string.Empty && xmlRibobnGalleryItem.Image == null)
				{
					xmlRibobnGalleryItem.LoadImage();
					this.Image = xmlRibobnGalleryItem.Image;
				}
				// Each value is compared first, so an unchanged value is never reassigned.
				if (this.Text != xmlRibobnGalleryItem.Label)
				{
					this.Text = xmlRibobnGalleryItem.Label;
				}
				if (this.Visible != xmlRibobnGalleryItem.Visible)
				{
					this.Visible = xmlRibobnGalleryItem.Visible;
				}
			}
            catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Explicit IBaseItem visibility maps straight to the Janus Visible property.
		/// </summary>
		bool IBaseItem.Visible
		{
			get 
			{
				return base.Visible; 
			}
			set 
			{ 
				base.Visible = value;
			}
		}
		#endregion
	}
}
