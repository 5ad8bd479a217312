using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SuperMap.Data;
using Tests.Support;
using Xunit;

namespace Tests.P056_SuperMap
{
    /// <summary>The licence server stand-in, started as the README starts it, where the console program's setting points.</summary>
    public sealed class RefusingLicenseServer : IDisposable
    {
        private readonly Process m_process;

        public RefusingLicenseServer()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            Address = new Uri(XDocument.Load(Path.Combine(folder, "ConsoleApplication1.exe.config")).Descendants("add")
                .First(a => (string)a.Attribute("key") == "EducationLicenseServer").Attribute("value").Value);
            m_process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "LicenseServer.exe") + "\" " + Address.Host + " " + Address.Port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // The stand-in prints its address once it listens.
            m_process.StandardOutput.ReadLine();
        }

        public Uri Address { get; private set; }

        public void Dispose()
        {
            m_process.Kill();
            m_process.Dispose();
        }
    }

    public class LicenseClientTests : IClassFixture<RefusingLicenseServer>
    {
        private readonly RefusingLicenseServer m_server;

        public LicenseClientTests(RefusingLicenseServer server)
        {
            m_server = server;
        }

        [Fact]
        public void ConsoleProgramReportsTheEducationLicenceRefusalAndTheConnectCodes()
        {
            string output = Programs.Run("ConsoleApplication1.exe", "");

            Assert.Contains("Precent:50%, message:Found 1 SuperMap education license server...", output);
            Assert.Contains("SuperMap education license server has no license...", output);
            Assert.DoesNotContain("login success", output);
            Assert.Equal(2, output.Split('\n').Count(l => l.Trim() == "Connect license code is: 1"));
        }

        [Fact]
        public void PrivateCloudLicenceOverTheWebsocketListsNoModulesAndAppliesAnEmptyLicence()
        {
            License.SpecifyLicenseXML = "previous";
            Assert.True(BSLicense.Login(m_server.Address.Host, m_server.Address.Port));
            try
            {
                Assert.Empty(BSLicense.GetBSLicenseInfos());
                Assert.Equal(0, BSLicense.ConnectAllLicenses());
                Assert.Equal(string.Empty, License.SpecifyLicenseXML);
            }
            finally
            {
                BSLicense.Logout();
            }
        }
    }

    public class LicenseRequestTests
    {
        [Fact]
        public void LicenceRequestJoinsTheModuleIdsAndNamesThisProcessAndTheProduct()
        {
            Assert.Equal("1_20_300", WebsocketLicenseTool.ToStringEx(new[] { 1, 20, 300 }, "_"));
            Assert.Equal("1,2", WebsocketLicenseTool.ToStringEx(new[] { 1, 2 }));
            Assert.Equal(string.Empty, WebsocketLicenseTool.ToStringEx(null));

            var machine = new MachineInfo { Name = "host", IPAddr = "10.0.0.2", MACAddr = "00-1A-2B-3C-4D-5E" };
            string json = new JsonConvertor<BSLicenseRequst>().ObjectToJson(new BSLicenseRequst(machine, "1_20"));

            Assert.Contains("\"featureCodes\":\"1_20\"", json);
            Assert.Contains("\"pid\":" + Process.GetCurrentProcess().Id, json);
            Assert.Contains("\"mac\":\"00-1A-2B-3C-4D-5E\"", json);
            Assert.Contains("\"productName\":\"SuperMap iObjects\"", json);
            Assert.Contains("\"version\":\"9D\"", json);
        }

        [Fact]
        public void LicenceModuleExpiryIsReadFromItsValidity()
        {
            var info = new JsonConvertor<BSLicenseInfos>().JsonToObject(
                "{\"code\":0,\"features\":[{\"id\":10002,\"totalNum\":-1,\"remainNum\":-1,\"validity\":\"2030-01-02\"}]}");

            Assert.Equal(10002, info.LicenseInfos[0].ID);
            Assert.Equal(new DateTime(2030, 1, 2), info.LicenseInfos[0].ExpiredTime);
            Assert.Equal(DateTime.MinValue, new BSLicenseInfo().ExpiredTime);
            Assert.Throws<FormatException>(() => new BSLicenseInfo { Validity = "never" }.ExpiredTime);
        }
    }
}
