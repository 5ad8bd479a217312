/*
 * Shows layers as combo box items, each drawn by the control itself with an image and the layer
 * caption. Add and AddRange wrap each layer in an item through BuildItemObject. SelectedLayer,
 * Remove(Layer) and OnDrawItem map between items and layers through LayerToItemObject and
 * ItemObjectToLayer, which scan Items. Every public member swallows exceptions, so a failure gives
 * null, -1 or no change instead of throwing.
 */
namespace SuperMap.Desktop.UI {
	using SuperMap.Mapping;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Drawing;
	using System;

	/// <summary>
	/// 用于显示图层的组合框
	/// </summary>
	[ToolboxBitmap(typeof(ComboBoxLayer), "Resources.Toolbox.ComboBoxLayer.png")]
	public class ComboBoxLayer : UIComboBox {
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		public Layer SelectedLayer {
			get {
				Layer layer = null;
				try {
					// No selection, or an item whose Data is not a Layer, gives null.
					layer = this.ItemObjectToLayer(base.SelectedItem as ComboBoxItem);
				} catch {
				}
				return layer;
			}
			set {
				try {
					// The item is found by scanning Items, so a layer that was never added passes
					// null to base.SelectedItem.
					base.SelectedItem = this.LayerToItemObject(value);
				} catch {
				}
			}
		}

		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		internal new bool AutoDropDownWidth {
			get {
				return base.AutoDropDownWidth;
			}
			set {
				// Any assignment, even false, sets the base property to true.
				base.AutoDropDownWidth = true;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		public new System.Windows.Forms.DrawMode DrawMode {
			get {
				return base.DrawMode;
			}
			internal set {
				// The assigned value is ignored and the mode is always forced to
				// OwnerDrawVariable, so that OnDrawItem is called to draw each item.
				base.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			}
		}

		public ComboBoxLayer() {
			DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
		}

		protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e) {
			try {
				// Index is -1 when there is no item to draw, and then nothing is painted.
				if (e.Index >= 0) {
					e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
					e.Graphics.FillRectangle(new System.Drawing.SolidBrush(e.BackColor), e.Bounds);
					Layer layer = this.ItemObjectToLayer(base.Items[e.Index] as ComboBoxItem);
					System.Drawing.Image image = _ImageBuilder.BuildImage(layer);
					System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle();
					rectangle.Location = new System.Drawing.Point(e.Bounds.Location.X, e.Bounds.Location.Y);
					// The image is a square whose side is the item height, at the item's left
					// edge; the text starts 2 pixels to its right and 2 below the top. For
					// example, bounds at (0,20) with height 16 put the image in (0,20,16,16) and
					// the text at (18,22).
					rectangle.Width = e.Bounds.Height;
					rectangle.Height = e.Bounds.Height;
					e.Graphics.DrawImage(image, rectangle);
					// An empty caption is replaced by the layer name on the Layer itself, so the
					// change lasts beyond drawing.
					if (layer.Caption == null || layer.Caption.Length == 0) {
						layer.Caption = layer.Name;
					}
					TextRenderer.DrawText(e.Graphics, layer.Caption, e.Font, new System.Drawing.Point(rectangle.Right + 2, e.Bounds.Top + 2), e.ForeColor);
				}
			} catch {
			}
		}

		public void Remove(string layerName) {
			try {
				foreach (ComboBoxItem layerItem in base.Items) {
					// Only the first item whose Name equals layerName is removed; breaking right
					// after the removal keeps the foreach from moving on over the changed
					// collection.
					if (layerItem.Name.Equals(layerName)) {
						base.Items.Remove(layerItem);
						break;
					}
				}
			} catch {
			}
		}

		public void Remove(Layer layer) {
			try {
				base.Items.Remove(this.LayerToItemObject(layer));
			} catch {
			}
		}

		/// <summary>
		/// Returns the new item's index, or -1 if wrapping or adding threw, for example for a null
		/// layer, since BuildItemObject reads layer.Name.
		/// </summary>
		public new int Add(Layer layer) {
			int result = -1;
			try {
				result = base.Items.Add(this.BuildItemObject(layer));
			} catch {
			}
			return result;
		}

		public void AddRange(Layer[] layers) {
			try {
				// Items are built into a list first, so if any layer fails to wrap, nothing is
				// added.
				System.Collections.Generic.List<ComboBoxItem> newItems = new System.Collections.Generic.List<ComboBoxItem>();
				foreach (Layer current in layers) {
					newItems.Add(this.BuildItemObject(current));
				}
				base.Items.AddRange(newItems.ToArray());
			} catch {
			}
		}

		private ComboBoxItem BuildItemObject(Layer layer) {
			return new ComboBoxItem(layer, layer.Name);
		}

		internal ComboBoxItem LayerToItemObject(Layer layer) {
			ComboBoxItem result = null;
			try {
				foreach (ComboBoxItem current in base.Items) {
					// Matches with the == operator on Layer and returns the first hit, or null
					// when no item holds the layer.
					if (this.ItemObjectToLayer(current) == layer) {
						result = current;
						break;
					}
				}
			} catch {
			}
			return result;
		}

		private Layer ItemObjectToLayer(ComboBoxItem itemObject) {
			Layer result = null;
			try {
				if (itemObject != null) {
					result = (itemObject.Data as Layer);
				}
			} catch {
			}
			return result;
		}
	}

}
