/*
 * Provides design-time support for the legend control: two verbs fetch or clear a legend image
 * URL, and the design surface is redrawn afterwards. Refreshing finds the linked MapControl and
 * sends its map name and layers, together with the legend's colours, width and title flag, to the
 * map's GetLegend. It then stores the returned URL in LegendUrl through a property descriptor. Map
 * add, change and remove notifications from the base designer reuse the same handlers: they
 * refresh when the map has a MapUrl and clear otherwise. GetDesignTimeHtml shows the empty
 * placeholder while LegendUrl is empty.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using SuperMap.IS.WebControls.Utility;
using SuperMap.IS.Utility;

namespace SuperMap.IS.WebControls.Design
{
	/// <summary>
    /// 图例控件的设计器。
	/// </summary>
	public class LegendControlDesigner : BaseControlDesigner
	{
		private DesignerVerbCollection _verbs;
		private LegendControl legendControl =null;
        private MapControl mapControl;

        public override void Initialize(IComponent component)
		{
			base.Initialize (component);
			// A failed cast is swallowed and leaves legendControl null.
			try
			{
				this.legendControl = (LegendControl)component;
			}
			catch
			{
            }
		}



		public override DesignerVerbCollection Verbs
		{
			get
			{
				// Verbs supplied by the base designer take precedence; the two legend verbs are
				// created once and cached in _verbs.
				if (base.Verbs.Count > 0)
				{
					return base.Verbs;
				}

				if (_verbs == null)
				{
					_verbs = new DesignerVerbCollection();
					// Order matters: index 1 is Clear Legend, which the refresh handler enables
					// and the clear handler disables.
					_verbs.Add(new DesignerVerb("Refresh Legend", new EventHandler(this.OnItemRefreshLegendSelected)));
					_verbs.Add(new DesignerVerb("Clear Legend", new EventHandler(this.OnItemClearLegendSelected)));

				}
				return _verbs;
			}
		}

		private void OnItemRefreshLegendSelected(object sender, EventArgs args)
		{
			try
			{
				PropertyDescriptor propDesc;

				PropertyDescriptorCollection pdsLayerControl = TypeDescriptor.GetProperties(this.Component);
				propDesc = (PropertyDescriptor)pdsLayerControl["LegendUrl"];

                // Without a resolvable map, LegendUrl is left unchanged, but the designer is still
                // marked dirty and redrawn.
                this.mapControl = DesignerUtility.GetMapControlAtDesignTime(legendControl, legendControl.MapControlID);
                if (this.mapControl != null)
                {
                    MapParam mapParam = new MapParam();
                    mapParam.MapName = mapControl.MapName;
                    mapParam.Layers = mapControl.Layers;
                    bool isNeedTitle = this.legendControl.IsNeedTitle;
                    int legendWidth = this.legendControl.LegendWidth;
                    // GetLegend receives the colours as integers, so both are converted from the
                    // control's colour values.
                    int backColor = Convertor.SystemColorToIntegerColor(legendControl.BackColor);
                    int foreColor = Convertor.SystemColorToIntegerColor(legendControl.ForeColor);
                    string legendUrl = this.mapControl.Map.GetLegend(mapParam, isNeedTitle,
                        backColor, foreColor, legendWidth);

                    // Writing through the PropertyDescriptor, rather than assigning the property
                    // directly, lets the design host record the change.
                    propDesc.SetValue(this.Component, legendUrl);
                }

				this.IsDirty = true;
				this.UpdateDesignTimeHtml();
				this._verbs[1].Enabled = true;
			}
			catch{}
		}

		private void OnItemClearLegendSelected(object sender, EventArgs args)
		{
			try
			{
				PropertyDescriptor propDesc;

				PropertyDescriptorCollection pdsLayerControl = TypeDescriptor.GetProperties(this.Component);
				propDesc = (PropertyDescriptor)pdsLayerControl["LegendUrl"];

				propDesc.SetValue(this.Component,"");

				this.IsDirty = true;
				this.UpdateDesignTimeHtml();
				this._verbs[1].Enabled = false;
			}
			catch{}
		}

		protected override void OnMapControlAdded(object sender, ComponentEventArgs ce)
		{
			base.OnMapControlAdded (sender, ce);
			MapControl map = (MapControl)ce.Component;
			// A non-empty MapUrl triggers a refresh; a null or empty MapUrl clears the legend
			// instead.
			if (map.MapUrl != null && map.MapUrl.Length>0)
			{
				this.OnItemRefreshLegendSelected(null,EventArgs.Empty);
			}
			else
			{
				this.OnItemClearLegendSelected(null,EventArgs.Empty);
			}
		}

		protected override void OnMapControlChanged(object sender, ComponentChangedEventArgs ce)
		{
			base.OnMapControlChanged (sender, ce);
			MapControl map = (MapControl)ce.Component;
			if (map.MapUrl != null && map.MapUrl.Length>0)
			{
				this.OnItemRefreshLegendSelected(null,EventArgs.Empty);
			}
			else
			{
				this.OnItemClearLegendSelected(null,EventArgs.Empty);
			}
		}

		protected override void OnMapControlRemoved(object sender, ComponentEventArgs ce)
		{
			base.OnMapControlRemoved (sender, ce);
			// Removing the map always clears the stored legend URL.
			this.OnItemClearLegendSelected(null,EventArgs.Empty);
		}

		public override string GetDesignTimeHtml()
		{
			// Falls back to the empty placeholder HTML when no legend URL is stored.
			if (legendControl.LegendUrl != null && legendControl.LegendUrl.Length>0)
			{
				return base.GetDesignTimeHtml ();
			}
			else
			{
				return base.GetEmptyDesignTimeHtml();
			}
		}
	}
}
