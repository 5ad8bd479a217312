/*
 * Two constructors set up the workspace tree control. Each runs the designer setup, then
 * Initilize, which fills the toolbar and context menus, creates the search state and starts the
 * 500 ms search timer. Each then subscribes to theme changes, which Dispose removes, and applies
 * the current theme if one is set.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.UI;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 工作空间管理器控件
    /// </summary>
    [ToolboxBitmap(typeof(WorkspaceControlManager), "Resources.Toolbox.WorkspaceControlManager.png")]
  public partial class WorkspaceControlManager : WorkspaceControl
    {
        /// <summary>
        /// 初始化 <see cref="WorkspaceControlManager"/> 类的新实例。
        /// </summary>
        public WorkspaceControlManager()
        {
            InitializeComponent();
            InitializeResources();
            // The application's workspace and context-menu manager are read only outside design
            // time.
            if (!_Toolkit.IsDesignTime())
            {
                this.Workspace = Application.ActiveApplication.Workspace;
                this.Initilize();
                SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
                if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
                {
                    this.ChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
                }
            }
        }

        /// <summary>
        /// 初始化 WorkspaceControlManager 类的新实例。
        /// </summary>
        /// <param name="workspace">工作空间</param>
        public WorkspaceControlManager(Workspace workspace)
            : base(workspace)
        {
            // Unlike the parameterless constructor, this one skips InitializeResources and the
            // design-time check, so toolbar menu texts keep the values set in InitializeComponent.
            InitializeComponent();
            this.Initilize();
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
            if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                this.ChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            }
        }
    }
}
