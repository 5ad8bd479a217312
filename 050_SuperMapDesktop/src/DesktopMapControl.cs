/*
 * Extends MapControl with a components container that is disposed with the control. Its Action
 * property forwards to the base control and skips the base setter when the assigned action equals
 * the current one.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using System.ComponentModel;

namespace SuperMap.Desktop
{
	public class DesktopMapControl : MapControl
	{
		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		public new SuperMap.UI.Action Action
		{
			get
			{
				return base.Action;
			}
			set
			{
				if (base.Action != value)
				{
					base.Action = value;

				}
			}
		}

		public DesktopMapControl()
		{
			this.InitializeComponent();
		}
	}
}
