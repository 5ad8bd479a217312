/*
 * Fills a combo box with the image layers of the transformation form's target map and exposes the
 * chosen one. Activation and ribbon tab changes both rebuild the list, and the action is enabled
 * only while the active form is that transformation form.
 */
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap._NameSpace;
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
	internal class _CtrlActionTargetLayer : CtrlAction
	{
		/// <summary>
		/// Returns null when the list is empty or nothing is selected; otherwise it returns the
		/// Layer stored in the selected item's Data.
		/// </summary>
		public SuperMap.Mapping.Layer SelectedLayer
		{
			get
			{
				SuperMap.Mapping.Layer result = null;
				IComboBox comboBox = base.Caller as IComboBox;
				if (comboBox.Items.Count > 0 && comboBox.SelectedIndex != -1)
				{
					IComboBoxItem selectedItem = comboBox.SelectedItem;
					result = (selectedItem.Data as SuperMap.Mapping.Layer);
				}
				return result;
			}
		}
		public _CtrlActionTargetLayer()
		{
		}
		public _CtrlActionTargetLayer(IBaseItem caller, IForm formClass) : base(caller, formClass)
		{
		}
		public override void Activated(object sender, EventArgs e)
		{
			try
			{
				IComboBox comboBox = base.Caller as IComboBox;
				comboBox.SelectedIndex = -1;
				comboBox.Items.Clear();
				_FormTransformation formTransformation = Application.ActiveForm as _FormTransformation;
				List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(formTransformation.TargetMapControl.Map);
				foreach (SuperMap.Mapping.Layer current in layers)
				{
					// Only image-dataset layers are listed; each item carries its layer for
					// SelectedLayer.
					if (current.Dataset.Type == DatasetType.Image)
					{
						_ComboBoxItem item = new _ComboBoxItem
						{
							Text = current.Dataset.Name,
							Name = current.Name,
							Data = current
						};
						comboBox.Items.Add(item);
					}
				}
				if (comboBox.Items.Count > 0)
				{
					// Preselecting the first entry makes SelectedLayer non-null whenever any image
					// layer exists.
					comboBox.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				// Failures, such as no transformation form being active, go to the output window
				// as a stack trace.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
		{
			this.Activated(null, null);
		}
		public override void Run()
		{
		}
		public override bool Enable()
		{
			bool result = false;
			try
			{
				_FormTransformation formTransformation = Application.ActiveForm as _FormTransformation;
				if (formTransformation != null)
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
