/*
 * Subscribes console-printing handlers to the EducationLicense error, progress and completion
 * events, then logs in, connects a License with 10002 and prints the returned code. It then logs
 * out and connects again, printing a second code.
 */
using System;
using SuperMap.Data;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {
            //EducationLicense初始化开始
            EducationLicenseError.EducationLicenseErrorOccurred += new EducationLicenseErrorOccurredEventHadler(EducationLicenseErrorOccurred);
            EducationLicense.EducationLicenseLogining += new EducationLicense.EducationLicenseLoginingHandler(EducationLicense_EducationLicenseLogining);
            EducationLicense.EducationLicenseLogined += new EventHandler(EducationLicense_EducationLicenseLogined);
            // The handlers are attached before Login so any events it raises during login are
            // printed.
            EducationLicense.Login();
            //EducationLicense初始化结束

            License license = new License();
            int code = license.Connect(10002);
            Console.WriteLine("Connect license code is: " + code);

            EducationLicense.Logout();


            // Same Connect call as above, now made after Logout, so its printed code can be
            // compared with the first one.
            code = license.Connect(10002);
            Console.WriteLine("Connect license code is: " + code);

        }

        static void EducationLicense_EducationLicenseLogined(object sender, EventArgs e)
        {
            Console.WriteLine("EducationLicense login success!");
        }

        static void EducationLicense_EducationLicenseLogining(EducationLicense.EducationLicenseLoginingEventArgs args)
        {
            // Uses the args members Precent and Title as the percentage and message text.
            Console.WriteLine(string.Format("EducationLicense logining...Precent:{0}%, message:{1}", args.Precent, args.Title));
        }

        static void EducationLicenseErrorOccurred(string msg)
        {
            Console.WriteLine(msg);
        }

    }
}
