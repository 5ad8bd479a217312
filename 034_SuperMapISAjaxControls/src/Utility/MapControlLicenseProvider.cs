/*
 * Grants the map control's license by calling into a native helper library through P/Invoke.
 * GetLicense switches the process working directory to the machine-level SMIS5Path directory,
 * tries the release license type and then the development type, and puts the directory back. On
 * success it returns one shared license object; on failure it shows a message box and throws
 * LicenseException. CheckLicense caches a success in static fields, so the next twelve calls
 * return true without native calls. Each native check creates a helper object, logs in, compares a
 * returned number with two expected codes and deletes the object.
 */
namespace SuperMap.IS.AjaxControls.Utility
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// <para type="description">许可证提供者。</para>
    /// </summary>
    public class MapControlLicenseProvider : LicenseProvider
    {
        #region 字段

        /// <summary>
        /// 授权辅助库的路径，用于授权检查。
        /// </summary>
        protected const string AuxLicenseAssemblyPath = "AuxLicence50.dll";

        #endregion

        #region 方法

        /// <summary>
        /// <para type="description">头控件授权，返回头控件的授权实例。</para>
        /// </summary>
        /// <param name="context">
        /// <para type="argument">LicenseContext</para>
        /// <para type="description">
        /// 指定满足头控件对授权要求的许可证上下文。
        /// </para>
        /// </param>
        /// <param name="type">
        /// <para type="argument">Type</para>
        /// <para type="description">请求头控件实例的类型。</para>
        /// </param>
        /// <param name="instance">
        /// <para type="argument">object</para>
        /// <para type="description">
        /// 请求头控件的授权实例。
        /// 如果请求局部于其该父类的头控件实例，则设置为 false;
        /// 仅在设计器下设置该值为 true。</para>
        /// </param>
        /// <param name="allowExceptions">
        /// <para type="argument">bool</para>
        /// <para type="description">请求局部于其该父类的头控件实例。</para>
        /// </param>
        /// <returns>
        /// <para type="argument">License</para>
        /// <para type="description">
        /// 用于控制、管理和验证地图控件的授权实例。
        /// </para>
        /// </returns>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            // 修改当前目录到环境变量 SMIS5Path 所指的目录
            string currentDirectory = Environment.CurrentDirectory;            
            // The DllImport path is a bare file name, so switching the working directory lets the
            // loader find the library in that directory; the previous directory was saved on the
            // line above.
            Environment.CurrentDirectory = Environment.GetEnvironmentVariable("SMIS5Path", EnvironmentVariableTarget.Machine);
			
            // 验证发布版许可证，失败时验证开发版许可证
			bool valid = CheckLicense( 0xFF );
			// The development license type is tried only when the release type fails, so a machine
			// with a release license never reaches it.
			if( !valid )
				valid = CheckLicense( 0xFFFF );
            
            // 授权是否成功。
            Environment.CurrentDirectory = currentDirectory;
            // Every successful request receives the same static license instance.
            if( valid )
                return s_license;

            string errString = SuperMap.IS.AjaxControls.Resources.MapControlLicenseProvider_InvalidLicense;
            // The message box appears before the exception, so the caller first sees the resource
            // text in a dialog and then gets a LicenseException for the requested type.
            MessageBox.Show(errString);
            throw new LicenseException(type);
        }

        #endregion

        #region 授权检查
        /// <summary>
        /// 合法性检查结果缓存
        /// </summary>
        private static bool s_checked = false;

        /// <summary>
        /// 合法性检查结果缓存计数器
        /// </summary>
        private static int s_counter = 0;

        /// <summary>
        /// 检查地图控件的授权。
        /// </summary>
        /// <param name="licenseType">许可证类型。</param>
        /// <returns>授权是否有效。</returns>
        static bool CheckLicense(int licenseType)
        {
            // Only the two known license types are checked; any other value returns false at the
            // end without calling the native library.
            if( licenseType == 0xFF || licenseType == 0xFFFF )
            {
                // 缓存的检查结果最多使用 12 次
                if( s_checked && s_counter < 12 )
                {
                    // Example: after a successful native check, calls one through twelve raise the
                    // counter to 12 and return true; the thirteenth sees 12, fails the test and
                    // runs a fresh native check.
                    ++ s_counter;
                    return true;
                }

                // The cache is cleared before the native calls, so a failed check makes the next
                // call check again instead of reusing an earlier success.
                s_checked = false;
                s_counter = 0;

                int magic0;
                int status;
                IntPtr handle = IntPtr.Zero;

                try
                {
                    // 创建侵权对象。至少要 login
                    handle = CreateAuxPirateObject(licenseType);
                }
                catch(Exception ex)
                {    
                    string mymessage = ex.Message;
                }              
   
                // 登录验证
                status = Login(handle);
                // Any nonzero login status counts as failure, and the helper object is released
                // before returning.
                if(status != 0)
                {
                    // 释放侵权对象
                    DeleteAuxPirateObject(handle);
                    return false;
                }
                
                // 检验魔法数字
                magic0 = Platonize(handle);
                // The two four-byte buffers are packed big-endian into integers, one byte shifted
                // in eight bits at a time, to form the codes the native result is checked against.
                byte[]  buffer0 = new byte[4]{ 0x00, 0x00, 0x00, 0x00 };
                byte[]  buffer1 = new byte[4]{ 0x00, 0x00, 0x00, 0x00 };
                int verifiedcode0 = 0;
                verifiedcode0 |= buffer0[0];
                verifiedcode0 <<= 8;
                verifiedcode0 |= buffer0[1];
                verifiedcode0 <<= 8;
                verifiedcode0 |= buffer0[2];
                verifiedcode0 <<= 8;
                verifiedcode0 |= buffer0[3];
                verifiedcode0 <<= 8; 
					
                int verifiedcode1 = 0;
                verifiedcode1 |= buffer1[0];
                verifiedcode1 <<= 8;
                verifiedcode1 |= buffer1[1];
                verifiedcode1 <<= 8;
                verifiedcode1 |= buffer1[2];
                verifiedcode1 <<= 8;
                verifiedcode1 |= buffer1[3];
                verifiedcode1 <<= 8; 

                // The check passes when the native result matches either code; a mismatch with
                // both releases the object and fails.
                if (magic0 != verifiedcode0 && magic0 != verifiedcode1) 
                {
                    // 释放侵权对象
                    DeleteAuxPirateObject(handle);
                    return false;
                }

                // 释放侵权对象
                DeleteAuxPirateObject(handle);
                // Only a full pass sets the cache flag; the counter was reset above, so a new run
                // of twelve cached answers begins here.
                s_checked = true;
                return true;
            }
            return false;
        }

        #endregion // 授权检查

        /// <summary>
        /// 创建辅助库侵权对象。
        /// </summary>
        /// <param name="code">许可证类型。</param>
        /// <returns>返回所创建的辅助库侵权对象。</returns>
        [DllImport(AuxLicenseAssemblyPath, EntryPoint = "CreateAuxPirateObject")]
        private static extern IntPtr CreateAuxPirateObject(int code);

        /// <summary>
        /// 销毁辅助库侵权对象。
        /// </summary>
        /// <param name="instance">侵权对象。</param>
        [DllImport(AuxLicenseAssemblyPath, EntryPoint = "DeleteAuxPirateObject")]
        private static extern void DeleteAuxPirateObject(IntPtr instance);

        /// <summary>
        /// 检查辅助侵权对象是否合法。
        /// </summary>
        /// <param name="intstance">侵权对象。</param>
        /// <returns>返回合法性检查结果。</returns>
        [DllImport(AuxLicenseAssemblyPath, EntryPoint="?Platonize@CAuxPirate@@QAEJXZ", CallingConvention = CallingConvention.ThisCall)]
        private static extern int Platonize(IntPtr intstance);
        
        /// <summary>
        /// 初始化许可证检查。
        /// </summary>
        /// <param name="intstance">侵权对象。</param>
        /// <returns>返回合法性检查结果。</returns>
        [DllImport(AuxLicenseAssemblyPath, EntryPoint="?Initialize@CAuxPirate@@QAEJXZ", CallingConvention = CallingConvention.ThisCall)]
        private static extern int Login(IntPtr intstance);

        /// <summary>
        /// 结束许可证检查。
        /// </summary>
        /// <param name="intstance">侵权对象。</param>
        /// <returns>返回结束的结果。</returns>
        [DllImport(AuxLicenseAssemblyPath, EntryPoint="?Finalize@CAuxPirate@@QAEJXZ", CallingConvention = CallingConvention.ThisCall)]
        private static extern int Logout(IntPtr intstance);
        
        /// <summary>
        /// 检查辅助侵权对象是否合法。
        /// </summary>
        /// <param name="intstance">侵权对象。</param>
        /// <returns>返回合法性检查结果。</returns>
        [DllImport(AuxLicenseAssemblyPath, EntryPoint="?HelloSuperMap@CAuxPirate@@QAEJJ@Z", CallingConvention = CallingConvention.ThisCall)]
        private static extern int HelloSuperMap(IntPtr intstance, int nCount);

        /// <summary>
        /// The instance is created once per process and shared by every successful request.
        /// </summary>
        static MapControlLicense s_license = new MapControlLicense();
    }

    class MapControlLicense : License
    {
        /// <summary>
        /// Dispose is empty because this license holds no fields or handles to release.
        /// </summary>
        public override void Dispose()
        {}

        public override string LicenseKey
        {
            // The key is a fixed string, the same for every instance and every licensed type.
            get { return "SuperMap.IS.AjaxControls.MapControl"; }
        }
    }
}
