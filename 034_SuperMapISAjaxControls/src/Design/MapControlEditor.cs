/*
 * Edits a MapControl through MapControlEditorForm inside a designer transaction named "Load Map".
 * Before the dialog opens, the change service is told that the component is about to change, and a
 * canceled checkout ends the edit with false. Only an OK result counts as a change: the change
 * service is then notified and the transaction committed, while any other result cancels it.
 * Without a site the dialog still runs, but no transaction is opened and no notifications are
 * sent.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace SuperMap.IS.AjaxControls.Design
{
	/// <summary>
	/// MapControlEditor 打开地图对话框的设计器。
	/// </summary>
	/// <remarks>
	/// <para>MapControlEditor用于用户自定义的操作，当单击设计器右端“编辑Url”，显示编辑Url的对话框，当用户点击确定后，产生的新的Windows对话框。</para>	
	/// </remarks>
	public class MapControlEditor : WindowsFormsComponentEditor
	{
		#region Implementation of AC.Design.MapControlEditor

		/// <summary>
		/// 打开Form对话框函数。
		/// </summary>
		/// <param name="context">编辑环境。</param>
		/// <param name="component">要编辑的组件。</param>
		/// <param name="owner">将拥有模式对话框的顶级窗口。</param>
		/// <returns>编辑是否成功。</returns>
		public override bool EditComponent(ITypeDescriptorContext context, object component, IWin32Window owner)
		{
			MapControl mapControl = component as MapControl;
			if (mapControl == null)
			{
				// A null or non-MapControl component is rejected before any designer service is
				// touched.
				throw new ArgumentException(Resources.MapControlEditor_Des_Argument, "component");
			}

			IServiceProvider sp = mapControl.Site;
			IComponentChangeService ccs = null;
			DesignerTransaction dt = null;
			bool changed = false;

			try
			{

				IDesignerHost design;

				if (sp != null)
				{
					design = (IDesignerHost)sp.GetService(typeof(IDesignerHost));
					dt = design.CreateTransaction("Load Map");
				}

				if (sp != null)
				{
					ccs = (IComponentChangeService)sp.GetService(typeof(IComponentChangeService));
					if (ccs != null)
					{
						// PrePush the state
						try
						{
							// Announce that we intend to change the component before we actually do it.
							ccs.OnComponentChanging(mapControl, null);
						}
						catch (CheckoutException y)
						{
							if (y == CheckoutException.Canceled)
							{
								// Returning here still passes through the outer finally, which
								// cancels the transaction because changed is still false.
								return false;
							}
							throw y;
						}
					}
				}

				MapControlEditorForm cf;

				try
				{
					cf = new MapControlEditorForm(mapControl);
					if (cf.ShowDialog(owner) == DialogResult.OK)
					{
						changed = true;
					}
				}
				finally
				{
					// write back on the transactions if all  is well.
					if (changed && ccs != null)
					{
						ccs.OnComponentChanged(mapControl, null, null, null);
					}
				}
			}
			finally
			{
				if (dt != null)
				{
					if (changed)
					{
						dt.Commit();
					}
					else
					{
						dt.Cancel();
					}
				}
			}
			return changed;
		}
		#endregion
	}
}
