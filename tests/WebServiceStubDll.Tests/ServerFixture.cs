/*
 * Hosts a ManagementServer in-process for the tests. The constructor picks a loopback port, builds
 * a JSON seed keyed by request path, and starts the server; Dispose stops it. LoggedIn builds a
 * WebServiceStub for that port with the fixture credentials and asserts that its login returns
 * HTTP_OK. ServerCollection ties the fixture to the "server" collection, so xUnit creates one
 * instance and shares it across the classes in that collection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using ManagementServerStandIn;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebServiceStubDll.Tests
{
    /// <summary> Starts the management server stand-in in-process on a free loopback port. </summary>
    public class ServerFixture : IDisposable
    {
        public const string Id = "admin";
        public const string Password = "PW";
        public const string SiteGuid = "5b0e7f0c-6a43-4d8e-9a55-0c1a2b3c4d5e";

        public readonly string Port;
        readonly ManagementServer m_server;

        public ServerFixture()
        {
            int port = FreePort();
            Port = port.ToString();

            // Each key is a request path and each value a JSON body handed to the server; the
            // ordering path is built from SiteGuid, so tests can reach it through that constant.
            var seed = new JObject
            {
                ["/v2/components/license"] = new JObject { ["License"] = new JArray(new JObject { ["LicenseID"] = "L-1", ["ProductName"] = "VMS", ["Activate"] = 1 }) },
                ["/v1/system/fileinfos/name/map.png"] = new JObject { ["FileName"] = "map.png", ["FileSize"] = 1024, ["FileUniqueName"] = "u-map.png" },
                ["/v2/federation/sites"] = new JArray(new JObject { ["guid"] = "f-1", ["siteName"] = "north", ["port"] = "8090" }),
                ["/V1/Domain/Site/" + SiteGuid + "/ordering"] = new JArray(new JObject { ["component_id"] = "c-1", ["ordering_num"] = 2, ["site_id"] = SiteGuid }),
                ["/v2/components/1/mapping"] = new JObject { ["ComponentUID"] = 1, ["DeviceChannelMapping"] = new JArray(new JObject { ["DeviceUID"] = 1, ["ChannelUID"] = 3 }) },
                ["/v2/devices/1/programs/2"] = new JObject { ["UID"] = 2 }
            };
            m_server = new ManagementServer(port, Id, Password, seed);
            m_server.Start();
        }

        public static int FreePort()
        {
            // Port 0 makes the OS assign an unused port, which is read from LocalEndpoint after
            // Start; Stop then frees it so the server can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary> A stub that has logged in, as a caller does. </summary>
        public WebServiceStub LoggedIn()
        {
            var stub = new WebServiceStub("127.0.0.1", Port, Id, Password, false);
            var loginRes = new LoginResponseStubModel();
            // If the login does not return HTTP_OK, the calling test fails here rather than at a
            // later call.
            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, stub.POST_SESSION(ref loginRes));
            return stub;
        }

        public void Dispose()
        {
            m_server.Stop();
        }
    }

    /// <summary>
    /// The name must match the [Collection("server")] attribute on test classes for their
    /// constructors to receive this fixture.
    /// </summary>
    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
