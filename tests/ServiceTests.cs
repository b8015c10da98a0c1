/*
 * Calls the Service1 proxy against a local service, both directly and through its Begin/End pairs.
 * NewService gives a proxy with both headers set, People builds the DataSet sent to Test, and
 * CheckTest and CheckEcho hold the expected replies that the direct and asynchronous facts share.
 */
namespace Tests {
    using System;
    using System.Data;
    using System.Web.Services.Protocols;
    using Xunit;

    // The proxy TestWebForm.raltevo.Service1 against the service that run.sh serves.
    public class ServiceTests {

        private static TestWebForm.raltevo.Service1 NewService() {
            TestWebForm.raltevo.Service1 service = new TestWebForm.raltevo.Service1();
            service.Url = "http://127.0.0.1:8080/testwebservice/Service1.asmx";
            service.MySoapHeaderValue = new TestWebForm.raltevo.MySoapHeader();
            service.MySoapHeaderValue.name = "John Sample";
            service.MySoapHeader2Value = new TestWebForm.raltevo.MySoapHeader2();
            service.MySoapHeader2Value.address = "Springfield";
            return service;
        }

        private static DataSet People() {
            DataSet ds = new DataSet("DataSetTEST");
            DataTable table = ds.Tables.Add("Person");
            table.Columns.Add("FirstName");
            table.Rows.Add("John");
            table.Rows.Add("Jane");
            return ds;
        }

        private static void CheckTest(DataSet ds, object[] obj, Guid guid, DateTime dt, TestWebForm.raltevo.Service1 service) {
            // The rows People sent must come back with the same first names.
            Assert.Equal(new object[] { "John", "Jane" }, Array.ConvertAll(ds.Tables["Person"].Select(), row => row["FirstName"]));
            // The 5 passed in is expected back as 6, with the guid, "probe" and dt echoed
            // unchanged.
            Assert.Equal(new object[] { "This is a test", guid, "probe", dt, 6 }, obj);
            // Both headers must come back holding the server's values, replacing the ones
            // NewService set.
            Assert.Equal("Sample Person", service.MySoapHeaderValue.name);
            Assert.Equal("sample.person@mail.example", service.MySoapHeader2Value.address);
        }

        private static void CheckEcho(string echoed) {
            // Splitting into at most two parts keeps any later ": " inside the echoed text; the
            // first part is the server's time.
            string[] parts = echoed.Split(new string[] { ": " }, 2, StringSplitOptions.None);
            // Server time must be within five minutes of local time, so both clocks must roughly
            // agree; the whole reply is shown on failure.
            Assert.True(Math.Abs((DateTime.Parse(parts[0]) - DateTime.Now).TotalMinutes) < 5, echoed);
            Assert.Equal("hello", parts[1]);
        }

        [Fact]
        public void TestReturnsTheDataSetTheValuesAndTheHeaders() {
            TestWebForm.raltevo.Service1 service = NewService();
            // With this header cleared, the value CheckTest finds here can only have come from the
            // response.
            service.MySoapHeader2Value = null;
            Guid guid = Guid.NewGuid();
            DateTime dt = new DateTime(2026, 1, 2, 3, 4, 5);
            object[] obj;
            DataSet ds = service.Test("probe", People(), 5, guid, dt, out obj);
            CheckTest(ds, obj, guid, dt, service);
            // The input "throw" makes the service fault, which the proxy raises as a
            // SoapException.
            SoapException fault = Assert.Throws<SoapException>(() => service.Test("throw", People(), 5, guid, dt, out obj));
            Assert.Contains("This is an exception test", fault.Message);
        }

        [Fact]
        public void EchoReturnsServerTimeAndText() {
            TestWebForm.raltevo.Service1 service = NewService();
            CheckEcho(service.Echo("hello"));
            SoapException fault = Assert.Throws<SoapException>(() => service.Echo("throw"));
            Assert.Contains("This is an exception test", fault.Message);
        }

        [Fact]
        public void AsynchronousCallsBringBackTheSameResults() {
            TestWebForm.raltevo.Service1 service = NewService();
            Guid guid = Guid.NewGuid();
            DateTime dt = new DateTime(2026, 1, 2, 3, 4, 5);
            object[] obj;
            // With no callback or state, EndTest waits for the call and fills obj just as the
            // direct call's out parameter does.
            DataSet ds = service.EndTest(service.BeginTest("probe", People(), 5, guid, dt, null, null), out obj);
            CheckTest(ds, obj, guid, dt, service);
            CheckEcho(service.EndEcho(service.BeginEcho("hello", null, null)));
        }
    }
}
