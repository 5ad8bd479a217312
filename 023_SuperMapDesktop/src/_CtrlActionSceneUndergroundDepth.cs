 /*
  * Edits the underground depth of the active scene through a ribbon text box. UpdateControl writes
  * the current depth into the box when the tab changes or the form is activated. Run checks the
  * typed text and either applies it or puts the current depth back into the box. Enable requires
  * the scene's Underground to exist and be visible.
  */
 namespace SuperMap.Desktop
 {
 	using System;
 
 	using SuperMap.Realspace;
 	using SuperMap.UI;
 	/// <summary>
 	/// 设置地下开凿的深度
 	/// </summary>
 	internal class _CtrlActionSceneUndergroundDepth : CtrlAction
 	{
 		/// <summary>
 		/// Returns null when the active form is not a FormScene, and callers use that to skip all
 		/// work.
 		/// </summary>
 		public Underground Underground
 		{
 			get
 			{
 				Underground underground = null;
 				FormScene formActive = Application.ActiveForm as FormScene;
 				if (formActive != null)
 				{
 					underground = formActive.SceneControl.Scene.Underground;
 				}
 				return underground;
 			}
 		}
 
 		public ITextBox TextBox
 		{
 			get
 			{
 				// Returns null when the caller is not a text box. CurrentText then reads as empty,
 				// and its setter does nothing.
 				return this.Caller as ITextBox;
 			}
 		}
 
 		public string CurrentText
 		{
 			get
 			{
 				string text = string.Empty;
 				if (this.TextBox != null)
 				{
 					text = this.TextBox.Text;
 				}
 
 				return text;
 			}
 			set
 			{
 				if (this.TextBox != null)
 				{
 					this.TextBox.Text = value;
 				}
 			}
 		}
 		public _CtrlActionSceneUndergroundDepth(IBaseItem caller, IForm formClass)
 			: base(caller, formClass)
 		{
 		}
 
 		public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
 		{
 			this.UpdateControl();
 		}
 
 		public override void Activated(object sender, EventArgs e)
 		{
 			this.UpdateControl();
 		}
 
 		private void UpdateControl()
 		{
 			try
 			{
 				IFormScene formScene = Application.ActiveForm as IFormScene;
 				if (formScene != null)
 				{
 					ITextBox textBox = this.Caller as ITextBox;
 					// The box is left unchanged when there is no text box or no underground
 					// object.
 					if (textBox != null && formScene.SceneControl.Scene.Underground != null)
 					{
 						textBox.Text = formScene.SceneControl.Scene.Underground.Depth.ToString();
 					}
 				}
 			}
 			catch (Exception ex)
 			{
 				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_SceneLightOpen);
 			}
 		}

 		public override void Run()
 		{
 			try
 			{
 				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_SceneUndergroundDepth);
 				if (this.Underground != null)
 				{
 					if (this.CurrentText != string.Empty)
 					{
 						double newDepth = 0;
 						// Only text that parses as a number can change the depth. Anything else
 						// puts the current depth back into the box.
 						if (double.TryParse(this.CurrentText, out newDepth))
 						{
 							// An unchanged value does nothing. For example, with depth 100, "100"
 							// is ignored, "50" sets the depth to 50, and "-5" writes "100" back
 							// into the box.
 							if (newDepth != this.Underground.Depth)
 							{
 								if (newDepth >= 0)
 								{
 									this.Underground.Depth = newDepth;
 								}
 								else
 								{
 									this.TextBox.Text = this.Underground.Depth.ToString();
 								}
 							}
 						}
 						else
 						{
 							this.TextBox.Text = this.Underground.Depth.ToString();
 						}
 					}
 					else
 					{
 						// An empty box is filled with the current depth again rather than treated
 						// as zero.
 						this.TextBox.Text = this.Underground.Depth.ToString();
 					}
 				}
 
 			}
 			catch (Exception ex)
 			{
 				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_SceneUndergroundDepth);
 			}
 		}
 
 		public override bool Enable()
 		{
 			bool enable = false;
 			// A hidden underground keeps the box disabled even when it exists.
 			if (this.Underground != null && this.Underground.IsVisible)
 			{
 				enable = true;
 			}
 
 			return enable;
 		}
 	}
}
