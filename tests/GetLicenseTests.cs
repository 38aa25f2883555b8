/*
 * Calls GetLicense through CompanyLicenseInfoImpl over BasicHttpBinding, against a SoapHost that
 * serves CompanyLicenseInfoSvc on loopback. xUnit builds a new instance for each test, so each
 * test gets its own free port and its own temp JSON licence file; Dispose deletes the file and
 * stops any server. A test calls StartServer when it needs the server, and the retry test calls it
 * only after the first attempt is under way. AssertLicense checks the proxy's DataSet against the
 * JSON written in the constructor.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading.Tasks;
using AppServer;
using Erp.BO;
using Erp.Proxy.BO;
using Ice.Diagnostics;
using Xunit;

namespace Erp.Tests
{
    /// <summary>GetLicense through the proxy, against the stand-in server on a free loopback port.</summary>
    public class GetLicenseTests : IDisposable
    {
        private readonly string _licenseFile = Path.GetTempFileName();

        private readonly Uri _url;

        private SoapHost _server;

        public GetLicenseTests()
        {
            // Port 0 lets the system pick a free loopback port. The probe stops at once so that
            // SoapHost can bind that port later.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            _url = new Uri($"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/");
            probe.Stop();
            // One module and one user licence, under the table and column names that
            // CompanyLicenseInfoSvc reads.
            File.WriteAllText(_licenseFile, """
                { "LicenseModulesData": [ { "ModuleCode": "AP", "ModuleName": "Accounts Payable", "Licensed": true, "Enabled": false } ],
                  "UserLicenseData": [ { "UserLicenseCode": "Default", "UserLicenseName": "Default User", "MaxUsers": 10, "ActiveUsers": 4 } ] }
                """);
        }

        public void Dispose()
        {
            // Null when the test never started a server.
            _server?.Dispose();
            File.Delete(_licenseFile);
        }

        private void StartServer()
        {
            _server = new SoapHost(new CompanyLicenseInfoSvc(_licenseFile), _url.ToString());
        }

        private static void AssertLicense(DataSet license)
        {
            DataRow module = Assert.Single(license.Tables["LicenseModulesData"].Rows.Cast<DataRow>());
            Assert.Equal(("AP", "Accounts Payable", true, false),
                ((string)module["ModuleCode"], (string)module["ModuleName"], (bool)module["Licensed"], (bool)module["Enabled"]));
            DataRow user = Assert.Single(license.Tables["UserLicenseData"].Rows.Cast<DataRow>());
            // AvailableUsers is 6 because the service stub works it out as MaxUsers 10 minus
            // ActiveUsers 4.
            Assert.Equal(("Default", "Default User", 10, 4, 6),
                ((string)user["UserLicenseCode"], (string)user["UserLicenseName"], (int)user["MaxUsers"], (int)user["ActiveUsers"], (int)user["AvailableUsers"]));
            // SysRowID is a new Guid on every call, so the test can only check that it is set.
            Assert.NotEqual(Guid.Empty, (Guid)module["SysRowID"]);
            Assert.NotEqual(Guid.Empty, (Guid)user["SysRowID"]);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void GetLicenseReturnsTheCompanysLicenceThroughEachConstructor(int constructor)
        {
            StartServer();
            var binding = new BasicHttpBinding();
            // Case 2 passes useCachedChannel true, which takes a channel factory shared by URI,
            // binding name and credentials.
            CompanyLicenseInfoImpl proxy = constructor switch
            {
                0 => new CompanyLicenseInfoImpl(binding, _url),
                1 => new CompanyLicenseInfoImpl(binding, _url, new ClientCredentials()),
                _ => new CompanyLicenseInfoImpl(new EndpointAddress(_url), binding, new ClientCredentials(), true),
            };
            AssertLicense(proxy.GetLicense());
        }

        [Fact]
        public async Task ACommunicationErrorIsRetried()
        {
            // A bare listener holds the port and accepts the first attempt's connection but never
            // answers.
            var first = new TcpListener(IPAddress.Loopback, _url.Port);
            first.Start();
            var proxy = new CompanyLicenseInfoImpl(new BasicHttpBinding(), _url);
            // Run on another thread because GetLicense blocks until the first attempt fails.
            Task<CompanyLicenseInfoDataSet> call = Task.Run(proxy.GetLicense);
            using (Socket unanswered = await first.AcceptSocketAsync())
            {
                // The listener stops so HttpListener can bind the port. The unanswered socket is
                // closed only after the server is up, so the retry that follows its failure finds
                // the server listening.
                first.Stop();
                StartServer();
            }
            AssertLicense(await call);
            // The fault test below leaves RetryCount at 2 when no retry is made, so 1 here means
            // exactly one retry.
            Assert.Equal(1, proxy.RetryCount);
        }

        [Fact]
        public void WhenNothingListensTheCommunicationErrorReachesTheCallerAfterEveryAttempt()
        {
            var proxy = new CompanyLicenseInfoImpl(new BasicHttpBinding(), _url);
            // Every attempt fails with a communication error. The error is rethrown once
            // RetryCount reaches 0.
            Assert.ThrowsAny<CommunicationException>(() => proxy.GetLicense());
            Assert.Equal(0, proxy.RetryCount);
        }

        [Fact]
        public void AServerFaultReachesTheCallerWithoutARetry()
        {
            StartServer();
            // With the file gone, the service's File.ReadAllText throws, and SoapHost.Reply sends
            // the exception message, which names the file, as the fault reason.
            File.Delete(_licenseFile);
            var proxy = new CompanyLicenseInfoImpl(new BasicHttpBinding(), _url);
            FaultException fault = Assert.Throws<FaultException>(() => proxy.GetLicense());
            Assert.Contains(Path.GetFileName(_licenseFile), fault.Message);
            // ShouldRethrowNonRetryableException rethrows any FaultException at once, so no
            // attempt is used.
            Assert.Equal(2, proxy.RetryCount);
        }

        [Fact]
        public void TheReturnedDataIsTracedOnlyWithBothTraceSwitchesOn()
        {
            StartServer();
            var proxy = new CompanyLicenseInfoImpl(new BasicHttpBinding(), _url);
            var trace = new StringWriter();
            var listener = new TextWriterTraceListener(trace);
            Trace.Listeners.Add(listener);
            try
            {
                DataTracer.TraceVerbose = true;
                proxy.GetLicense();
                // TraceVerbose alone writes nothing.
                Assert.Equal("", trace.ToString());
                DataTracer.ReturnDataVerbose = true;
                proxy.GetLicense();
                // AddTraceReturnValue writes the name, the type and the DataSet's GetXml, so
                // column values appear as elements.
                Assert.Contains("returnDS Erp.BO.CompanyLicenseInfoDataSet", trace.ToString());
                Assert.Contains("<ModuleName>Accounts Payable</ModuleName>", trace.ToString());
                Assert.Contains("<AvailableUsers>6</AvailableUsers>", trace.ToString());
            }
            finally
            {
                // The switches and Trace.Listeners are static, so they are reset here to keep
                // other tests from tracing.
                DataTracer.TraceVerbose = DataTracer.ReturnDataVerbose = false;
                Trace.Listeners.Remove(listener);
            }
        }
    }
}
