/*
 * Licenses the MapControl through a native library. GetLicense points the current directory at the
 * folder named by the machine-level SMIS5Path variable, checks license type 255 and then 65535,
 * restores the directory, and returns a single shared license object. If neither check passes, it
 * shows a message box and throws LicenseException. Each check creates a native object, logs in,
 * compares the value returned by Platonize with two built-in codes, and deletes the object. Static
 * state caches a success for the next twelve checks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.IS.WebControls.Utility
{
    /// <summary>
    /// SuperMap.IS.WebControls.MapControl的许可控制者。
    /// </summary>
    public class MapControlLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// The library is loaded by this bare file name, so it is searched for along the normal DLL
        /// search path, which includes the current directory.
        /// </summary>
        protected const string AuxLicenseAssemblyPath = "AuxLicence50.dll";

        #region 静态方法
        [System.Runtime.InteropServices.DllImport(AuxLicenseAssemblyPath, EntryPoint = "CreateAuxPirateObject")]
        private static extern IntPtr CreateAuxPirateObject(int code);

        [System.Runtime.InteropServices.DllImport(AuxLicenseAssemblyPath, EntryPoint = "DeleteAuxPirateObject")]
        private static extern void DeleteAuxPirateObject(IntPtr instance);

        /// <summary>
        /// ThisCall passes the first argument, the native object pointer, as the C++ this pointer
        /// for these member functions.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(AuxLicenseAssemblyPath, EntryPoint = "?Platonize@CAuxPirate@@QAEJXZ",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
        private static extern int Platonize(IntPtr intstance);

        [System.Runtime.InteropServices.DllImport(AuxLicenseAssemblyPath, EntryPoint = "?Initialize@CAuxPirate@@QAEJXZ",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
        private static extern int Login(IntPtr intstance);

        [System.Runtime.InteropServices.DllImport(AuxLicenseAssemblyPath, EntryPoint = "?Finalize@CAuxPirate@@QAEJXZ",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
        private static extern int Logout(IntPtr intstance);

        /// <summary>
        /// 检测是否合法
        /// </summary>
        /// <param name="intstance"></param>
        /// <param name="nCount"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(AuxLicenseAssemblyPath, EntryPoint = "?HelloSuperMap@CAuxPirate@@QAEJJ@Z",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
        private static extern int HelloSuperMap(IntPtr intstance, int nCount);
        #endregion

        /// <summary>
        /// Every successful GetLicense call returns this same instance.
        /// </summary>
        private static MapControlLicense s_license = new MapControlLicense();

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            string sCurDir = Environment.CurrentDirectory;
            // The directory is switched only while the checks run and is put back before returning
            // or throwing.
            Environment.CurrentDirectory =
                Environment.GetEnvironmentVariable("SMIS5Path", EnvironmentVariableTarget.Machine);
            //这是对开发者的许可检查
            bool bIsLegal = CheckLicense(255);

            //这是对一般用户的许可检查
            if (!bIsLegal)
            {
                bIsLegal = CheckLicense(65535);
            }
            Environment.CurrentDirectory = sCurDir;
            if (bIsLegal)
            {
                return s_license;
            }
            string strMes = WebControlUtility.TextResources.GetString("MapControlLicenseProvider_InvalidLicense");
            MessageBox.Show(strMes);
            throw new LicenseException(type);
        }
    #region 静态外部方法
        #region 常量
        /// <summary>
        /// Shared by both license types: a success for either type lets the next twelve checks of
        /// either type pass without a native call.
        /// </summary>
        private static bool s_checked;

        private static int s_counter;
        #endregion

        /// <summary>
        /// 检查指定类型的许可
        /// </summary>
        /// <param name="licenseType"></param>
        /// <returns></returns>
        private static bool CheckLicense(int licenseType)
        {
            switch (licenseType)
            {
                case 0xff:
                case 0xffff:
                    {
                        // After a success the counter starts at 0. Calls 1 to 12 raise it to 12
                        // and return true, and the 13th call runs the native check again.
                        if (s_checked && (s_counter < 12))
                        {
                            s_counter += 1;
                            return true;
                        }
                        s_checked = false;
                        s_counter = 0;
                        IntPtr instance = IntPtr.Zero;
                        try
                        {
                            instance = CreateAuxPirateObject(licenseType);
                        }
                        catch (Exception exception)
                        {
                            string s = exception.Message;
                        }

                        // Any nonzero result from Login fails the check after the native object is
                        // deleted.
                        int num3 = Login(instance);
                        if (num3 != 0)
                        {
                            DeleteAuxPirateObject(instance);
                            return false;
                        }
                        int num4 = Platonize(instance);
                        // placeholder license codes
                        byte[] buffer2 = new byte[] { 0x00, 0x00, 0x00, 0x00 };
                        // Both codes are assembled byte by byte into integers, and the Platonize
                        // result must equal at least one of them.
                        byte[] buffer = new byte[] { 0x00, 0x00, 0x00, 0x00 };
                        int num = 0;
                        num |= buffer2[0];
                        num = num << 8;
                        num |= buffer2[1];
                        num = num << 8;
                        num |= buffer2[2];
                        num = num << 8;
                        num |= buffer2[3];
                        num = num << 8;
                        int num5 = 0;
                        num5 |= buffer[0];
                        num5 = num5 << 8;
                        num5 |= buffer[1];
                        num5 = num5 << 8;
                        num5 |= buffer[2];
                        num5 = num5 << 8;
                        num5 |= buffer[3];
                        num5 = num5 << 8;
                        if ((num != num4) && (num5 != num4))
                        {
                            DeleteAuxPirateObject(instance);
                            return false;
                        }
                        // The native object is deleted on every path that reaches this point,
                        // before the result is cached.
                        DeleteAuxPirateObject(instance);
                        s_checked = true;
                        return true;
                    }
            }
            // Only the two license types handled above can ever pass.
            return false;
        }
    #endregion
    }

    /// <summary>
    /// 具体许可证对象
    /// </summary>
    internal class MapControlLicense : License
    {
        /// <summary>
        /// The license holds no resources, so disposing it does nothing.
        /// </summary>
        public override void Dispose()
        {
        }

        public override string LicenseKey
        {
            get
            {
                // The key is fixed and is the same for every instance.
                return "SuperMap.IS.WebControls.MapControl";
            }
        }
    }
}
