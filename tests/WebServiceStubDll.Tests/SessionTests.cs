/*
 * Tests WebServiceStub's session handling: calls made with no session, login and parsing of its
 * result, separate sessions per login, logout, failed-login codes and miss counts, forced login,
 * error replies and open connections, and the server-type filter. NoSessionTests needs no server.
 * SessionTests shares the ServerFixture server, so components registered and sessions opened by
 * one test stay on that server for the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Xunit;

namespace WebServiceStubDll.Tests
{
    public class NoSessionTests
    {
        [Fact]
        public void CallsWithoutSessionReturnNoSession()
        {
            // The stub never logs in, so it holds no session; port "1" is not the fixture's
            // server.
            var stub = new WebServiceStub("127.0.0.1", "1", true);
            var component = new ComponentStubModel();

            Assert.Equal(HTTP_STATUS_CODE.NO_SESSION, stub.GET_COMPONENT(Guid.NewGuid(), ref component));
            Assert.Equal(HTTP_STATUS_CODE.NO_SESSION, stub.PUT_SESSION());
            Assert.Equal(HTTP_STATUS_CODE.NO_SESSION, stub.DELETE_SERVER(Guid.NewGuid().ToString()));
        }
    }

    [Collection("server")]
    public class SessionTests
    {
        readonly ServerFixture m_fixture;

        public SessionTests(ServerFixture fixture)
        {
            m_fixture = fixture;
        }

        /// <summary>
        /// DELETE on this URL serves as logout in the tests below.
        /// </summary>
        string SessionUrl
        {
            get { return "http://127.0.0.1:" + m_fixture.Port + "/V1/Session"; }
        }

        [Fact]
        public void LogInKeepTheSessionAndLogOut()
        {
            var stub = new WebServiceStub("127.0.0.1", m_fixture.Port, false);
            uint failCount = 0, lockTime = 0;
            string response = null;
            // This overload takes each login field explicitly and returns the raw body in
            // response, which GET_LOGIN_RESULT then parses.
            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, stub.POST_SESSION(false, ServerFixture.Id, ServerFixture.Password, "127.0.0.1", 5, "v1.3.0", ref failCount, ref lockTime, ref response));

            string userUID = null, userGroupUID = null, siteUID = null, sessionID = null;
            // Period, featureID and licenseCap start at 9 so the asserts show the parse overwrote
            // them; licenseCap must come back as 0.
            uint period = 9, licenseStatus = 0, featureID = 9, licenseCap = 9;
            Assert.Equal(0u, stub.GET_LOGIN_RESULT(response, ref userUID, ref userGroupUID, ref siteUID, ref period, ref sessionID, ref licenseStatus, ref featureID, ref licenseCap));
            Assert.Equal(stub.SESSION, sessionID);
            Assert.True(Guid.TryParse(userUID, out _));
            Assert.True(Guid.TryParse(userGroupUID, out _));
            Assert.Equal(0u, licenseCap);

            // A second login with the same credentials gets its own session, and it must stay
            // valid after stub logs out.
            var other = m_fixture.LoggedIn();
            Assert.NotEqual(stub.SESSION, other.SESSION);
            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, stub.PUT_SESSION());

            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, stub.DELETE(SessionUrl, false));
            // After logout the stub's SESSION is empty, and its next PUT_SESSION reports
            // NO_SESSION.
            Assert.Equal("", stub.SESSION);
            Assert.Equal(HTTP_STATUS_CODE.NO_SESSION, stub.PUT_SESSION());
            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, other.PUT_SESSION());
        }

        [Fact]
        public void FailedLoginsReportTheServersCodeAndMissCount()
        {
            var stub = new WebServiceStub("127.0.0.1", m_fixture.Port, false);
            uint failCount = 0, lockTime = 0;
            string response = null;

            // A wrong password yields 401, a body containing LOGIN-401, and at least one miss. An
            // unknown user then yields 404 with exactly one more miss than the first failure.
            Assert.Equal(HTTP_STATUS_CODE.HTTP_UNAUTHORIZED, stub.POST_SESSION(false, ServerFixture.Id, "wrong", "127.0.0.1", 5, "v1", ref failCount, ref lockTime, ref response));
            uint first = failCount;
            Assert.True(first >= 1);
            Assert.Contains("LOGIN-401", response);
            Assert.Equal((HTTP_STATUS_CODE)404, stub.POST_SESSION(false, "nobody", ServerFixture.Password, "127.0.0.1", 5, "v1", ref failCount, ref lockTime, ref response));
            Assert.Equal(first + 1, failCount);

            var loginRes = new LoginResponseStubModel();
            var wrong = new WebServiceStub("127.0.0.1", m_fixture.Port, ServerFixture.Id, "wrong", false);
            // The constructor that stores credentials, used with the ref overload, reports the
            // same 401.
            Assert.Equal(HTTP_STATUS_CODE.HTTP_UNAUTHORIZED, wrong.POST_SESSION(ref loginRes));
        }

        [Fact]
        public void EndedSessionsAreRefused()
        {
            var stub = m_fixture.LoggedIn();
            // Sharing reuses stub's session ID. After stub logs out, sharing still holds that ID,
            // so its call gets 401 rather than NO_SESSION.
            var sharing = new WebServiceStub("127.0.0.1", m_fixture.Port, ServerFixture.Id, ServerFixture.Password, stub.SESSION, false);
            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, sharing.PUT_SESSION());
            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, stub.DELETE(SessionUrl, false));
            var servers = new List<ComponentStubModel>();
            Assert.Equal(HTTP_STATUS_CODE.HTTP_UNAUTHORIZED, sharing.GET_SERVER_LIST(ref servers));

            var before = m_fixture.LoggedIn();
            var forcing = new WebServiceStub("127.0.0.1", m_fixture.Port, false);
            uint failCount = 0, lockTime = 0;
            string response = null;
            // The leading true forces the login; the session held by before is then refused with
            // 401, while the forcing session stays valid.
            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, forcing.POST_SESSION(true, ServerFixture.Id, ServerFixture.Password, "127.0.0.1", 5, "v1", ref failCount, ref lockTime, ref response));
            Assert.Equal(HTTP_STATUS_CODE.HTTP_UNAUTHORIZED, before.PUT_SESSION());
            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, forcing.PUT_SESSION());
        }

        [Fact]
        public void ErrorResponsesReleaseTheirConnections()
        {
            var stub = m_fixture.LoggedIn();
            // The random ID was never issued by the server, so stale's POST_EVENT must get 401.
            var stale = new WebServiceStub("127.0.0.1", m_fixture.Port, ServerFixture.Id, ServerFixture.Password, Guid.NewGuid().ToString(), false);
            var registerRes = new RegisterResStubModel();
            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, stub.POST_SERVER(new ComponentStubModel { type = 43, name = "kept" }, ref registerRes));
            // The baseline is taken after a successful call. The five failing calls below must
            // leave no more established connections to the port than this count.
            int before = OpenConnections();

            Assert.Equal(HTTP_STATUS_CODE.HTTP_UNAUTHORIZED, stale.POST_EVENT(new EventMessageStubModel()));
            Assert.Equal((HTTP_STATUS_CODE)404, stub.POST_COMPONENT_STATUS(new ComponentStatusStubModel { oid = "oid-none" }, ref registerRes));
            Assert.Equal((HTTP_STATUS_CODE)404, stub.PUT_SERVER(Guid.NewGuid(), new ComponentStubModel()));
            Assert.Equal((HTTP_STATUS_CODE)404, stub.DELETE_SERVER(Guid.NewGuid().ToString()));
            Assert.Equal((HTTP_STATUS_CODE)404, stub.DELETE_SITE_ASSIGN(Guid.NewGuid(), new List<string> { "c" }));
            Assert.True(OpenConnections() <= before);
        }

        int OpenConnections()
        {
            // Counts established TCP connections machine-wide whose remote port is the fixture's
            // port, so connections from other stubs on the same server are included.
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections()
                .Count(c => c.RemoteEndPoint.Port == int.Parse(m_fixture.Port) && c.State == TcpState.Established);
        }

        [Fact]
        public void UnknownGuidAndServerTypeFilter()
        {
            var stub = m_fixture.LoggedIn();
            var component = new ComponentStubModel();
            Assert.Equal((HTTP_STATUS_CODE)404, stub.GET_COMPONENT(Guid.NewGuid(), ref component));

            var registerRes = new RegisterResStubModel();
            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, stub.POST_SERVER(new ComponentStubModel { type = 41, name = "rec" }, ref registerRes));
            // registerRes is reused by the next POST_SERVER, so the type-41 guid is saved here
            // first.
            string recorder = registerRes.guid;
            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, stub.POST_SERVER(new ComponentStubModel { type = 42, name = "gw" }, ref registerRes));

            var servers = new List<ComponentStubModel>();
            // The filtered list must contain the recorder and hold type 41 entries only, so the
            // type-42 gateway must be left out.
            Assert.Equal(HTTP_STATUS_CODE.HTTP_OK, stub.GET_SERVER_LIST(41, ref servers));
            Assert.Contains(servers, s => s.guid == recorder);
            Assert.All(servers, s => Assert.Equal(41, s.type));
        }
    }
}
