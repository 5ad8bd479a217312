/*
 * Fills the caller combo box with the reference map's image layers in the active transformation
 * form and keeps the list current. Activated builds the list and subscribes to LayerAdded;
 * Deactivate removes that handler again. A ribbon tab change also rebuilds the list. Each time an
 * image layer is added, it is appended and selected, and Run then refreshes the image stretch
 * option command's type list for the new selection.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Collections.Generic;

	internal class _CtrlActionReferenceLayer : CtrlAction
	{
		public SuperMap.Mapping.Layer SelectedLayer
		{
			get
			{
				SuperMap.Mapping.Layer result = null;
				IComboBox comboBox = this.Caller as IComboBox;
				// Returns null when the list is empty or nothing is selected; otherwise it returns
				// the Layer stored in the item's Data.
				if(comboBox.Items.Count > 0 && comboBox.SelectedIndex != -1)
				{
					IComboBoxItem item = comboBox.SelectedItem;
					result = item.Data as SuperMap.Mapping.Layer;
				}
				return result;
			}
		}

		
		public _CtrlActionReferenceLayer()
		{
		}

		public _CtrlActionReferenceLayer(IBaseItem caller, IForm formClass)
			:base(caller, formClass)
		{
		}

		public override void Activated(object sender, EventArgs e)
		{
			try
			{
				InitilizeLayers();
				_FormTransformation _formTransformation = Application.ActiveForm as _FormTransformation;
				_formTransformation.ReferenceMapControl.Map.Layers.LayerAdded += new SuperMap.Mapping.LayerAddedEventHandler(ReferenceMapControl_LayerAdded);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		void ReferenceMapControl_LayerAdded(object sender, SuperMap.Mapping.LayerAddedEventArgs args)
		{
			try
			{
				// Only layers backed by an image dataset are listed, matching the filter in
				// InitilizeLayers.
				if(args.Layer.Dataset.Type == SuperMap.Data.DatasetType.Image)
				{
					_ComboBoxItem item = new _ComboBoxItem();
					item.Text = args.Layer.Dataset.Name;
					item.Name = args.Layer.Name;
					item.Data = args.Layer;
					IComboBox comboBox = this.Caller as IComboBox;
					comboBox.Items.Add(item);

					// Selecting the last index picks the item just added, so a newly added image
					// layer becomes the current reference layer.
					comboBox.SelectedIndex = comboBox.Items.Count - 1;

					// Run updates the stretch option command's types to follow the new selection.
					this.Run();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override void Deactivate(object sender, EventArgs e)
		{
			try
			{
				_FormTransformation _formTransformation = Application.ActiveForm as _FormTransformation;
				// A fresh delegate for the same instance method compares equal to the one added in
				// Activated, so this removes that subscription.
				_formTransformation.ReferenceMapControl.Map.Layers.LayerAdded -= new SuperMap.Mapping.LayerAddedEventHandler(ReferenceMapControl_LayerAdded);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
		{
			InitilizeLayers();
			
		}

		public void InitilizeLayers()
		{
			try
			{
				IComboBox comboBox = this.Caller as IComboBox;
				// Selection is cleared before the items so that no selected index points at an
				// item being removed.
				comboBox.SelectedIndex = -1;
				comboBox.Items.Clear();
				_FormTransformation _formTransformation = Application.ActiveForm as _FormTransformation;
				List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(_formTransformation.ReferenceMapControl.Map);
				foreach(SuperMap.Mapping.Layer layer in layers)
				{
					// Layers without a dataset are skipped before the type check, which would
					// otherwise dereference null.
					if(layer.Dataset != null)
					{
						if(layer.Dataset.Type == SuperMap.Data.DatasetType.Image)
						{
							_ComboBoxItem item = new _ComboBoxItem();
							item.Text = layer.Dataset.Name;
							item.Name = layer.Name;
							item.Data = layer;
							comboBox.Items.Add(item);
						}
					}
				}
				if(comboBox.Items.Count > 0)
				{
					// The first image layer is selected by default; an empty list leaves the index
					// at -1, so SelectedLayer returns null.
					comboBox.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override void Run()
		{
			try
			{
				// The stretch option command is looked up through the ribbon manager by its type,
				// and its CtrlAction is cast to call InitilizeTypes.
				IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionReferenceLayerImageStretchOption)] ;
				(item.CtrlAction as _CtrlActionReferenceLayerImageStretchOption).InitilizeTypes();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool result = false;
			try
			{
				_FormTransformation _formTransformation = Application.ActiveForm as _FormTransformation;
				if(_formTransformation != null)
				{
					result = true;
				}
			}
			catch
			{
			}

			return result;
		}
	
	}
}
