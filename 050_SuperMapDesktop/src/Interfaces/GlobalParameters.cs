using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public class GlobalParameters
    {
        public static bool ShowFormClosingInfo { get; set; }
        public static bool ShowWorkspaceClosingMemory { get; set; }
        public static bool ShowWorkspaceClosingInfo { get; set; }
        public static bool UseSceneAntialias { get; set; }
        public static int SceneAntialias { get; set; }
        public static string SplashFilePath { get; set; }
        public static bool AutoCheckWorkspaceVersion { get; set; }
        public static bool AutoNewWindow { get; set; }
        public static bool AutoCloseWindow { get; set; }
        public static bool AutoShowOutputPanel { get; set; }
        public static bool ShowNavigationBar { get; set; }
        public static bool HideSysFields { get; set; }
        public static bool ShowSysFields { get; set; }
        public static bool ShowDetails { get; set; }
        public static bool LaunchUserExperiencePlan { get; set; }
        public static bool LaunchAutoUpdate { get; set; }
        public static bool AutoLoadFrameData { get; set; }
        public static string DesktopTitle { get; set; }
        public static bool OutputToLog { get; set; }
        public static string LogFolder { get; set; }
        public static int RebackItemCount { get; set; }
        public static int RebackTimes { get; set; }
        public static int PositiveSelect { get; set; }
        public static bool ParameterEdit { get; set; }
        public static bool ThemeInstantRefresh { get; set; }
        public static int DecimalPlaces { get; set; }
        public static bool ShowScreenTip { get; set; }
        public static int MaxVisibleNodeCount { get; set; }
        public static global::SuperMap.Desktop.InfoType OutputInfoType { get; set; }
        public static bool ShowSplash { get; set; }
        public static bool UseRebackTimes { get; set; }
        public static bool UseRebackItemCount { get; set; }
    }
}
