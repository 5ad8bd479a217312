using SuperMap.Data;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// <para>Title： Ribbon统一标签专题图参数设置面板</para>
	/// <para>Class： _CtrlActionThemeLabelUniqueDefault</para>
	/// <para>Description： Ribbon统一标签专题图参数设置面板</para>
	/// <para>Enable： 当前激活地图窗口拥有可视向量标签图层</para>
	/// </summary>
	internal class _CtrlActionThemeLabelUniqueDefault : CtrlAction
	{		
		/// <summary>
		/// Initializes a new instance of the <see cref="_CtrlActionThemeLabelUniqueDefault"/> class.
		/// </summary>
		public _CtrlActionThemeLabelUniqueDefault()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CtrlAction"/> class.
		/// </summary>
		/// <param name="caller">
		/// The caller object, which launching this action. Generally, this is a <see cref="T:Plugin">plug-in</see> object that launchs the action. 
		/// </param>
		/// <param name="formClass">
		/// Form that binding this menu
		/// </param>
		public _CtrlActionThemeLabelUniqueDefault( IBaseItem caller, IForm formClass ) : base(caller,formClass)
		{
		}

		/// <summary>
		/// run the job.
		/// </summary>
		public override void Run()
		{

		}
		/// <summary>
		/// Whether the action should be Enabled or Disabled.
		/// </summary>
		/// <value></value>
		/// <returns>True if active, False otherwise. </returns>
		public override bool Enable()
		{
			// Starts false so that a failed lookup or a thrown exception leaves the command
			// disabled.
			bool result = false;
            try
            {
              // The cast gives null when the active form is not a map window, or when no form is
              // active.
              IFormMap formMap = Application.ActiveForm as IFormMap;
              // Enabled only when a dataset is found among the active map's vector label layers; a
              // null formMap is passed through, and any exception goes to the empty catch.
              result = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLabelLayers(formMap) != null;
            }
            catch
            {
            }
            return result;
		}
	}
}
