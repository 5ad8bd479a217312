/*
 * Holds the string keys used for setting entries and plugin description entries. It also holds the
 * interop pieces for sending a string to another window with the Win32 WM_COPYDATA message: a
 * sequential-layout structure and the message number.
 */
using System;
using System.Runtime.InteropServices;
namespace PluginsManager
{
    public class _Tag
    {
        //Setting有关
        public const string st_Setting = "setting";
        public const string st_ListCount = "listCount";

        public const string st_PackageFolder = "packageFolder";
        public const string st_UrlRoot = "urlRoot";

        //Configuration有关
        public const string cfg_Plugin = "plugin";
        //插件文件描述文件有关
        public const string cfg_Name = "name";
        public const string cfg_Runtime = "runtime";
        public const string cfg_AssemblyName = "assemblyName";
        public const string cfg_Enabled = "enabled";

        //通信有关
        //传递消息方式，可以通过参数，也可以通过消息，以下是通过消息的参数：
        #region 用WM_COPYDATA来传递信息
        //数据结构
        //一个可以来回复制数据的结构
        [StructLayout(LayoutKind.Sequential)]
        public struct DATASTRUCTCOPYSTRING
        {
            public IntPtr dwData;//可以是任意值
            public int cbData;//指定lpData内存区域的字节数
            /// <summary>
            /// LPStr marshals the string as a pointer to a null-terminated ANSI copy, so cbData is
            /// measured in bytes of that copy rather than in characters.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;//发送给目标窗口所在进程的数据，是一个指向内存区域的指针
            //内存区域中可以存储结构、字符串、或其它发送给目标窗口所在进程的信息
        }


        //此消息的标识符
        internal const int WM_COPYDATA = 0x004A;

        #endregion
    }
}
